// An order from the seeded "ZK 1/2024" through the order wizard, with the kit's norm, and its item
// scheduled for a worker through F_NowyPrzydzial, behind the licence (ProdukcjaFixture).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.UstawieniaProdukcja;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// One-time setup builds a manager's post, a brigade post on hall 1 with a foreman user, a
    /// worker's post under it, and a norm for product 4. It then drives the order wizard so that
    /// one order is created from the first listed customer order. Because stanowisko is static,
    /// only the first test instance does this setup; every later instance returns early and reads
    /// the same data. The tests then check the saved order, the numerator, assignments to the
    /// worker's post, and two wizard behaviours. Okna&lt;T&gt; drives the modal windows from a
    /// timer, and Pole and Wolaj reach private fields and handlers by reflection.
    /// </summary>
    public class ZleceniaTests : IClassFixture<ProdukcjaFixture>
    {
        readonly BazaProdukcji bp;
        readonly tordeTo.IBazaERP m, k;
        readonly Uzytkownik kier;
        readonly ProdukcjaFixture fx;
        /// <summary>
        /// Static, so the setup below runs once per process even though xUnit builds a new instance
        /// for each test; Przydziel selects this post by its Id.
        /// </summary>
        static Stanowisko stanowisko;

        public ZleceniaTests(ProdukcjaFixture p)
        {
            bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            fx = p;
            (m, k, kier) = (bp.BazaMagazyn, bp.BazaKadry, p.Kierownik);
            // Every later instance reuses what the first one made, including the single order that
            // the tests read with Single().
            if (stanowisko != null) return;
            // The manager's post, a hall's brigade under it with a foreman, a worker's post under that; the norm of STOL-01.
            Hala.Wczytaj(out Hala hala, bp, m, k, 1, false);
            var kst = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Kierownik, Nazwa = "Kierownictwo", Aktywne = true, Uwaga = "", Użytkownik = kier };
            var bryg = new Uzytkownik(bp, m, k) { Id = 0, IdSub = 1, Rola = Rola.Brygadzista, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "BR", Moduly = new List<UzytkownikModuly>() };
            var pr = new Pracownik(bp, m, k) { Id = 0, Imie = "Piotr", Nazwisko = "Wiśniewski", Identyfikator = "P01", PIN = "1111", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            // The && short-circuits, so a failed save skips the later ones and the assertion
            // fails.
            Assert.True(kst.Zapisz(bp, true) && bryg.Zapisz(bp, true) && pr.Zapisz(bp, true));
            var br = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Brygadzista, Nazwa = "Stolarnia", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kst, Użytkownik = bryg };
            Assert.True(br.Zapisz(bp, true));
            stanowisko = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Pracownik, Nazwa = "Montaż", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = br, Pracownik10 = pr, Użytkownik = bryg };
            Assert.True(stanowisko.Zapisz(bp, true));
            var n = new NormaProdukcji(bp, m, k, null) { Id = 0, Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", WariantNumer = 1, WariantNazwa = "Podstawowy", Aktywna = true, WagaKosztu = 100, MnoznikUslugi = 1,
                IloscEtykiet = 1, ParametrPomiaru = "", Zmiany = true, PozycjeNormy = new List<PozycjaNormy>(), PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                SkladnikiNormy = new List<SkladnikNormy>(), KosztyNormy = new List<KosztNormy>(), PowiazaneKomplety = new List<PowiazanyKompletNormy>() };
            n.PozycjeNormy.Add(new PozycjaNormy(bp, m, k) { Id_Tw = 4, Numer = 1, Opis = "Montaż", Czas = 15 });
            // A single norm position with a time of 15.
            Assert.True(bp.ZapiszNorme(n, kier));
            Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(kier, DostepDoZlecenProdukcji.PelnyDostep);
            // Full order access and the current user must be set before the wizard opens, because
            // it runs as this user.
            Ustawienia.Handler.UstawUzytkownika(kier);
            // The wizard as the manager drives it: ZK 1/2024 (dated 2024-03-01, so the "created" range is widened),
            // its kit line, the warehouses, the quantities, the breakdown, "Generuj ZP", then "Zapisz i akceptuj".
            Okna<F_KreatorZlecen>(() => F_KreatorZlecen.PopUp(DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementamiAzDoZapisz), k =>
            {
                // Widens the date filter so the seeded document falls inside it, loads the list
                // and selects the first row. The wizard's handlers then run in the order the
                // manager would press them.
                var g = (adKontrolkiADVv2.adGridSchemeAdv)Pole(k, "adGridScheme1");
                g.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.DowolnyOkres, true, new DateTime(2024, 1, 1), DateTime.Today);
                k.ZaladujListe();
                g.GridView.SelectRow(0);
                foreach (var h in new[] { "f_add_Click", "f_wybierzPozycje_Click", "simpleButton1_Click", "simpleButton5_Click", "simpleButton3_Click", "simpleButton7_Click" })
                    Wolaj(k, h);
            }, f => f is F_Zlecenie, f => Wolaj(f, "f_akceptuj_Click"));
        }

        [Fact]
        public void Zlecenie_z_ZK_zapisane_z_norma_wyrobu_i_kolejnym_numerem_roku()
        {
            Assert.True(Zlecenie.Wczytaj_Wszystkie(out Zlecenie[] z, bp, m, k));
            var zl = z.Single();
            // The name is "ZP 0001/" plus the current year, the first number the numerator gives
            // in that year.
            Assert.Equal("ZP 0001/" + DateTime.Now.Year, zl.Nazwa);
            Assert.Equal(StatusZlecenia.Aktywne, zl.StatusZlecenia);
            Assert.Equal("ZK 1/2024", zl.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Single().NrPelny);
            var poz = zl.Pozycje.Single();
            // Compares product 4, a quantity of 2 and the norm variant name in one array.
            Assert.Equal(new object[] { 4, 2m, "Podstawowy" }, new object[] { poz.IdTw_Sub, poz.Ilosc_Zlecenia, poz.NormaProdukcji.WariantNazwa });
        }

        [Fact]
        public void Numerator_zlecen_liczy_od_1_w_kazdym_roku_a_podglad_nie_zuzywa_numeru()
        {
            // A year in which the other tests take no numbers, so the sequence starts clean.
            var rok = new DateTime(2031, 6, 1);
            // Select is lazy: the numerator calls run only at ToArray on the next line, in order.
            // Traced: 1 and 2 are taken, the flagged call shows 3 without using it, the next plain
            // call gets 3, and the following year starts at 1.
            var numery = new[] { (rok, false), (rok, false), (rok, true), (rok, false), (rok.AddYears(1), false) }
                .Select(x => bp.PobierzNumerator(out int n, x.Item1, TypObiektu.ZlecenieProdukcji, x.Item2) ? n : -1);
            Assert.Equal(new[] { 1, 2, 3, 3, 1 }, numery.ToArray());
        }

        [Fact]
        public void Pozycja_przydzielona_stanowisku_pracownika_a_ilosc_zero_odrzucona()
        {
            Zlecenie.Wczytaj_Wszystkie(out Zlecenie[] z, bp, m, k);
            var poz = z.Single().Pozycje.Single();
            // A zero quantity is refused; the caption of the box Okna closed is checked through
            // the fixture's list.
            Przydziel(poz, 0m);
            Assert.Equal("Błąd dodawania Przydziału", ProdukcjaFixture.Zamkniete.Last());
            Przydziel(poz, 2m);
            poz.Przydziały = null;
            var p = poz.Przydziały.Single();
            // The foreman recorded on the assignment is kier, the user set as current in the
            // constructor.
            Assert.Equal(new object[] { 2m, stanowisko.Id, kier.Id }, new object[] { p.Ilosc, p.StanowiskoPracownika_Id, p.Brygadzista.Id });
        }

        [Fact]
        public void Kreator_przyjmuje_ZK_bez_terminu_realizacji()
        {
            var gt = new adBaza.MSSQL(fx.Polaczenie("Subiekt"));
            // Clears the due date of document 1 directly in the ERP database; finally puts a fixed
            // date back even if the wizard step throws.
            gt.Zapytanie("UPDATE dok__Dokument SET dok_TerminRealizacji = NULL WHERE dok_Id = 1", new System.Data.SqlClient.SqlParameter[0]);
            object termin = null;
            try
            {
                Okna<F_KreatorZlecen>(() => F_KreatorZlecen.PopUp(DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementamiAzDoZapisz), kr =>
                {
                    try
                    {
                        var g = (adKontrolkiADVv2.adGridSchemeAdv)Pole(kr, "adGridScheme1");
                        g.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.DowolnyOkres, true, new DateTime(2024, 1, 1), DateTime.Today);
                        kr.ZaladujListe();
                        g.GridView.SelectRow(0);
                        Wolaj(kr, "f_add_Click");
                        Wolaj(kr, "f_wybierzPozycje_Click");
                        var tl = (DevExpress.XtraTreeList.TreeList)Pole(kr, "adTreeList1");
                        // Reads the value of the ninth column of the first line added to the tree.
                        termin = tl.Nodes[0].GetValue(tl.Columns[8]);
                        Wolaj(kr, "simpleButton2_Click");
                    }
                    finally { kr.Close(); }
                });
            }
            finally { gt.Zapytanie("UPDATE dok__Dokument SET dok_TerminRealizacji = '2024-03-15' WHERE dok_Id = 1", new System.Data.SqlClient.SqlParameter[0]); }
            // A document without a due date shows an empty string in that column.
            Assert.Equal("", termin);
        }

        [Fact]
        public void Kreator_dzieli_towar_masowy_na_porcje_w_jednostkach_magazynowych()
        {
            // NOGA-01 (bulk through feature 2) counted in tens: 5 tens, that is 50 pieces, in portions of 2 tens.
            var gt = new adBaza.MSSQL(fx.Polaczenie("Subiekt"));
            var pz = Ustawienia.Handler.ParametryZaopatrzenie;
            // Both settings are saved and restored in finally because they are shared by every
            // test.
            var (porcja, cecha) = (pz.PorcjowanieMasowe, pz.CechaMasowaId);
            gt.Zapytanie("UPDATE tw__Towar SET tw_JednMiary = N'k10' WHERE tw_Id = 2", new System.Data.SqlClient.SqlParameter[0]);
            try
            {
                (pz.PorcjowanieMasowe, pz.CechaMasowaId) = (2m, 2);
                using (var kr = new F_KreatorZlecen())
                {
                    var poz = m.PozycjeDokumentu.NowaPozycja(0, 0, 0, 2, 0, 0, 0);
                    (poz.Ilosc, poz.IloscMagazynowa) = (50m, 5m);
                    kr.RozbijNaPorcjeMasowe(poz);
                    // Traced: 5 units split into portions of 2 give two portions of 2 units (20
                    // pieces each). The remaining 1 unit, or 10 pieces, stays on the original
                    // position, as the next line checks.
                    Assert.Equal(new[] { 20m, 2m, 20m, 2m }, kr.wybranePozycje.SelectMany(p => new[] { p.Ilosc, p.IloscMagazynowa }));
                    Assert.Equal(new[] { 10m, 1m }, new[] { poz.Ilosc, poz.IloscMagazynowa });
                }
            }
            finally
            {
                gt.Zapytanie("UPDATE tw__Towar SET tw_JednMiary = N'szt.' WHERE tw_Id = 2", new System.Data.SqlClient.SqlParameter[0]);
                (pz.PorcjowanieMasowe, pz.CechaMasowaId) = (porcja, cecha);
            }
        }

        /// <summary>
        /// Opens the assignment dialog for the position, with a block generator for the current
        /// user's first post, or null when there is none.
        /// </summary>
        void Przydziel(PozycjaZlecenia poz, decimal ilosc) =>
            Okna<F_NowyPrzydzial>(() => { using (var f = new F_NowyPrzydzial()) f.ShowDialog(poz, new GeneratorBloczkow(Ustawienia.Handler.WybranyUzytkownikStanowisko?[0])); }, f =>
            {
                ((adKontrolki.Layout.adPoleGridLookUp)Pole(f, "f_pracownik2")).ValueControl.EditValue = stanowisko.Id;
                ((adKontrolki.Layout.adPoleNumeric)Pole(f, "f_ilosc")).Value = ilosc;
                // Saves, then closes the dialog so the modal ShowDialog call returns to Przydziel.
                Wolaj(f, "btnZapisz_Click");
                f.Close();
            });

        /// <summary>
        /// Only non-public instance members are searched, so a public field or handler of that name
        /// is not found.
        /// </summary>
        internal static object Pole(object o, string n) => o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        internal static void Wolaj(object o, string n) => o.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>Opens a modal window; a timer acts once in it, then once in a later window that matches (each in a
        /// later message, so that the windows they open do not stop it), answers message boxes Yes, else OK, and takes the
        /// assembly's warehouses as offered.</summary>
        internal static void Okna<T>(Action otworz, Action<T> akcja, Func<Form, bool> dalej = null, Action<Form> akcja2 = null) where T : Form
        {
            // raz and dwa make each action run at most once, however many ticks find a matching
            // window.
            bool raz = false, dwa = false;
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    var okna = Application.OpenForms.Cast<Form>().ToArray();
                    var mb = okna.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // Removing "&" mnemonics lets "&Yes" count as Yes, and ordering puts that
                    // button first, otherwise the first button such as OK. When there is no box, b
                    // is simply null.
                    var b = mb?.Controls.OfType<Button>().OrderBy(x => x.Text.Replace("&", "") != "Yes").First();
                    // Captions go to the fixture's shared Zamkniete list, where tests read the
                    // last one. After a box, a warehouse chooser is confirmed with its OK. Then
                    // the first action runs once T is open, and the second runs only after it, in
                    // the first window matching dalej. Both are posted so the windows they open do
                    // not block the timer.
                    if (mb != null) { ProdukcjaFixture.Zamkniete.Add(mb.Text); b.PerformClick(); }
                    else if (okna.OfType<F_Magazyny>().FirstOrDefault() is F_Magazyny mg) ((Button)Pole(mg, "f_ok")).PerformClick();
                    else if (!raz && okna.OfType<T>().FirstOrDefault() is T o) { raz = true; o.BeginInvoke(new Action(() => akcja(o))); }
                    else if (raz && !dwa && dalej != null && okna.FirstOrDefault(dalej) is Form o2) { dwa = true; o2.BeginInvoke(new Action(() => akcja2(o2))); }
                };
                t.Start();
                // Called after Start because it shows a modal window; the timer keeps ticking
                // inside it until it returns. Unlike the other helper, no window is closed for
                // idleness.
                otworz();
            }
        }
    }
}
