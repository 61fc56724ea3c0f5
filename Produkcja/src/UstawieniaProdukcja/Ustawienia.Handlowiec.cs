/*
 * Exposes eight on/off options of the sales wizard as properties, each stored in the production
 * database as a settings row named "ParHandlowiec_" plus the option name, whose text holds "1" or
 * "0". A getter first checks the per-name timestamp in the shared
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow. Inside the 60-second window it returns its
 * private field. Otherwise it loads the row through PoleUstawienia.WczytajWgNazwa, creating and
 * saving the row with a default when it is absent, then refreshes the timestamp and the field. A
 * setter skips the cache check: it loads or creates the row, saves "1" or "0" and then updates the
 * field. Six options default to on and two, KreatorVendero and KreatorOdznaczajJuzProdukowane,
 * default to off.
 */
using adWspolne;
using System;
using System.Collections.Generic;

namespace Produkcja.UstawieniaProdukcja
{
    /// <summary>
    /// Sales wizard on/off options stored as Int settings named "ParHandlowiec_..." in the
    /// production database. Each getter serves a cached field for up to 60 seconds after its last
    /// database read; the timestamp lives in the shared OstatniaSynchronizacjaParametrow dictionary
    /// under the setting's name.
    /// </summary>
    public class ParametryHandlowiec
    {
        /// <summary>
        /// Last value read or written for KreatorBrygady. It holds the bool default false until the
        /// first get or set, and a getter returns it only while the shared timestamp for
        /// "ParHandlowiec_KreatorBrygady" is under 60 seconds old.
        /// </summary>
        private bool kreatorBrygady;

