/*
 * Runs real WinForms windows of the program from xUnit tests, the way a user would. Each test
 * saves the records its window needs and opens the window through Okno with a chain of steps. Pole
 * and Klik reach private fields and click handlers by name; Okno, Pole and Klik all come from
 * AdministracjaTests through the static using. Clicks and keystrokes go in as raw window messages
 * through Wyslij, and Kontrolki flattens a control tree so that a field can be found by its type
 * or by its focus. xUnit makes a new instance for each test, so the constructor sets the fixture's
 * manager as the current user before every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adLicencja;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe;
using Xunit;
using static Produkcja.Tests.AdministracjaTests;

namespace Produkcja.Tests
{
    /// <summary>
    /// Controls as the program uses them under Mono: the touch number field of a measurement card typed in at the
    /// station, the files button of a new norm picked from a kit, and the text beside a yes/no field clicked.
    /// </summary>
    public class MonoKontrolkiTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// The field initializer runs once per test instance, so each test gets the production
        /// database from the fixture again.
        /// </summary>
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly Uzytkownik k;

        public MonoKontrolkiTests(ProdukcjaFixture f) { k = f.Kierownik; Ustawienia.Handler.UstawUzytkownika(k); }

        [Fact]
        public void Pomiar_wpisany_z_klawiatury_w_pole_liczbowe_zapisuje_sie()
        {
            // The warehouse database goes into both database arguments of each constructor in this
            // test.
            var gt = bp.BazaMagazyn; var d = DateTime.Today;
            var hala = new Hala(bp, gt, gt) { Nazwa = "Hala", Symbol = "HM", MagazynWejscia_Id = 1, MagazynWProdukcji_Id = 1, MagazynWyjscia_Id = 1, Aktywna = true };
            // Location 1 is read from the seeded data; its result is not checked.
            Lokalizacja.Wczytaj(out Lokalizacja lok, bp, gt, gt, 1, false); hala.Lokalizacja = lok;
            var kier = new Stanowisko(bp, gt, gt) { Rola = Rola.Kierownik, Nazwa = "K", Aktywne = true, Uwaga = "", Użytkownik = k };
            // The hall and the manager's post are saved first, because the brigade post below
            // refers to both.
            Assert.True(hala.Zapisz(bp, false) && kier.Zapisz(bp, false));
            var br = new Stanowisko(bp, gt, gt) { Rola = Rola.Brygadzista, Nazwa = "B", Aktywne = true, Uwaga = "", Ojciec = kier, Hala = hala, Użytkownik = k };
            var pr = new Pracownik(bp, gt, gt) { Imie = "Jan", Nazwisko = "Kos", Identyfikator = "JK", PIN = "4444", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            Assert.True(br.Zapisz(bp, false) && pr.Zapisz(bp, true));
            var st = new Stanowisko(bp, gt, gt) { Rola = Rola.Pracownik, Nazwa = "Frezarka", Aktywne = true, Uwaga = "", Ojciec = br, Pracownik10 = pr };
            var karta = new KartaPomiarowa(bp, gt, gt) { Aktywna = true, Nazwa = "Średnica", Opis = "", DataUtworzenia = d, DataModyfikacji = d,
                DefinicjaPol = new PolaWlasne(bp, gt, gt) { TypObiektu = TypObiektuEncji.KartaPomiarowa } };
            // Pola[0] is made a number field, so the measurement window shows exactly one
            // C_PoleLiczba, the one the first step picks with Single.
            var pole = karta.DefinicjaPol.Pola[0]; pole.Aktywne = true; pole.Nazwa = "Średnica"; pole.Opis = "mm"; pole.Rodzaj = RodzajPola.Liczba;
            Assert.True(st.Zapisz(bp, false) && karta.Zapisz(bp, true));
            var norma = new NormaProdukcji(bp, gt, gt) { Id_Tw = 1, Symbol = "BLAT-01", Nazwa = "Blat", Aktualna = true, Aktywna = true, DataUtworzenia = d, DataDeaktywacji = d,
                WariantNumer = 1, WariantNazwa = "", Użytkownik = k, StanMaszyny = "", ParametrPomiaru = "", KartaPomiarowa = karta, PozycjeNormy = new List<PozycjaNormy>() };
            // NumerPola 0 links the card's first field, the number field above, to the norm.
            Assert.True(norma.Zapisz(bp, true) && new PolePomiaru(bp, gt, gt) { NumerPola = 0, Norma = norma }.Zapisz(bp));
            var zl = new Zlecenie(bp, gt, gt) { Nazwa = "ZP 9/2026", Info = "", Termin = d, StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = k, Stanowisko = kier,
                DataUtworzenia = d, DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, gt, gt) { IdTw_Sub = 1, Symbol = "BLAT-01", Nazwa = "Blat", Ilosc_Zlecenia = 2, NormaProdukcji = norma, Hala = hala } } };
            Assert.True(zl.Zapisz(bp, true));
            var p = new Przydział(bp, gt, gt) { Brygadzista = k, DataStartu = DateTime.Now, Ilosc = 2, PozycjaZlecenia = zl.Pozycje[0], StanowiskoPracownika = st, StatusPrzydzialu = StatusPrzydzialu.W_kolejce,
                NumerPorzadkowy = 1, TerminZP = d, DataPrzydzielenia = DateTime.Now, Bloczki = new List<Bloczek>(), RuchyMagazynowe = new List<RuchMagazynowy>(), Pomiary = new List<Pomiar>(), DodatkoweInfo = "", NormaProdukcji = norma };
            // The task is reloaded from the database before the window gets it.
            Assert.True(p.Zapisz(bp, true) && Przydział.Wczytaj(out p, bp, gt, gt, p.Id, false));
            var stacja = new StacjaRobocza(bp, gt, gt) { Nazwa = "Stacja", Opis = "", Hostname = "", DrukarkaEtykiet = "", DrukarkaWydrukow = "" };
            Assert.True(stacja.Zapisz(bp, true));

            // The worker taps the field, types 47 on the keyboard and taps the save tile (window messages of the mouse and keys).
            var wynik = Okno<F_Pomiary>(() => F_Pomiary.PopUp(p, st, pr, stacja, false, false),
                f => Wyslij(Kontrolki(Kontrolki(f).OfType<C_PoleLiczba>().Single().f_numer).OfType<TextBox>().Single(), (0x201, 1), (0x202, 0)),
                f => { var c = Kontrolki(f).Single(x => x.Focused && x.Controls.Count == 0); foreach (var z in "47") Wyslij(c, (0x100, char.ToUpper(z)), (0x102, z), (0x101, char.ToUpper(z))); },
                f => Wyslij(Kontrolki(f).OfType<Button>().Single(b => b.Tag == Pole(f, "f_ok")), (0x201, 1), (0x202, 0)));

            Assert.Equal(DialogResult.OK, wynik);
            Assert.True(Przydział.Wczytaj(out Przydział z, bp, gt, gt, p.Id, true));
            // Exactly one measurement is stored, and its first field holds 47.
            Assert.Equal(47, Assert.Single(z.Pomiary).PolaWlasne.Pola[0].WartoscN);
        }

        [Fact]
        public void Nowa_norma_z_wybranego_kompletu_pokazuje_drzewo_i_zapisuje_sie()
        {
            // The manager picks the kit STOL-01 for a new norm, adds a step to it and saves; the files button takes the
            // norm's files with the file library licence. With label printing on, the page offers the label templates.
            Ustawienia.Handler.UstawLicencje(RodzajPosiadanejLicencji.BibliotekaPlikow, true);
            // Label printing set to DomyslnieNie is what makes the page offer the label templates,
            // the combo that is read below.
            Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP = UstawieniaProdukcja.DrukowanieEtykiet.DomyslnieNie;
            Assert.True(new UzytkownikModuly(bp, bp.BazaMagazyn, bp.BazaKadry) { Użytkownik = k, Modul = RodzajModulu.Technolog }.Zapisz(bp, true));
            // The user is reloaded after the Technolog module is saved, and the reloaded user is
            // set as the current one.
            Assert.True(Uzytkownik.Wczytaj(out Uzytkownik technolog, bp, bp.BazaMagazyn, bp.BazaKadry, k.Id, true));
            Ustawienia.Handler.UstawUzytkownika(technolog);
            int kit = 0;
            string wzor = null;
            Exception blad = null;
            // Step one opens the kit picker through a nested Okno. Its factory clicks f_wybierz on
            // the norm window, and Record.Exception keeps any exception in blad instead of letting
            // it escape, then returns OK. Inside the picker, the grid row whose first column holds
            // item 4 is selected and the picker's own f_wybierz_Click is run.
            var wynik = Okno<F_NormaProdukcji>(() => F_NormaProdukcji.PopUp(false),
                f => Okno<F_WybierzTowarNormy>(() => { blad = Record.Exception(() => Klik(f, "f_wybierz_Click")); return DialogResult.OK; }, w =>
                {
                    var widok = ((adKontrolkiADVv2.adGridSchemeAdv)Pole(w, "adGridScheme1")).GridView;
                    widok.SelectRow(Enumerable.Range(0, widok.RowCount).Single(i => ((tordeTo.Encje.ITowarERP)((System.Data.DataRowView)widok.GetRow(i)).Row[0]).Id == 4));
                    Klik(w, "f_wybierz_Click");
                }),
                f => { kit = ((tordeTo.Encje.ITowarERP)((DevExpress.XtraTreeList.TreeList)Pole(f, "f_tree")).Nodes.Single().Tag).Id; wzor = ((ComboBox)((adKontrolki.Layout.adPoleList)Pole(f, "f_wzorWP")).ValueControl).Text; Klik(f, "f_add_Click"); },
                f => { var w = f.f_pozycje.Rows[0]; w.Cells["Column8"].Value = "Montaż"; w.Cells["Column3"].Value = "00:20:00"; Klik(f, "f_zapisz_Click"); });
            Assert.Null(blad);
            Assert.Equal(DialogResult.OK, wynik);
            // Label printing goes back to BrakObslugi before the remaining checks.
            Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP = UstawieniaProdukcja.DrukowanieEtykiet.BrakObslugi;
            Assert.Equal(4, kit);
            Assert.Equal("(domyslny)", wzor);
            Assert.True(NormaProdukcji.Wczytaj_WgIdTw(out NormaProdukcji[] normy, bp, bp.BazaMagazyn, bp.BazaKadry, 4));
            // Other tests may save norms for item 4 as well, so only the single current one is
            // taken, and it must hold exactly one step.
            var pozycja = Assert.Single(Assert.Single(normy, n => n.Aktualna).PozycjeNormy);
            Assert.Equal(("Montaż", 20m), (pozycja.Opis, pozycja.Czas));
        }

        [Fact]
        public void Norma_otwarta_bez_wybranego_uzytkownika_pokazuje_sie_do_podgladu()
        {
            var gt = bp.BazaMagazyn; var d = DateTime.Today;
            var norma = new NormaProdukcji(bp, gt, gt) { Id_Tw = 1, Symbol = "BLAT-01", Nazwa = "Blat", Aktualna = true, Aktywna = true, DataUtworzenia = d, DataDeaktywacji = d,
                WariantNumer = 1, WariantNazwa = "", Użytkownik = k, StanMaszyny = "", ParametrPomiaru = "", PozycjeNormy = new List<PozycjaNormy>() };
            Assert.True(norma.Zapisz(bp, true));
            bool? zapis = null;
            // With no current user the norm window opens; finally puts the manager back even if
            // the window throws.
            Ustawienia.Handler.UstawUzytkownika(null);
            try { Okno<F_NormaProdukcji>(() => F_NormaProdukcji.PopUp(norma.Id), f => zapis = ((Control)Pole(f, "f_zapisz")).Enabled); }
            finally { Ustawienia.Handler.UstawUzytkownika(k); }
            // Assert.False on a bool? also fails on null, which means the step that reads f_zapisz
            // never ran.
            Assert.False(zapis);
        }

        [Fact]
        public void Klikniety_opis_pola_tak_nie_zglasza_klikniecie_zawartosci()
        {
            // The field in a window of its own, which closes with the focus that the click gives it.
            using (var okno = new Form())
            using (var pole = new adKontrolki.Layout.adPoleCheckBoxCombo())
            {
                // Showing the form creates the window handles that Wyslij passes to
                // Message.Create.
                okno.Controls.Add(pole);
                okno.Show();
                int klikniecia = 0;
                pole.ContentClick += (s, e) => klikniecia++;
                // The click goes to the TextBox inside the private adPoleTekst1, the text beside
                // the yes/no box.
                Wyslij(Kontrolki((Control)Pole(pole, "adPoleTekst1")).OfType<TextBox>().Single(), (0x201, 1), (0x202, 0));
                // One click must raise ContentClick exactly once.
                Assert.Equal(1, klikniecia);
            }
        }

        /// <summary>Window messages as the keyboard or the mouse sends them to a control (wParam, lParam 0).</summary>
        static void Wyslij(Control c, params (int msg, int w)[] komunikaty)
        {
            // WndProc is protected on Control, so it is reached by reflection; each message is
            // handled at once, with no message queue in between.
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var (msg, w) in komunikaty) wndProc.Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)w, IntPtr.Zero) });
        }

        /// <summary>
        /// The tree is walked depth first: each child comes before its own descendants, and c
        /// itself is left out.
        /// </summary>
        static IEnumerable<Control> Kontrolki(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Kontrolki(x)));
    }
}
