// The HR and allocation settings (used by P_Kadry, the order, schedule and
// workstation screens, the efficiency reports). Like the other Parametry* classes, each value is one
// PoleUstawienia row, named "ParKadr_...", in the production database, read again at most once a minute.
using System;
using System.Collections.Generic;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.UstawieniaProdukcja
{
    /// <summary>
    /// Every public property goes through Odczytaj or Zapisz with a name that gets the "ParKadr_"
    /// prefix, so these literals fix the row names in the database. Values stay strings in wartosci
    /// and are parsed on each get. Changing a property's literal makes it read a different row,
    /// which is created with the default on first use.
    /// </summary>
    public class ParametryKadr
    {
        /// <summary>
        /// Order as listed in P_Kadry's f_autoPrzydzielanie.
        /// </summary>
        public enum AutomatycznePrzydzielanie
        {
            Wylaczone = 0,
            /// <summary>
            /// Nie and NieAutomatycznie share the value 1, so they compare equal and a stored 1
            /// reads back as either; turning such a value into text may give either name.
            /// </summary>
            Nie = 1,
            NieAutomatycznie = 1,
            DomyslnieTakNabrygade = 2,
            DomyslnieTakNa1stanowisko = 3
        }

        /// <summary>
        /// Order as listed in P_Kadry's f_rodzajPrzydzielania: end of the queue, near the front, by deadline, by machine.
        /// </summary>
        public enum RodzajAutomatycznegoPrzydzielania
        {
            NaKoniec = 0,
            Na3miejsce = 1,
            WedlugTerminu = 2,
            WedlugMaszyny = 3
        }

        /// <summary>
        /// Order as listed in P_Kadry's f_rodzajProdukcji.
        /// </summary>
        public enum ProdukjcaUwolniona
        {
            Standardowa = 0,
            TylkoUwolniona = 1
        }

        /// <summary>
        /// Holds the last string read or written for each full key, such as "ParKadr_Stemple". Its
        /// age comes from the shared timestamps in Ustawienia.Handler, not from anything stored
        /// here.
        /// </summary>
        private readonly Dictionary<string, string> wartosci = new Dictionary<string, string>();

        /// <summary>
        /// Returns the cached string only when this object holds the key and the shared timestamp
        /// is under 60 seconds old. Otherwise it loads the row, creating and saving it with
        /// domyslna and rodzaj when it is missing. For example, a load stamped at 10:00:00 serves a
        /// read at 10:00:59 from wartosci, while a read at 10:01:00 goes back to the database.
        /// </summary>
        private string Odczytaj(string nazwa, string domyslna, RodzajPolaUstawien rodzaj)
        {
            string klucz = "ParKadr_" + nazwa;
            if (wartosci.ContainsKey(klucz) && Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(klucz)
                && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[klucz]).TotalSeconds < 60)
                return wartosci[klucz];
            PoleUstawienia pu;
            if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, klucz))
            {
                pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = klucz,
                    PodPola = new List<PoleUstawienia>(),
                    Rodzaj = rodzaj,
                    Wartosc = domyslna,
                    Użytkownik = null
                };
                pu.Zapisz(Program.BazaProdukcji, true);
            }
            // The stamp is set only after a load or save has succeeded. If either throws, no stamp
            // or cached value is left behind and the next read tries again.
            Ustawienia.Handler.OstatniaSynchronizacjaParametrow[klucz] = DateTime.Now;
            // A row whose Wartosc is null reads as domyslna, and that default is what gets cached.
            wartosci[klucz] = pu.Wartosc ?? domyslna;
            return wartosci[klucz];
        }

        /// <summary>
        /// Always loads and saves, never consulting the 60-second window. It refreshes wartosci but
        /// leaves the timestamp alone, so reads inside the current window see the new value at
        /// once.
        /// </summary>
        private void Zapisz(string nazwa, string wartosc, RodzajPolaUstawien rodzaj)
        {
            string klucz = "ParKadr_" + nazwa;
            PoleUstawienia pu;
            if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, klucz))
                pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = klucz,
                    PodPola = new List<PoleUstawienia>(),
                    Rodzaj = rodzaj,
                    Użytkownik = null
                };
            // The value is set here for both a found row and a new one, which is why the
            // initializer above leaves Wartosc out.
            pu.Wartosc = wartosc;
            pu.Zapisz(Program.BazaProdukcji, true);
            wartosci[klucz] = wartosc;
        }

        /// <summary>
        /// Only text that NaInt turns into 1 is true. A missing row is created as "0", and a stored
        /// 2 also reads as false. The setter stores "1" or "0".
        /// </summary>
        private bool Logiczny(string nazwa) { return Odczytaj(nazwa, "0", RodzajPolaUstawien.ZwyklePole).NaInt() == 1; }
        private void Logiczny(string nazwa, bool wartosc) { Zapisz(nazwa, wartosc ? "1" : "0", RodzajPolaUstawien.ZwyklePole); }

        public bool BrygadzistaNaWieluStanowiskach { get { return Logiczny("BrygadzistaNaWieluStanowiskach"); } set { Logiczny("BrygadzistaNaWieluStanowiskach", value); } }
        public bool KilkuUserowNaStanowisko { get { return Logiczny("KilkuUserowNaStanowisko"); } set { Logiczny("KilkuUserowNaStanowisko", value); } }
        public bool KontrolaPESEL { get { return Logiczny("KontrolaPESEL"); } set { Logiczny("KontrolaPESEL", value); } }
        public bool StanowiskaWspoldzielone { get { return Logiczny("StanowiskaWspoldzielone"); } set { Logiczny("StanowiskaWspoldzielone", value); } }
        public bool Stemple { get { return Logiczny("Stemple"); } set { Logiczny("Stemple", value); } }
        public bool SzybszyStartPracownika { get { return Logiczny("SzybszyStartPracownika"); } set { Logiczny("SzybszyStartPracownika", value); } }

        /// <summary>
        /// Stored as the enum's integer in text and cast back without a range check, so a stored 4
        /// gives an undefined AutomatycznePrzydzielanie value. The default "0" maps to Wylaczone.
        /// </summary>
        public AutomatycznePrzydzielanie AutoPrzydzielanie
        {
            get { return (AutomatycznePrzydzielanie)Odczytaj("AutoPrzydzielanie", "0", RodzajPolaUstawien.ZwyklePole).NaInt(); }
            set { Zapisz("AutoPrzydzielanie", ((int)value).ToString(), RodzajPolaUstawien.ZwyklePole); }
        }

        public RodzajAutomatycznegoPrzydzielania RodzajPrzydzielania
        {
            get { return (RodzajAutomatycznegoPrzydzielania)Odczytaj("RodzajPrzydzielania", "0", RodzajPolaUstawien.ZwyklePole).NaInt(); }
            set { Zapisz("RodzajPrzydzielania", ((int)value).ToString(), RodzajPolaUstawien.ZwyklePole); }
        }

        public ProdukjcaUwolniona RodzajProdukcji
        {
            get { return (ProdukjcaUwolniona)Odczytaj("RodzajProdukcji", "0", RodzajPolaUstawien.ZwyklePole).NaInt(); }
            set { Zapisz("RodzajProdukcji", ((int)value).ToString(), RodzajPolaUstawien.ZwyklePole); }
        }

        /// <summary>
        /// Hours taken off the working-time norm.
        /// </summary>
        public int ZmniejszenieWymiaruGodzin
        {
            // The default "0" means no reduction. The number is kept as the text of the int and
            // parsed again on every get.
            get { return Odczytaj("ZmniejszenieWymiaruGodzin", "0", RodzajPolaUstawien.ZwyklePole).NaInt(); }
            set { Zapisz("ZmniejszenieWymiaruGodzin", value.ToString(), RodzajPolaUstawien.ZwyklePole); }
        }

        /// <summary>
        /// Absence kinds of the first group for the efficiency reports, as ids joined by ';'.
        /// </summary>
        public string AbesncjeGrupa1
        {
            // This never returns null: a missing row and a row with a null Wartosc both give an
            // empty string.
            get { return Odczytaj("AbesncjeGrupa1", "", RodzajPolaUstawien.ZwyklePole); }
        }

        /// <summary>
        /// Absence kinds of the second group, as ids joined by ';'.
        /// </summary>
        public string AbesncjeGrupa2
        {
            // Follows the same rules as AbesncjeGrupa1, under its own key and with its own
            // 60-second window.
            get { return Odczytaj("AbesncjeGrupa2", "", RodzajPolaUstawien.ZwyklePole); }
        }
    }
}
