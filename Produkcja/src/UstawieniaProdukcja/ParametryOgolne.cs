/*
 * Exposes general production parameters as properties, each backed by a named PoleUstawienia row
 * in Program.BazaProdukcji and read through a short-lived cache. A getter may first check the
 * license kind in Ustawienia.Handler.LicencjaProgramu, and some kinds get a fixed value with no
 * database access. Otherwise the getter returns the instance field when the shared dictionary
 * OstatniaSynchronizacjaParametrow holds a timestamp for that setting name younger than 60
 * seconds. On a miss it loads the row by name, creates and saves it with a default if it is
 * absent, stamps the current time and stores the parsed value in the field. A setter loads or
 * creates the same row, writes the value as text, saves it and updates the field, but leaves the
 * timestamp alone.
 */
using System;
using System.Collections.Generic;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo;
using System.Windows.Forms;
using adLicencja;
using Licencja = adBazaProdukcja.Encje.Licencja;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        #region Zmienne instancji

        /// <summary>
        /// Backing fields hold the last value read from or written to the settings table. A getter
        /// returns them only while the shared timestamp for the matching setting name is under 60
        /// seconds old, so they are valid only after a getter or setter has filled them.
        /// </summary>
        private int iloscPrzeskokowUPracownika;
        private int iloscPrzeskokowAkordowychUPracownika;
        private int minimalnaDlugoscPrzerwyPracownika;
        private decimal rozdzielczoscNormyProdukcji;

        private RodzajePrzydzialow przydzialyAkordowe;
        private DostepneTrybyZP trybyZP;
        private bool flagaPoInstalacji;
        private bool pominPrzydzialy;
        private bool pominPrzydzialyUwolnione;
        private bool ograniczIlosciNaWP;
        private bool trybTestowania;
        private bool trybTestowaniaWydrukow;
        private bool trybTabletuSR;
        private FiltrPracownikow filtrPracownikowNaSR;
        private bool opcjaAnulowaniaStartuPrzydzialuAkordowego;
        private bool opcjaAnulowaniaStartuPrzydzialuKolejkowego;
        private EdycjaCzasowNaWP edycjaCzasowNaWP;
        private bool zakazWynikuZeroPrzydzialuAkordowego;
        private bool zmianowki;
        private int iloscZmian;
        private Zmiana[] zmiany;
        private int iloscPrzeskokowWKoszyku;
        private bool ignorujUprawnienia;
        private bool blokadaPar;
        private DateTime stempelUF_AWP;
        private RodzajeKafelkowPracownikow rodzajeKafelkowPracownikow;
        private int iloscSekundPrzelogowaniaPracownika;
        private bool przyciskStopNaAkordach;
        private SortowanieKafelkowPracownikow sortowanieKafelkowPracownikow;
        private bool ukryjMenuECP;
        private bool ukryjMenuCenniki;
        private bool ukryjMenuPrzygotowania;
        private bool ukryjMenuZalaczniki;
        private bool wymusUwageZniszczen;
        private bool autoryzacjaZakanczania;
        private bool akceptujPoNowemu;
        private bool towarPlaskiPoNowemu;
        private bool kontrolaZadanPar;
        private bool pokazSymbolNaHarmonogramie;
        private bool zmianaBrygady;
        private bool pokazMaseNaHarmonogramie;
        private decimal skokNaWP;
        private PoziomZarzadzanieTerminami zarzadzanieTerminami;
        private KorygowanieWP korygowanieWP;
        private int flagaZKtylkoZapisane;
        private int flagaZKwToku;
        private int flagaZKwycofywane;
        private int flagaZKzakonczone;
        private int flagaZKanulowane;

        private DaneZKNaKafelku pokazZPiZKnaKafelkach;
        private PodswietlanieKafelkow podswietlanieKafelkow;
        private bool zmianaIlosciPozZP;
        private bool iloscGotowaHarmonogramu;
        private bool elementyResztkowe;
        private bool blokadaOdprawPalet2x;
        private KontrolaWykonywaniaZadanKh kontrolaWykonywaniaZadanDlaKh;
        private int odprawyKonto;
        private bool blokadaOdprawPaletKolejnosc;
        private bool menuOdprawPalet;
        private bool pokazIloscZadanNaKafelkach;
        private bool wylaczKlawiatureEkranowa;
        private bool pokazujMontaze;
        private bool zadaniaBrygadyNaKolejce;
        private bool wymusPrzeladowanieHarmonogramu;
        private bool wystawiajWZbezZK;
        private PowiadomieniaAnulowanychZadan powiadomieniaAnulowanychZP;
        private int skalaPrzydzialow;
        private string wersjaInstalatora;
        private bool uwagiZtowarow;
        private bool obslugaRFID;
        private int czasAutoWylogowaniaUzytkownika;
        private bool ukryjCzasyNaSR;
        private bool nexoGestor;

        /// <summary>
        /// Program będzie w samodzielny sposób kontrolował terminy na pozycjach zamówień.
        /// Program wymusi na brygadziście podanie powodu opóźnienia i ustawi nowy termin na pozycji.
        /// Program zablokuje wykonywanie starych ZP. Nie będzie mógł zostać wyrejestrowany potwierdzony mat produkcji z takiego zadania
        /// </summary>
        private bool obslugaTerminowPozycji;
        private bool ukryjNaZPkolumneAkordowe;
        private bool ukryjNaZPkolumneUwolnione;
        private bool ukryjNaZPzakladkeZD;
        private bool ukryjNaZPzakladkeRezerwacji;
        private bool ukryjPrzewijakiNaSR;
        private bool trybKolejkowyRozszczelniony;
        private bool trybKolejkowyBezAutoPauzy;
        private bool bezInfoOZoltejKlodce;
        private EdycjaDokumentowNaZP edycjaDokumentowNaZP;
        private bool symboleNaKafelkach;

        #endregion

        /// <summary>
        /// Returns permission codes to grant to the role this property names; the codes are passed
        /// on as they stand and are not checked here.
        /// </summary>
        public int[] Uprawnienia_Monter
        {
            get
            {
                // A new array is built on every call, so a caller that changes its copy cannot
                // affect what later callers get.
                return new int[]
                {
                    1,     // Otwarcie dokumentu
                    1015,  // Usunięcie wierszy
                    1018,
                    1020,
                    1022,
                    1025,  // Uprawnienie do rejestracji dokumentu RW
                    1028,  // Uprawnienie do zmiany magazynu dokumentu
                    1030,
                    1031,
                    1157, // ECP Produkcja - wyświetlanie ECP pracownika
                    1158, // ECP Produkcja - Uruchamianie przydziału
                    1159, // ECP Produkcja - Naliczanie wyników
                    1160, // ECP Produkcja - Rejestrowanie ruchu
                    1167, // Wyniki produkcji - usuwanie odwołanych wyników produkcji
                    1168, // Wyniki produkcji - operacje związane z akceptacją (np. akceptacja, cofnięcia akceptacji, odrzucenia)
                    1169, // Wyniki produkcji - cofnięcie akceptacji
                    1318, // Wyniki produkcji - usuwanie wyników dowolnego statusu
                    1332, // Plan Produkcji - kosztorys - usuwanie kosztorysu zlecenia
                    1334, // Plan produkcji - Wprowadzanie korekt wartościowych do kosztorysu zlecenia,
                    1335, // Wyniki Produkcji - Zarządzanie znacznikami wyników produkcji
                 }; 
            }
        }

        /// <summary>
        /// Returns a fresh two-element array of permission codes on every call, the same way
        /// Uprawnienia_Monter does.
        /// </summary>
        public int[] Uprawnienia_Magazynier
        {
            get
            {
                return new int[]
                {
                        1025,  // Uprawnienie do rejestracji dokumentu RW
                        1158,  // ECP Produkcja - Uruchamianie przydziału
                };
            } 
        }

        /// <summary>
        /// Reads the setting "ParOgolne_IloscPrzeskokowUPracownika". Only the SchematNV and
        /// Programista license kinds reach the database. Gosc and every other kind get 1.
        /// </summary>
        public int IloscPrzeskokowUPracownika
        {
            get
            {
                // The license is cast and compared on each check, so a Gosc license returns 1
                // before the cache or the database is touched.
                if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Gosc)
                    return 1;
                else if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.SchematNV ||
                          ((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Programista)
                {
                    PoleUstawienia poleUstawien;

                    // Cache hit: if the timestamp was set at 10:00:00, a read at 10:00:45 gives 45
                    // seconds, which is under 60, so the field is returned. A read at 10:01:00
                    // gives exactly 60 and falls through to the database.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_IloscPrzeskokowUPracownika") && ((TimeSpan)(DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscPrzeskokowUPracownika"])).TotalSeconds < 60) return iloscPrzeskokowUPracownika;

                    // When no row with this name exists, the getter itself inserts one with the
                    // default "2". So the first read on an empty database writes to it, and later
                    // reads find the row.
                    if (!PoleUstawienia.WczytajWgNazwa(out poleUstawien, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscPrzeskokowUPracownika"))
                    {
                        poleUstawien = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_IloscPrzeskokowUPracownika",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "2",
                            Użytkownik = null
                        };
                        poleUstawien.Zapisz(Program.BazaProdukcji);
                    }

                    // The stamp is set only after the load succeeds, so the 60-second window
                    // starts at this reload and not at the previous one.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_IloscPrzeskokowUPracownika")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscPrzeskokowUPracownika"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_IloscPrzeskokowUPracownika", DateTime.Now);

                    // The field is filled before returning so that the next cache hit within 60
                    // seconds returns this same parsed value.
                    iloscPrzeskokowUPracownika = poleUstawien.Wartosc.NaInt();
                    return poleUstawien.Wartosc.NaInt();
                }
                else
                    return 1;
            }
            // Writes the value to the database row, creating the row if needed, then updates the
            // field. The timestamp is not touched. If a fresh stamp exists, reads keep using the
            // field, which now holds the new value. Without one, the next read goes to the
            // database, which holds the value just written.
            set
            {
                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscPrzeskokowUPracownika"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_IloscPrzeskokowUPracownika",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null
                    };

                    // A new row goes in with Id 0 and no user or parent, the same shape the getter
                    // uses for its default row.
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    poleUstawienia.Wartosc = value.NaString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                // The field is updated only after Zapisz returns, so an exception from the save
                // leaves the old value in the field.
                iloscPrzeskokowUPracownika = value;
            }
        }

        /// <summary>
        /// Reads the setting "ParOgolne_IloscPrzeskokowAkordowychUPracownika" with the same license
        /// gating as IloscPrzeskokowUPracownika: SchematNV and Programista read from the database,
        /// and every other kind gets 1.
        /// </summary>
        public int IloscPrzeskokowAkordowychUPracownika
        {
            get
            {
                if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Gosc)
                    return 1;
                else if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.SchematNV || 
                    ((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Programista)
                {
                    PoleUstawienia poleUstawien;

                    // Returns the field if this setting was stamped less than 60 seconds ago; this
                    // skips both the lookup and the insert of a default row.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_IloscPrzeskokowAkordowychUPracownika") && 
                        ((TimeSpan)(DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscPrzeskokowAkordowychUPracownika"])).TotalSeconds < 60) return iloscPrzeskokowAkordowychUPracownika;

                    // A missing row is created with the default "2" and saved before parsing, so
                    // later reads and the setter find it by name.
                    if (!PoleUstawienia.WczytajWgNazwa(out poleUstawien, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscPrzeskokowAkordowychUPracownika"))
                    {
                        poleUstawien = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_IloscPrzeskokowAkordowychUPracownika",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "2",
                            Użytkownik = null
                        };
                        poleUstawien.Zapisz(Program.BazaProdukcji);
                    }

                    // Stamps the setting name with the current time, adding the key on the first
                    // load and overwriting it afterwards.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_IloscPrzeskokowAkordowychUPracownika")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscPrzeskokowAkordowychUPracownika"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_IloscPrzeskokowAkordowychUPracownika", DateTime.Now);

                    iloscPrzeskokowAkordowychUPracownika = poleUstawien.Wartosc.NaInt();
                    return poleUstawien.Wartosc.NaInt();
                }
                else
                    return 1;
            }
            // Persists the value under the same setting name and refreshes the field without
            // touching the timestamp, the same way the IloscPrzeskokowUPracownika setter does.
            set
            {
                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscPrzeskokowAkordowychUPracownika"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_IloscPrzeskokowAkordowychUPracownika",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    poleUstawienia.Wartosc = value.NaString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                iloscPrzeskokowAkordowychUPracownika = value;
            }
        }

        /// <summary>
        /// Reads the setting "ParOgolne_MinimalnaDlugoscPrzerwyPracownika". Unlike the two
        /// properties above, the fixed value for Gosc and other license kinds is 0, while the
        /// stored default is 5.
        /// </summary>
        public int MinimalnaDlugoscPrzerwyPracownika
        {
            get
            {
                // Gosc returns 0 at once. Only SchematNV and Programista continue to the cache and
                // the database, and every remaining kind falls to the final else, which also
                // returns 0.
                if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Gosc)
                    return 0;
                else if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.SchematNV ||
                         ((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Programista)
                {
                    PoleUstawienia poleUstawien;

                    // Cache check: within 60 seconds of the last load the field is returned
                    // without a database read.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_MinimalnaDlugoscPrzerwyPracownika") && ((TimeSpan)(DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_MinimalnaDlugoscPrzerwyPracownika"])).TotalSeconds < 60) return minimalnaDlugoscPrzerwyPracownika;

                    if (!PoleUstawienia.WczytajWgNazwa(out poleUstawien, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_MinimalnaDlugoscPrzerwyPracownika"))
                    {
                        // When the row is absent, it is inserted with the default "5", and that
                        // value is parsed and returned by this same call.
                        poleUstawien = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_MinimalnaDlugoscPrzerwyPracownika",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "5",
                            Użytkownik = null
                        };
                        poleUstawien.Zapisz(Program.BazaProdukcji);
                    }

                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_MinimalnaDlugoscPrzerwyPracownika")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_MinimalnaDlugoscPrzerwyPracownika"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_MinimalnaDlugoscPrzerwyPracownika", DateTime.Now);

                    // The stored text is parsed once for the field and once more for the return
                    // value, so both come from the same loaded row.
                    minimalnaDlugoscPrzerwyPracownika = poleUstawien.Wartosc.NaInt();
                    return poleUstawien.Wartosc.NaInt();
                }
                else
                    return 0;
            }
            // Writes through to the database and updates the field. The timestamp is left as it
            // is, so the cache window set by the last getter load is not extended.
            set
            {
                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_MinimalnaDlugoscPrzerwyPracownika"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_MinimalnaDlugoscPrzerwyPracownika",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    poleUstawienia.Wartosc = value.NaString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                minimalnaDlugoscPrzerwyPracownika = value;
            }
        }

        /// <summary>
        /// Reads the setting "ParOgolne_RozdzielczoscNormyProdukcji" as a decimal. There is no
        /// license check, so every license kind goes through the cache and the database.
        /// </summary>
        public decimal RozdzielczoscNormyProdukcji
        {
            get
            {
                {
                    PoleUstawienia poleUstawien;

                    // Returns the cached decimal while the stamp is under 60 seconds old.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_RozdzielczoscNormyProdukcji") && ((TimeSpan)(DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_RozdzielczoscNormyProdukcji"])).TotalSeconds < 60) return rozdzielczoscNormyProdukcji;

                    if (!PoleUstawienia.WczytajWgNazwa(out poleUstawien, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_RozdzielczoscNormyProdukcji"))
                    {
                        // A missing row is created with the default "1", so a fresh database
                        // yields 1 from NaDecimal.
                        poleUstawien = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_RozdzielczoscNormyProdukcji",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "1",
                            Użytkownik = null
                        };
                        poleUstawien.Zapisz(Program.BazaProdukcji);
                    }

                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_RozdzielczoscNormyProdukcji")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_RozdzielczoscNormyProdukcji"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_RozdzielczoscNormyProdukcji", DateTime.Now);

                    // The text is parsed with NaDecimal here, while the setter stores
                    // value.NaString(), so the two calls must agree on the text format for a round
                    // trip to keep the value.
                    rozdzielczoscNormyProdukcji = poleUstawien.Wartosc.NaDecimal();
                    return poleUstawien.Wartosc.NaDecimal();
                }
            }
            // Persists the decimal as text under the same name and updates the field. The cache
            // stamp is not changed.
            set
            {
                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_RozdzielczoscNormyProdukcji"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_RozdzielczoscNormyProdukcji",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    poleUstawienia.Wartosc = value.NaString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                rozdzielczoscNormyProdukcji = value;
            }
        }

        /// <summary>
        /// Reads the setting "ParOgolne_PrzydzialyAkordowe" as the integer value of
        /// RodzajePrzydzialow, with no license check.
        /// </summary>
        public RodzajePrzydzialow PrzydzialyAkordowe
        {
            get
            {
                {
                    PoleUstawienia poleUstawien;

                    // Cache hit within 60 seconds returns the enum held in the field.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_PrzydzialyAkordowe") && ((TimeSpan)(DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PrzydzialyAkordowe"])).TotalSeconds < 60) return przydzialyAkordowe;

                    if (!PoleUstawienia.WczytajWgNazwa(out poleUstawien, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PrzydzialyAkordowe"))
                    {
                        // The default row stores the integer 2 as text, and it is cast to
                        // RodzajePrzydzialow below. Which member that is depends on the enum's
                        // numbering.
                        poleUstawien = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_PrzydzialyAkordowe",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = 2.ToString(),
                            Użytkownik = null
                        };
                        poleUstawien.Zapisz(Program.BazaProdukcji);
                    }

                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_PrzydzialyAkordowe")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PrzydzialyAkordowe"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PrzydzialyAkordowe", DateTime.Now);

                    // The stored integer is cast straight to the enum with no range check, so an
                    // integer with no named member still gives an enum value.
                    przydzialyAkordowe = (RodzajePrzydzialow)poleUstawien.Wartosc.NaInt();
                    return (RodzajePrzydzialow)poleUstawien.Wartosc.NaInt();
                }
            }
            // Stores the enum as its integer text, which is the form the getter casts back.
            set
            {
                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PrzydzialyAkordowe"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PrzydzialyAkordowe",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    poleUstawienia.Wartosc = ((int)value).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                przydzialyAkordowe = value;
            }
        }

        /// <summary>
        /// A constant true with no settings row, cache or license check behind it; the setter-less
        /// property cannot be changed at run time.
        /// </summary>
        public bool DostepBrygadzistowDoWynikowProdukcji
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads the setting "ParOgolne_TrybyZP" as a DostepneTrybyZP integer. Gosc gets
        /// TylkoProsty without database access. Unlike the int properties above, every other
        /// license kind reads the stored value.
        /// </summary>
        public DostepneTrybyZP TrybyZP
        {
            get
            {

                // This is the only gate: every other license kind goes to the else branch.
                if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.Gosc)
                    return DostepneTrybyZP.TylkoProsty;
                else
                {
                    PoleUstawienia poleUstawien;

                    // Returns the cached mode while the setting's stamp is under 60 seconds old.
                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_TrybyZP") && ((TimeSpan)(DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybyZP"])).TotalSeconds < 60) return trybyZP;

                    // A missing row is created holding the integer 1, which the cast below turns
                    // into a DostepneTrybyZP value.
                    if (!PoleUstawienia.WczytajWgNazwa(out poleUstawien, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybyZP"))
                    {
                        poleUstawien = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_TrybyZP",
                            PodPola = new List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Wartosc = 1.ToString(),
                            Użytkownik = null
                        };
                        poleUstawien.Zapisz(Program.BazaProdukcji);
                    }

                    if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_TrybyZP")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_TrybyZP"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_TrybyZP", DateTime.Now);

                    // The integer is cast to the enum unchecked and cached in the field, and the
                    // same cast is returned.
                    trybyZP = (DostepneTrybyZP)poleUstawien.Wartosc.NaInt();
                    return (DostepneTrybyZP)poleUstawien.Wartosc.NaInt();
                }
                
            }
            // Writes the enum as integer text. A Gosc license still gets TylkoProsty from the
            // getter whatever is stored here, since that check comes before any read.
            set
            {
                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_TrybyZP"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_TrybyZP",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    poleUstawienia.Wartosc = ((int)value).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                trybyZP = value;
            }
        }

        /// <summary>
        /// A fixed 30, not stored in the settings table and not affected by the license.
        /// </summary>
        public int IloscDniNieobcenosciWSystemie
        {
            get
            {
                return 30;
            }
        }

        /// <summary>
        /// Reads the setting "ParOgolne_FlagaPoInstalacji" as a boolean stored as an integer. There
        /// is no license check.
        /// </summary>
        public bool FlagaPoInstalacji
        {
            get
            {
                PoleUstawienia poleUstawien;

                // Returns the cached flag while the stamp for this name is under 60 seconds old.
                if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_FlagaPoInstalacji") && ((TimeSpan)(DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagaPoInstalacji"])).TotalSeconds < 60) return flagaPoInstalacji;

                // A missing row is created with "0", so a fresh database reads as false.
                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawien, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagaPoInstalacji"))
                {
                    poleUstawien = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FlagaPoInstalacji",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = null
                    };
                    poleUstawien.Zapisz(Program.BazaProdukcji);
                }

                if (((Dictionary<string, DateTime>)Ustawienia.Handler.OstatniaSynchronizacjaParametrow).ContainsKey("ParOgolne_FlagaPoInstalacji")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_FlagaPoInstalacji"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_FlagaPoInstalacji", DateTime.Now);

                // Only a parsed value of exactly 1 counts as true, so a stored "2" reads as false.
                flagaPoInstalacji = poleUstawien.Wartosc.NaInt() == 1;
                return poleUstawien.Wartosc.NaInt() == 1;
            }
            // Stores true as "1" and false as "0", matching the getter's test for 1, then saves
            // and updates the field without refreshing the cache stamp.
            set
            {
                PoleUstawienia poleUstawienia;

                if (!PoleUstawienia.WczytajWgNazwa(out poleUstawienia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_FlagaPoInstalacji"))
                {
                    poleUstawienia = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_FlagaPoInstalacji",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null
                    };

                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // An existing row is overwritten in place, so it keeps its Id and there is
                    // only one row under this name.
                    poleUstawienia.Wartosc = (value ? 1 : 0).ToString();
                    poleUstawienia.Zapisz(Program.BazaProdukcji);
                }

                flagaPoInstalacji = value;
            }
        }
    }
}
