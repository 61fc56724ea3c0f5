/*
 * Exposes general production parameters as properties, each backed by a named PoleUstawienia
 * record stored through Program.BazaProdukcji. Most getters share a time cache:
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow maps each record name to the time it was
 * last loaded, and while that time is under 60 seconds old the getter returns its backing field
 * instead of querying. When a record is missing, the getter creates it with a default value and
 * saves it, so the first read also seeds the store. Setters load or create the record, write the
 * new value as text and update the backing field, while the license kind can override what some
 * getters return. Shift definitions are loaded once into an array whose edited entries
 * ZapiszZmiany writes back.
 */
using adBazaProdukcja.Encje;
using adLicencja;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Produkcja.UstawieniaProdukcja
{
    using Extensions = adWspolne.Extensions;
    public partial class ParametryOgolne
    {
        /// <summary>
        /// Stored as the integer value of the enum in record ParOgolne_EdycjaCzasowNaWP; a missing
        /// record is created holding "1", which the getter casts to the enum member with that
        /// number.
        /// </summary>
        public EdycjaCzasowNaWP EdycjaCzasowNaWP
        {
            get
            {
                // If the name has a timestamp less than 60 seconds old, the field set by the last
                // load or write is returned without touching the database. Example: a read 45
                // seconds after the stamp returns the field, while a read 65 seconds after it
                // reloads the record.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_EdycjaCzasowNaWP"))
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_EdycjaCzasowNaWP"]).TotalSeconds < 60)
                        return edycjaCzasowNaWP;

                PoleUstawienia p;
                // WczytajWgNazwa reports whether a record with this name was found; on false p is
                // replaced just below, so p always holds a record before its Wartosc is read.
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_EdycjaCzasowNaWP"))
                {
                    // The initializer sets Id 0, no parent, an empty sub-field list and no user,
                    // the same shape every record in this file is created with.
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_EdycjaCzasowNaWP",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null,
                    };
                    // Saved at once so the default exists in the store even if the setter is never
                    // called, and the next load finds it instead of creating it again.
                    p.Zapisz(Program.BazaProdukcji);
                }
                // The timestamp is written only after a load, so the 60-second window counts from
                // the last database read; the setter leaves it unchanged.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_EdycjaCzasowNaWP"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_EdycjaCzasowNaWP"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_EdycjaCzasowNaWP", DateTime.Now);
                // The field and the return value come from parsing the same stored string, so
                // cached reads in the next 60 seconds return what this read returned.
                edycjaCzasowNaWP = (EdycjaCzasowNaWP)Extensions.NaInt(p.Wartosc);
                return (EdycjaCzasowNaWP)Extensions.NaInt(p.Wartosc);
            }
            set
            {
                // Writes to the database on every assignment, reusing the found record or creating
                // one that holds the new value, with no license check.
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_EdycjaCzasowNaWP"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_EdycjaCzasowNaWP",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    p.Wartosc = ((int)value).ToString();
                    p.Zapisz(Program.BazaProdukcji);
                }
                // Updating the field means a getter inside the current 60-second window returns
                // the new value rather than the one loaded earlier.
                edycjaCzasowNaWP = value;
            }
        }

        /// <summary>
        /// Flag stored as "1" or "0" in ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego; a missing
        /// record is seeded with "0", so it reads false.
        /// </summary>
        public bool ZakazWynikuZeroPrzydzialuAkordowego
        {
            get
            {
                // Same 60-second cache as above, keyed by this record's name; each property keeps
                // its own timestamp, so reloading one does not refresh another.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego"))
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego"]).TotalSeconds < 60)
                        return zakazWynikuZeroPrzydzialuAkordowego;

                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego", DateTime.Now);
                // Only a stored 1 counts as true; any other parsed number, such as 2, gives false.
                zakazWynikuZeroPrzydzialuAkordowego = Extensions.NaInt(p.Wartosc) == 1;
                return Extensions.NaInt(p.Wartosc) == 1;
            }
            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_ZakazWynikuZeroPrzydzialuAkordowego",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // true is written as "1" and false as "0", the same encoding the getter's == 1
                    // test reads back.
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji);
                }
                zakazWynikuZeroPrzydzialuAkordowego = value;
            }
        }

        /// <summary>
        /// True when more than one Hala is stored: with 0 or 1 halls the result is false, with 2 or
        /// more it is true. The nullable field is filled on the first read and this property never
        /// clears it, so later reads reuse that first answer with no 60-second refresh.
        /// </summary>
        public bool ProdukcjaHalami
        {
            get
            {
                if (!produkcjaHalami.HasValue)
                {
                    // Loads all halls only to count them.
                    Hala.Wczytaj_Wszystkie(out Hala[] h, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    if (h.Count() > 1)
                        produkcjaHalami = true;
                    else
                        produkcjaHalami = false;
                }

                // produkcjaHalami was filled above if it had no value, so this returns its bool.
                return produkcjaHalami == true ? true : false;
            }
        }

        /// <summary>
        /// Flag stored as "1" or "0" in ParOgolne_Zmianowki, seeded with "0" when missing.
        /// </summary>
        public bool Zmianowki
        {
            get
            {
                // The license check comes before the cache: under Witrual every read returns false
                // without touching the store or the timestamps, while the setter below still
                // writes the stored value.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Witrual)
                    return false;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_Zmianowki"))
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_Zmianowki"]).TotalSeconds < 60)
                        return zmianowki;

                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmianowki"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_Zmianowki",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_Zmianowki"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_Zmianowki"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_Zmianowki", DateTime.Now);
                // Reached only when the license is not Witrual; the parsed flag is cached in
                // zmianowki for the next 60 seconds.
                zmianowki = Extensions.NaInt(p.Wartosc) == 1;
                return Extensions.NaInt(p.Wartosc) == 1;
            }
            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmianowki"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_Zmianowki",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji);
                }
                zmianowki = value;
            }
        }

        /// <summary>
        /// Number read from ParOgolne_IloscZmian, seeded with "1" when missing.
        /// </summary>
        public int IloscZmian
        {
            get
            {
                // The license decides the source: Witrual gives 1, Standard and Profesjonalna read
                // the stored count under the usual 60-second cache, and any other kind falls
                // through to the final else and gives 1. The setter ignores the license, so a
                // count saved under another kind is only returned once the license is Standard or
                // Profesjonalna.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Witrual)
                    return 1;
                else if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Standard || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Profesjonalna)
                {
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscZmian"))
                        if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscZmian"]).TotalSeconds < 60)
                            return iloscZmian;

                    PoleUstawienia p;
                    if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscZmian"))
                    {
                        p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_IloscZmian",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "1",
                            Użytkownik = null,
                        };
                        p.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscZmian"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscZmian"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_IloscZmian", DateTime.Now);
                    iloscZmian = Extensions.NaInt(p.Wartosc);
                    return Extensions.NaInt(p.Wartosc);
                }
                else
                    return 1;
            }
            set
            {
                // NaString turns the int into the stored text that NaInt parses back in the
                // getter.
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscZmian"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_IloscZmian",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = Extensions.NaString(value),
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    p.Wartosc = Extensions.NaString(value);
                    p.Zapisz(Program.BazaProdukcji);
                }
                iloscZmian = value;
            }
        }

        /// <summary>
        /// Builds four Zmiana entries, indices 0 to 3, from three records each: _Nazwa, _GodzOd and
        /// _GodzDo, with both hours stored as a count of minutes. The array is built only while
        /// zmiany is null and then returned on every read, with no 60-second refresh, so this
        /// object keeps the values from its first load.
        /// </summary>
        public Zmiana[] Zmiany
        {
            get
            {
                if (zmiany == null)
                {
                    List<Zmiana> zm = new List<Zmiana>();
                    // The loop runs four times regardless of IloscZmian, so all four definitions
                    // are created even when IloscZmian is lower.
                    for (int i = 0; i <= 3; i++)
                    {
                        PoleUstawienia p1;
                        if (!PoleUstawienia.WczytajWgNazwa(out p1, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmiana" + i.ToString()+"_Nazwa"))
                        {
                            // Default names are numbered from 1: i = 0 gives "Zmiana 1." and i = 3
                            // gives "Zmiana 4.".
                            p1 = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                NadPoleUstawienia = null,
                                Nazwa = "ParOgolne_Zmiana" + i.ToString() + "_Nazwa",
                                PodPola = new List<PoleUstawienia>(),
                                Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                Wartosc = "Zmiana " + (i+1).ToString() + ".",
                                Użytkownik = null,
                            };
                            p1.Zapisz(Program.BazaProdukcji);
                        }
                        PoleUstawienia p2;
                        if (!PoleUstawienia.WczytajWgNazwa(out p2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmiana" + i.ToString() + "_GodzOd"))
                        {
                            // Default start of 360 minutes, which the TimeSpan built below turns
                            // into 06:00.
                            p2 = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                NadPoleUstawienia = null,
                                Nazwa = "ParOgolne_Zmiana" + i.ToString() + "_GodzOd",
                                PodPola = new List<PoleUstawienia>(),
                                Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                Wartosc = ((360).ToString()),
                                Użytkownik = null,
                            };
                            p2.Zapisz(Program.BazaProdukcji);
                        }
                        PoleUstawienia p3;
                        if (!PoleUstawienia.WczytajWgNazwa(out p3, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmiana" + i.ToString() + "_GodzDo"))
                        {
                            // Default end of 720 minutes, which becomes 12:00, so every seeded
                            // entry spans 06:00 to 12:00 until edited.
                            p3 = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                NadPoleUstawienia = null,
                                Nazwa = "ParOgolne_Zmiana" + i.ToString() + "_GodzDo",
                                PodPola = new List<PoleUstawienia>(),
                                Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                Wartosc = ((720).ToString()),
                                Użytkownik = null,
                            };
                            p3.Zapisz(Program.BazaProdukcji);
                        }
                        // Id takes zm.Count before the Add, so it equals i and matches the index
                        // in the record names. TimeSpan(0, minutes, 0) accepts minutes above 59
                        // and carries them into hours: a stored "450" becomes 07:30.
                        zm.Add(new Zmiana() { Id = zm.Count, Nazwa = p1.Wartosc, GodzOd = new TimeSpan(0, Extensions.NaInt(p2.Wartosc), 0), GodzDo = new TimeSpan(0, Extensions.NaInt(p3.Wartosc), 0) });
                    }
                    // Kept in the field so later reads and ZapiszZmiany work on the same array and
                    // the same entries.
                    zmiany = zm.ToArray();
                }
                return zmiany;
            }
        }

        /// <summary>
        /// Persists the cached array; when Zmiany was never read, zmiany is null and nothing is
        /// written. The entries of the array returned by Zmiany are what gets saved, so the order
        /// is to read Zmiany, change its entries, then call this.
        /// </summary>
        public void ZapiszZmiany()
        {
            if(zmiany != null)
            {
                // Indexes zmiany[0] to zmiany[3], so zmiany must hold at least four entries, as
                // the array built by Zmiany does.
                for (int i = 0; i <= 3; i++)
                {
                    PoleUstawienia p1;
                    // Each record is looked up again and either updated or created with the
                    // entry's value, so a record removed since loading is recreated here.
                    if (!PoleUstawienia.WczytajWgNazwa(out p1, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmiana" + i.ToString() + "_Nazwa"))
                    {
                        p1 = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_Zmiana" + i.ToString() + "_Nazwa",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = zmiany[i].Nazwa,
                            Użytkownik = null,
                        };
                        p1.Zapisz(Program.BazaProdukcji);
                    }
                    else
                    {
                        // The name is written as it stands in the entry, with no check for null or
                        // empty text.
                        p1.Wartosc = zmiany[i].Nazwa;
                        p1.Zapisz(Program.BazaProdukcji);
                    }
                    PoleUstawienia p2;
                    if (!PoleUstawienia.WczytajWgNazwa(out p2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmiana" + i.ToString() + "_GodzOd"))
                    {
                        p2 = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_Zmiana" + i.ToString() + "_GodzOd",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = Extensions.NaString((int)zmiany[i].GodzOd.TotalMinutes),
                            Użytkownik = null,
                        };
                        p2.Zapisz(Program.BazaProdukcji);
                    }
                    else
                    {
                        // TotalMinutes is cast to int, which drops seconds: a start of 06:30:45 is
                        // stored as 390 and reads back as 06:30.
                        p2.Wartosc = Extensions.NaString((int)zmiany[i].GodzOd.TotalMinutes);
                        p2.Zapisz(Program.BazaProdukcji);
                    }
                    PoleUstawienia p3;
                    if (!PoleUstawienia.WczytajWgNazwa(out p3, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_Zmiana" + i.ToString() + "_GodzDo"))
                    {
                        p3 = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_Zmiana" + i.ToString() + "_GodzDo",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = Extensions.NaString((int)zmiany[i].GodzDo.TotalMinutes),
                            Użytkownik = null,
                        };
                        p3.Zapisz(Program.BazaProdukcji);
                    }
                    else
                    {
                        // The end hour follows the same minute encoding as the start, so both read
                        // back through the same TimeSpan conversion in Zmiany.
                        p3.Wartosc = Extensions.NaString((int)zmiany[i].GodzDo.TotalMinutes);
                        p3.Zapisz(Program.BazaProdukcji);
                    }
                }
            }
        }

        /// <summary>
        /// Count read from ParOgolne_IloscPrzeskokowWKoszyku, seeded with "0" when missing.
        /// </summary>
        public int IloscPrzeskokowWKoszyku
        {
            get
            {
                // Witrual returns 0 before the cache is checked; of the other kinds only Standard
                // and Profesjonalna read the stored value, and the rest reach the final else and
                // also get 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Witrual)
                    return 0;

                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Standard || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Profesjonalna)
                {
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscPrzeskokowWKoszyku"))
                        if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscPrzeskokowWKoszyku"]).TotalSeconds < 60)
                            return iloscPrzeskokowWKoszyku;

                    PoleUstawienia p;
                    if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscPrzeskokowWKoszyku"))
                    {
                        p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_IloscPrzeskokowWKoszyku",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        p.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscPrzeskokowWKoszyku"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscPrzeskokowWKoszyku"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_IloscPrzeskokowWKoszyku", DateTime.Now);
                    // The parsed count is cached for the next 60 seconds, as in the other cached
                    // getters.
                    iloscPrzeskokowWKoszyku = Extensions.NaInt(p.Wartosc);
                    return Extensions.NaInt(p.Wartosc);
                }
                else
                    return 0;
            }
            set
            {
                // Like the other setters, this writes whatever value is given under every license
                // kind, though the getter returns it only under Standard or Profesjonalna.
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscPrzeskokowWKoszyku"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_IloscPrzeskokowWKoszyku",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = Extensions.NaString(value),
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    p.Wartosc = Extensions.NaString(value);
                    p.Zapisz(Program.BazaProdukcji);
                }
                iloscPrzeskokowWKoszyku = value;
            }
        }
        /// <summary>
        /// Unlike ZakazWynikuZeroPrzydzialuAkordowego and Zmianowki, a missing record is seeded
        /// with "1", so the first read on an empty store returns true and saves that.
        /// </summary>
        public bool IgnorujUprawnienia
        {
            get
            {
                // No license check applies, so this flag follows the stored value under every
                // license kind, behind the same 60-second cache.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IgnorujUprawnienia"))
                    if ((DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IgnorujUprawnienia"]).TotalSeconds < 60)
                        return ignorujUprawnienia;

                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IgnorujUprawnienia"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_IgnorujUprawnienia",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IgnorujUprawnienia"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IgnorujUprawnienia"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_IgnorujUprawnienia", DateTime.Now);
                // As with the other flags, only a stored 1 is true, so any other number turns the
                // flag off even though the seeded default is on.
                ignorujUprawnienia = Extensions.NaInt(p.Wartosc) == 1;
                return Extensions.NaInt(p.Wartosc) == 1;
            }
            set
            {
                PoleUstawienia p;
                if (!PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IgnorujUprawnienia"))
                {
                    p = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_IgnorujUprawnienia",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    p.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    p.Wartosc = (value ? 1 : 0).ToString();
                    p.Zapisz(Program.BazaProdukcji);
                }
                // Refreshing the field keeps reads within the current 60-second window consistent
                // with what was just saved.
                ignorujUprawnienia = value;
            }
        }
    }
}
