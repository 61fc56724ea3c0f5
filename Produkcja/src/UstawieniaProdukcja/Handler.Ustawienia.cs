/*
 * Keeps seven general production parameters in named setting records in the production database,
 * with a short per-process cache for reads. Each getter first checks the shared timestamp
 * dictionary Ustawienia.Handler.OstatniaSynchronizacjaParametrow under the setting's name and
 * returns its backing field if that setting was loaded less than 60 seconds ago. Otherwise it
 * loads the record by name, creating and saving a default when none exists, then refreshes the
 * timestamp and the field. Each setter writes straight to the database and updates the field, but
 * leaves the timestamp alone. The five flag getters also check the program licence before they
 * read anything.
 */
using System;
using System.Collections.Generic;
using adWspolne;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        #region SkokNaWP
        /// <summary>
        /// Decimal setting kept in the record named "ParOgolne_SkokNaWP". When no record exists
        /// yet, the first read creates it with the value 1.
        /// </summary>
        public decimal SkokNaWP
        {
            get
            {
                // The cache is valid only when this name has a timestamp and fewer than 60 whole
                // seconds have passed since it was set. For example, a load 59.9 s ago returns the
                // field, while one exactly 60 s ago fails the strict < test and reloads. The
                // timestamp is set only on the reload path, so the window starts at the last
                // database load, not at the last read.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SkokNaWP") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SkokNaWP"]).TotalSeconds < 60)
                {
                    // A cache hit returns the backing field with no database access. The field
                    // holds whatever the last load or the last set wrote into it.
                    return skokNaWP;
                }
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                // WczytajWgNazwa reports through its return value whether a record with this name
                // was found. When it returns false, the record below is built in its place so the
                // parse further down always has a record to read.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SkokNaWP"))
                {
                    // The default record has Id 0, no parent, no sub-fields and no user, and
                    // stores the text "1". That text then gives a SkokNaWP of 1.
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_SkokNaWP", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                    // The default is saved right away, so later loads and the setter find the
                    // record instead of creating another one.
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                // The key is checked before writing because Dictionary.Add throws when the key
                // already exists. The first load of this name adds the key, and every later reload
                // overwrites it.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SkokNaWP"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SkokNaWP"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_SkokNaWP", DateTime.Now);
                // The parsed value is stored in the backing field so that reads within the next 60
                // seconds can return it without reparsing. The return statement parses the same
                // text again, so both give the same result.
                skokNaWP = ustawienie.Wartosc.NaDecimal();
                return ustawienie.Wartosc.NaDecimal();
            }
            // The setter neither reads nor refreshes the cache timestamp. It always saves to the
            // database, creating the record with the new value if none exists.
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SkokNaWP"))
                {
                    // When no record exists, it is created directly with the new value instead of
                    // the default 1. This way a set done before any get does not first store the
                    // default.
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_SkokNaWP", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // An existing record keeps its identity, and only its text value is replaced
                    // before it is saved.
                    ustawienie.Wartosc = value.NaString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is updated after the save. A get within the still-open cache window
                // therefore returns the value just set. After the window closes, the get reloads
                // the same value from the database.
                skokNaWP = value;
            }
        }
        #endregion

        #region ZarzadzanieTerminami

        /// <summary>
        /// Enum setting kept in the record "ParOgolne_ZarzadzanieTerminami" as the enum's integer
        /// value in text. The default text is "1", which becomes (PoziomZarzadzanieTerminami)1.
        /// </summary>
        public PoziomZarzadzanieTerminami ZarzadzanieTerminami
        {
            get
            {
                // Same 60-second cache check as the other settings, using this setting's own key.
                // Each setting name therefore expires on its own schedule.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZarzadzanieTerminami") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZarzadzanieTerminami"]).TotalSeconds < 60)
                {
                    return zarzadzanieTerminami;
                }
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZarzadzanieTerminami"))
                {
                    // Without a record, the default "1" is created and saved before it is parsed.
                    // The first read of a fresh database therefore yields enum value 1.
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_ZarzadzanieTerminami", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZarzadzanieTerminami"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZarzadzanieTerminami"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_ZarzadzanieTerminami", DateTime.Now);
                // The text is parsed to an int and cast to the enum. A C# enum cast accepts any
                // int, so a stored number with no named member still comes back as that number in
                // enum form.
                zarzadzanieTerminami = (PoziomZarzadzanieTerminami)ustawienie.Wartosc.NaInt();
                return (PoziomZarzadzanieTerminami)ustawienie.Wartosc.NaInt();
            }
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZarzadzanieTerminami"))
                {
                    // The enum is stored as its underlying int in decimal text, so a value cast
                    // from 2 is saved as "2". The getter's NaInt then reads that text back to the
                    // same number.
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_ZarzadzanieTerminami", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = ((int)value).ToString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    ustawienie.Wartosc = ((int)value).ToString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                // Updating the field keeps cached reads consistent with the value just saved.
                zarzadzanieTerminami = value;
            }
        }
        #endregion
        #region KorygowanieWP

        /// <summary>
        /// Enum setting kept in the record "ParOgolne_KorygowanieWP". Its default text is "0", so a
        /// fresh database reads back as (KorygowanieWP)0.
        /// </summary>
        public KorygowanieWP KorygowanieWP
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KorygowanieWP") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KorygowanieWP"]).TotalSeconds < 60)
                {
                    return korygowanieWP;
                }
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KorygowanieWP"))
                {
                    // The default here is "0", while SkokNaWP and ZarzadzanieTerminami default to
                    // "1".
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_KorygowanieWP", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KorygowanieWP"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KorygowanieWP"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_KorygowanieWP", DateTime.Now);
                // As with ZarzadzanieTerminami, the int cast accepts any stored number, so the
                // result need not be a named KorygowanieWP member.
                korygowanieWP = (KorygowanieWP)ustawienie.Wartosc.NaInt();
                return (KorygowanieWP)ustawienie.Wartosc.NaInt();
            }
            // The setter stores ((int)value).ToString() and refreshes the field, following the
            // same pattern as the other setters.
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KorygowanieWP"))
                {
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_KorygowanieWP", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = ((int)value).ToString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    ustawienie.Wartosc = ((int)value).ToString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                korygowanieWP = value;
            }
        }
        #endregion

        #region FlagaZKtylkoZapisane
        /// <summary>
        /// Integer flag kept in the record "ParOgolne_fZKtz", default "0". What the getter returns
        /// depends on the licence kind in Ustawienia.Handler.LicencjaProgramu.
        /// </summary>
        public int FlagaZKtylkoZapisane
        {
            get
            {
                // Under a Modyfikacja licence the getter returns 0 at once. It touches neither the
                // cache nor the database, whatever value is stored.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Modyfikacja)
                    return 0;
                else if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Widoczne || Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Planista)
                {
                    // Only Widoczne and Planista licences reach the cache check and the database.
                    // The timestamp for this name is refreshed only on that path.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKtz") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKtz"]).TotalSeconds < 60)
                    {
                        return flagaZKtylkoZapisane;
                    }
                    adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKtz"))
                    {
                        // The default "0" record is created only when a Widoczne or Planista
                        // licence reads the flag. Under other licences, reads never create it.
                        ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKtz", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        ustawienie.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKtz"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKtz"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_fZKtz", DateTime.Now);
                    flagaZKtylkoZapisane = ustawienie.Wartosc.NaInt();
                    return ustawienie.Wartosc.NaInt();
                }
                else
                {
                    // Any licence kind other than Modyfikacja, Widoczne or Planista also reads as
                    // 0.
                    return 0;
                }
            }
            // The setter has no licence check. It saves the value and updates the field under
            // every licence kind, even though the getter may keep returning 0.
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKtz"))
                {
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKtz", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    ustawienie.Wartosc = value.NaString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                flagaZKtylkoZapisane = value;
            }
        }
        #endregion
        #region FlagaZKwToku
        /// <summary>
        /// Integer flag kept in the record "ParOgolne_fZKwt", default "0". It uses the same licence
        /// gate as the other flags: Modyfikacja gives 0, Widoczne or Planista reads the setting,
        /// and any other kind gives 0.
        /// </summary>
        public int FlagaZKwToku
        {
            get
            {
                // Checking the licence first means a Modyfikacja licence never reads or writes the
                // timestamp dictionary for this flag.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Modyfikacja)
                    return 0;
                else if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Widoczne || Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Planista)
                {
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKwt") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKwt"]).TotalSeconds < 60)
                    {
                        return flagaZKwToku;
                    }
                    adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKwt"))
                    {
                        // The missing record is created with "0", and NaInt then turns that text
                        // into 0. A fresh database therefore reads the same as a disabled licence.
                        ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKwt", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        ustawienie.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKwt"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKwt"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_fZKwt", DateTime.Now);
                    flagaZKwToku = ustawienie.Wartosc.NaInt();
                    return ustawienie.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // Writes go to "ParOgolne_fZKwt" whatever the licence. The new value becomes visible
            // through the getter only under Widoczne or Planista.
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKwt"))
                {
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKwt", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    ustawienie.Wartosc = value.NaString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                flagaZKwToku = value;
            }
        }
        #endregion
        #region FlagaZKwycofywane
        /// <summary>
        /// Integer flag kept in the record "ParOgolne_fZKwy", default "0". The licence gate and the
        /// 60-second cache work as they do for the other flags.
        /// </summary>
        public int FlagaZKwycofywane
        {
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Modyfikacja)
                    return 0;
                else if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Widoczne || Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Planista)
                {
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKwy") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKwy"]).TotalSeconds < 60)
                    {
                        // This cache hit is reached only under a Widoczne or Planista licence. It
                        // returns the value last loaded or set without contacting the database.
                        return flagaZKwycofywane;
                    }
                    adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKwy"))
                    {
                        ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKwy", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        ustawienie.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKwy"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKwy"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_fZKwy", DateTime.Now);
                    flagaZKwycofywane = ustawienie.Wartosc.NaInt();
                    return ustawienie.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // The setter saves unconditionally and overwrites flagaZKwycofywane, so a later cached
            // read under a permitted licence returns this value.
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKwy"))
                {
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKwy", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    ustawienie.Wartosc = value.NaString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                flagaZKwycofywane = value;
            }
        }
        #endregion
        #region FlagaZKzakonczone
        /// <summary>
        /// Integer flag kept in the record "ParOgolne_fZKza", default "0". It is read through the
        /// licence gate and the 60-second cache.
        /// </summary>
        public int FlagaZKzakonczone
        {
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Modyfikacja)
                    return 0;
                else if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Widoczne || Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Planista)
                {
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKza") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKza"]).TotalSeconds < 60)
                    {
                        return flagaZKzakonczone;
                    }
                    adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKza"))
                    {
                        // The default record stores "0". Because it is saved at once, only the
                        // first read of a fresh database creates it.
                        ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKza", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        ustawienie.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKza"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKza"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_fZKza", DateTime.Now);
                    flagaZKzakonczone = ustawienie.Wartosc.NaInt();
                    return ustawienie.Wartosc.NaInt();
                }
                else
                {
                    // Licence kinds outside the three listed report 0 without reading the stored
                    // value.
                    return 0;
                }
            }
            // The setter takes no account of the licence and persists the value before it updates
            // the field.
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKza"))
                {
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKza", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    ustawienie.Wartosc = value.NaString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                flagaZKzakonczone = value;
            }
        }
        #endregion
        #region FlagaZKanulowane
        /// <summary>
        /// Integer flag kept in the record "ParOgolne_fZKan", default "0". It follows the same
        /// licence and cache rules as the other flags.
        /// </summary>
        public int FlagaZKanulowane
        {
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Modyfikacja)
                    return 0;
                else if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Widoczne || Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Planista)
                {
                    // The cache key "ParOgolne_fZKan" is separate from the other flags' keys.
                    // Reloading one flag does not extend any other flag's window.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKan") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKan"]).TotalSeconds < 60)
                    {
                        return flagaZKanulowane;
                    }
                    adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKan"))
                    {
                        ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKan", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        ustawienie.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKan"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKan"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_fZKan", DateTime.Now);
                    // The parsed int is kept in flagaZKanulowane, so reads within the next 60
                    // seconds return it without another database load.
                    flagaZKanulowane = ustawienie.Wartosc.NaInt();
                    return ustawienie.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // The setter saves to "ParOgolne_fZKan" and, when no record exists, creates it with
            // the given value instead of the default.
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia ustawienie;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out ustawienie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKan"))
                {
                    ustawienie = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_fZKan", PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(), Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    ustawienie.Wartosc = value.NaString();
                    ustawienie.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is updated last, after the save. A cached read returns this value only
                // while the timestamp set by the last load is less than 60 seconds old.
                flagaZKanulowane = value;
            }
        }
        #endregion
    }
}
