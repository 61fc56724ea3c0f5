// Preparing production (Kierownictwo/PrzygotowaniaProdukcji) on the Produkcja fixture; GT seed: kit STOL-01 =
// 1 BLAT-01 + 4 NOGA-01 + 16 WKRET-4x30, warehouses MAG (1) and PROD (2). An allocation of 10 kits on a worker's post.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the constructor builds a new hall, set of
    /// posts, worker, norm, order and allocation in the fixture's database before every test.
    /// </summary>
    public class PrzygotowaniaTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// These flags reach the designer's private fields and the protected Control.OnClick.
        /// </summary>
        const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// The database object comes from the program's property getter, called by reflection.
        /// </summary>
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly tordeTo.IBazaERP gt;
        readonly Przydział p;
        public PrzygotowaniaTests(ProdukcjaFixture f)
        {
            // The supply parameters live on the shared settings handler, so they last across
            // tests. Because every test passes through this constructor, bulk elements are off
            // again until the bulk test turns them on.
            gt = bp.BazaMagazyn; var d = DateTime.Today; var k = f.Kierownik; var pz = Ustawienia.Handler.ParametryZaopatrzenie;
            pz.PokazujMM = false; pz.IgnorujUprawnienia = true; pz.ModulWMS = false; pz.ElementyMasowe = false;
            // Input and output use warehouse 1 and work in progress uses warehouse 2, the two
            // seeded warehouses.
            var hala = new Hala(bp, gt, gt) { Nazwa = "Hala", Symbol = "H1", MagazynWejscia_Id = 1, MagazynWProdukcji_Id = 2, MagazynWyjscia_Id = 1, Aktywna = true };
            Lokalizacja.Wczytaj(out Lokalizacja lok, bp, gt, gt, 1, false); hala.Lokalizacja = lok;
            Assert.True(hala.Zapisz(bp, false));
            // The manager is given this hall and set as the current user. The next two lines give
            // the manager the technologist module and full access to issues from office level.
            k.Hala = hala; k.Zapisz(bp, true); Ustawienia.Handler.UstawUzytkownika(k);
            new UzytkownikModuly(bp, gt, gt) { Użytkownik = k, Modul = RodzajModulu.Technolog }.Zapisz(bp, true);
            Ustawienia.Handler.ParametryIndywidualne.DostepDoWydanZpoziomuBiura(k, UstawieniaProdukcja.DostepDoWydanZpoziomuBiura.PelnyDostep);
            // The posts form a chain: a manager post, a foreman post under it in the hall, and a
            // worker post under the foreman with the worker in slot Pracownik10.
            var kier = new Stanowisko(bp, gt, gt) { Rola = Rola.Kierownik, Nazwa = "K", Aktywne = true, Użytkownik = k };
            Assert.True(kier.Zapisz(bp, false));
            var br = new Stanowisko(bp, gt, gt) { Rola = Rola.Brygadzista, Nazwa = "B", Aktywne = true, Ojciec = kier, Hala = hala };
            var pr = new Pracownik(bp, gt, gt) { Imie = "Piotr", Nazwisko = "Nowy", Identyfikator = "PN", PIN = "1", Aktywny = true };
            Assert.True(br.Zapisz(bp, false) && pr.Zapisz(bp, true));
            var st = new Stanowisko(bp, gt, gt) { Rola = Rola.Pracownik, Nazwa = "M", Aktywne = true, Ojciec = br, Pracownik10 = pr };
            // The norm is for item 4, the kit, and requires preparation. Its position list is
            // empty, yet the first test expects the kit's composition to be issued.
            var n = new NormaProdukcji(bp, gt, gt) { Id_Tw = 4, Aktualna = true, Aktywna = true, DataUtworzenia = d,
                DataDeaktywacji = d, RodzajPrzygotowania = RodzajPrzygotowania.Wymaga, PozycjeNormy = new List<PozycjaNormy>() };
            Assert.True(st.Zapisz(bp, false) && n.Zapisz(bp, true));
            // The order has a single position: 10 kits of item 4 with this norm and this hall.
            var z = new Zlecenie(bp, gt, gt) { Nazwa = "ZP 1/2026", Termin = d, StatusZlecenia = StatusZlecenia.Aktywne, Użytkownik = k, Stanowisko = kier, DataUtworzenia = d,
                DataAktualizacji = d, DataAkceptacji = d, DataAnulowania = d, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, gt, gt) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 10, NormaProdukcji = n, Hala = hala } } };
            Assert.True(z.Zapisz(bp, true));
            // The allocation covers the whole quantity of 10 on the worker's post. Its
            // DoPrzygotowania status is what the preparation windows load.
            p = new Przydział(bp, gt, gt) { Brygadzista = k, DataStartu = d, Ilosc = 10, PozycjaZlecenia = z.Pozycje[0],
                StanowiskoPracownika = st, StatusPrzydzialu = StatusPrzydzialu.DoPrzygotowania, TerminZP = z.Termin, DataPrzydzielenia = d };
            Assert.True(p.Zapisz(bp, true));
        }

        /// <summary>Runs okno; a timer answers message boxes (Yes, else OK) and clicks, a tick each, the named buttons of the top window ("" closes it).</summary>
        static T Klikaj<T>(Func<T> okno, params (string forma, string przycisk)[] kroki)
        {
            // Steps are used up in the order given; czeka counts the ticks after the queue is
            // empty.
            var q = new Queue<(string forma, string przycisk)>(kroki); int czeka = 0;
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    // The form opened last is taken as the top window.
                    var w = Application.OpenForms.Cast<Form>().LastOrDefault();
                    // A button whose text contains "Yes" sorts first; otherwise the first button
                    // is clicked. BeginInvoke runs the click after this tick handler returns.
                    if (w?.GetType().Name == "MessageBoxForm") { var b = w.Controls.OfType<Button>().OrderBy(x => x.Text.Contains("Yes") ? 0 : 1).First(); w.BeginInvoke((Action)b.PerformClick); return; }
                    // With no steps left, 30 idle ticks (about 9 s at 300 ms) close the top
                    // window, so a window left open cannot block the test forever.
                    if (q.Count == 0 && ++czeka > 30) w?.Close();
                    // A step waits until a form of its type is on top; ticks before that do
                    // nothing.
                    if (q.Count == 0 || w?.GetType().Name != q.Peek().forma) return;
                    var c = q.Dequeue().przycisk;
                    // The button is found by its designer field name. Enabled is asserted with
                    // that name as the message, and calling OnClick raises Click as a real click
                    // would.
                    w.BeginInvoke((Action)(() => { if (c == "") { w.Close(); return; } var b = (Control)w.GetType().GetField(c, F).GetValue(w); Assert.True(b.Enabled, c); typeof(Control).GetMethod("OnClick", F).Invoke(b, new object[] { EventArgs.Empty }); }));
                };
                t.Start();
                // okno runs inside the using so the timer keeps ticking during the modal window's
                // loop; the timer is disposed once the window returns.
                return okno();
            }
        }

        decimal[] Gt(string sql, params object[] v) => gt.BazaSQL.Zapytanie(sql, v.Select((x, i) => new SqlParameter("@p" + i, x)).ToArray()).Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])).ToArray();

        [Fact]
        public void Wydanie_na_produkcje_wystawia_MM_skladnikow_wg_normy_razy_ilosc()
        {
            // Adds an issue, chooses to issue everything, saves and issues, then closes the
            // preparation window.
            Klikaj(() => F_PrzygotowanieProdukcji.PopUp(p, false), ("F_PrzygotowanieProdukcji", "f_dodajWydanie"),
                ("F_PrzygotowanieProdukcjiRuch", "f_calkowicie"), ("F_PrzygotowanieProdukcjiRuch", "f_ZapiszIWydaj"), ("F_PrzygotowanieProdukcji", ""));

            Assert.True(Przydział.Wczytaj(out Przydział w, bp, gt, gt, p.Id, false));
            // Single makes the test fail unless exactly one warehouse movement was created.
            var ruch = w.RuchyMagazynowe.Single();
            Assert.Equal(StatusRuchuMagazynowego.Zaakceptowane, ruch.Status);
            Assert.True(w.WydanoJuzWszystkieElementy);
            // 10 kits times 1, 4 and 16 components gives 10, 40 and 160, sorted by item id. The MM
            // id is matched against both document-id columns of the position.
            Assert.Equal(new[] { 10m, 40m, 160m }, Gt("SELECT ob_Ilosc FROM dok_Pozycja WHERE ob_DokMagId = @p0 OR ob_DokHanId = @p0 ORDER BY ob_TowId", ruch.Id_Dok_MM));
        }

        [Fact]
        public void Waga_wpisana_w_postaci_jak_wyswietlana_przelicza_ilosc()
        {
            // BLAT-01 weighs 12.5: a typed weight of 25.000 gives a quantity of 2.000.
            string ilosc = null;
            // A bare instance is opened directly with ShowDialog, without the preparation window.
            using (var f = new F_PrzygotowanieProdukcjiRuch())
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    // The tick waits for the dialog to be visible, then stops the timer so the
                    // cell is edited only once.
                    if (!f.Visible) return;
                    t.Stop();
                    DataGridViewColumn Kolumna(string n) => (DataGridViewColumn)typeof(F_PrzygotowanieProdukcjiRuch).GetField(n, F).GetValue(f);
                    // The row of the component with SkladnikKompletu_Id 1 is picked out of the
                    // grid of elements.
                    var wiersz = ((DataGridView)typeof(F_PrzygotowanieProdukcjiRuch).GetField("f_elementy", F).GetValue(f)).Rows.Cast<DataGridViewRow>()
                        .Single(r => ((tordeTo.Encje.ISkladnikERP)r.Cells[0].Value).SkladnikKompletu_Id == 1);
                    // The weight is typed in the same format the grid displays, with three
                    // decimals.
                    wiersz.Cells[Kolumna("Column20").Index].Value = string.Format("{0:# ##0.000}", 25m);
                    // The quantity cell is read right after the edit, so it holds the recalculated
                    // value.
                    ilosc = (string)wiersz.Cells[Kolumna("Column4").Index].Value;
                    f.Close();
                };
                t.Start();
                // ShowDialog blocks until the tick closes the form.
                f.ShowDialog(p, null, RodzajRuchuMagazynowego.WydanieNaProdukcję);
            }
            Assert.Equal(string.Format("{0:# ##0.000}", 2m), ilosc);
        }

        [Fact]
        public void Wydanie_masowe_na_stanowisko_dopelnia_do_stanu_maksymalnego_ile_jest_w_magazynie()
        {
            // Turns on bulk elements with feature id 2, treating posts as neutral.
            var pz = Ustawienia.Handler.ParametryZaopatrzenie; pz.ElementyMasowe = true; pz.CechaMasowaId = 2; pz.ElementyMasoweStanowiskNeutralne = true;
            // GT's item field "Stan maksymalny stanowiska" (the post's maximum): 50 for BLAT-01 and NOGA-01 ("Zakup", the bulk feature)
            Gt("INSERT INTO pw_Pole (pwp_Id, pwp_Nazwa, pwp_Pole, pwp_TypObiektu) VALUES (@p0, @p1, @p2, @p3)", 901, "Stan maksymalny stanowiska", "pwd_Liczba01", -14);
            // The data row's id equals the item id, so items 1 and 2 each get a maximum of 50.
            foreach (var tw in new[] { 1, 2 }) Gt("INSERT INTO pw_Dane (pwd_Id, pwd_TypObiektu, pwd_IdObiektu, pwd_Liczba01) VALUES (@p0, @p1, @p0, @p2)", tw, -14, 50);
            // Stock of items 1 and 2 in warehouse 1 is read before the issue, to compute what is
            // expected.
            var mag = new[] { 1, 2 }.Select(tw => Gt("SELECT st_Stan FROM tw_Stan WHERE st_MagId = @p0 AND st_TowId = @p1", 1, tw).Single()).ToArray();

            // Each item is passed with empty text and a quantity of 0, so the window has to work
            // out the quantity itself.
            Klikaj(() => F_RuchNaStanowisko.PopUp(RodzajRuchNaStanowisko.RuchNaStanowisko, p.StanowiskoPracownika_Id, new[] { 1, 2 }.Select(tw => new adWspolne.Tuple2<int, string, decimal>(tw, "", 0)).ToArray()),
                ("F_RuchNaStanowisko", "f_ZapiszIWydaj"));

            Assert.True(Stanowisko.Wczytaj(out Stanowisko st, bp, gt, gt, p.StanowiskoPracownika_Id, false));
            // The post ends with the smaller of warehouse stock and maximum: a stock of 40 gives
            // 40, a stock of 80 gives 50.
            Assert.Equal(mag.Select(m => Math.Min(m, 50)), st.StanyMagazynowe.OrderBy(s => s.Id_tw).Select(s => s.Ilosc));
        }

        [Fact]
        public void Lista_pokazuje_przydzial_a_zakladka_zaakceptowanych_wczytuje_sie_z_filtrem_miesiaca()
        {
            // The control is placed on a visible form so it has a window handle before it loads.
            using (var okno = new Form())
            {
                var z = new Z_PrzygotowaniaProdukcji(); okno.Controls.Add(z); okno.Show();
                // Prepares the control for the manager role with no modules available.
                z.PrzygotowaniaProdukcji_Przygotuj(Rola.Kierownik, Uzytkownik.DostepneModulyEmpty());
                var tc = (DevExpress.XtraTab.XtraTabControl)typeof(Z_PrzygotowaniaProdukcji).GetField("xtraTabControl2", F).GetValue(z);
                // Selects tab page i and returns the data source of grid i.
                object Lista(int i) { tc.SelectedTabPage = tc.TabPages.Single(x => x.Name == "xtraTabPage" + i); return ((adKontrolkiADVv2.adGridSchemeAdv)typeof(Z_PrzygotowaniaProdukcji).GetField("adGridScheme" + i, F).GetValue(z)).GridControl.DataSource; }
                // The first cell of each row holds the allocation object.
                Assert.Contains(p.Id, ((DataTable)Lista(1)).Rows.Cast<DataRow>().Select(r => ((Przydział)r[0]).Id));
                // Its filters preset the user's manager post and the current month (YEAR/MONTH); it recursed while setting them.
                Assert.NotNull(Lista(3));
            }
        }
    }
}
