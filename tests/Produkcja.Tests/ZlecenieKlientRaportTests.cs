// The customer of an order the wizard makes from the seeded "ZK 1/2024" (MEBLEX) and that ZK's number in the
// acceptance list; the managers' grouped-results report loaded by its period filter; the test-results report summed. Behind the licence (ProdukcjaFixture).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Raporty;
using Produkcja.Interfejs.Kierownictwo.Raporty.Raporty;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.UstawieniaProdukcja;
using Xunit;
using static Produkcja.Tests.ZleceniaTests;
using Wynik = adBazaProdukcja.Encje.Produkcja;

namespace Produkcja.Tests
{
    /// <summary>
    /// Each fact gets a new instance, but the static fields keep the posts, workers, hall and
    /// station for the whole run. The instance fields are filled again on every construction.
    /// </summary>
    public class ZlecenieKlientRaportTests : IClassFixture<ProdukcjaFixture>
    {
        readonly BazaProdukcji bp;
        /// <summary>
        /// The warehouse (m) and staff (k) ERP databases of bp, which every entity constructor
        /// below takes together with bp.
        /// </summary>
        readonly tordeTo.IBazaERP m, k;
        readonly Uzytkownik kier;
        /// <summary>
        /// Two worker posts sit under the brigade: st1 is held by pr1 and st2 by pr2. Zakoncz
        /// always runs a task on one of these pairs.
        /// </summary>
        static Stanowisko brygada, st1, st2;
        static Pracownik pr1, pr2;
        static Hala hala;
        /// <summary>
        /// Set last in the seeding below, so it doubles as the flag that the database has already
        /// been seeded.
        /// </summary>
        static StacjaRobocza stacja;

