/*
 * Keeps a set of display and queue flags, plus one enum, as named PoleUstawienia rows in the
 * production database, each read through a 60-second cache. A getter first checks the timestamp
 * for its key in the shared Ustawienia.Handler.OstatniaSynchronizacjaParametrow dictionary and,
 * while that is fresh, returns its backing field. Otherwise it loads the row, creating and saving
 * one with a default when none exists, then stamps the key, refreshes the field and returns the
 * parsed value. A setter always loads or creates the row, saves the new value and updates the
 * field, without touching the timestamp. Flags are stored as "1" or "0", and the enum as its
 * integer.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Collections.Generic;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        /// <summary>
        /// The key "ParOgolne_UkryjNaZPkolumneUwolnione" names both the database row and the
        /// timestamp entry. Every property below follows this same read and write pattern under its
        /// own key.
        /// </summary>
        public bool UkryjNaZPkolumneUwolnione
        {
            // Reads follow a fixed order: window check, load or create, stamp, refresh the field,
            // return. Moving the stamp before the load would let a failed load leave a fresh stamp
            // over an outdated field.
            get
            {
                PoleUstawienia pu;
                // Cached for 60 seconds per key. The timestamp lives in a dictionary shared across
                // settings, so the key string here must match the one used below and in the
                // setter. For example, if the last read was at 10:00:30, reads until 10:00:29.999
                // of the next minute return the field without touching the database. On the very
                // first read the key is absent, so the database is always queried.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjNaZPkolumneUwolnione") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjNaZPkolumneUwolnione"]).TotalSeconds < 60d)
                    return ukryjNaZPkolumneUwolnione;
                // When no row with this name exists, one is created and saved with the default, so
                // later reads and other stations find it. The default here is 0, which reads back
                // as false.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjNaZPkolumneUwolnione"))
                {
                    // Nazwa must equal the name passed to WczytajWgNazwa just above. Otherwise the
                    // lookup would keep failing and each uncached read would save another new row.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjNaZPkolumneUwolnione", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                // The timestamp is stamped only after the row is known to exist, including a row
                // that was just created. This starts the 60-second window from this read.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjNaZPkolumneUwolnione"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjNaZPkolumneUwolnione"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjNaZPkolumneUwolnione", DateTime.Now);
                #endregion InfoBodyOdsL
                // Only the stored value 1 counts as true; 0, 2 or any other number reads as false.
                // The field is refreshed here so cached reads within the window return the same
                // result as this one.
                ukryjNaZPkolumneUwolnione
                    = 1 == pu.Wartosc.NaInt();
                // The stored text is parsed a second time for the return, which gives the same
                // result as the field just assigned.
                return 1 == pu.Wartosc.NaInt();
            }
            // Assignment is the only way these rows change in this class; the getters only ever
            // create a row that is missing.
            set
            {
                // The setter always writes to the database and never consults the 60-second
                // window. It also leaves the timestamp unchanged, so the window keeps running from
                // the last read.
                PoleUstawienia pu;
                // The row is created if missing, or updated in place, so there is always exactly
                // this one named row to write to. The value is stored as "1" or "0".
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjNaZPkolumneUwolnione"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjNaZPkolumneUwolnione", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // For a found row only Wartosc is replaced, so the loaded row keeps its
                    // identity and the save goes to that same row.
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is updated after saving, so a read inside the current window returns
                // the new value at once instead of the older cached one. If no read has stamped
                // the key yet, the next read goes to the database anyway.
                ukryjNaZPkolumneUwolnione = value;
            }
        }

        /// <summary>
        /// Backed by the key "ParOgolne_UkryjNaZPzakladkeZD" with its own timestamp, so its window
        /// starts and ends independently of the other flags in this class.
        /// </summary>
        public bool UkryjNaZPzakladkeZD
        {
            get
            {
                PoleUstawienia pu;
                // The && short-circuits, so the indexer reads the timestamp only after ContainsKey
                // has found it. Within the window the field is returned even if another station
                // has saved a different value meanwhile. For example, after a read here at
                // 12:00:00, a change saved elsewhere at 12:00:10 is seen here only from 12:01:00.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjNaZPzakladkeZD") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjNaZPzakladkeZD"]).TotalSeconds < 60d)
                    return ukryjNaZPzakladkeZD;
                // Each uncached read costs one database lookup, plus a save when the row is
                // missing.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjNaZPzakladkeZD"))
                {
                    // The default is 0, so the tab stays visible until the setting is changed.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjNaZPzakladkeZD", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    // If this save throws, the timestamp below is never stamped, so the next read
                    // tries the lookup again instead of serving the field.
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                // Add is reached only for a key not yet present, so it is never asked to insert a
                // duplicate; later reads overwrite the existing entry.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjNaZPzakladkeZD"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjNaZPzakladkeZD"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjNaZPzakladkeZD", DateTime.Now);
                #endregion InfoBodyOdsL
                ukryjNaZPzakladkeZD
                    = 1 == pu.Wartosc.NaInt();
                return 1 == pu.Wartosc.NaInt();
            }
            // The setter saves on every call, even when the value matches what is stored, so each
            // assignment costs a database lookup and a save.
            set
            {
                PoleUstawienia pu;
                // The lookup runs on every set, whatever the cache holds, so the save always goes
                // to the row currently in the database.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjNaZPzakladkeZD"))
                {
                    // A row created by the setter holds the assigned value from the start; the
                    // getter's default is never written on this path.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjNaZPzakladkeZD", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                // The field changes only after the save returns. If the save throws, reads in the
                // current window still return the previous value.
                ukryjNaZPzakladkeZD = value;
            }
        }

        /// <summary>
        /// Uses the key "ParOgolne_UkryjNaZPzakladkeRezerwacji". This is the only flag in the class
        /// whose missing row is created as true.
        /// </summary>
        public bool UkryjNaZPzakladkeRezerwacji
        {
            get
            {
                PoleUstawienia pu;
                // Within the window the field is returned as it is; if a set ran earlier in this
                // window, this is the value that set stored.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjNaZPzakladkeRezerwacji") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjNaZPzakladkeRezerwacji"]).TotalSeconds < 60d)
                    return ukryjNaZPzakladkeRezerwacji;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjNaZPzakladkeRezerwacji"))
                {
                    // Unlike the neighbouring settings, this one defaults to "1", so a database
                    // without the row hides this tab until the setting is changed.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjNaZPzakladkeRezerwacji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                    // Because the first uncached read saves "1", every later read on any station
                    // sees true until false is assigned.
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                // Only this key's entry is stamped; the entries for the other flags keep their own
                // ages.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjNaZPzakladkeRezerwacji"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjNaZPzakladkeRezerwacji"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjNaZPzakladkeRezerwacji", DateTime.Now);
                #endregion InfoBodyOdsL
                ukryjNaZPzakladkeRezerwacji
                    = 1 == pu.Wartosc.NaInt();
                // Returns true for a newly created row, since its stored text is "1".
                return 1 == pu.Wartosc.NaInt();
            }
            // Assigning false stores "0", which replaces the "1" default for every station once
            // its window runs out.
            set
            {
                PoleUstawienia pu;
                // Each set reads the row again first, so a value saved meanwhile by another
                // station is simply overwritten.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjNaZPzakladkeRezerwacji"))
                {
                    // When no row exists yet, the setter creates it with the assigned value, so
                    // assigning false before any read means the "1" default is never saved.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjNaZPzakladkeRezerwacji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                ukryjNaZPzakladkeRezerwacji = value;
            }
        }

        /// <summary>
        /// Uses the key "ParOgolne_UkryjPrzewijakiNaSR", with the same pattern as the flags above
        /// and a false default.
        /// </summary>
        public bool UkryjPrzewijakiNaSR
        {
            get
            {
                PoleUstawienia pu;
                // The comparison is strict, so a timestamp exactly 60 seconds old already counts
                // as expired and triggers a reload.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjPrzewijakiNaSR") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjPrzewijakiNaSR"]).TotalSeconds < 60d)
                    return ukryjPrzewijakiNaSR;
                // The database is reached only on this uncached path, so a screen polling this
                // flag every second hits the database about once a minute.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjPrzewijakiNaSR"))
                {
                    // The default is 0, which reads back as false.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjPrzewijakiNaSR", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                // The stamp uses DateTime.Now, the same local clock as the age check above, so
                // both sides of that comparison are measured alike.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjPrzewijakiNaSR"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjPrzewijakiNaSR"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjPrzewijakiNaSR", DateTime.Now);
                #endregion InfoBodyOdsL
                ukryjPrzewijakiNaSR
                    = 1 == pu.Wartosc.NaInt();
                return 1 == pu.Wartosc.NaInt();
            }
            set
            {
                PoleUstawienia pu;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjPrzewijakiNaSR"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_UkryjPrzewijakiNaSR", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    // Saving an existing row rewrites only its Wartosc, so a row created by a read
                    // with "0" becomes "1" after true is assigned.
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                ukryjPrzewijakiNaSR = value;
            }
        }

        /// <summary>
        /// Uses the key "ParOgolne_TrybKolejkowyRozszczelniony". This flag and
        /// TrybKolejkowyBezAutoPauzy are separate rows with separate windows, so a caller reading
        /// both can briefly get one fresh value and one cached one.
        /// </summary>
        public bool TrybKolejkowyRozszczelniony
        {
            get
            {
                PoleUstawienia pu;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybKolejkowyRozszczelniony") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybKolejkowyRozszczelniony"]).TotalSeconds < 60d)
                    return trybKolejkowyRozszczelniony;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybKolejkowyRozszczelniony"))
                {
                    // The default is 0, which reads back as false.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_TrybKolejkowyRozszczelniony", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    // Saving the default here means the row exists from now on, so the next
                    // uncached read finds it and only loads it.
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybKolejkowyRozszczelniony"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybKolejkowyRozszczelniony"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_TrybKolejkowyRozszczelniony", DateTime.Now);
                #endregion InfoBodyOdsL
                trybKolejkowyRozszczelniony
                    = 1 == pu.Wartosc.NaInt();
                return 1 == pu.Wartosc.NaInt();
            }
            set
            {
                PoleUstawienia pu;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybKolejkowyRozszczelniony"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_TrybKolejkowyRozszczelniony", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The new text replaces whatever was stored, including a value other than "0"
                    // or "1" that would have read as false.
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                trybKolejkowyRozszczelniony = value;
            }
        }

        /// <summary>
        /// Uses the key "ParOgolne_TrybKolejkowyBezAutoPauzy", and is read and written exactly like
        /// the other flags, with a false default.
        /// </summary>
        public bool TrybKolejkowyBezAutoPauzy
        {
            get
            {
                PoleUstawienia pu;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybKolejkowyBezAutoPauzy") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybKolejkowyBezAutoPauzy"]).TotalSeconds < 60d)
                    return trybKolejkowyBezAutoPauzy;
                // Uncached reads of this flag and of TrybKolejkowyRozszczelniony each query the
                // database separately; the two are never loaded together.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybKolejkowyBezAutoPauzy"))
                {
                    // The default is 0, which reads back as false.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_TrybKolejkowyBezAutoPauzy", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybKolejkowyBezAutoPauzy"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybKolejkowyBezAutoPauzy"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_TrybKolejkowyBezAutoPauzy", DateTime.Now);
                #endregion InfoBodyOdsL
                trybKolejkowyBezAutoPauzy
                    = 1 == pu.Wartosc.NaInt();
                return 1 == pu.Wartosc.NaInt();
            }
            set
            {
                PoleUstawienia pu;
                // A first set on a database without the row both creates and saves it, so the next
                // read finds the row and never applies the default.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybKolejkowyBezAutoPauzy"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_TrybKolejkowyBezAutoPauzy", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Only Wartosc is replaced before the save; the rest of the loaded row is left
                    // as it was.
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                trybKolejkowyBezAutoPauzy = value;
            }
        }

        /// <summary>
        /// Uses the key "ParOgolne_BezInfoOZoltejKlodce". True means the stored value is exactly 1.
        /// </summary>
        public bool BezInfoOZoltejKlodce
        {
            get
            {
                PoleUstawienia pu;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BezInfoOZoltejKlodce") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BezInfoOZoltejKlodce"]).TotalSeconds < 60d)
                    return bezInfoOZoltejKlodce;
                // The lookup uses the full key, including the "ParOgolne_" prefix that keeps these
                // rows apart from other setting groups such as the "ParKadr_" rows.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BezInfoOZoltejKlodce"))
                {
                    // The default is 0, which reads back as false.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_BezInfoOZoltejKlodce", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BezInfoOZoltejKlodce"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BezInfoOZoltejKlodce"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_BezInfoOZoltejKlodce", DateTime.Now);
                #endregion InfoBodyOdsL
                bezInfoOZoltejKlodce
                    = 1 == pu.Wartosc.NaInt();
                // Callers get false for a newly created row, which has "0" stored.
                return 1 == pu.Wartosc.NaInt();
            }
            set
            {
                PoleUstawienia pu;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BezInfoOZoltejKlodce"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_BezInfoOZoltejKlodce", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                bezInfoOZoltejKlodce = value;
            }
        }

        /// <summary>
        /// The property has the same name as its enum type. Inside this class C# resolves the casts
        /// below to the type, so both uses compile side by side.
        /// </summary>
        public EdycjaDokumentowNaZP EdycjaDokumentowNaZP
        {
            get
            {
                PoleUstawienia pu;
                // This uses the same 60-second cache as the flags, but the field holds the enum
                // value rather than a bool.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_EdycjaDokumentowNaZP") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_EdycjaDokumentowNaZP"]).TotalSeconds < 60d)
                    return edycjaDokumentowNaZP;
                // A missing row is created during the read, so merely reading this setting adds
                // the row to the database.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_EdycjaDokumentowNaZP"))
                {
                    // The default is stored as the integer 0 and maps to the enum member with that
                    // value.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_EdycjaDokumentowNaZP", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_EdycjaDokumentowNaZP"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_EdycjaDokumentowNaZP"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_EdycjaDokumentowNaZP", DateTime.Now);
                #endregion InfoBodyOdsL
                // The stored integer is cast straight to the enum without any range check. A
                // number such as 7 with no matching member is kept and returned as an undefined
                // enum value.
                edycjaDokumentowNaZP
                    = (EdycjaDokumentowNaZP)pu.Wartosc.NaInt();
                return (EdycjaDokumentowNaZP)pu.Wartosc.NaInt();
            }
            // The setter accepts any value of the enum type, including one cast from a number with
            // no named member, and stores its integer unchanged.
            set
            {
                PoleUstawienia pu;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_EdycjaDokumentowNaZP"))
                {
                    // The enum is stored as its underlying integer, not its name, so renumbering
                    // members changes what existing rows mean.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_EdycjaDokumentowNaZP", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = ((int)value).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Writing the integer form keeps the value readable by the cast in the getter.
                    pu.Wartosc = ((int)value).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                // The field takes the enum value exactly as assigned, so a cached read returns it
                // without the parse and cast that the getter performs.
                edycjaDokumentowNaZP = value;
            }
        }

        /// <summary>
        /// Nullable and starting at null, so code reading it can tell a value never assigned from
        /// an assigned false.
        /// </summary>
        bool? produkcjaHalami = null;

        /// <summary>
        /// Uses the key "ParOgolne_SymboleNaKafelkach", with the same read and write pattern and a
        /// false default.
        /// </summary>
        public bool SymboleNaKafelkach
        {
            get
            {
                PoleUstawienia pu;
                // Like every getter here, the cached branch returns before any database call, so a
                // failing database shows up only once the window has run out.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SymboleNaKafelkach") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SymboleNaKafelkach"]).TotalSeconds < 60d)
                    return symboleNaKafelkach;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SymboleNaKafelkach"))
                {
                    // The default is 0, which reads back as false.
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_SymboleNaKafelkach", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                #region InfoBodyOdsL
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SymboleNaKafelkach"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SymboleNaKafelkach"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_SymboleNaKafelkach", DateTime.Now);
                #endregion InfoBodyOdsL
                // As with the other flags, only 1 counts as true.
                symboleNaKafelkach
                    = 1 == pu.Wartosc.NaInt();
                return 1 == pu.Wartosc.NaInt();
            }
            set
            {
                PoleUstawienia pu;
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SymboleNaKafelkach"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_SymboleNaKafelkach", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = (value ? 1 : 0).ToString();
                    // Both branches save, so after a set the row always holds "1" or "0" for this
                    // key.
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is updated after saving, so reads within the current 60-second window
                // see the new value.
                symboleNaKafelkach = value;
            }
        }


    }
}
