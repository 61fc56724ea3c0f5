/*
 * Exposes a set of general production parameters as properties, each backed by a PoleUstawienia
 * record stored under a fixed "ParOgolne_..." name. Every getter applies its licence gates first,
 * then returns an in-memory copy if the shared timestamp dictionary
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow shows that name was read less than 60
 * seconds ago. Otherwise the getter loads the record, creates and saves it with a default value
 * when it is absent, stamps the time and refreshes the copy. Setters skip the licence gates, load
 * or create the same record, write the new value as text, save it and update the copy without
 * touching the timestamp. FlagiZK is derived: it combines five other flag properties and stores
 * nothing itself.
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
        /// <summary>
        /// Cached copy of the ParOgolne_fZKdop value. The getter relies on it only while the shared
        /// timestamp for that name is fresh, and every set on this instance overwrites it.
        /// </summary>
        private int flagaZKdopuszczone;
        /// <summary>
        /// Integer flag stored under ParOgolne_fZKdop. It defaults to 0 when the record does not
        /// exist yet, and reads as 0 for any licence outside the two LicencjaPrawna kinds.
        /// </summary>
        public int FlagaZKdopuszczone
        {
            get
            {
                // A LicencjaCzasowa licence yields 0 at once, without reading or creating the
                // record; whatever is stored stays as it is.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaCzasowa) return 0; 

                // Only the two LicencjaPrawna kinds reach the stored value. Every other licence
                // kind falls through to the final else and also gets 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaPrawnaBezNexo ||
                        Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaPrawna)
                {
                    PoleUstawienia tmp;
                    // Freshness window: with a stamp at 10:00:00, a read at 10:00:45 (45 s)
                    // returns the field, while a read at 10:01:00 (60 s, not below 60) goes to the
                    // database. The stamp is shared through Ustawienia.Handler, but the cached
                    // value is a field of this instance, so inside the window it is this
                    // instance's field that answers.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKdop") &&
                        (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKdop"]).TotalSeconds < 60) return flagaZKdopuszczone;
                    else
                    {
                        // When no record with this name exists, one is created with the value "0"
                        // and saved at once, so the first read also seeds the setting for every
                        // later read.
                        if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_fZKdop"))
                        {
                            // The new record has no parent, no sub-fields and no user, and its
                            // text value is "0", which matches the 0 the getter returns for
                            // licences that are not allowed to read it.
                            tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                NadPoleUstawienia = null,
                                Nazwa = "ParOgolne_fZKdop",
                                PodPola = new List<PoleUstawienia>(),
                                Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                Wartosc = "0",
                                Użytkownik = null
                            };
                            tmp.Zapisz(Program.BazaProdukcji, true);
                        }
                        // The stamp is written only after the record has been loaded or created.
                        // If anything above throws, the stamp stays old and the next read tries
                        // the database again.
                        if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_fZKdop"))
                            Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_fZKdop"] = DateTime.Now;
                        else
                            Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_fZKdop", DateTime.Now);
                        // Both the cache and the returned result are converted from the same text
                        // with NaInt, so they always agree.
                        flagaZKdopuszczone = tmp.Wartosc.NaInt();
                        return tmp.Wartosc.NaInt();
                    }
                }
                else
                    return 0;
            }
            // Writes regardless of licence, so a value set under LicencjaCzasowa is stored even
            // though the getter reports 0 for that licence.
            set
            {
                PoleUstawienia tmp;
                // The record is loaded first so an existing one is updated in place; a new record
                // is created only when the lookup fails.
                if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn,Program.BazaKadry, "ParOgolne_fZKdop"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) 
                    { 
                        Id = 0, 
                        NadPoleUstawienia = null, 
                        Nazwa = "ParOgolne_fZKdop", 
                        PodPola = new List<PoleUstawienia>(), 
                        Rodzaj = RodzajPolaUstawien.ZwyklePole, 
                        Wartosc = value.NaString(), 
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The int is turned into text with NaString and saved straight away.
                    tmp.Wartosc = value.NaString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                // The field is refreshed but the timestamp is not. Inside a still-open window the
                // getter returns this value; once the window has passed, it reloads the value just
                // saved.
                flagaZKdopuszczone = value;
            }
        }

        /// <summary>
        /// Returns the nonzero values of FlagaZKtylkoZapisane, FlagaZKwToku, FlagaZKwycofywane,
        /// FlagaZKzakonczone and FlagaZKanulowane, in that order. For example, 3, 0, 5, 0, 0 gives
        /// [3, 5], all zeros give an empty array, and equal nonzero values are kept twice. Each
        /// access reads all five properties again and builds a new array.
        /// </summary>
        public int[] FlagiZK {
            get
            {
                return new int[] { FlagaZKtylkoZapisane, FlagaZKwToku, FlagaZKwycofywane, FlagaZKzakonczone, FlagaZKanulowane }.Where(x => x != 0).ToArray();
            }
        }

        /// <summary>
        /// Cached copy of ParOgolne_kontoFlag, used the same way as flagaZKdopuszczone.
        /// </summary>
        private int kontoFlag;
        /// <summary>
        /// Integer setting stored under ParOgolne_kontoFlag. Its getter and setter follow the same
        /// steps as FlagaZKdopuszczone, with the same licence gates and the same default of 0.
        /// </summary>
        public int KontoFlag {
            get {
                // A temporary licence yields 0 without touching the database.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaCzasowa) return 0;

                // As with FlagaZKdopuszczone, only the two LicencjaPrawna kinds read the record;
                // any other kind returns 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaPrawnaBezNexo ||
                        Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaPrawna)
                {
                    // Served from the field when this name was synchronised less than 60 seconds
                    // ago.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_kontoFlag") &&
                        (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_kontoFlag"]).TotalSeconds < 60) return kontoFlag;
                    else
                    {
                        PoleUstawienia tmp;
                        // A missing record is created with "0" and saved before its value is used.
                        if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_kontoFlag"))
                        {
                            tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                NadPoleUstawienia = null,
                                Nazwa = "ParOgolne_kontoFlag",
                                PodPola = new List<PoleUstawienia>(),
                                Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                Wartosc = "0",
                                Użytkownik = null
                            };
                            tmp.Zapisz(Program.BazaProdukcji, true);
                        }
                        // Stamp the read time so that reads in the next 60 seconds skip the
                        // database.
                        if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_kontoFlag"))
                            Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_kontoFlag"] = DateTime.Now;
                        else
                            Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_kontoFlag", DateTime.Now);
                        kontoFlag = tmp.Wartosc.NaInt();
                        return tmp.Wartosc.NaInt();
                    }
                }
                else
                    return 0;
            }
            // There is no licence check on write. The record is created if it is absent, otherwise
            // updated, and in both cases saved.
            set
            {
                PoleUstawienia tmp;
                if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_kontoFlag"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_kontoFlag",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    tmp.Wartosc = value.NaString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                // Here too the timestamp is left untouched, so the getter's window is not extended
                // by a write.
                kontoFlag = value;
            }
        }



        /// <summary>
        /// Cached bool for ParOgolne_FlagiZKroznicowych.
        /// </summary>
        private bool flagiZKroznicowych;
        /// <summary>
        /// Bool setting kept as the text "1" or "0" in ParOgolne_FlagiZKroznicowych.
        /// </summary>
        public bool FlagiZKroznicowych
        {
            get
            {
                // Unlike the two integer settings above, only LicencjaCzasowa is blocked here.
                // Every other licence kind, not just the LicencjaPrawna ones, reads the stored
                // value.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaCzasowa) return false;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagiZKroznicowych") &&
                            (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagiZKroznicowych"]).TotalSeconds < 60) return flagiZKroznicowych;
                else
                {
                    PoleUstawienia tmp;
                    if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagiZKroznicowych"))
                    {
                        // Default "0", so a newly created record reads as false.
                        tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_FlagiZKroznicowych",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null
                        };
                        tmp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagiZKroznicowych"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagiZKroznicowych"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_FlagiZKroznicowych", DateTime.Now);
                    // Only a value of exactly 1 means true: "1" gives true, while "0", "2" or "-1"
                    // all give false.
                    flagiZKroznicowych = tmp.Wartosc.NaInt() == 1;
                    return tmp.Wartosc.NaInt() == 1;
                }
            }
            set
            {
                PoleUstawienia tmp;
                // The setter writes true as "1" and false as "0", which matches the == 1 test in
                // the getter.
                if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagiZKroznicowych"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FlagiZKroznicowych",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value?1:0).ToString(),
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    tmp.Wartosc = (value ? 1 : 0).ToString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                flagiZKroznicowych = value;
            }
        }

        /// <summary>
        /// Cached bool for ParOgolne_FlagiZKnienadpisuj.
        /// </summary>
        private bool flagiZKnienadpisuj;
        /// <summary>
        /// Bool setting under ParOgolne_FlagiZKnienadpisuj, following the same pattern as
        /// FlagiZKroznicowych.
        /// </summary>
        public bool FlagiZKnienadpisuj
        {
            get
            {
                // Only the temporary licence forces false; all other kinds go on to the cache or
                // the database.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaCzasowa) return false;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagiZKnienadpisuj") &&
                        (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagiZKnienadpisuj"]).TotalSeconds < 60) return flagiZKnienadpisuj;
                else
                {
                    PoleUstawienia tmp;
                    if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagiZKnienadpisuj"))
                    {
                        // Seeded with "0", so a first read on a database without this record
                        // returns false.
                        tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_FlagiZKnienadpisuj",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null
                        };
                        tmp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagiZKnienadpisuj"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagiZKnienadpisuj"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_FlagiZKnienadpisuj", DateTime.Now);
                    // The same == 1 test as the other boolean settings, so any stored number other
                    // than 1 reads as false.
                    flagiZKnienadpisuj = tmp.Wartosc.NaInt() == 1;
                    return tmp.Wartosc.NaInt() == 1;
                }
            }
            set
            {
                PoleUstawienia tmp;
                // Writes "1" or "0" whether or not the licence would let the getter read it.
                if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagiZKnienadpisuj"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FlagiZKnienadpisuj",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    tmp.Wartosc = (value ? 1 : 0).ToString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                flagiZKnienadpisuj = value;
            }
        }

        /// <summary>
        /// Cached bool for ParOgolne_FlagiBezSfery.
        /// </summary>
        private bool flagiBezSfery;
        /// <summary>
        /// Bool setting under ParOgolne_FlagiBezSfery. Unlike the other boolean settings in this
        /// class, it defaults to true.
        /// </summary>
        public bool FlagiBezSfery {
            get {
                // Under LicencjaCzasowa the result is false, even though the stored default is
                // true.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaCzasowa) return false;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagiBezSfery") &&
                        (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagiBezSfery"]).TotalSeconds < 60) return flagiBezSfery;
                else
                {
                    PoleUstawienia tmp;
                    if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagiBezSfery"))
                    {
                        // Seeded with "1", so a first read on a database without this record
                        // returns true and saves that default.
                        tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_FlagiBezSfery",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "1",
                            Użytkownik = null
                        };
                        tmp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagiBezSfery"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagiBezSfery"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_FlagiBezSfery", DateTime.Now);
                    // A stored "1" gives true; "0" or any other number gives false.
                    flagiBezSfery = tmp.Wartosc.NaInt() == 1;
                    return tmp.Wartosc.NaInt() == 1;
                }
            }
            set
            {
                PoleUstawienia tmp;
                // Load or create the record, then store "1" or "0" and save.
                if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagiBezSfery"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FlagiBezSfery",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    tmp.Wartosc = (value ? 1 : 0).ToString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                flagiBezSfery = value;
            }
        }

        /// <summary>
        /// Cached enum value for ParOgolne_MiejscePrzydzialuKoszykowego.
        /// </summary>
        private WstawianiePrzydzialuKoszykowego miejscePrzydzialuKoszykowego;
        /// <summary>
        /// Enum setting stored as its integer value under ParOgolne_MiejscePrzydzialuKoszykowego.
        /// It has no licence check in either the getter or the setter.
        /// </summary>
        public WstawianiePrzydzialuKoszykowego MiejscePrzydzialuKoszykowego {
            get {
                // Same 60-second window as the other settings, keyed by this setting's own name.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_MiejscePrzydzialuKoszykowego") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_MiejscePrzydzialuKoszykowego"]).TotalSeconds < 60) return miejscePrzydzialuKoszykowego;
                else
                {
                    PoleUstawienia tmp;
                    if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_MiejscePrzydzialuKoszykowego"))
                    {
                        // The default "0" maps to the enum value 0.
                        tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_MiejscePrzydzialuKoszykowego",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null
                        };
                        tmp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_MiejscePrzydzialuKoszykowego"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_MiejscePrzydzialuKoszykowego"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_MiejscePrzydzialuKoszykowego", DateTime.Now);
                    // The integer is cast with no range check, so a stored number with no matching
                    // member still becomes an enum value equal to that number.
                    miejscePrzydzialuKoszykowego = (WstawianiePrzydzialuKoszykowego)tmp.Wartosc.NaInt();
                    return (WstawianiePrzydzialuKoszykowego)tmp.Wartosc.NaInt();
                }
            }
            set {
                PoleUstawienia tmp;
            // The enum is stored as its underlying int in text; for example, a member with value 2
            // is saved as "2".
            if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_MiejscePrzydzialuKoszykowego"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_MiejscePrzydzialuKoszykowego",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    tmp.Wartosc = ((int)value).ToString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                // Only the field is updated; the shared timestamp keeps its earlier value.
                miejscePrzydzialuKoszykowego = value;
            }
        }

        /// <summary>
        /// Cached bool for ParOgolne_UwolnioneZadaniaKoszykowe.
        /// </summary>
        private bool uwolnioneZadaniaKoszykowe;
        /// <summary>
        /// Bool setting under ParOgolne_UwolnioneZadaniaKoszykowe, with an extra licence gate on
        /// top of the temporary-licence check.
        /// </summary>
        public bool UwolnioneZadaniaKoszykowe {
            get {
                // Returns false for a temporary licence, or when the Licencje entry for z17 is
                // false. The record is read or created only when both gates pass.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.Licencja.RodzajLicencji.LicencjaCzasowa ||
                    !Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.z17]) return false;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UwolnioneZadaniaKoszykowe") &&
                        (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UwolnioneZadaniaKoszykowe"]).TotalSeconds < 60) return uwolnioneZadaniaKoszykowe;
                else
                {
                    PoleUstawienia tmp;
                    if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UwolnioneZadaniaKoszykowe"))
                    {
                        // Seeded with "0", so a new record reads as false.
                        tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_UwolnioneZadaniaKoszykowe",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null
                        };
                        tmp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UwolnioneZadaniaKoszykowe"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UwolnioneZadaniaKoszykowe"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UwolnioneZadaniaKoszykowe", DateTime.Now);
                    // Exactly 1 means true; any other stored number means false.
                    uwolnioneZadaniaKoszykowe = tmp.Wartosc.NaInt() == 1;
                    return tmp.Wartosc.NaInt() == 1;
                }
            }
            // The setter ignores both gates, so a value can be saved while the getter still
            // reports false.
            set
            {
                PoleUstawienia tmp;
                if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UwolnioneZadaniaKoszykowe"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UwolnioneZadaniaKoszykowe",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    tmp.Wartosc = (value ? 1 : 0).ToString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                uwolnioneZadaniaKoszykowe = value;
            }
        }

        /// <summary>
        /// Cached bool for ParOgolne_BezInfoOBrakach.
        /// </summary>
        private bool bezInfoOBrakach;
        /// <summary>
        /// Bool setting under ParOgolne_BezInfoOBrakach. Like MiejscePrzydzialuKoszykowego, it has
        /// no licence gate, so every licence kind reads the stored value.
        /// </summary>
        public bool BezInfoOBrakach {
            get {
                // Served from the field when this name was read less than 60 seconds ago;
                // otherwise reloaded below.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BezInfoOBrakach") &&
                        (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BezInfoOBrakach"]).TotalSeconds < 60) return bezInfoOBrakach;
                else
                {
                    PoleUstawienia tmp;
                    if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BezInfoOBrakach"))
                    {
                        // Seeded with "0", so the default is false.
                        tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_BezInfoOBrakach",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null
                        };
                        tmp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BezInfoOBrakach"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BezInfoOBrakach"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_BezInfoOBrakach", DateTime.Now);
                    // The == 1 test turns the stored text into the boolean for both the cache and
                    // the result.
                    bezInfoOBrakach = tmp.Wartosc.NaInt() == 1;
                    return tmp.Wartosc.NaInt() == 1;
                }
            }
            set
            {
                PoleUstawienia tmp;
                // Load or create the record, write "1" or "0", and save at once.
                if (!PoleUstawienia.WczytajWgNazwa(out tmp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BezInfoOBrakach"))
                {
                    tmp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_BezInfoOBrakach",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    tmp.Wartosc = (value ? 1 : 0).ToString();
                    tmp.Zapisz(Program.BazaProdukcji, true);
                }

                // The cached field follows the write, but the stamp does not move, so the next
                // reload happens when the current window ends.
                bezInfoOBrakach = value;
            }
        }
    }
}
