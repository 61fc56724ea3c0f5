/*
 * Exposes general production settings as properties, each kept as a named PoleUstawienia record in
 * Program.BazaProdukcji and read through a 60-second cache. A getter first looks up, in
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow, when the setting was last read from the
 * database. If that was under 60 seconds ago it returns the backing field. Otherwise it loads the
 * record by name, creates and saves it with a default if it is absent, refreshes the timestamp,
 * stores the parsed value in the field and returns it. A setter loads or creates the record,
 * writes the new value as a string, saves it and updates the field, but leaves the timestamp
 * alone. Booleans are stored as "1"/"0" and enums as their integer value.
 */
using adWspolne;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        /// <summary>
        /// Enum setting stored as its integer value. When the record is first created it is seeded
        /// with "1", unlike every other setting in this class, which starts at "0".
        /// </summary>
        public DaneZKNaKafelku PokazZPiZKnaKafelkach
        {
            get
            {
                PoleUstawienia p;
                // The cache key is the full setting name. If the name was stamped less than 60
                // seconds ago (for example 59.9 s), the backing field is returned with no database
                // access. At 60 s or more, or when the name has never been stamped, the record is
                // read again.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazZPiZKnaKafelkach") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazZPiZKnaKafelkach"]).TotalSeconds < 60)
                    return pokazZPiZKnaKafelkach;

                // WczytajWgNazwa reports through its return value whether a record with this name
                // exists, and fills p when it does. Only a missing record is built and saved here,
                // so the first read against a fresh database seeds the setting and later reads
                // find it.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazZPiZKnaKafelkach"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_PokazZPiZKnaKafelkach";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // This default is used only when no record exists. After the save, p still
                    // holds "1", so a first-ever read returns (DaneZKNaKafelku)1.
                    p.Wartosc = "1";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The timestamp is set after the record has been loaded or created, which opens a
                // new 60-second window. During that window the early return above serves the
                // backing field.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazZPiZKnaKafelkach")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazZPiZKnaKafelkach"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PokazZPiZKnaKafelkach", DateTime.Now);
                // The parsed value must go into the backing field before returning, because the
                // cached branch returns that field. Any integer is cast, so a stored 7 yields
                // (DaneZKNaKafelku)7 even if the enum has no member with that value.
                pokazZPiZKnaKafelkach = (DaneZKNaKafelku)p.Wartosc.NaInt();
                return (DaneZKNaKafelku)p.Wartosc.NaInt();
            }

            // The setter always goes to the database. It neither consults nor refreshes the sync
            // timestamp.
            set
            {
                PoleUstawienia p;
                // Loading by name first means an existing record is updated in place, instead of a
                // second record with the same name being created.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazZPiZKnaKafelkach"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_PokazZPiZKnaKafelkach";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // A record created by the setter gets the requested value directly rather than
                    // the getter's default. Setting before any read therefore stores exactly the
                    // value passed in.
                    p.Wartosc = ((int)value).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = ((int)value).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Updating the field keeps an open cache window consistent with what was just
                // saved. Once the window expires, the next get rereads the record, which now holds
                // the same value.
                pokazZPiZKnaKafelkach = value;
            }
        }
        /// <summary>
        /// Enum setting following the same cache-then-database path as PokazZPiZKnaKafelkach. Its
        /// record is seeded with "0", so a first read returns (PodswietlanieKafelkow)0.
        /// </summary>
        public PodswietlanieKafelkow PodswietlanieKafelkow
        {
            get
            {
                PoleUstawienia p;
                // Within 60 seconds of the last database read of this name, podswietlanieKafelkow
                // is returned as it stands, even if another process has changed the record since.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PodswietlanieKafelkow") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PodswietlanieKafelkow"]).TotalSeconds < 60)
                    return podswietlanieKafelkow;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PodswietlanieKafelkow"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_PodswietlanieKafelkow";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = "0";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The stamp is written with ContainsKey followed by either the indexer or Add.
                // Calling Add alone would throw ArgumentException on every read after the first,
                // because the key would already exist.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PodswietlanieKafelkow")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PodswietlanieKafelkow"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PodswietlanieKafelkow", DateTime.Now);
                // The value is cached for the next 60 seconds. The return below parses the same
                // string again and gives the same enum value.
                podswietlanieKafelkow = (PodswietlanieKafelkow)p.Wartosc.NaInt();
                return (PodswietlanieKafelkow)p.Wartosc.NaInt();
            }

            set
            {
                PoleUstawienia p;
                // The setter reads the record before writing, so it uses the same name lookup as
                // the getter and never creates a duplicate.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PodswietlanieKafelkow"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_PodswietlanieKafelkow";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = ((int)value).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = ((int)value).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is assigned only after Zapisz returns. If the save throws, the cached
                // value keeps its previous state.
                podswietlanieKafelkow = value;
            }
        }
        /// <summary>
        /// Boolean setting stored as "1" for true and "0" for false, with "0" as the default for a
        /// newly created record.
        /// </summary>
        public bool ZmianaIlosciPozZP
        {
            get
            {
                PoleUstawienia p;
                // A cache hit returns zmianaIlosciPozZP without touching the database. The
                // 60-second window is measured from the last database read, not from the last set.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZmianaIlosciPozZP") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZmianaIlosciPozZP"]).TotalSeconds < 60)
                    return zmianaIlosciPozZP;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZmianaIlosciPozZP"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_ZmianaIlosciPozZP";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // Seeding with "0" means a first read on an empty database returns false.
                    p.Wartosc = "0";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZmianaIlosciPozZP")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZmianaIlosciPozZP"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_ZmianaIlosciPozZP", DateTime.Now);
                // Only a parsed value exactly equal to 1 maps to true. A record holding "0", "2"
                // or any other number yields false.
                zmianaIlosciPozZP = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }

            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZmianaIlosciPozZP"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_ZmianaIlosciPozZP";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // true is written as "1" and false as "0", which the getter maps back to the
                    // same boolean.
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The field update lets a getter call inside the current cache window see the new
                // value immediately.
                zmianaIlosciPozZP = value;
            }
        }
        /// <summary>
        /// Boolean setting built on the same load, seed, stamp and cache sequence as
        /// ZmianaIlosciPozZP, under its own name.
        /// </summary>
        public bool IloscGotowaHarmonogramu
        {
            get
            {
                PoleUstawienia p;
                // Each setting has its own entry in the shared timestamp dictionary. Reading this
                // one does not extend the window of any other setting.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscGotowaHarmonogramu") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscGotowaHarmonogramu"]).TotalSeconds < 60)
                    return iloscGotowaHarmonogramu;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscGotowaHarmonogramu"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_IloscGotowaHarmonogramu";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = "0";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscGotowaHarmonogramu")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscGotowaHarmonogramu"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_IloscGotowaHarmonogramu", DateTime.Now);
                // For example, a record holding "1" caches true in iloscGotowaHarmonogramu, while
                // "0" caches false.
                iloscGotowaHarmonogramu = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }

            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscGotowaHarmonogramu"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_IloscGotowaHarmonogramu";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // On the create path the record is saved once, already holding the new value.
                    // No intermediate default is written.
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The field holds the value just saved, so both the cached and the database branch
                // of the getter now agree.
                iloscGotowaHarmonogramu = value;
            }
        }
        /// <summary>
        /// Boolean setting whose getter depends on the program licence. It returns false for
        /// ProdukcjaDemo and for any licence kind other than the two checked below. Only those two
        /// kinds read the stored value.
        /// </summary>
        public bool ElementyResztkowe
        {
            get
            {
                // LicencjaProgramu is cast to adLicencja.Licencja for each comparison. An explicit
                // cast throws InvalidCastException if the object is of another type.
                if (((adLicencja.Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == adLicencja.RodzajPosiadanejLicencji.ProdukcjaDemo)
                {
                    // Under a demo licence the getter returns false without reading or creating
                    // the record and without stamping the cache.
                    return false;
                }
                else if (((adLicencja.Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == adLicencja.RodzajPosiadanejLicencji.BrilelinProdukcja ||
                    ((adLicencja.Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == adLicencja.RodzajPosiadanejLicencji.ProdukcjaGP)
                {
                    // Cache lookup and database access happen only inside this branch. Under other
                    // licences the timestamp for this name is therefore never set by the getter.
                    PoleUstawienia p;
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ElementyResztkowe") &&
                        (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ElementyResztkowe"]).TotalSeconds < 60)
                        return elementyResztkowe;

                    if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ElementyResztkowe"))
                    {
                        p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                        p.Id = 0;
                        p.NadPoleUstawienia = null;
                        p.Nazwa = "ParOgolne_ElementyResztkowe";
                        p.PodPola = new List<PoleUstawienia>();
                        p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                        // The record is seeded with "0", so a first read under one of the two
                        // licence kinds returns false until the setting is changed.
                        p.Wartosc = "0";
                        p.Użytkownik = null;

                        p.Zapisz(Program.BazaProdukcji, true);
                    }

                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ElementyResztkowe")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ElementyResztkowe"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_ElementyResztkowe", DateTime.Now);
                    // elementyResztkowe is refreshed only on this path. The licence branches that
                    // return false leave it unchanged.
                    elementyResztkowe = p.Wartosc.NaInt() == 1 ? true : false;
                    return p.Wartosc.NaInt() == 1 ? true : false;
                }
                else
                    return false;
            }

            // The setter has no licence check. Under a demo or other licence it still saves the
            // value and updates the field, while the getter keeps returning false.
            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ElementyResztkowe"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_ElementyResztkowe";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // After a set, the cached field reflects the stored value. It is returned only
                // when the licence check allows it and the cache window is open.
                elementyResztkowe = value;
            }
        }
        /// <summary>
        /// Boolean setting stored under "ParOgolne_BlokadaOdprawPalet2x", with "0" (false) as its
        /// first-read default.
        /// </summary>
        public bool BlokadaOdprawPalet2x
        {
            get
            {
                PoleUstawienia p;
                // Within 60 seconds of the last read, blokadaOdprawPalet2x is returned as cached.
                // A change written by another process becomes visible only after the window
                // expires.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BlokadaOdprawPalet2x") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BlokadaOdprawPalet2x"]).TotalSeconds < 60)
                    return blokadaOdprawPalet2x;

                // A missing record is created and saved before the value is used, so the getter
                // never works with an unset p.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BlokadaOdprawPalet2x"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_BlokadaOdprawPalet2x";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = "0";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BlokadaOdprawPalet2x")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BlokadaOdprawPalet2x"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_BlokadaOdprawPalet2x", DateTime.Now);
                // Parsing gives 1 for true. Any other stored number, including values the setter
                // never writes, reads as false.
                blokadaOdprawPalet2x = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }

            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BlokadaOdprawPalet2x"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_BlokadaOdprawPalet2x";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // The same "1"/"0" encoding is used on the create and the update path, so the
                    // getter reads both alike.
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is set last. A failed load or save leaves the previous cached value in
                // place.
                blokadaOdprawPalet2x = value;
            }
        }
        /// <summary>
        /// Enum setting stored as an integer string. A new record is seeded with "0", which casts
        /// to (KontrolaWykonywaniaZadanKh)0.
        /// </summary>
        public KontrolaWykonywaniaZadanKh KontrolaWykonywaniaZadanDlaKh
        {
            get
            {
                PoleUstawienia p;
                // A cache hit returns kontrolaWykonywaniaZadanDlaKh directly. Otherwise the record
                // is read and the stamp refreshed below.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KontrolaWykonywaniaZadanDlaKh") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KontrolaWykonywaniaZadanDlaKh"]).TotalSeconds < 60)
                    return kontrolaWykonywaniaZadanDlaKh;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KontrolaWykonywaniaZadanDlaKh"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_KontrolaWykonywaniaZadanDlaKh";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = "0";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KontrolaWykonywaniaZadanDlaKh")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KontrolaWykonywaniaZadanDlaKh"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_KontrolaWykonywaniaZadanDlaKh", DateTime.Now);
                // The cast accepts any integer. A stored 3 becomes (KontrolaWykonywaniaZadanKh)3
                // whether or not the enum defines that value.
                kontrolaWykonywaniaZadanDlaKh = (KontrolaWykonywaniaZadanKh)p.Wartosc.NaInt();
                return (KontrolaWykonywaniaZadanKh)p.Wartosc.NaInt();
            }

            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KontrolaWykonywaniaZadanDlaKh"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_KontrolaWykonywaniaZadanDlaKh";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // The enum is written as its underlying integer, for example a member with
                    // value 2 is stored as "2". The getter casts it back the same way.
                    p.Wartosc = ((int)value).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = ((int)value).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The field update lets reads inside the current window return the new enum
                // without reloading.
                kontrolaWykonywaniaZadanDlaKh = value;
            }
        }
        /// <summary>
        /// Integer setting returned exactly as parsed from the record, with no cast or mapping. The
        /// default is 0 for a newly created record.
        /// </summary>
        public int OdprawyKonto
        {
            get
            {
                PoleUstawienia p;
                // The 60-second cache applies here as for the other settings. odprawyKonto is
                // returned unchanged while the window is open.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OdprawyKonto") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OdprawyKonto"]).TotalSeconds < 60)
                    return odprawyKonto;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OdprawyKonto"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_OdprawyKonto";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = "0";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OdprawyKonto")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OdprawyKonto"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_OdprawyKonto", DateTime.Now);
                // Unlike the boolean settings, the full parsed number is kept, so a stored "42"
                // caches and returns 42.
                odprawyKonto = p.Wartosc.NaInt();
                return p.Wartosc.NaInt();
            }

            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OdprawyKonto"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_OdprawyKonto";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // value.ToString() stores the number as text, for example 42 becomes "42" and
                    // -5 becomes "-5". The getter parses it back with NaInt.
                    p.Wartosc = value.ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = value.ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // Keeping the field in step means the next cached read returns the number just
                // saved.
                odprawyKonto = value;
            }
        }

        /// <summary>
        /// Boolean setting stored under "ParOgolne_BlokadaOdprawPaletKolejnosc", seeded with "0"
        /// and read through the same 60-second cache.
        /// </summary>
        public bool BlokadaOdprawPaletKolejnosc
        {
            get
            {
                PoleUstawienia p;
                // If this name was read less than 60 seconds ago, blokadaOdprawPaletKolejnosc is
                // returned without a database call.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BlokadaOdprawPaletKolejnosc") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BlokadaOdprawPaletKolejnosc"]).TotalSeconds < 60)
                    return blokadaOdprawPaletKolejnosc;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BlokadaOdprawPaletKolejnosc"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_BlokadaOdprawPaletKolejnosc";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    p.Wartosc = "0";
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BlokadaOdprawPaletKolejnosc")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BlokadaOdprawPaletKolejnosc"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_BlokadaOdprawPaletKolejnosc", DateTime.Now);
                // Only a stored 1 gives true. Any other number gives false, and the result is
                // cached for the next window.
                blokadaOdprawPaletKolejnosc = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }

            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BlokadaOdprawPaletKolejnosc"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    p.Id = 0;
                    p.NadPoleUstawienia = null;
                    p.Nazwa = "ParOgolne_BlokadaOdprawPaletKolejnosc";
                    p.PodPola = new List<PoleUstawienia>();
                    p.Rodzaj = RodzajPolaUstawien.ZwyklePole;
                    // The boolean is written as "1" or "0" on both the create and the update path.
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Użytkownik = null;

                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = (value == true ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The field takes the new value after the save, matching what the next database
                // read would return.
                blokadaOdprawPaletKolejnosc = value;
            }
        }
    }
}