        /// <summary>
        /// Reads the production database through the fixture and seeds the shared records once.
        /// Every fact then works on the same hall, brigade, workers, norms and station.
        /// </summary>
        public ZlecenieKlientRaportTests(ProdukcjaFixture p)
        {
            // Gets the production database by calling the fixture's getter by its name, not
            // through a typed property.
            bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            (m, k, kier) = (bp.BazaMagazyn, bp.BazaKadry, p.Kierownik);
            // Without this return, every fact would insert another manager post, brigade, pair of
            // workers and pair of norms. The Single() lookups in the tests expect only one of
            // each.
            if (stacja != null) return;
            // A brigade with two workers' posts; norms of STOL-01 (15 min) and BLAT-01 (6 min); assemblies saved without the ERP's window.
            Hala.Wczytaj(out hala, bp, m, k, 1, false);
            // The manager post that becomes the parent (Ojciec) of the brigade, owned by the
            // fixture's manager.
            var kst = new Stanowisko(bp, m, k) { Rola = Rola.Kierownik, Nazwa = "Kierownictwo", Aktywne = true, Uwaga = "", Użytkownik = kier };
            // The brigade leader's user account, which owns the brigade and both worker posts
            // below.
            var bryg = new Uzytkownik(bp, m, k) { IdSub = 1, Rola = Rola.Brygadzista, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "BR", Moduly = new List<UzytkownikModuly>() };
            pr1 = new Pracownik(bp, m, k) { Imie = "Ewa", Nazwisko = "Lis", Identyfikator = "E01", PIN = "", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            pr2 = new Pracownik(bp, m, k) { Imie = "Jan", Nazwisko = "Kot", Identyfikator = "J02", PIN = "", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            stacja = new StacjaRobocza(bp, m, k) { Nazwa = "Stacja", Opis = "", Hostname = "h", DrukarkaEtykiet = "", DrukarkaWydrukow = "" };
            // && stops at the first failed save, so the assert fails without saving the rest.
            Assert.True(kst.Zapisz(bp, true) && bryg.Zapisz(bp, true) && pr1.Zapisz(bp, true) && pr2.Zapisz(bp, true) && stacja.Zapisz(bp, true));
            // Created only after kst is saved, because Ojciec points at kst as a stored record.
            brygada = new Stanowisko(bp, m, k) { Rola = Rola.Brygadzista, Nazwa = "Stolarnia", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kst, Użytkownik = bryg };
            Assert.True(brygada.Zapisz(bp, true));
            // The worker posts hang under the brigade, so they are saved after it.
            st1 = new Stanowisko(bp, m, k) { Rola = Rola.Pracownik, Nazwa = "Montaż", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = brygada, Pracownik10 = pr1, Użytkownik = bryg };
            st2 = new Stanowisko(bp, m, k) { Rola = Rola.Pracownik, Nazwa = "Cięcie", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = brygada, Pracownik10 = pr2, Użytkownik = bryg };
            Assert.True(st1.Zapisz(bp, true) && st2.Zapisz(bp, true));
            // Each pair is an item id and the minutes per piece of that item's one norm position.
            // The grouped report adds these up: 3×15 + 5×6 = 75 minutes of norm time.
            foreach (var (tw, czas) in new[] { (4, 15m), (1, 6m) })
            {
                // The norm's own Symbol and Nazwa are just "N4" and "N1". The product symbols and
                // names the reports show come from the ERP goods.
                var n = new NormaProdukcji(bp, m, k, null) { Id_Tw = tw, Symbol = "N" + tw, Nazwa = "N" + tw, WariantNumer = 1, WariantNazwa = "Podstawowy", Aktywna = true, WagaKosztu = 100, MnoznikUslugi = 1,
                    IloscEtykiet = 1, ParametrPomiaru = "", Zmiany = true, PozycjeNormy = new List<PozycjaNormy>(), PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                    SkladnikiNormy = new List<SkladnikNormy>(), KosztyNormy = new List<KosztNormy>(), PowiazaneKomplety = new List<PowiazanyKompletNormy>() };
                n.PozycjeNormy.Add(new PozycjaNormy(bp, m, k) { Id_Tw = tw, Numer = 1, Opis = "Praca", Czas = czas });
                Assert.True(bp.ZapiszNorme(n, kier));
            }
            // Full order access must be granted before UstawUzytkownika makes the manager the
            // current user.
            Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(kier, DostepDoZlecenProdukcji.PelnyDostep);
            Ustawienia.Handler.UstawUzytkownika(kier);
            Ustawienia.Handler.ParametryOgolne.PokazujMontaze = false;
            // Grants ERP user 1 every permission listed in Uprawnienia_Monter. Each row uses the
            // permission id as both its own id and its permission id.
            var gt = new adBaza.MSSQL(p.Polaczenie("Subiekt"));
            foreach (int u in Ustawienia.Handler.ParametryOgolne.Uprawnienia_Monter)
                gt.Zapytanie("INSERT INTO pd_UzytkUpraw (uzup_Id, uzup_UprawId, uzup_UzytkId) VALUES (@u, @u, 1)", new[] { new SqlParameter("@u", u) });
        }

        /// <summary>
        /// Runs the order wizard on the seeded ZK, then checks two things: the saved order's
        /// customer, and the ZK number shown in production acceptance for a line with no ZK line of
        /// its own.
        /// </summary>
        [Fact]
        public void Zlecenie_z_kreatora_ma_klienta_ZK_a_akceptacja_numer_ZK()
        {
            // Filled inside the step on the order window and checked only after Okna returns.
            string numer = null; object klient = null;
            // The wizard runs with every screen enabled up to saving. The first step drives the
            // wizard, and the last step runs on the F_Zlecenie window the wizard opens.
            Okna<F_KreatorZlecen>(() => F_KreatorZlecen.PopUp(DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementamiAzDoZapisz), kr =>
            {
                var g = (adKontrolkiADVv2.adGridSchemeAdv)Pole(kr, "adGridScheme1");
                // The period runs from 2024-01-01 to today, so the ZK dated in 2024 is listed and
                // becomes row 0.
                g.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.DowolnyOkres, true, new DateTime(2024, 1, 1), DateTime.Today);
                // Loads the list again with the new period before the row is selected; selecting
                // first would hit the unfiltered list.
                kr.ZaladujListe();
                g.GridView.SelectRow(0);
                // These handlers advance the wizard one screen at a time, so their order matters.
                foreach (var h in new[] { "f_add_Click", "f_wybierzPozycje_Click", "simpleButton1_Click", "simpleButton5_Click", "simpleButton3_Click", "simpleButton7_Click" })
                    Wolaj(kr, h);
            }, f => f is F_Zlecenie, f =>
            {
                // Read before accepting, because accepting closes the window.
                numer = (string)((adKontrolki.Layout.adPoleText2)Pole(f, "f_numer")).Value;
                klient = ((adKontrolki.Layout.adPoleList)Pole(f, "f_kontrahent")).ValueControl.SelectedItem;
                Wolaj(f, "f_akceptuj_Click");
            });
            // Contains, not Equal: the order number comes before " - ZK 1/2024".
            Assert.Contains(" - ZK 1/2024", numer);
            Assert.Equal("MEBLEX", ((tordeTo.Encje.IKontrahentERP)klient).Symbol);
            // Reloads from the database, so the checks see what was saved rather than the window's
            // objects.
            Assert.True(Zlecenie.Wczytaj_Wszystkie(out Zlecenie[] z, bp, m, k));
            // The wizard's order is the first numbered one, ZP 0001/year, so its name starts with
            // "ZP 0".
            var zl = z.Single(x => x.Nazwa.StartsWith("ZP 0"));
            Assert.Equal(1, zl.Kontrahent.Id);

            // A line added to the order by hand (no ZK line of its own), finished yesterday and accepted: its order column names the order's ZK.
            zl.Pozycje.Add(new PozycjaZlecenia(bp, m, k) { IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 2, Czas_z_reki = 1, Stanowisko = brygada, Hala = hala,
                NormaProdukcji = zl.Pozycje[0].NormaProdukcji, Zlecenie = zl, KodDostawy = "", Info = "" });
            // Saves the order with the added line, which has no DoPozycjaDokumentu.
            Assert.True(zl.Zapisz(bp, true));
            // Reloads so the new line comes back with its database state. It is then the only line
            // whose DoPozycjaDokumentu is null.
            Zlecenie.Wczytaj_Wszystkie(out z, bp, m, k);
            // Two pieces in 30 minutes on st2 by pr2, starting at 01:00 yesterday by the server's
            // clock.
            var w = Zakoncz(z.Single(x => x.Id == zl.Id).Pozycje.Single(x => x.DoPozycjaDokumentu == null), st2, pr2, 2, 30, bp.CzasSerwera().Date.AddDays(-1).AddHours(1));
            // Accepting in the preview moves the result into the acceptance list read below.
            Okna<F_PodgladProdukcji>(() => F_PodgladProdukcji.PopUp(w.Id), f => { ((Button)Pole(f, "f_akceptuj")).PerformClick(); f.Close(); });
            // The control is hosted in a shown form so its grids and tabs are created before they
            // are read.
            var a = new Z_AkceptacjaProdukcji();
            new Form { Controls = { a } }.Show();
            a.WynikiProdukcji_Przygotuj(Rola.Kierownik, Uzytkownik.DostepneModulyEmpty());
            ((DevExpress.XtraTab.XtraTabControl)Pole(a, "xtraTabControl2")).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Pole(a, "xtraTabPage2");
            // Switching to the second tab fills adGridScheme2. Single() holds because the accepted
            // result is the only row.
            var r = ((DataTable)((adKontrolki.GridScheme.adGridScheme)Pole(a, "adGridScheme2")).GridControl.DataSource).Rows.Cast<DataRow>().Single();
            // The order column is ZP 0001 of the current year. The order column is filled from the
            // order's ZK even though the line was added by hand.
            Assert.Equal(new object[] { "ZP 0001/" + DateTime.Now.Year, "ZK 1/2024" }, new[] { r["Zlecenie"], r["Zamówienie"] });
        }

        /// <summary>
        /// Records today's results for two products and checks the day node and its product rows
        /// after the user picks "bieżący dzień".
        /// </summary>
        [Fact]
        public void Raport_zgrupowany_po_wyborze_okresu_pokazuje_dzisiejsze_wyniki()
        {
            // Today: 3 STOL-01 by Ewa Lis in 40 min, 5 BLAT-01 by Jan Kot in 25 min, on one order.
            var zl = new Zlecenie(bp, m, k) { Nazwa = "ZP R", Termin = DateTime.Today, Info = "", StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = kier, DataUtworzenia = DateTime.Today,
                DataAktualizacji = DateTime.Today, DataAkceptacji = DateTime.Today, DataAnulowania = DateTime.Today, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] }, Pozycje = new List<PozycjaZlecenia>() };
            // Loads the norms so each line can take the norm seeded for its item.
            NormaProdukcji.Wczytaj_Wszystkie(out NormaProdukcji[] normy, bp, m, k);
            // Item 4 with 3 pieces and item 1 with 5 pieces. Zakoncz below records exactly these
            // quantities.
            foreach (var (tw, il) in new[] { (4, 3m), (1, 5m) })
                zl.Pozycje.Add(new PozycjaZlecenia(bp, m, k) { IdTw_Sub = tw, Symbol = "T" + tw, Nazwa = "T" + tw, Ilosc_Zlecenia = il, Czas_z_reki = 1, Stanowisko = brygada, Hala = hala, NormaProdukcji = normy.First(n => n.Id_Tw == tw), Zlecenie = zl });
            Assert.True(zl.Zapisz(bp, true));
            // 01:00 today by the server's clock, so both results fall inside the current day.
            var t0 = bp.CzasSerwera().Date.AddHours(1);
            Zakoncz(zl.Pozycje[0], st1, pr1, 3, 40, t0);
            Zakoncz(zl.Pozycje[1], st2, pr2, 5, 25, t0);

