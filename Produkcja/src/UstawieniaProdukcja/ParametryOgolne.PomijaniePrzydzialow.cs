/*
 * Exposes general production settings as properties, each backed by one named settings record
 * (PoleUstawienia) in the production database. Each getter first checks the shared timestamp
 * dictionary Ustawienia.Handler.OstatniaSynchronizacjaParametrow, keyed by the record name. If the
 * value was fetched less than 60 seconds ago, it returns the in-memory backing field. Otherwise it
 * loads the record by name, creates and saves a default record when none exists, stamps the time,
 * and converts the stored text with NaInt. Each setter writes the new value to the database at
 * once, creating the record if needed, and then updates the backing field.
 */
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Collections.Generic;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        /// <summary>
        /// Boolean flag stored as the text "1" or "0" under the name "ParOgolne_PominPrzydzialy".
        /// The same string is both the database record name and the dictionary key, so every use of
        /// it in this property must stay identical.
        /// </summary>
        public bool PominPrzydzialy
        {
            get
            {
                // A missing key means no getter has stamped this setting yet in this process, for
                // example on the first read after start-up. In that case the code skips the cache
                // and goes to the database.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PominPrzydzialy"))
                {
                    // Example: a read at 10:00:00 stamps the key. A read at 10:00:45 gives 45 < 60
                    // and returns the field. A read at 10:01:00 gives exactly 60, which is not
                    // below 60, so the database is read again. A change saved by another process
                    // can therefore show up here up to a minute late.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PominPrzydzialy"]).TotalSeconds < 60)
                    {
                        return pominPrzydzialy;
                    }
                }
                PoleUstawienia p;
                // When WczytajWgNazwa returns true, p holds the stored record. When it returns
                // false, p is replaced by the new default record built below.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PominPrzydzialy"))
                {
                    // On a database without this record, the first read creates it with "0", so
                    // the flag starts as false and later loads by name find it.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PominPrzydzialy",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    // The default is saved before its value is returned, so the next cache miss
                    // loads this record instead of building another one.
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The stamp is taken after the database work, so the 60-second window starts when
                // the value was actually fetched. The stamp is set whether the record was loaded
                // or just created.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PominPrzydzialy"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PominPrzydzialy"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PominPrzydzialy", DateTime.Now);

                // Only a stored integer equal to 1 gives true; "0" and any other number give
                // false. The backing field is refreshed here so that cached reads in the next 60
                // seconds return this same result.
                pominPrzydzialy = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            // The setter writes to the database right away, whatever the cache state, and leaves
            // the shared timestamp unchanged. True is stored as "1" and false as "0".
            set
            {
                PoleUstawienia p;
                // The record is looked up by name again rather than reused from the getter, so the
                // write goes to whatever record is currently stored under this name.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PominPrzydzialy"))
                {
                    // If the record is missing, it is created already holding the new value, so no
                    // "0" default is written first.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PominPrzydzialy",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // An existing record keeps its identity and other fields; only Wartosc changes
                    // before it is saved.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // Updating the field matters only while a getter stamp is under 60 seconds old:
                // such reads return the new value without a reload. Without a recent stamp, the
                // next get reads the database, which already holds this value.
                pominPrzydzialy = value;
            }
        }
        
        /// <summary>
        /// Same read/cache/write pattern as PominPrzydzialy, under its own record name and
        /// dictionary key "ParOgolne_PominPrzydzialyUwolnione", with a default of "0" (false).
        /// </summary>
        public bool PominPrzydzialyUwolnione
        {
            get
            {
                // This key has its own timestamp, separate from the other settings, so reading
                // this property never refreshes or expires any other cached value.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PominPrzydzialyUwolnione"))
                {
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PominPrzydzialyUwolnione"]).TotalSeconds < 60)
                    {
                        return pominPrzydzialyUwolnione;
                    }
                }
                PoleUstawienia p;
                // A false result leads to creating the record below with the default value.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PominPrzydzialyUwolnione"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PominPrzydzialyUwolnione",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    // The new default record is saved before the stamp, so the database and the
                    // cache agree from this first read onward.
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PominPrzydzialyUwolnione"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PominPrzydzialyUwolnione"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PominPrzydzialyUwolnione", DateTime.Now);

                // Only 1 maps to true. The field is written before return so the next 60 seconds
                // of reads can skip the database.
                pominPrzydzialyUwolnione = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            // The setter persists immediately and updates the field, but does not touch the stamp
            // for this key.
            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PominPrzydzialyUwolnione"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PominPrzydzialyUwolnione",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // For an existing record, only the value text is replaced with "1" or "0"
                    // before saving.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                pominPrzydzialyUwolnione = value;
            }
        }
        
        /// <summary>
        /// Boolean setting stored under "ParOgolne_OgraniczIlosciNaWP", defaulting to false ("0")
        /// when no record exists. The cache and write rules are the same as for the properties
        /// above.
        /// </summary>
        public bool OgraniczIlosciNaWP
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OgraniczIlosciNaWP"))
                {
                    // A value fetched under 60 seconds ago is served from ograniczIlosciNaWP
                    // without any database access.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OgraniczIlosciNaWP"]).TotalSeconds < 60)
                    {
                        return ograniczIlosciNaWP;
                    }
                }
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OgraniczIlosciNaWP"))
                {
                    // The first read on a database lacking this record creates it with "0".
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_OgraniczIlosciNaWP",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OgraniczIlosciNaWP"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OgraniczIlosciNaWP"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_OgraniczIlosciNaWP", DateTime.Now);

                // Any stored number other than 1, including 0, makes this false.
                ograniczIlosciNaWP = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            set
            {
                PoleUstawienia p;
                // The setter reloads the record by name so the save targets the current stored
                // record.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OgraniczIlosciNaWP"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_OgraniczIlosciNaWP",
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
                // The field follows the saved value so that still-valid cached reads return it.
                ograniczIlosciNaWP = value;
            }
        }

        /// <summary>
        /// Boolean setting stored under "ParOgolne_TrybTestowania", defaulting to "0" (false) when
        /// missing. It uses the same 60-second cache, create-on-miss and immediate-write behaviour.
        /// </summary>
        public bool TrybTestowania
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybTestowania"))
                {
                    // Within 60 seconds of the last database read, the property returns
                    // trybTestowania as it was then, or as a setter later changed it.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybTestowania"]).TotalSeconds < 60)
                    {
                        return trybTestowania;
                    }
                }
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybTestowania"))
                {
                    // Created with "0" so the flag is off until someone sets it.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TrybTestowania",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The timestamp for this key is set or added after the record is known to exist.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybTestowania"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybTestowania"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_TrybTestowania", DateTime.Now);

                // Only 1 turns the flag on.
                trybTestowania = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            set
            {
                PoleUstawienia p;
                // The write path is the same as for the other boolean settings: load or create,
                // store "1" or "0", save.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybTestowania"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TrybTestowania",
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
                // After saving, the field holds the new value for any cached reads still inside
                // the window.
                trybTestowania = value;
            }
        }

        /// <summary>
        /// Boolean setting stored under "ParOgolne_TrybTestowaniaWydrukow", separate from
        /// TrybTestowania, with its own record, timestamp and backing field. It defaults to "0".
        /// </summary>
        public bool TrybTestowaniaWydrukow
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybTestowaniaWydrukow"))
                {
                    // The elapsed time since this key's last database read decides between the
                    // field and a fresh load.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybTestowaniaWydrukow"]).TotalSeconds < 60)
                    {
                        return trybTestowaniaWydrukow;
                    }
                }
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybTestowaniaWydrukow"))
                {
                    // A missing record is created and saved with "0" before use.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TrybTestowaniaWydrukow",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybTestowaniaWydrukow"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybTestowaniaWydrukow"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_TrybTestowaniaWydrukow", DateTime.Now);

                // Only a stored 1 gives true.
                trybTestowaniaWydrukow = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            set
            {
                PoleUstawienia p;
                // Even when the new value equals the stored one, the record is saved again.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybTestowaniaWydrukow"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TrybTestowaniaWydrukow",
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
                // This keeps the cached field consistent with the saved record.
                trybTestowaniaWydrukow = value;
            }
        }
        
        /// <summary>
        /// Boolean setting stored under "ParOgolne_TrybTabletuSR", defaulting to "0" (false).
        /// Caching and saving work as in the other boolean properties in this class.
        /// </summary>
        public bool TrybTabletuSR
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybTabletuSR"))
                {
                    // Reads within 60 seconds of the last fetch return trybTabletuSR.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybTabletuSR"]).TotalSeconds < 60)
                    {
                        return trybTabletuSR;
                    }
                }
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybTabletuSR"))
                {
                    // On the first read without a stored record, one is created with "0".
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TrybTabletuSR",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // Refreshing the stamp here starts a new 60-second window for this key only.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_TrybTabletuSR"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybTabletuSR"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_TrybTabletuSR", DateTime.Now);

                // The stored text becomes true only when it parses to 1.
                trybTabletuSR = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            set
            {
                PoleUstawienia p;
                // A setter call before any getter works the same way: it creates or updates the
                // record directly.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybTabletuSR"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TrybTabletuSR",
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
                // Changes the cached field but not the timestamp, so the next read after the
                // window expires reloads from the database.
                trybTabletuSR = value;
            }
        }

        /// <summary>
        /// Enum-valued setting stored as the enum's integer value in text under
        /// "ParOgolne_FiltrPracownikowNaSR", using the same cache and create-on-miss pattern as the
        /// boolean properties.
        /// </summary>
        public FiltrPracownikow FiltrPracownikowNaSR
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FiltrPracownikowNaSR"))
                {
                    // Fresh values (under 60 seconds old) are returned from filtrPracownikowNaSR
                    // without parsing.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FiltrPracownikowNaSR"]).TotalSeconds < 60)
                    {
                        return filtrPracownikowNaSR;
                    }
                }
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FiltrPracownikowNaSR"))
                {
                    // The default text "0" maps to the FiltrPracownikow member with value 0.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FiltrPracownikowNaSR",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FiltrPracownikowNaSR"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FiltrPracownikowNaSR"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_FiltrPracownikowNaSR", DateTime.Now);

                // The parsed integer is cast straight to the enum. C# allows a cast from any int,
                // so a stored number with no matching member still yields a FiltrPracownikow value
                // rather than an error.
                filtrPracownikowNaSR = (FiltrPracownikow)p.Wartosc.NaInt();
                return (FiltrPracownikow)p.Wartosc.NaInt();

            }
            set
            {
                PoleUstawienia p;
                // In the setter, the enum is stored as its underlying integer, the same form the
                // getter casts back.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FiltrPracownikowNaSR"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FiltrPracownikowNaSR",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // For example, a member with value 2 is saved as "2" and read back as
                    // (FiltrPracownikow)2.
                    p.Wartosc = ((int)value).ToString();
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // The field keeps the enum value just saved for reads inside the cache window.
                filtrPracownikowNaSR = value;
            }
        }

        /// <summary>
        /// Boolean setting stored under "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego".
        /// Unlike the properties above, it defaults to "1", so it is true when no record exists
        /// yet.
        /// </summary>
        public bool OpcjaAnulowaniaStartuPrzydzialuAkordowego
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego"))
                {
                    // Within 60 seconds of the last fetch, the backing field is returned.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego"]).TotalSeconds < 60)
                    {
                        return opcjaAnulowaniaStartuPrzydzialuAkordowego;
                    }
                }
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego"))
                {
                    // Seeded with "1", so the first read on a fresh database reports true and
                    // stores that default.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego", DateTime.Now);

                // Only 1 gives true, so the "1" default above makes the initial value true.
                opcjaAnulowaniaStartuPrzydzialuAkordowego = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            set
            {
                PoleUstawienia p;
                // Setting false stores "0", which overrides the true default from then on.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuAkordowego",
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
                // The field mirrors the saved value for cached reads.
                opcjaAnulowaniaStartuPrzydzialuAkordowego = value;
            }
        }

        /// <summary>
        /// Boolean setting stored under "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego".
        /// Like the previous option, its default is "1" (true), and caching works the same way.
        /// </summary>
        public bool OpcjaAnulowaniaStartuPrzydzialuKolejkowego
        {
            get
            {
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego"))
                {
                    // A fetch under 60 seconds old means
                    // opcjaAnulowaniaStartuPrzydzialuKolejkowego is returned directly.
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego"]).TotalSeconds < 60)
                    {
                        return opcjaAnulowaniaStartuPrzydzialuKolejkowego;
                    }
                }
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego"))
                {
                    // Created with "1" when missing, so this option starts as true.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null
                    };
                    p.Zapisz(Program.BazaProdukcji, true);
                }
                // This stamp only controls this key's cache; the similar option above has its own
                // entry.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego", DateTime.Now);

                // A stored 1 gives true; any other number, including 0, gives false.
                opcjaAnulowaniaStartuPrzydzialuKolejkowego = p.Wartosc.NaInt() == 1;
                return p.Wartosc.NaInt() == 1;

            }
            set
            {
                PoleUstawienia p;
                // The setter creates the record with the given value or rewrites the existing one,
                // and saves either way.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_OpcjaAnulowaniaStartuPrzydzialuKolejkowego",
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
                // Updates the in-memory field after the save so cached reads match the database.
                opcjaAnulowaniaStartuPrzydzialuKolejkowego = value;
            }
        }
    }
}
