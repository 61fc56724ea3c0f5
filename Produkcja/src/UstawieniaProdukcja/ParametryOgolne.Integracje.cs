/*
 * Persists a set of general production settings, each kept as a named settings record whose name
 * is "ParOgolne_" plus the property name, and exposes them as typed properties. Every getter first
 * checks a per-name timestamp in the shared dictionary
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow; if the value was read less than 60 seconds
 * ago it returns the backing field without touching the database. Otherwise it loads the record by
 * name, creates and saves a default record when none exists, stamps the current time, and stores
 * the converted value in the backing field. Setters always load or create the record, write the
 * new text value, save it, and update the backing field, but leave the timestamp as it is. Boolean
 * settings are stored as the text "1" or "0"; the others are stored as text and converted with
 * NaString or NaInt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        #region Własności

        #region WersjaInstalatora

        /// <summary>
        /// Installer version text, stored under "ParOgolne_WersjaInstalatora" and cached for 60
        /// seconds per read.
        /// </summary>
        public string WersjaInstalatora
        {
            get
            {
                // Cache check: if the timestamp for this name is, for example, 10:00:00, a read at
                // 10:00:59 returns the field (59 < 60), while a read at 10:01:00 gives exactly 60
                // and falls through to the database. A name with no timestamp yet always goes to
                // the database.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_WersjaInstalatora")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_WersjaInstalatora"]).TotalSeconds < 60)
                    return wersjaInstalatora;

                PoleUstawienia poleUstawienia;

                // Looks the record up by its name using the three database handles; a false result
                // means no record exists yet, so a default is built below.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_WersjaInstalatora"))
                {
                    // The default is a plain field with no parent, no child fields and no user
                    // set, holding "0.0.0" until a real version is written through the setter.
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_WersjaInstalatora",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0.0.0",
                        Użytkownik = null
                    };

                    // The new default is saved to the production database only, so the next
                    // uncached read finds it by name instead of building it again.
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // Refreshes the timestamp whether the value came from an existing record or a new
                // default, which starts a new 60-second window for this name.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_WersjaInstalatora"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_WersjaInstalatora"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_WersjaInstalatora", DateTime.Now);

                // Keeps the text in the backing field so cached reads within the window return the
                // same value without another lookup.
                wersjaInstalatora = poleUstawienia.Wartosc.NaString();

                return poleUstawienia.Wartosc.NaString();
            }

            // Writes straight to the database on every assignment, with no cache check, whether or
            // not the value changed.
            set
            {
                PoleUstawienia poleUstawienia;

                // Same lookup by name as the getter; if it fails, the record is built with the
                // assigned value instead of the "0.0.0" default.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_WersjaInstalatora"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_WersjaInstalatora",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // For an existing record only the value changes; the name, kind and other
                    // fields stay as loaded.
                    poleUstawienia.Wartosc = value.NaString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // The timestamp is not updated here, so a read within the current window returns
                // this assigned value from the field, and a read after it loads the saved record
                // again.
                wersjaInstalatora = value;
            }
        }

        #endregion

        #region UwagiZtowarow

        /// <summary>
        /// Boolean flag stored as "1" or "0" under "ParOgolne_UwagiZtowarow"; reads are cached for
        /// 60 seconds like the other settings.
        /// </summary>
        public bool UwagiZtowarow
        {
            get
            {
                // A value written by another process is seen only once 60 seconds have passed
                // since this name's timestamp was last set.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_UwagiZtowarow")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_UwagiZtowarow"]).TotalSeconds < 60)
                    return uwagiZtowarow;

                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_UwagiZtowarow"))
                {
                    // When no record exists the flag defaults to off, stored as "0".
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_UwagiZtowarow",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = $"0",
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // The timestamp is written before the value is converted, and both the field and
                // this entry change together on every uncached read.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_UwagiZtowarow"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_UwagiZtowarow"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_UwagiZtowarow", DateTime.Now);

                // Only a stored value that NaInt turns into 1 reads as true; "0" and any other
                // number read as false.
                uwagiZtowarow = poleUstawienia.Wartosc.NaInt() == 1;

                return poleUstawienia.Wartosc.NaInt() == 1;
            }

            set
            {
                PoleUstawienia poleUstawienia;

                // The setter performs its own lookup, so it works even when the getter has never
                // been called.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_UwagiZtowarow"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_UwagiZtowarow",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // True is stored as "1" and false as "0", which the getter's NaInt() == 1 test
                    // reads back as the same flag.
                    poleUstawienia.Wartosc = (value ? 1 : 0).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // Updates the field without touching the timestamp, so cached reads in the current
                // window return the new flag.
                uwagiZtowarow = value;
            }
        }

        #endregion

        #region ObslugaRFID

        /// <summary>
        /// Flag stored under "ParOgolne_ObslugaRFID"; unlike the other flags, its first default
        /// depends on the employee data.
        /// </summary>
        public bool ObslugaRFID
        {
            get
            {
                // Same 60-second cache test as the other settings, using this setting's own name
                // as the key.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_ObslugaRFID")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_ObslugaRFID"]).TotalSeconds < 60)
                    return obslugaRFID;

                PoleUstawienia poleUstawienia;

                // Only when the record is missing are all employees loaded, to decide the starting
                // value.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_ObslugaRFID"))
                {

                    // Loads every employee through the three database handles; the result is used
                    // only to choose the default below.
                    Pracownik.Wczytaj_Wszystkie(out Pracownik[] pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_ObslugaRFID",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = pracownicy.Any(p => p.RFID.NaString().Trim().Length > 0) ? $"1" : $"0",
                        Użytkownik = null
                    };

                    // Saving fixes the derived default, so later reads use the stored record and
                    // do not look at employees again.
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_ObslugaRFID"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_ObslugaRFID"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_ObslugaRFID", DateTime.Now);

                // A stored "1" enables the flag; anything NaInt does not turn into 1 leaves it
                // off.
                obslugaRFID = poleUstawienia.Wartosc.NaInt() == 1;

                return poleUstawienia.Wartosc.NaInt() == 1;
            }

            set
            {
                PoleUstawienia poleUstawienia;

                // Writing the flag creates the record if needed, so an explicit assignment skips
                // the employee-based default entirely.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_ObslugaRFID"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_ObslugaRFID",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The existing record gets "1" or "0" and is saved at once.
                    poleUstawienia.Wartosc = (value ? 1 : 0).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // The field now holds the assigned flag; the timestamp keeps its earlier value.
                obslugaRFID = value;
            }
        }

        #endregion

        #region CzasAutoWylogowaniaUzytkownika

        /// <summary>
        /// Integer setting stored as text under "ParOgolne_CzasAutoWylogowaniaUzytkownika" and
        /// cached for 60 seconds per read.
        /// </summary>
        public int CzasAutoWylogowaniaUzytkownika
        {
            get
            {
                // Within 60 seconds of the last database read the cached integer is returned as it
                // stands.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_CzasAutoWylogowaniaUzytkownika")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_CzasAutoWylogowaniaUzytkownika"]).TotalSeconds < 60)
                    return czasAutoWylogowaniaUzytkownika;

                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_CzasAutoWylogowaniaUzytkownika"))
                {
                    // A missing record gets the default "0", which the getter returns as 0.
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_CzasAutoWylogowaniaUzytkownika",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = $"0",
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_CzasAutoWylogowaniaUzytkownika"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_CzasAutoWylogowaniaUzytkownika"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_CzasAutoWylogowaniaUzytkownika", DateTime.Now);

                // The stored text is converted with NaInt, and that number is both cached and
                // returned.
                czasAutoWylogowaniaUzytkownika = poleUstawienia.Wartosc.NaInt();

                return poleUstawienia.Wartosc.NaInt();
            }

            set
            {
                PoleUstawienia poleUstawienia;

                // Lookup by name decides between building a new record and updating the existing
                // one.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_CzasAutoWylogowaniaUzytkownika"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_CzasAutoWylogowaniaUzytkownika",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The integer is saved as text through NaString, which the getter turns back
                    // into a number with NaInt.
                    poleUstawienia.Wartosc = value.NaString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // Field updated after saving, so a cached read in the current window sees the
                // assigned number.
                czasAutoWylogowaniaUzytkownika = value;
            }
        }

        #endregion

        #region UkryjCzasyNaSR

        /// <summary>
        /// Boolean flag stored under "ParOgolne_UkryjCzasyNaSR", defaulting to off.
        /// </summary>
        public bool UkryjCzasyNaSR
        {
            get
            {
                // Cache test keyed by this setting's name; fresh entries return the field at once.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_UkryjCzasyNaSR")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_UkryjCzasyNaSR"]).TotalSeconds < 60)
                    return ukryjCzasyNaSR;

                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_UkryjCzasyNaSR"))
                {

                    Pracownik.Wczytaj_Wszystkie(out Pracownik[] p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

                    // The record created on a first read holds "0", so the flag starts off
                    // whatever the employee data contains.
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_UkryjCzasyNaSR",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = $"0",
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_UkryjCzasyNaSR"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_UkryjCzasyNaSR"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_UkryjCzasyNaSR", DateTime.Now);

                // Converted with the same NaInt() == 1 rule as the other flags.
                ukryjCzasyNaSR = poleUstawienia.Wartosc.NaInt() == 1;

                return poleUstawienia.Wartosc.NaInt() == 1;
            }

            set
            {
                PoleUstawienia poleUstawienia;

                // The setter's lookup and save work the same way as in the other flags, keyed by
                // "ParOgolne_UkryjCzasyNaSR".
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_UkryjCzasyNaSR"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_UkryjCzasyNaSR",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The flag is written as "1" or "0" and saved at once.
                    poleUstawienia.Wartosc = (value ? 1 : 0).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // Only the field changes here; the next uncached read reloads the saved record.
                ukryjCzasyNaSR = value;
            }
        }

        #endregion

        #region NexoGestor

        /// <summary>
        /// Boolean flag stored under "ParOgolne_NexoGestor", defaulting to off.
        /// </summary>
        public bool NexoGestor
        {
            get
            {
                // Returns the field while this name's timestamp is under 60 seconds old.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_NexoGestor")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_NexoGestor"]).TotalSeconds < 60)
                    return nexoGestor;

                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_NexoGestor"))
                {

                    Pracownik.Wczytaj_Wszystkie(out Pracownik[] p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

                    // The record created on a first read holds "0", so the flag stays off until
                    // assigned.
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_NexoGestor",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = $"0",
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_NexoGestor"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_NexoGestor"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_NexoGestor", DateTime.Now);

                // A stored "1" reads as true; any other value reads as false.
                nexoGestor = poleUstawienia.Wartosc.NaInt() == 1;

                return poleUstawienia.Wartosc.NaInt() == 1;
            }

            set
            {
                PoleUstawienia poleUstawienia;

                // Creates the record with the assigned value if no record with this name exists
                // yet.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_NexoGestor"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_NexoGestor",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // Updates and saves the existing record with "1" or "0".
                    poleUstawienia.Wartosc = (value ? 1 : 0).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // The field holds the assigned flag; the timestamp keeps its earlier value.
                nexoGestor = value;
            }
        }

        #endregion

        #region ObslugaTerminowPozycji

        /// <summary>
        /// Boolean flag stored under "ParOgolne_ObslugaTerminowPozycji"; it is the only flag here
        /// whose missing record defaults to on.
        /// </summary>
        public bool ObslugaTerminowPozycji
        {
            get
            {
                // Same 60-second cache window as every other setting in this class.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_ObslugaTerminowPozycji")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_ObslugaTerminowPozycji"]).TotalSeconds < 60)
                    return obslugaTerminowPozycji;

                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_ObslugaTerminowPozycji"))
                {

                    Pracownik.Wczytaj_Wszystkie(out Pracownik[] p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);

                    // The default record holds "1", so the flag reads as true until it is set to
                    // false.
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_ObslugaTerminowPozycji",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = $"1",
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // The timestamp is refreshed after the record is loaded or created, so reads in
                // the next 60 seconds skip the database.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_ObslugaTerminowPozycji"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_ObslugaTerminowPozycji"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_ObslugaTerminowPozycji", DateTime.Now);

                // With the "1" default a new installation reads true here; a stored "0" reads as
                // false.
                obslugaTerminowPozycji = poleUstawienia.Wartosc.NaInt() == 1;

                return poleUstawienia.Wartosc.NaInt() == 1;
            }

            set
            {
                PoleUstawienia poleUstawienia;

                // The setter looks the record up again and does not rely on the cached field.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_ObslugaTerminowPozycji"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_ObslugaTerminowPozycji",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // Writes "1" or "0" to the existing record and saves it.
                    poleUstawienia.Wartosc = (value ? 1 : 0).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // Field updated last, after the save has been called.
                obslugaTerminowPozycji = value;
            }
        }

        #endregion

        #region UkryjNaZPkolumneAkordowe

        /// <summary>
        /// Boolean flag stored under "ParOgolne_UkryjNaZPkolumneAkordowe", defaulting to off.
        /// </summary>
        public bool UkryjNaZPkolumneAkordowe
        {
            get
            {
                // The cache test returns the field when the last database read was under 60
                // seconds ago.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_UkryjNaZPkolumneAkordowe")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_UkryjNaZPkolumneAkordowe"]).TotalSeconds < 60)
                    return ukryjNaZPkolumneAkordowe;

                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_UkryjNaZPkolumneAkordowe"))
                {

                    // A missing record is created holding "0" and saved before the value is read.
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_UkryjNaZPkolumneAkordowe",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = $"0",
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // The timestamp is stamped here so the next 60 seconds of reads come from the
                // field.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey($"ParOgolne_UkryjNaZPkolumneAkordowe"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow[$"ParOgolne_UkryjNaZPkolumneAkordowe"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add($"ParOgolne_UkryjNaZPkolumneAkordowe", DateTime.Now);

                // Only a value NaInt turns into 1 makes the flag true.
                ukryjNaZPkolumneAkordowe = poleUstawienia.Wartosc.NaInt() == 1;

                return poleUstawienia.Wartosc.NaInt() == 1;
            }

            set
            {
                PoleUstawienia poleUstawienia;

                // Lookup by name; a missing record is created with the assigned value rather than
                // the "0" default.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, $"ParOgolne_UkryjNaZPkolumneAkordowe"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = $"ParOgolne_UkryjNaZPkolumneAkordowe",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The existing record's value is replaced with "1" or "0" and saved.
                    poleUstawienia.Wartosc = (value ? 1 : 0).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // Updates the field without refreshing the timestamp, the same as in every other
                // setter here.
                ukryjNaZPkolumneAkordowe = value;
            }
        }

        #endregion

        #endregion
    }
}