            // The report as Raporty opens it; its filter chosen as the user does.
            var okno = new F_Raport();
            okno.Show(RodzajRaportu.WynikiProdukcjiZgrupowane);
            // Finds the report control in the window's layout panel, then its inner grouped
            // summary.
            var c = Pole(((Control)Pole(okno, "tableLayoutPanel1")).Controls.OfType<R_RaportWynikowProdukcjiZgrupowane>().Single(), "c_ZgrupowaneZestawienia1");
            var menu = (ContextMenuStrip)Pole(Pole(c, "adFiltr1"), "contextMenuStrip1");
            // Clicking the menu item is how the user picks the period, and it loads the tree.
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "bieżący dzień").PerformClick();
            var tl = (DevExpress.XtraTreeList.TreeList)Pole(c, "f_wyniki");
            // Formats the first four columns with the invariant culture. "0.##" drops trailing
            // zeros, so a stored 8.00 prints as "8".
            string Wiersz(TreeListNode n) => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1:0.##} {2} {3}", Enumerable.Range(0, 4).Select(i => n.GetValue(tl.Columns[i])).ToArray());
            var dzien = tl.Nodes.Cast<TreeListNode>().Single();
            // 3 + 5 = 8 pieces. Norm time is 45 + 30 = 75 min, shown as 01:15:00. Worked time is
            // 40 + 25 = 65 min, shown as 01:05:00.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 8 01:15:00 01:05:00", Wiersz(dzien));
            // The product rows come BLAT-01 first, each showing pieces, norm time and worked time
            // for that product.
            Assert.Equal(new[] { "BLAT-01 - Blat dębowy 120x60 5 00:30:00 00:25:00", "STOL-01 - Stół dębowy 120x60 3 00:45:00 00:40:00" }, dzien.Nodes.Cast<TreeListNode>().Select(Wiersz));
        }

        /// <summary>
        /// Records yesterday's result on a line whose task uses a test norm. It then checks that
        /// the summed test report puts each value under its own column header.
        /// </summary>
        [Fact]
        public void Raport_testow_zsumowany_pokazuje_sztuki_pod_swoimi_naglowkami()
        {
            // Yesterday: 4 h of MONTAZ by Ewa Lis on an assignment of a test norm.
            var n = new NormaProdukcji(bp, m, k, null) { Id_Tw = 5, Symbol = "T5", Nazwa = "T5", WariantNumer = 1, WariantNazwa = "Podstawowy", Aktywna = true, Testowy = true, WagaKosztu = 100, MnoznikUslugi = 1,
                IloscEtykiet = 1, ParametrPomiaru = "", Zmiany = true, PozycjeNormy = new List<PozycjaNormy>(), PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                SkladnikiNormy = new List<SkladnikNormy>(), KosztyNormy = new List<KosztNormy>(), PowiazaneKomplety = new List<PowiazanyKompletNormy>() };
            // A single norm position of 10 minutes.
            n.PozycjeNormy.Add(new PozycjaNormy(bp, m, k) { Id_Tw = 5, Numer = 1, Opis = "Test", Czas = 10 });
            Assert.True(bp.ZapiszNorme(n, kier));
            var zl = new Zlecenie(bp, m, k) { Nazwa = "ZP T", Termin = DateTime.Today, Info = "", StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = kier, DataUtworzenia = DateTime.Today,
                DataAktualizacji = DateTime.Today, DataAkceptacji = DateTime.Today, DataAnulowania = DateTime.Today, MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] }, Pozycje = new List<PozycjaZlecenia>() };
            // Four pieces ordered. This feeds the "Zlecono" column that the final assert reads.
            zl.Pozycje.Add(new PozycjaZlecenia(bp, m, k) { IdTw_Sub = 5, Symbol = "T5", Nazwa = "T5", Ilosc_Zlecenia = 4, Czas_z_reki = 1, Stanowisko = brygada, Hala = hala, NormaProdukcji = n, Zlecenie = zl });
            Assert.True(zl.Zapisz(bp, true));
            // Four pieces in 10 minutes on st1 by pr1, starting at 01:00 yesterday by the server's
            // clock.
            var w = Zakoncz(zl.Pozycje[0], st1, pr1, 4, 10, bp.CzasSerwera().Date.AddDays(-1).AddHours(1));
            // Re-points the finished task at the test norm and saves only that field, leaving the
            // result as finalised.
            w.Przydzial.NormaProdukcji = n;
            Assert.True(w.Przydzial.ZapiszTylkoNormaProdukcji(bp));

            // The report as Raporty opens it, over the last two days, then summed as the user chooses.
            var okno = new F_Raport();
            // The report window as it is opened for the test results.
            okno.Show(RodzajRaportu.WynikiTestow);
            var g = (adKontrolkiADVv2.adGridSchemeAdv)Pole(((Control)Pole(okno, "tableLayoutPanel1")).Controls.OfType<R_RaportWynikowTestow>().Single(), "adGridScheme1");
            // The period runs from yesterday to today, so the result from yesterday is included.
            g.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.DowolnyOkres, true, DateTime.Today.AddDays(-1), DateTime.Today);
            ((ContextMenuStrip)Pole(g.Filtr5, "contextMenuStrip1")).Items.Cast<ToolStripItem>().Single(i => i.Text == "tak").PerformClick();
            // Choosing "tak" sums the rows, so a single row is expected.
            var r = ((DataTable)g.GridControl.DataSource).Rows.Cast<DataRow>().Single();
            // Four pieces were ordered, tested and passed, none failed, once. The symbol and unit
            // "godz." come from the report's data.
            Assert.Equal(new object[] { "MONTAZ", 4m, 4m, 4m, 0m, "godz.", 1m }, new[] { "Symbol wyrobu", "Zlecono", "Przetestowano", "Zdało testy", "Nie zdało testów", "Jm", "Wystąpień" }.Select(c => r[c]));
        }

        /// <summary>A task of the line for the worker, started at t0, paused after the minutes and finished (the station's calls).</summary>
        Wynik Zakoncz(PozycjaZlecenia poz, Stanowisko st, Pracownik pr, decimal ilosc, int minuty, DateTime t0)
        {
            // The task starts queued, assigned and due at t0, with the fixture's manager as
            // brigade leader.
            var p = new Przydział(bp, m, k) { Bloczki = new List<Bloczek>(), Czas_z_reki = 1, DataStartu = t0, DodatkoweInfo = "", Ilosc = ilosc, PozycjaZlecenia = poz, RuchyMagazynowe = new List<RuchMagazynowy>(),
                Brygadzista = kier, StanowiskoPracownika = st, StatusPrzydzialu = StatusPrzydzialu.W_kolejce, TerminZP = t0.Date, Pomiary = new List<Pomiar>(), DataPrzydzielenia = t0 };
            // Save, start at t0, then pause after the given minutes. Each station call needs the
            // step before it, and && stops at the first failure.
            Assert.True(p.Zapisz(bp, true) && bp.WystartujPrzydzial(out _, p.Id, false, st, pr, 1, t0) && bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(minuty)));
            // Finalised one minute after the pause, so its finalisation time follows the paused
            // work.
            var w = new Wynik(bp, m, k) { Id_tw = poz.IdTw_Sub, Ilosc = ilosc, Uwagi = "", DataFinalizacji = t0.AddMinutes(minuty + 1), DataAkceptacji = t0, DataModyfikacji = t0, Stanowisko = st, Pracownik = pr, StacjaRobocza = stacja,
                WMS_NrOryginalu = "", UwagaAutoAkceptacji = "", OdrzutyProdukcji = new List<OdrzutProdukcji>(), Palety = new List<Paleta>(), DaneKosztow = new List<DaneKosztuProdukcji>() };
            // Finalises the task into w. The caller opens the result preview with w.Id.
            Assert.True(bp.FinalizacjaPrzydzialuProdukcji(w, p.Id, t0, false, 0, false, TrybObslugiWMS.Brak));
            return w;
        }
    }
}
