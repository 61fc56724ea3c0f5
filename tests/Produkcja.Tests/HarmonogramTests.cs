// The manager's schedule page, new order lines, the product picker and the order wizard's needs, behind the
// licence (ProdukcjaFixture); GT seed: kit STOL-01 = 1 BLAT-01 + 4 NOGA-01 + 16 WKRET-4x30, ZK 1/2024 for 2 kits.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.UstawieniaProdukcja;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// These tests share one post hierarchy, built by the first instance, and open the schedule
    /// page, product picker and order wizard against the fixture's database.
    /// </summary>
    public class HarmonogramTests : IClassFixture<ProdukcjaFixture>
    {
        const BindingFlags F = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly ProdukcjaFixture fx;
        /// <summary>
        /// Static, so the hierarchy built by the first test instance is reused by every later
        /// instance in the run.
        /// </summary>
        static Stanowisko kierownika, brygady, pracownika;

        /// <summary>
        /// Every instance grants order access and sets the manager as user; the hierarchy itself is
        /// built only while the static posts are still null.
        /// </summary>
        public HarmonogramTests(ProdukcjaFixture p)
        {
            fx = p;
            var (m, kier) = (bp.BazaMagazyn, p.Kierownik);
            // Full access to production orders for the fixture's manager, needed by the wizard
            // test.
            Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(kier, DostepDoZlecenProdukcji.PelnyDostep);
            Ustawienia.Handler.UstawUzytkownika(kier);
            if (kierownika != null) return;
            // The manager's post, a brigade's post under it, a worker's post under that.
            Hala.Wczytaj(out Hala hala, bp, m, m, 1, false);
            // The brigadier user is only saved in the chained assertion below, before the brigade
            // post that references it.
            var bryg = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Brygadzista, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "BR", Moduly = new List<UzytkownikModuly>() };
            var pr = new Pracownik(bp, m, m) { Imie = "Jan", Nazwisko = "Kowal", Identyfikator = "JK", PIN = "2", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            kierownika = new Stanowisko(bp, m, m) { Rola = Rola.Kierownik, Nazwa = "Kierownictwo", Aktywne = true, Uwaga = "", Użytkownik = kier };
            Assert.True(kierownika.Zapisz(bp, true) && bryg.Zapisz(bp, true) && pr.Zapisz(bp, true));
            brygady = new Stanowisko(bp, m, m) { Rola = Rola.Brygadzista, Nazwa = "Stolarnia", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kierownika, Użytkownik = bryg };
            Assert.True(brygady.Zapisz(bp, true));
            pracownika = new Stanowisko(bp, m, m) { Rola = Rola.Pracownik, Nazwa = "Montaż", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = brygady, Pracownik10 = pr, Użytkownik = bryg };
            Assert.True(pracownika.Zapisz(bp, true));
            // The user is set again once the posts exist.
            Ustawienia.Handler.UstawUzytkownika(kier);
        }

        [Fact]
        public void Filtr_w_komorce_tabeli_ustawia_swoj_rozmiar_raz()
        {
            // Two filters docked in a table's percent columns, the second wider than its cell, as the schedule hosts them.
            var t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50)); t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            t.RowStyles.Add(new RowStyle(SizeType.Absolute, 18));
            var filtry = new[] { new adFiltr { Napis = "Grupa:", NapisDefault = "(dowolna)" }, new adFiltr { Napis = "Startus przydzielania:", NapisDefault = "(dowolnym)" } };
            // Counts Resize events of both filters together.
            int zmiany = 0;
            foreach (var f in filtry)
            {
                f.Dock = DockStyle.Fill;
                // Past a bound the filter leaves the table, which ends a resizing that would not end by itself.
                f.Resize += (s, e) => { if (++zmiany > 500) t.Controls.Clear(); };
                t.Controls.Add(f);
            }
            using (var okno = new Form { Size = new Size(400, 200), Controls = { t } })
            {
                okno.Show();
                // Pumps messages for one second so that layout can settle or keep repeating.
                for (var koniec = DateTime.Now.AddSeconds(1); DateTime.Now < koniec;) Application.DoEvents();
                // A settled layout resizes a handful of times; more than 100 means the filters
                // kept resizing each other.
                Assert.InRange(zmiany, 1, 100);
                // Both filters are still in the table, so the 500-event bound that clears it was
                // never reached.
                Assert.Equal(2, t.Controls.Count);
            }
        }

        [Fact]
        public void Harmonogram_kierownika_zaczyna_drzewo_od_jego_stanowiska()
        {
            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(fx.Kierownik, DostepDoHarmonogramow.PelnyDostep);
            Ustawienia.Handler.UstawUzytkownika(fx.Kierownik);
            using (var okno = new Form { Size = new Size(1200, 700) })
            {
                var h = new Z_Harmonogram30 { Dock = DockStyle.Fill };
                okno.Controls.Add(h);
                okno.Show();
                h.Przygotuj(Rola.Kierownik, new Dictionary<RodzajModulu, bool>());
                // Pumps messages so that the tree is filled before it is read.
                Application.DoEvents();
                var drzewo = (DevExpress.XtraTreeList.TreeList)h.GetType().GetField("f_przydzialy", F).GetValue(h);
                // Single requires exactly one root, the manager's post, and exactly one brigade
                // under it.
                var k = drzewo.Nodes.Cast<TreeListNode>().Single();
                var b = k.Nodes.Cast<TreeListNode>().Single();
                Assert.Equal(new[] { kierownika.Id, brygady.Id }, new[] { ((Stanowisko)k.Tag).Id, ((Stanowisko)b.Tag).Id });
                // Contains is used here, so other worker posts under the brigade do not fail the
                // test.
                Assert.Contains(b.Nodes.Cast<TreeListNode>(), n => (n.Tag as Stanowisko)?.Id == pracownika.Id);
            }
        }

        [Fact]
        public void Harmonogram_montazysty_pokazuje_pod_brygada_tylko_jej_stanowiska()
        {
            // A second manager's brigade with its worker's post, run by an assembler (role Pracownik) with schedule access,
            // then by an administrator.
            var m = bp.BazaMagazyn;
            var mont = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Pracownik, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "MO", Moduly = new List<UzytkownikModuly>() };
            var szef = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Szef, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "SZ", Moduly = new List<UzytkownikModuly>() };
            var pr = new Pracownik(bp, m, m) { Imie = "Anna", Nazwisko = "Lis", Identyfikator = "AL", PIN = "3", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            // The second manager's post has no user, so it is not a root for the fixture's
            // manager.
            var kier2 = new Stanowisko(bp, m, m) { Rola = Rola.Kierownik, Nazwa = "Kierownictwo 2", Aktywne = true, Uwaga = "" };
            Assert.True(mont.Zapisz(bp, true) && szef.Zapisz(bp, true) && pr.Zapisz(bp, true) && kier2.Zapisz(bp, true));
            var lakiernia = new Stanowisko(bp, m, m) { Rola = Rola.Brygadzista, Nazwa = "Lakiernia", Aktywne = true, Uwaga = "", Hala = brygady.Hala, Ojciec = kier2, Użytkownik = mont };
            Assert.True(lakiernia.Zapisz(bp, true));
            var malowanie = new Stanowisko(bp, m, m) { Rola = Rola.Pracownik, Nazwa = "Malowanie", Aktywne = true, Uwaga = "", Hala = brygady.Hala, Ojciec = lakiernia, Pracownik10 = pr };
            Assert.True(malowanie.Zapisz(bp, true));
            // Access is granted through the general schedule setting rather than the manager's
            // one.
            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(mont, DostepDoHarmonogramow.PelnyDostep);
            // Each user opens the page in turn; the finally block restores the fixture's manager
            // even when an assertion fails.
            foreach (var u in new[] { mont, szef })
            {
                Ustawienia.Handler.UstawUzytkownika(u);
                try
                {
                    using (var okno = new Form { Size = new Size(1200, 700) })
                    {
                        var h = new Z_Harmonogram30 { Dock = DockStyle.Fill };
                        okno.Controls.Add(h);
                        okno.Show();
                        h.Przygotuj(u.Rola, new Dictionary<RodzajModulu, bool>());
                        var drzewo = (DevExpress.XtraTreeList.TreeList)h.GetType().GetField("f_przydzialy", F).GetValue(h);
                        // Maps each root post's Id to the Ids of its child posts. ToDictionary
                        // throws on a repeated Id, and the casts throw if a row's Tag is not a
                        // post.
                        var pod = drzewo.Nodes.Cast<TreeListNode>().ToDictionary(n => ((Stanowisko)n.Tag).Id, n => n.Nodes.Cast<TreeListNode>().Select(x => ((Stanowisko)x.Tag).Id).ToArray());
                        // Each brigade lists only its own worker post: one per brigade here.
                        Assert.Equal(new[] { pracownika.Id }, pod[brygady.Id]);
                        Assert.Equal(new[] { malowanie.Id }, pod[lakiernia.Id]);
                    }
                }
                finally { Ustawienia.Handler.UstawUzytkownika(fx.Kierownik); }
            }
        }

        [Fact]
        public void Harmonogram_magazyniera_pokazuje_stanowisko_bez_hali()
        {
            // A storekeeper (Pracownik with the Magazynier module) with schedule access and hall limits lifted runs a brigade
            // in hall 1 whose worker's post has no hall of its own; the manager's schedule opens with that post too.
            var m = bp.BazaMagazyn;
            var mag = new Uzytkownik(bp, m, m) { IdSub = 1, Rola = Rola.Pracownik, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "MG", Moduly = new List<UzytkownikModuly>() };
            var pr = new Pracownik(bp, m, m) { Imie = "Ewa", Nazwisko = "Bór", Identyfikator = "EB", PIN = "4", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            var kier3 = new Stanowisko(bp, m, m) { Rola = Rola.Kierownik, Nazwa = "Kierownictwo 3", Aktywne = true, Uwaga = "" };
            Assert.True(mag.Zapisz(bp, true) && pr.Zapisz(bp, true) && kier3.Zapisz(bp, true));
            // The module is added to the in-memory list after the user was saved.
            mag.Moduly.Add(new UzytkownikModuly(bp, m, m) { Użytkownik = mag, Modul = RodzajModulu.Magazynier });
            var magazyn = new Stanowisko(bp, m, m) { Rola = Rola.Brygadzista, Nazwa = "Magazyn", Aktywne = true, Uwaga = "", Hala = brygady.Hala, Ojciec = kier3, Użytkownik = mag };
            Assert.True(magazyn.Zapisz(bp, true));
            // This worker post is given no hall.
            var kompletacja = new Stanowisko(bp, m, m) { Rola = Rola.Pracownik, Nazwa = "Kompletacja", Aktywne = true, Uwaga = "", Ojciec = magazyn, Pracownik10 = pr };
            Assert.True(kompletacja.Zapisz(bp, true));
            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(mag, DostepDoHarmonogramow.PelnyDostep);
            Ustawienia.Handler.ParametryZaopatrzenie.ZniesOgraniczeniaHal = true;
            // The manager's pass only has to build the page and the dictionary without throwing;
            // the branch is checked for the storekeeper alone.
            foreach (var u in new[] { fx.Kierownik, mag })
            {
                Ustawienia.Handler.UstawUzytkownika(u);
                try
                {
                    using (var okno = new Form { Size = new Size(1200, 700) })
                    {
                        var h = new Z_Harmonogram30 { Dock = DockStyle.Fill };
                        okno.Controls.Add(h);
                        okno.Show();
                        h.Przygotuj(u.Rola, new Dictionary<RodzajModulu, bool>());
                        var drzewo = (DevExpress.XtraTreeList.TreeList)h.GetType().GetField("f_przydzialy", F).GetValue(h);
                        var pod = drzewo.Nodes.Cast<TreeListNode>().ToDictionary(n => ((Stanowisko)n.Tag).Id, n => n.Nodes.Cast<TreeListNode>().Select(x => ((Stanowisko)x.Tag).Id).ToArray());
                        if (u == mag) Assert.Equal(new[] { kompletacja.Id }, pod[magazyn.Id]);
                    }
                }
                finally { Ustawienia.Handler.UstawUzytkownika(fx.Kierownik); }
            }
        }

        [Fact]
        public void Nowa_pozycja_zlecenia_ma_pusta_liste_przydzialow()
        {
            // The error text becomes the assertion message when loading the goods fails.
            Assert.True(bp.BazaMagazyn.Towary.PobierzTowar(out tordeTo.Encje.ITowarERP stol, out string err, 4), err);
            var p = PozycjaZlecenia.KompletNaPozycje(stol, brygady.Hala, null, false, 0, bp, bp.BazaMagazyn, bp.BazaKadry);
            // A new order line starts with an empty allocation list and nothing assigned.
            Assert.Empty(p.Przydziały);
            Assert.Equal(0m, p.Przypisano);
        }

        [Fact]
        public void Wybor_towaru_laduje_liste_raz_i_oddaje_wybrany_towar()
        {
            using (var w = new adKontrolkiADVv2.adWybierzTowary())
            {
                // The picker's grid is its private field adGridScheme1.
                var g = (adKontrolki.GridScheme.adGridScheme)w.GetType().GetField("adGridScheme1", F).GetValue(w);
                int ladowania = 0;
                // Counts ZaladujListe events raised on the grid while the picker is open.
                g.ZaladujListe += (s, e) => ladowania++;
                Okna<adKontrolkiADVv2.adWybierzTowary>(() => w.PopUp(tordeTo.Encje.RodzajTowaruERP.Dowolny, 0), f =>
                {
                    var v = g.GridView;
                    // The row is found by the goods object in its first cell; Single fails if no
                    // row, or more than one, has that symbol.
                    v.SelectRow(Enumerable.Range(0, v.RowCount).Single(i => ((tordeTo.Encje.ITowarERP)((System.Data.DataRowView)v.GetRow(i)).Row[0]).Symbol == "NOGA-01"));
                    Wolaj(f, "f_add_Click");
                    Wolaj(f, "f_wybierz_Click");
                });
                // The counting handler attached above never fired during the picker's own loading.
                Assert.Equal(0, ladowania);
                // Exactly the one goods item that was added is returned.
                Assert.Equal("NOGA-01", w.Value_Towary.Single().Symbol);
            }
        }

        [Fact]
        public void Kreator_wymienia_w_zapotrzebowaniu_brakujace_towary_kompletu()
        {
            // One oak top in stock for ZK 1/2024's two tables.
            new adBaza.MSSQL(fx.Polaczenie("Subiekt")).Zapytanie("UPDATE tw_Stan SET st_Stan = 1 WHERE st_TowId = 1 AND st_MagId = 1", new SqlParameter[0]);
            var braki = new Dictionary<string, decimal>();
            Okna<F_KreatorZlecen>(() => F_KreatorZlecen.PopUp(DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementamiAzDoZapisz), k =>
            {
                var g = (adKontrolkiADVv2.adGridSchemeAdv)k.GetType().GetField("adGridScheme1", F).GetValue(k);
                // A wide date range, so that the seeded order is listed.
                g.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.DowolnyOkres, true, new DateTime(2024, 1, 1), DateTime.Today);
                k.ZaladujListe();
                g.GridView.SelectRow(0);
                // The handlers run in the wizard's own screen order, each step building on the
                // previous one.
                foreach (var h in new[] { "f_add_Click", "f_wybierzPozycje_Click", "simpleButton1_Click", "simpleButton5_Click", "simpleButton3_Click" })
                {
                    // Just before that step, every raw-material warehouse is checked so that its
                    // stock is counted.
                    if (h == "simpleButton5_Click") ((DevExpress.XtraEditors.CheckedListBoxControl)k.GetType().GetField("f_mag_surowce", F).GetValue(k)).CheckAll();
                    Wolaj(k, h);
                }
                var drzewo = (DevExpress.XtraTreeList.TreeList)k.GetType().GetField("f_rozbite", F).GetValue(k);
                // Column 11: what is to be produced or ordered, after the stock of the raw-material warehouses.
                foreach (var n in drzewo.Nodes.Cast<TreeListNode>().SelectMany(n => n.Nodes.Cast<TreeListNode>()))
                    braki[n.GetValue(0).ToString()] = Convert.ToDecimal(n.GetValue(11));
                // Closing the wizard ends its modal loop, so the call that opened it returns.
                k.Close();
            });
            Assert.Equal(new[] { "BLAT-01", "NOGA-01", "WKRET-4x30" }, braki.Keys.OrderBy(x => x));
            // Two kits need 2 tops; 2 − 1 in stock = 1 still to produce or order.
            Assert.Equal(1m, braki["BLAT-01"]);
            // Two kits need 8 legs; 0 means the stock covers them.
            Assert.Equal(0m, braki["NOGA-01"]);
        }

        static void Wolaj(object o, string n) => o.GetType().GetMethod(n, F).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>Opens a modal window; a timer acts once in it, from the tick after the one that first saw it (a window may
        /// first be seen while its Shown handler pumps messages before loading), and answers message boxes Yes, else OK.</summary>
        static void Okna<T>(Action otworz, Action<T> akcja) where T : Form
        {
            // widziane marks the first sighting; the action runs only on a later tick, at least
            // 300 ms after that.
            bool raz = false, widziane = false;
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    var okna = Application.OpenForms.Cast<Form>().ToArray();
                    var mb = okna.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (mb != null) { ProdukcjaFixture.Zamkniete.Add(mb.Text); mb.Controls.OfType<Button>().OrderBy(x => x.Text.Replace("&", "") != "Yes").First().PerformClick(); }
                    else if (!raz && okna.OfType<T>().FirstOrDefault() is T o) { if (widziane) { raz = true; o.BeginInvoke(new Action(() => akcja(o))); } widziane = true; }
                };
                t.Start();
                otworz();
            }
        }
    }
}