        /// <summary>
        /// Every other property in the class repeats this getter and setter body, changing only the
        /// key string, the backing field and the default text. A change to the caching or storage
        /// logic here has to be repeated in all eight copies, and the key string has to stay
        /// identical in each of its places inside one property.
        /// </summary>
        public bool KreatorBrygady
        {
            // The database is read at most once per 60 seconds per key. Between reads, a change
            // made to the same row outside this code path is not seen until the window runs out.
            get
            {
                // Cache hit: if this setting was read from the database under 60 seconds ago,
                // return the field without a query. Example: read at 10:00:00, a call at 10:00:59
                // uses the cache, one at 10:01:00 queries again. The timestamp is only written by
                // the getter, so the first read always goes to the database.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorBrygady") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorBrygady"]).TotalSeconds < 60)
                    return kreatorBrygady;
                // C# guarantees the out argument is assigned, but its contents are used only when
                // WczytajWgNazwa returns true. On false, the branch below replaces it with a new
                // entity.
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // When the setting row is missing, it is created with the default and saved, so
                // later reads find it.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorBrygady"))
                {
                    // Default for a missing row is "1", so this option starts as on.
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorBrygady",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    // The save happens before the timestamp is recorded. If Zapisz throws, no new
                    // timestamp is stored, so the next call goes to the database again instead of
                    // serving a stale field.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // The read time is recorded even when the row was just created, which starts a
                // fresh 60-second window.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorBrygady"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorBrygady"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_KreatorBrygady", DateTime.Now);
                // Only the stored text "1" counts as true; "0", any other number or unparsable
                // text gives false.
                kreatorBrygady = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                // The text is parsed a second time for the return value. Both expressions read the
                // same parametr.Wartosc, so the returned value always equals the field just
                // assigned. For example, "1" gives true for both and "0" gives false for both.
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // The setter always writes to the database and updates the field, but it does not
            // touch the sync timestamp. Within an open window the getter returns the new value
            // from the field; once the window expires, it reads again and gets what was just
            // saved.
            set
            {

                // The setter keeps its own local variable and does not look at the cached field or
                // the timestamp, so it touches the database even within an open window.
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // The row is loaded before writing, so a new row under this name is created only
                // when none was found. An existing row is updated in place.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorBrygady"))
                {
                    // Creates the row with the requested value instead of the getter's default, so
                    // a first write never stores the default.
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorBrygady",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    // The field is assigned only after Zapisz returns. A save that throws
                    // therefore leaves the cached value as it was.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Booleans are stored as "1" or "0" to match the Int kind of the setting and
                    // the getter's == 1 test.
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    // No comparison is made with the stored text before saving, so assigning the
                    // value the row already holds still costs one load and one save.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // If no getter has run yet for this key, the next get still queries the database
                // and overwrites this field. After a successful save it gets the same value back.
                kreatorBrygady = value;
            }
        }

        /// <summary>
        /// Cached value behind KreatorNormy. It is valid only together with the timestamp stored
        /// under "ParHandlowiec_KreatorNormy".
        /// </summary>
        private bool kreatorNormy;

        /// <summary>
        /// Same cache and persistence pattern as KreatorBrygady, under the key
        /// "ParHandlowiec_KreatorNormy".
        /// </summary>
        public bool KreatorNormy
        {
            get
            {
                // TotalSeconds is fractional, so an elapsed time of 59.9 seconds still serves
                // kreatorNormy, while exactly 60.0 seconds fails the < 60 test and reloads the
                // row.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorNormy") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorNormy"]).TotalSeconds < 60)
                    return kreatorNormy;
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // When the row is absent, the getter itself creates it. The first read of this
                // option on a fresh database therefore also writes to it.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorNormy"))
                {
                    // Missing row defaults to "1" (on).
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorNormy",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    // The new row is saved before its value is parsed, so the database and the
                    // returned value agree from the first read: both mean on.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // ContainsKey decides between overwriting and adding. The entry for this key is
                // added once, on the first reload, and overwritten on every later one.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorNormy"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorNormy"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_KreatorNormy", DateTime.Now);
                // The field is refreshed on every reload, replacing any value left by an earlier
                // set with what the row holds now.
                kreatorNormy = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // Every assignment goes straight to the database. Setting this option inside a loop
            // costs one load and one save per assignment, with no help from the 60-second cache.
            set
            {

                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // The same lookup the getter uses. If no row named "ParHandlowiec_KreatorNormy"
                // exists, it falls through to creation with the requested value.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorNormy"))
                {
                    // The value is written as "1" for true and "0" for false, the only two texts
                    // this setter produces.
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorNormy",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    // Saving a new row here means a later getter reload finds it and never applies
                    // its own default "1".
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The existing entity is changed in place, so its other fields stay as loaded
                    // and only the text changes.
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // With this assignment, a getter call within an open window returns the value just
                // set, not the one from the last reload.
                kreatorNormy = value;
            }
        }



        /// <summary>
        /// Cached value behind StanPPzProdukcja. It is false until the first get or set, and used
        /// only while "ParHandlowiec_StanPPzProdukcja" has a timestamp under 60 seconds old.
        /// </summary>
        private bool stanPPzProdukcja;
        /// <summary>
        /// Same pattern as the other options, under the key "ParHandlowiec_StanPPzProdukcja".
        /// </summary>
        public bool StanPPzProdukcja
        {
            get
            {
                // Each key has its own timestamp, so reloading this option leaves the windows of
                // the other options untouched, even when they are read in the same moment.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_StanPPzProdukcja") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_StanPPzProdukcja"]).TotalSeconds < 60)
                    return stanPPzProdukcja;
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // A false result from WczytajWgNazwa leads to creating the row rather than to an
                // error.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_StanPPzProdukcja"))
                {
                    // Missing row defaults to "1" (on).
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_StanPPzProdukcja",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    // If this save throws, the exception leaves the getter, and neither the
                    // timestamp nor the field changes.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // The timestamp is taken from DateTime.Now after the load and any save, so the
                // 60-second window starts when the reload finishes, not when it began.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_StanPPzProdukcja"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_StanPPzProdukcja"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_StanPPzProdukcja", DateTime.Now);
                // A stored "1" gives true. Any stored text whose parsed value is not 1 gives
                // false, including "2".
                stanPPzProdukcja = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // Unlike the getter's creation branch, a missing row here is created with the
            // requested value rather than the default "1".
            set
            {

                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // The row is looked up again on every set, even when a getter loaded it moments
                // earlier.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_StanPPzProdukcja"))
                {
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_StanPPzProdukcja",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The assigned bool is converted through the int 1 or 0 and then to text,
                    // matching what the getter compares with == 1.
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // The field update comes last, after the row has been written through either
                // branch.
                stanPPzProdukcja = value;
            }
        }



        /// <summary>
        /// Cached value behind KreatorNieKorzystajZMagazynu, tied to the timestamp under
        /// "ParHandlowiec_KreatorNieKorzystajZMagazynu".
        /// </summary>
        private bool kreatorNieKorzystajZMagazynu;

        /// <summary>
        /// Same pattern as the other options, under the key
        /// "ParHandlowiec_KreatorNieKorzystajZMagazynu". The name is negated, so the default "1"
        /// turns on the "do not" behaviour.
        /// </summary>
        public bool KreatorNieKorzystajZMagazynu
        {
            get
            {
                // On a cache hit the getter returns the field without reading the key's row, even
                // if the row was changed directly in the database within the window.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorNieKorzystajZMagazynu") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorNieKorzystajZMagazynu"]).TotalSeconds < 60)
                    return kreatorNieKorzystajZMagazynu;
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // The key string is repeated in the timestamp checks, the lookup, the created row
                // and the setter. Renaming it in only some places would split the cache and the
                // stored row.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorNieKorzystajZMagazynu"))
                {
                    // Missing row defaults to "1", so by default the wizard does not use the
                    // warehouse.
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorNieKorzystajZMagazynu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    // After this save, the first read returns true, because the created row holds
                    // "1".
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorNieKorzystajZMagazynu"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorNieKorzystajZMagazynu"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_KreatorNieKorzystajZMagazynu", DateTime.Now);
                // True here means the stored text parsed to 1. Assigning false through the setter
                // stores "0", which overrides the default "1" that a first read would create.
                kreatorNieKorzystajZMagazynu = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // The setter follows the same load-or-create-then-save order as the other options.
            set
            {

                adBazaProdukcja.Encje.PoleUstawienia parametr;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorNieKorzystajZMagazynu"))
                {
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorNieKorzystajZMagazynu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Only the text of the loaded row is replaced, and then it is saved with the
                    // same call the creation branch uses.
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // If the save above throws, this line is not reached, and the cache keeps its
                // earlier value.
                kreatorNieKorzystajZMagazynu = value;
            }
        }

        /// <summary>
        /// Cached value behind KreatorNieScalajPozycji, valid together with the
        /// "ParHandlowiec_KreatorNieScalajPozycji" timestamp.
        /// </summary>
        private bool kreatorNieScalajPozycji;

        /// <summary>
        /// Same pattern as the other options, under the key
        /// "ParHandlowiec_KreatorNieScalajPozycji". The name is negated, so true means positions
        /// are not merged.
        /// </summary>
        public bool KreatorNieScalajPozycji
        {
            get
            {
                // When both conditions hold, the getter returns without any database call. A
                // missing key makes the && short-circuit, so the dictionary indexer is never
                // reached for an absent key.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorNieScalajPozycji") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorNieScalajPozycji"]).TotalSeconds < 60)
                    return kreatorNieScalajPozycji;
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // The default row created below stores "1", so the first read returns true.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorNieScalajPozycji"))
                {
                    // Missing row defaults to "1", so positions are left unmerged by default.
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorNieScalajPozycji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    // Once saved, this row persists, and later reloads take the stored value
                    // instead of applying the default.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorNieScalajPozycji"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorNieScalajPozycji"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_KreatorNieScalajPozycji", DateTime.Now);
                // After the reload, the field and the timestamp both hold current data, so the
                // next 60 seconds of calls return this field.
                kreatorNieScalajPozycji = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // The setter does not refresh the timestamp. A get that follows a set with no prior
            // read still reloads the row from the database.
            set
            {

                adBazaProdukcja.Encje.PoleUstawienia parametr;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorNieScalajPozycji"))
                {
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorNieScalajPozycji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Assigning true stores "1" and assigning false stores "0".
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // The cache field now matches the saved text, so the next cached get agrees with
                // the database.
                kreatorNieScalajPozycji = value;
            }
        }


        /// <summary>
        /// Cached value behind KreatorZarzadzanieWyrobem, paired with the
        /// "ParHandlowiec_KreatorZarzadzanieWyrobem" timestamp.
        /// </summary>
        private bool kreatorZarzadzanieWyrobem;

        /// <summary>
        /// Same pattern as the other options, under the key
        /// "ParHandlowiec_KreatorZarzadzanieWyrobem".
        /// </summary>
        public bool KreatorZarzadzanieWyrobem
        {
            get
            {
                // An entry older than 60 seconds is kept rather than removed, and the reload below
                // overwrites it with the current time.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorZarzadzanieWyrobem") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorZarzadzanieWyrobem"]).TotalSeconds < 60)
                    return kreatorZarzadzanieWyrobem;
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // On the first read against an empty settings table, this branch inserts the row
                // with "1".
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorZarzadzanieWyrobem"))
                {
                    // Missing row defaults to "1" (on).
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorZarzadzanieWyrobem",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    // The save completes before the timestamp is set, so a failed save does not
                    // open a 60-second window.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorZarzadzanieWyrobem"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorZarzadzanieWyrobem"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_KreatorZarzadzanieWyrobem", DateTime.Now);
                // A reload always parses the stored text, even when the row was created just
                // above.
                kreatorZarzadzanieWyrobem = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // The setter creates or updates the "ParHandlowiec_KreatorZarzadzanieWyrobem" row and
            // then refreshes the field.
            set
            {

                adBazaProdukcja.Encje.PoleUstawienia parametr;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorZarzadzanieWyrobem"))
                {
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorZarzadzanieWyrobem",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Text written here is read back by the getter's == 1 test: "1" gives true and
                    // "0" gives false.
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // Within an open window, later gets return this value without reading the row
                // again.
                kreatorZarzadzanieWyrobem = value;
            }
        }



        /// <summary>
        /// Cached value behind KreatorVendero. It starts as false, which matches this option's
        /// stored default "0".
        /// </summary>
        private bool kreatorVendero;

        /// <summary>
        /// Same pattern as the other options, under the key "ParHandlowiec_KreatorVendero". Unlike
        /// the options above, it defaults to off.
        /// </summary>
        public bool KreatorVendero
        {
            get
            {
                // Same window test as the other options, with its own timestamp key
                // "ParHandlowiec_KreatorVendero".
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorVendero") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorVendero"]).TotalSeconds < 60)
                    return kreatorVendero;
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // The creation branch differs from the options above only in the default text, so
                // a first read returns false.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorVendero"))
                {
                    // Missing row defaults to "0", so this option is off until someone enables it.
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorVendero",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    // After this save, the row holds "0". It changes only through the setter or a
                    // direct database edit picked up on a later reload.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorVendero"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorVendero"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_KreatorVendero", DateTime.Now);
                // With the default "0", the parse yields 0, so both the field and the return value
                // are false.
                kreatorVendero = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // Assigning true on a database without the row creates it holding "1", so the getter's
            // default "0" is never stored in that case.
            set
            {

                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // The row is looked up by name, and the result decides between creating and
                // updating.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorVendero"))
                {
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorVendero",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    // A new row here holds the requested value, so the first get after this set
                    // returns what was assigned.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Changing only the text keeps the row loaded by name, and the save writes the
                    // change back.
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // The field update is not followed by a timestamp update, as in every other setter
                // here.
                kreatorVendero = value;
            }
        }



        /// <summary>
        /// Cached value behind KreatorOdznaczajJuzProdukowane. Its initial false matches the
        /// default "0" that a first read stores.
        /// </summary>
        private bool kreatorOdznaczajJuzProdukowane;

        /// <summary>
        /// Same pattern as the other options, under the key
        /// "ParHandlowiec_KreatorOdznaczajJuzProdukowane". It defaults to off.
        /// </summary>
        public bool KreatorOdznaczajJuzProdukowane
        {
            get
            {
                // Within 60 seconds of the last reload for
                // "ParHandlowiec_KreatorOdznaczajJuzProdukowane", the getter returns this field
                // without a query.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorOdznaczajJuzProdukowane") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorOdznaczajJuzProdukowane"]).TotalSeconds < 60)
                    return kreatorOdznaczajJuzProdukowane;
                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // Like KreatorVendero, this option is created with "0" when its row is missing, so
                // a first read returns false.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorOdznaczajJuzProdukowane"))
                {
                    // Missing row defaults to "0" (off).
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorOdznaczajJuzProdukowane",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    // The created row is written before the timestamp, so a failing save leaves
                    // the key due for another reload.
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParHandlowiec_KreatorOdznaczajJuzProdukowane"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParHandlowiec_KreatorOdznaczajJuzProdukowane"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParHandlowiec_KreatorOdznaczajJuzProdukowane", DateTime.Now);
                // A stored "1" turns the option on. Any other parsed value keeps it off.
                kreatorOdznaczajJuzProdukowane = adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
                return adWspolne.Extensions.NaInt(parametr.Wartosc) == 1;
            }
            // The same load-or-create, save and update-field order as the other setters, under
            // this option's key.
            set
            {

                adBazaProdukcja.Encje.PoleUstawienia parametr;
                // Creation with the requested value happens only when no row with this name
                // exists.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out parametr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParHandlowiec_KreatorOdznaczajJuzProdukowane"))
                {
                    parametr = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParHandlowiec_KreatorOdznaczajJuzProdukowane",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    // Saving the new row means later reloads find it and do not apply the default
                    // "0".
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The loaded entity gets "1" or "0" from the assigned bool, and the next line
                    // writes it back.
                    parametr.Wartosc = (value ? 1 : 0).ToString();
                    parametr.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is updated last, after the write, so it holds the saved value whenever
                // the assignment returns normally.
                kreatorOdznaczajJuzProdukowane = value;
            }
        }
    }
}
