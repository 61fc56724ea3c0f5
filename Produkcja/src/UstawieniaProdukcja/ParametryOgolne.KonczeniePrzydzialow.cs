/*
 * Exposes eight general settings as properties, each kept as a named PoleUstawienia record in the
 * production database and mirrored in a private field of this class. Getters consult the shared
 * timestamp map Ustawienia.Handler.OstatniaSynchronizacjaParametrow, keyed by the setting name. If
 * that name was loaded less than 60 seconds ago, the getter returns the field; otherwise it loads
 * the record, creates and saves a default when none exists, stamps the current time and refreshes
 * the field. Setters write straight to the database and then update the field, leaving the
 * timestamp alone. Three getters first check the licence type and return a fixed value for
 * licences other than Biurowa or Rejestracja.
 */
using adBazaProdukcja.Encje;
using adLicencja;
using zenmeLor;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using static adWspolne.Extensions;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        /// <summary>
        /// Boolean setting stored under "ParOgolne_FlagaPoMigracji" as "1" or "0". It has no
        /// licence check, and a missing record defaults to "0", so it reads false until something
        /// sets it.
        /// </summary>
        public bool FlagaPoMigracji
        {
            get
            {
                PoleUstawienia pu;

                // Cache window: the name must be in the map, and under 60 seconds must have passed
                // since its last load. Example: a load at 10:00:00 lets a read at 10:00:59 return
                // the field, while at 10:01:00 TotalSeconds is 60, which is not under 60, so the
                // record is read again. The map is written only by getters, so a setter on its own
                // never opens the window.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagaPoMigracji") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagaPoMigracji"]).TotalSeconds < 60)
                    return flagaPoMigracji;
                else
                {
                    // WczytajWgNazwa returns false when no record with this name exists. The code
                    // then builds a top-level plain field with no parent, no children and no user,
                    // holding the default "0".
                    if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagaPoMigracji"))
                    {
                        pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_FlagaPoMigracji",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        // Saving the default means the next expired read finds the record instead
                        // of building a new default each time. The value then comes from pu,
                        // exactly as for a loaded record.
                        pu.Zapisz(Program.BazaProdukcji, true);
                    }

                    // The timestamp is refreshed whether the record was found or just created. The
                    // ContainsKey branch overwrites an existing entry and keeps Add from being
                    // called for a key that is already present.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_FlagaPoMigracji"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagaPoMigracji"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_FlagaPoMigracji", DateTime.Now);

                    // Only a stored value parsing to exactly 1 gives true. For example "0" gives
                    // false, and so does "2".
                    flagaPoMigracji = pu.Wartosc.NaInt() == 1;
                    // Parses the stored string a second time instead of returning the field. The
                    // result is the same as the value just cached.
                    return pu.Wartosc.NaInt() == 1;
                }
            }
            // Every assignment goes to the database, with no cache check and no comparison against
            // the current value. Because the timestamp is not touched, a getter inside the window
            // returns the field set below, and after the window it rereads the value saved here.
            set
            {
                PoleUstawienia pu;

                // Loading by name first means an existing record gets updated in place and no
                // second record with the same name is created.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagaPoMigracji"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FlagaPoMigracji",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((value ? 1 : 0)).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // true is stored as "1" and false as "0", the only two strings this setter
                    // writes.
                    pu.Wartosc = ((value ? 1 : 0)).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                // The field changes only after Zapisz returns. If saving throws, the field keeps
                // its previous value.
                flagaPoMigracji = value;
            }
        }
        /// <summary>
        /// Licence-gated boolean under "ParOgolne_ZarzadzanieElementamiUszkodzonymi". Only Biurowa
        /// and Rejestracja licences read it from the database.
        /// </summary>
        public bool ZarzadzanieElementamiUszkodzonymi
        {
            get
            {
                // A PracownikKosztorysu licence gets false at once, and so does any licence other
                // than Biurowa or Rejestracja through the final else. Those paths read nothing and
                // leave both the field and the timestamp unchanged.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.PracownikKosztorysu)
                    return false;
                else
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Biurowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Rejestracja)
                    {
                        PoleUstawienia pu;

                        // Reached only for Biurowa or Rejestracja licences. The same 60-second
                        // window applies as in FlagaPoMigracji.
                        if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZarzadzanieElementamiUszkodzonymi") &&
                            (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZarzadzanieElementamiUszkodzonymi"]).TotalSeconds < 60)
                            return zarzadzanieElementamiUszkodzonymi;
                        else
                        {
                            // Unlike FlagaPoMigracji, a missing record is created with "1". On a
                            // database that has never held this setting, the first read under
                            // Biurowa or Rejestracja returns true.
                            if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZarzadzanieElementamiUszkodzonymi"))
                            {
                                pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    NadPoleUstawienia = null,
                                    Nazwa = "ParOgolne_ZarzadzanieElementamiUszkodzonymi",
                                    PodPola = new List<PoleUstawienia>(),
                                    Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                    Wartosc = "1",
                                    Użytkownik = null,
                                };
                                pu.Zapisz(Program.BazaProdukcji, true);
                            }

                            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZarzadzanieElementamiUszkodzonymi"))
                                Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZarzadzanieElementamiUszkodzonymi"] = DateTime.Now;
                            else
                                Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_ZarzadzanieElementamiUszkodzonymi", DateTime.Now);

                            // The field is refreshed only on this licensed path, so it holds the
                            // last value seen from the database, not the fixed false the other
                            // licences get.
                            zarzadzanieElementamiUszkodzonymi = pu.Wartosc.NaInt() == 1;
                            return pu.Wartosc.NaInt() == 1;
                        }
                    }
                    else
                        return false;
            }
            // The setter has no licence check. It stores the value under every licence, but
            // getters under licences other than Biurowa or Rejestracja keep returning false
            // regardless.
            set
            {
                PoleUstawienia pu;

                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZarzadzanieElementamiUszkodzonymi"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_ZarzadzanieElementamiUszkodzonymi",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((value ? 1 : 0)).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = ((value ? 1 : 0)).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                // Updating the field keeps an active window consistent with what was just saved.
                zarzadzanieElementamiUszkodzonymi = value;
            }
        }

        /// <summary>
        /// Boolean setting under "ParOgolne_PrzenosUwagiNaPrzydzialy" with no licence check. It
        /// follows the same cache, load and default path as FlagaPoMigracji.
        /// </summary>
        public bool PrzenosUwagiNaPrzydzialy
        {
            get
            {
                PoleUstawienia pu;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PrzenosUwagiNaPrzydzialy") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PrzenosUwagiNaPrzydzialy"]).TotalSeconds < 60)
                    return przenosUwagiNaPrzydzialy;
                else
                {
                    if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PrzenosUwagiNaPrzydzialy"))
                    {
                        // The default here is "1", so a database without this record starts with
                        // the setting on, and the first read saves that choice.
                        pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_PrzenosUwagiNaPrzydzialy",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "1",
                            Użytkownik = null,
                        };
                        pu.Zapisz(Program.BazaProdukcji, true);
                    }

                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PrzenosUwagiNaPrzydzialy"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PrzenosUwagiNaPrzydzialy"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PrzenosUwagiNaPrzydzialy", DateTime.Now);

                    // Any stored value other than 1 makes the property false.
                    przenosUwagiNaPrzydzialy = pu.Wartosc.NaInt() == 1;
                    return pu.Wartosc.NaInt() == 1;
                }
            }
            set
            {
                PoleUstawienia pu;

                // Written without any licence check, like every setter in this class.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PrzenosUwagiNaPrzydzialy"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PrzenosUwagiNaPrzydzialy",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((value ? 1 : 0)).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = ((value ? 1 : 0)).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                przenosUwagiNaPrzydzialy = value;
            }
        }
        /// <summary>
        /// Enum setting under "ParOgolne_KonczeniePrzydzialowNaRaty", stored as the enum's integer
        /// value in text form and gated by licence like ZarzadzanieElementamiUszkodzonymi.
        /// </summary>
        public KonczeniePrzydzialowNaRaty KonczeniePrzydzialowNaRaty
        {
            get
            {
                // PracownikKosztorysu, and any licence other than Biurowa or Rejestracja through
                // the final else, always get CalkowityZakaz without a database read.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.PracownikKosztorysu)
                    return UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.CalkowityZakaz;
                else
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Biurowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Rejestracja)
                    {
                        PoleUstawienia pu;

                        if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KonczeniePrzydzialowNaRaty") &&
                            (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KonczeniePrzydzialowNaRaty"]).TotalSeconds < 60)
                            return konczeniePrzydzialowNaRaty;
                        else
                        {
                            if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KonczeniePrzydzialowNaRaty"))
                            {
                                // The default is written as the text "2", meaning the enum member
                                // whose underlying value is 2.
                                pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    NadPoleUstawienia = null,
                                    Nazwa = "ParOgolne_KonczeniePrzydzialowNaRaty",
                                    PodPola = new List<PoleUstawienia>(),
                                    Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                    Wartosc = (2).ToString(),
                                    Użytkownik = null,
                                };
                                pu.Zapisz(Program.BazaProdukcji, true);
                            }

                            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KonczeniePrzydzialowNaRaty"))
                                Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KonczeniePrzydzialowNaRaty"] = DateTime.Now;
                            else
                                Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_KonczeniePrzydzialowNaRaty", DateTime.Now);

                            // An int-to-enum cast in C# does not check the value against the
                            // defined members. A stored number with no matching member comes back
                            // as an undefined enum value, and callers see it unchanged.
                            konczeniePrzydzialowNaRaty = (KonczeniePrzydzialowNaRaty)pu.Wartosc.NaInt();
                            return (KonczeniePrzydzialowNaRaty)pu.Wartosc.NaInt();
                        }
                    }
                    else
                        return Produkcja.UstawieniaProdukcja.KonczeniePrzydzialowNaRaty.CalkowityZakaz;
            }
            // The setter stores (int)value, so reading it back through the cast returns the same
            // member.
            set
            {
                PoleUstawienia pu;

                // The record is created or updated under any licence, even though the other
                // licences never read it back.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KonczeniePrzydzialowNaRaty"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_KonczeniePrzydzialowNaRaty",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = ((int)value).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                konczeniePrzydzialowNaRaty = value;
            }
        }
        /// <summary>
        /// Second licence-gated enum under "ParOgolne_KonczeniePrzydzialowNaRatyTestowej".
        /// PracownikKosztorysu and the remaining licences other than Biurowa or Rejestracja get
        /// Standardowo with no database access.
        /// </summary>
        public KonczeniePrzydzialowNaRatyTestowej KonczeniePrzydzialowNaRatyTestowej
        {
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.PracownikKosztorysu)
                    return UstawieniaProdukcja.KonczeniePrzydzialowNaRatyTestowej.Standardowo;
                else
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Biurowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Rejestracja)
                    {
                        PoleUstawienia pu;

                        // Same 60-second window as the other properties, checked under this
                        // setting's own name, so its timestamp runs independently of
                        // KonczeniePrzydzialowNaRaty.
                        if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KonczeniePrzydzialowNaRatyTestowej") &&
                            (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KonczeniePrzydzialowNaRatyTestowej"]).TotalSeconds < 60)
                            return konczeniePrzydzialowNaRatyTestowej;
                        else
                        {
                            if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KonczeniePrzydzialowNaRatyTestowej"))
                            {
                                // The default stored here is "0", the enum member with underlying
                                // value 0.
                                pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    NadPoleUstawienia = null,
                                    Nazwa = "ParOgolne_KonczeniePrzydzialowNaRatyTestowej",
                                    PodPola = new List<PoleUstawienia>(),
                                    Rodzaj = RodzajPolaUstawien.ZwyklePole,
                                    Wartosc = (0).ToString(),
                                    Użytkownik = null,
                                };
                                pu.Zapisz(Program.BazaProdukcji, true);
                            }

                            if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KonczeniePrzydzialowNaRatyTestowej"))
                                Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KonczeniePrzydzialowNaRatyTestowej"] = DateTime.Now;
                            else
                                Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_KonczeniePrzydzialowNaRatyTestowej", DateTime.Now);

                            // The cast has no range check, so any integer the record holds passes
                            // through to the caller as this enum type.
                            konczeniePrzydzialowNaRatyTestowej = (KonczeniePrzydzialowNaRatyTestowej)pu.Wartosc.NaInt();
                            return (KonczeniePrzydzialowNaRatyTestowej)pu.Wartosc.NaInt();
                        }
                    }
                    else
                        return Produkcja.UstawieniaProdukcja.KonczeniePrzydzialowNaRatyTestowej.Standardowo;
            }
            set
            {
                PoleUstawienia pu;

                // Writes under every licence, including those whose getter returns the fixed
                // Standardowo.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KonczeniePrzydzialowNaRatyTestowej"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_KonczeniePrzydzialowNaRatyTestowej",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = ((int)value).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                konczeniePrzydzialowNaRatyTestowej = value;
            }
        }
        /// <summary>
        /// Enum setting under "ParOgolne_UkladInterfejsuPracownika" with no licence check. A
        /// missing record is created with "0" and read back as the member with value 0.
        /// </summary>
        public UkladInterfejsuPracownika UkladInterfejsuPracownika
        {
            get
            {
                PoleUstawienia pu;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkladInterfejsuPracownika") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkladInterfejsuPracownika"]).TotalSeconds < 60)
                    return ukladInterfejsuPracownika;
                else
                {
                    if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkladInterfejsuPracownika"))
                    {
                        pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_UkladInterfejsuPracownika",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        pu.Zapisz(Program.BazaProdukcji, true);
                    }

                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkladInterfejsuPracownika"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkladInterfejsuPracownika"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkladInterfejsuPracownika", DateTime.Now);

                    // The stored integer is cast straight to the enum, so a value written as
                    // (int)value by the setter comes back as the same member.
                    ukladInterfejsuPracownika = (UkladInterfejsuPracownika)pu.Wartosc.NaInt();
                    return (UkladInterfejsuPracownika)pu.Wartosc.NaInt();
                }
            }
            set
            {
                PoleUstawienia pu;

                // Creates the record if absent, otherwise overwrites its value. Either way the
                // write happens at once, with no window check.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkladInterfejsuPracownika"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UkladInterfejsuPracownika",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = ((int)value).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                ukladInterfejsuPracownika = value;
            }
        }
        /// <summary>
        /// Enum setting under "ParOgolne_KontrolaIlosciNaWP" with no licence check. It defaults to
        /// "0", the member with value 0, and follows the same load-or-create path.
        /// </summary>
        public KontrolaIlosciNaWP KontrolaIlosciNaWP
        {
            get
            {
                PoleUstawienia pu;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KontrolaIlosciNaWP") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KontrolaIlosciNaWP"]).TotalSeconds < 60)
                    return kontrolaIlosciNaWP;
                else
                {
                    if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KontrolaIlosciNaWP"))
                    {
                        pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_KontrolaIlosciNaWP",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        pu.Zapisz(Program.BazaProdukcji, true);
                    }

                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_KontrolaIlosciNaWP"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_KontrolaIlosciNaWP"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_KontrolaIlosciNaWP", DateTime.Now);

                    // The field is refreshed together with the timestamp, so reads for the next 60
                    // seconds return this parsed value.
                    kontrolaIlosciNaWP = (KontrolaIlosciNaWP)pu.Wartosc.NaInt();
                    return (KontrolaIlosciNaWP)pu.Wartosc.NaInt();
                }
            }
            set
            {
                PoleUstawienia pu;

                // Like the other setters, this does not refresh the map entry. The next read after
                // the current window expires goes to the database even right after a set.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_KontrolaIlosciNaWP"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_KontrolaIlosciNaWP",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = ((int)value).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                kontrolaIlosciNaWP = value;
            }
        }
        /// <summary>
        /// Boolean under "ParOgolne_UkryjPrzydzialy", cached in the field ukrujPrzydzialy, with no
        /// licence check and a default of "0", which reads as false.
        /// </summary>
        public bool UkryjPrzydzialy
        {
            get
            {
                PoleUstawienia pu;

                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjPrzydzialy") &&
                    (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjPrzydzialy"]).TotalSeconds < 60)
                    return ukrujPrzydzialy;
                else
                {
                    // The record is loaded only when the window has expired or the name has never
                    // been loaded.
                    if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjPrzydzialy"))
                    {
                        pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_UkryjPrzydzialy",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        pu.Zapisz(Program.BazaProdukcji, true);
                    }

                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjPrzydzialy"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjPrzydzialy"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjPrzydzialy", DateTime.Now);

                    // Only exactly 1 counts as true, the same rule as the other boolean settings.
                    ukrujPrzydzialy = pu.Wartosc.NaInt() == 1;
                    return pu.Wartosc.NaInt() == 1;
                }
            }
            set
            {
                PoleUstawienia pu;

                // Writes "1" or "0" immediately and then updates ukrujPrzydzialy, so an open
                // window returns the new value.
                if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjPrzydzialy"))
                {
                    pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UkryjPrzydzialy",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((value ? 1 : 0)).ToString(),
                        Użytkownik = null,
                    };
                    pu.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pu.Wartosc = ((value ? 1 : 0)).ToString();
                    pu.Zapisz(Program.BazaProdukcji, true);
                }

                ukrujPrzydzialy = value;
            }
        }

        /// <summary>
        /// Per-setting caches. Each is written by its getter after a database read and by its
        /// setter after a save, and getters return it only while the setting's 60-second window is
        /// open.
        /// </summary>
        private bool flagaPoMigracji;
        /// <summary>
        /// The licence gate returns a fixed value without touching this field, so it reflects only
        /// database reads or sets.
        /// </summary>
        private bool zarzadzanieElementamiUszkodzonymi;
        private bool przenosUwagiNaPrzydzialy;
        /// <summary>
        /// Holds whatever integer the record stored, cast to the enum, including values no member
        /// defines.
        /// </summary>
        private KonczeniePrzydzialowNaRaty konczeniePrzydzialowNaRaty;
        private KonczeniePrzydzialowNaRatyTestowej konczeniePrzydzialowNaRatyTestowej;
        private UkladInterfejsuPracownika ukladInterfejsuPracownika;
        private KontrolaIlosciNaWP kontrolaIlosciNaWP;
        /// <summary>
        /// Cache for UkryjPrzydzialy; the spelling differs from the property name, and the getter
        /// and setter both use this field.
        /// </summary>
        private bool ukrujPrzydzialy;
    }
}
