/*
 * Exposes nine on/off production settings as bool properties, each stored in the database as a
 * PoleUstawienia record named "ParOgolne_" plus the property name, whose Wartosc holds "1" or "0".
 * Every getter first looks up the time of its last database read in
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow, keyed by the record name. If that read is
 * under 60 seconds old, the getter returns this object's backing field without querying. Otherwise
 * it loads the record, or creates and saves it with a per-setting default, stamps the dictionary
 * with DateTime.Now and refreshes the field. Setters load or create the record, write the new
 * value, save it and update the field, but leave the timestamp unchanged.
 */
using zenmeLor;
using System;
using System.Collections.Generic;
using adWspolne;
using adBazaProdukcja.Encje;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        /// <summary>
        /// Stored under "ParOgolne_UkryjMenuZalaczniki". When no record exists yet, the getter
        /// creates one holding "0", so this setting starts as false.
        /// </summary>
        public bool UkryjMenuZalaczniki
        {
            get
            {
                // A read 45 seconds after the last stamp returns ukryjMenuZalaczniki as it is. At
                // 61 seconds TotalSeconds is no longer below 60, so the code falls through to the
                // database. With no entry yet, ContainsKey fails first and the && stops before the
                // indexer can be used with a missing key.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuZalaczniki") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuZalaczniki"]).TotalSeconds < 60)
                    return ukryjMenuZalaczniki;

                PoleUstawienia p;

                // WczytajWgNazwa reports through its bool result whether a record with this name
                // was found. On false, p is replaced by the new object below, so whatever the out
                // parameter holds then is not read.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuZalaczniki"))
                {
                    // A getter can therefore write to the database. The first uncached read on a
                    // database lacking this record inserts it with the default, and saves it at
                    // once so the next uncached read finds it instead of building another.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UkryjMenuZalaczniki",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The stamp is set only after the load or create has finished. If one of those
                // calls throws, the old stamp stays in place and the next read tries the database
                // again.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuZalaczniki"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuZalaczniki"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjMenuZalaczniki", DateTime.Now);

                // Only a Wartosc that NaInt turns into 1 counts as true; "0" or any other result
                // gives false. The field is refreshed here so that cached reads in the next 60
                // seconds return this same result.
                ukryjMenuZalaczniki = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            // The setter never consults the cache. Each assignment costs a load plus a save, even
            // when the value is unchanged.
            set
            {
                PoleUstawienia p;

                // A missing record is created with the assigned value rather than the getter's
                // default, so a setter never writes the default row.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuZalaczniki"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UkryjMenuZalaczniki",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Booleans are stored as "1" or "0", the same encoding the getter parses back
                    // through NaInt.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Only the field changes; the sync timestamp does not. If this key's last read was
                // under 60 seconds ago, the getter returns this value from the field. Otherwise it
                // reloads from the database, which now holds the same value.
                ukryjMenuZalaczniki = value;
            }
        }

        /// <summary>
        /// Uses the same load-or-create flow and 60-second cache as the other settings, under
        /// "ParOgolne_WymusUwageZniszczen". Unlike most of them, its default is true ("1").
        /// </summary>
        public bool WymusUwageZniszczen
        {
            get
            {
                // Each setting has its own key in the timestamp dictionary. Refreshing one does
                // not extend the cache window of any other.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_WymusUwageZniszczen") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_WymusUwageZniszczen"]).TotalSeconds < 60)
                    return wymusUwageZniszczen;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WymusUwageZniszczen"))
                {
                    // The default "1" means a database without this record treats the option as
                    // on, from this first read until "0" is stored.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_WymusUwageZniszczen",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Updating an existing entry or adding a missing one keeps one timestamp per key.
                // Calling Add on a key that is already present would throw.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_WymusUwageZniszczen"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_WymusUwageZniszczen"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_WymusUwageZniszczen", DateTime.Now);

                // The field and the return value come from the same p.Wartosc, so they cannot
                // disagree right after a reload.
                wymusUwageZniszczen = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // A setter called before any getter also creates the record, but with the assigned
                // value instead of "1".
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WymusUwageZniszczen"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_WymusUwageZniszczen",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // On an existing record only Wartosc changes; its Id, name, kind and user stay
                    // as loaded.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Later cached reads return this value until the 60-second window since the last
                // reload runs out.
                wymusUwageZniszczen = value;
            }
        }

        /// <summary>
        /// Stored under "ParOgolne_AutoryzacjaZakanczania", with a default of false ("0").
        /// </summary>
        public bool AutoryzacjaZakanczania
        {
            get
            {
                // Until a read has stamped this key, the dictionary has no entry for it, so the
                // database is queried whatever the field holds.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_AutoryzacjaZakanczania") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_AutoryzacjaZakanczania"]).TotalSeconds < 60)
                    return autoryzacjaZakanczania;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_AutoryzacjaZakanczania"))
                {
                    // The new record has Id 0, no parent, no user and an empty PodPola list, and
                    // it is saved straight away.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_AutoryzacjaZakanczania",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The stamp records the time of this database read. Reads for the next 60 seconds
                // are served from autoryzacjaZakanczania.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_AutoryzacjaZakanczania"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_AutoryzacjaZakanczania"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_AutoryzacjaZakanczania", DateTime.Now);

                // Any stored value other than one that converts to 1, "0" included, makes this
                // getter return false.
                autoryzacjaZakanczania = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // Assigning false to a missing record still inserts it, storing "0" explicitly
                // rather than relying on the default.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_AutoryzacjaZakanczania"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_AutoryzacjaZakanczania",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The record loaded here is changed in memory and saved back with Zapisz on
                    // the production database.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The timestamp is not touched here, so the cache window keeps counting from the
                // last getter reload.
                autoryzacjaZakanczania = value;
            }
        }

        /// <summary>
        /// Stored under "ParOgolne_AkceptujPoNowemu", with a default of false.
        /// </summary>
        public bool AkceptujPoNowemu
        {
            get
            {
                // A change saved to the database by other code is not seen here while this key's
                // stamp is under 60 seconds old. It shows up on the first read after that.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_AkceptujPoNowemu") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_AkceptujPoNowemu"]).TotalSeconds < 60)
                    return akceptujPoNowemu;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_AkceptujPoNowemu"))
                {
                    // The default "0" is written to the database on the first uncached read that
                    // finds no record.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_AkceptujPoNowemu",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Writing the stamp after a miss starts a fresh 60-second window for this key
                // only.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_AkceptujPoNowemu"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_AkceptujPoNowemu"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_AkceptujPoNowemu", DateTime.Now);

                // The parsed result is stored in akceptujPoNowemu, the field that the cached path
                // returns.
                akceptujPoNowemu = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // Each assignment reads the record first, to decide between creating it and
                // updating the loaded one.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_AkceptujPoNowemu"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_AkceptujPoNowemu",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // "1" for true and "0" for false, matching what the getter compares against
                    // after NaInt.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // A getter call right after this assignment returns the new value from the field
                // if the key's stamp is still fresh.
                akceptujPoNowemu = value;
            }
        }

        /// <summary>
        /// Stored under "ParOgolne_TowarPlaskiPoNowemu", with a default of false.
        /// </summary>
        public bool TowarPlaskiPoNowemu
        {
            get
            {
                // A stamp 59.9 seconds old still serves the field; TotalSeconds must reach 60
                // before the database is read again.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TowarPlaskiPoNowemu") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TowarPlaskiPoNowemu"]).TotalSeconds < 60)
                    return towarPlaskiPoNowemu;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TowarPlaskiPoNowemu"))
                {
                    // This branch runs only when the lookup by name finds nothing. The record then
                    // exists for every later lookup.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TowarPlaskiPoNowemu",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The stamp is written even when the record was just created, because the field is
                // about to match the database.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TowarPlaskiPoNowemu"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TowarPlaskiPoNowemu"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_TowarPlaskiPoNowemu", DateTime.Now);

                // The same comparison feeds both the field and the result, so "1" makes both true.
                towarPlaskiPoNowemu = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // Unlike the getter, the setter has no cache shortcut and always goes to the
                // database.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TowarPlaskiPoNowemu"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TowarPlaskiPoNowemu",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    // The freshly built record is saved immediately, holding the assigned value.
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The field is set last, after the save, so an exception in Zapisz leaves the
                // previous field value in place.
                towarPlaskiPoNowemu = value;
            }
        }

        /// <summary>
        /// Stored under "ParOgolne_KontrolaZadanPar", with a default of false.
        /// </summary>
        public bool KontrolaZadanPar
        {
            get
            {
                // On a fresh stamp the getter neither queries nor writes; it only returns
                // kontrolaZadanPar.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KontrolaZadanPar") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KontrolaZadanPar"]).TotalSeconds < 60)
                    return kontrolaZadanPar;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KontrolaZadanPar"))
                {
                    // The default record holds "0" and is saved with the same Zapisz call that the
                    // setters use.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_KontrolaZadanPar",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Only a reload moves this stamp; assigning through the setter leaves it where it
                // was.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KontrolaZadanPar"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KontrolaZadanPar"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_KontrolaZadanPar", DateTime.Now);

                // Example: a stored "1" gives NaInt 1, so true; a stored "0" gives false.
                kontrolaZadanPar = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // A missing record is inserted with the assigned value, so the setter never needs
                // a getter call first.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KontrolaZadanPar"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_KontrolaZadanPar",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Overwrites whatever the loaded record held, including a value written by
                    // other code since the last cached read.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Keeps kontrolaZadanPar equal to what was just saved.
                kontrolaZadanPar = value;
            }
        }

        /// <summary>
        /// Stored under "ParOgolne_PokazSymbolNaHarmonogramie". Like WymusUwageZniszczen, its
        /// default is true ("1").
        /// </summary>
        public bool PokazSymbolNaHarmonogramie
        {
            get
            {
                // A cached read returns pokazSymbolNaHarmonogramie even if that field was last
                // written by a setter and not by a reload.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazSymbolNaHarmonogramie") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazSymbolNaHarmonogramie"]).TotalSeconds < 60)
                    return pokazSymbolNaHarmonogramie;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazSymbolNaHarmonogramie"))
                {
                    // Because the default is "1", a database without this record reads as true
                    // until false is assigned.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PokazSymbolNaHarmonogramie",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The stamp for this key is kept apart from every other setting's entry in the
                // same dictionary.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazSymbolNaHarmonogramie"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazSymbolNaHarmonogramie"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PokazSymbolNaHarmonogramie", DateTime.Now);

                // The default "1" passes the == 1 test, so a newly created record reads as true.
                pokazSymbolNaHarmonogramie = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // Assigning false when no record exists stores "0" directly; the default "1" never
                // reaches the database in that case.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazSymbolNaHarmonogramie"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PokazSymbolNaHarmonogramie",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The field now holds the assigned value, and the stamp stays as the last reload
                // left it.
                pokazSymbolNaHarmonogramie = value;
            }
        }

        /// <summary>
        /// Stored under "ParOgolne_ZmianaBrygady", with a default of false.
        /// </summary>
        public bool ZmianaBrygady
        {
            get
            {
                // Only the stamp's age decides between the cached and database paths; the field's
                // own value plays no part in that choice.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZmianaBrygady") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZmianaBrygady"]).TotalSeconds < 60)
                    return zmianaBrygady;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZmianaBrygady"))
                {
                    // A new record holding "0" is created here if the name lookup fails.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_ZmianaBrygady",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Refreshes or adds the stamp so that reads in the next 60 seconds use
                // zmianaBrygady.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZmianaBrygady"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZmianaBrygady"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_ZmianaBrygady", DateTime.Now);

                // Any stored value that does not become 1 through NaInt is read as false.
                zmianaBrygady = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // The name passed here must match the getter's exactly, or the setter would write
                // a record the getter never reads.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZmianaBrygady"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_ZmianaBrygady",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The existing record keeps its identity; only its stored value is overwritten
                    // before saving.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Subsequent cached reads of ZmianaBrygady return this value.
                zmianaBrygady = value;
            }
        }

        /// <summary>
        /// Stored under "ParOgolne_PokazMaseNaHarmonogramie", with a default of false.
        /// </summary>
        public bool PokazMaseNaHarmonogramie
        {
            get
            {
                // A read 30 seconds after the last stamp returns pokazMaseNaHarmonogramie; a read
                // 90 seconds after it queries the database.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazMaseNaHarmonogramie") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazMaseNaHarmonogramie"]).TotalSeconds < 60)
                    return pokazMaseNaHarmonogramie;

                PoleUstawienia p;

                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazMaseNaHarmonogramie"))
                {
                    // A missing record is created as false and saved, so the lookup succeeds from
                    // then on.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PokazMaseNaHarmonogramie",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // The stamp is keyed by the same name string that was used for the database
                // lookup.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazMaseNaHarmonogramie"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazMaseNaHarmonogramie"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PokazMaseNaHarmonogramie", DateTime.Now);

                // The cached field is set from the database value before it is returned.
                pokazMaseNaHarmonogramie = p.Wartosc.NaInt() == 1 ? true : false;
                return p.Wartosc.NaInt() == 1 ? true : false;
            }
            set
            {
                PoleUstawienia p;

                // Each assignment performs its own lookup and save against Program.BazaProdukcji.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazMaseNaHarmonogramie"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PokazMaseNaHarmonogramie",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // True is written as "1" and false as "0", the form that the getter's NaInt
                    // comparison expects.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }

                // Only the field is updated; a later uncached read reloads this same value from
                // the record saved above.
                pokazMaseNaHarmonogramie = value;
            }
        }
    }
}
