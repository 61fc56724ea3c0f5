// Products and warehouse (Kierownictwo/Asortyment) on the installer's fixture: a product card cloned through the GT
// stand-in, the WMS locations list, stocktaking of a location by a scanned label and of a bulk product by its bulk
// location. GT seed: BLAT-01 (1, feature 2, 40 in MAG), WKRET-4x30 (3), warehouse MAG (1).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using Produkcja.Interfejs.Kierownictwo.Asortyment;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// Tests run the product and warehouse screens against the fixture database, usually driving
    /// each one through the modal windows it opens. The constructor gives the manager the warehouse
    /// module and reloads him as the current user. It sets the bulk feature id to 2 and saves a
    /// fresh hall with a random symbol, so each test instance gets its own hall. Okna answers
    /// message boxes and feeds queued steps to windows from a timer, and records box captions in
    /// komunikaty for the assertions. Pole, Klik, Wpisz and Wybierz reach private controls by
    /// reflection, so every step works on the forms' designer fields by name.
    /// </summary>
    public class TowaryMagazynTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// Includes non-public members so Pole can read designer-generated private fields and Klik
        /// can call the protected Control.OnClick.
        /// </summary>
        const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly tordeTo.IBazaERP gt;
        readonly Uzytkownik k;
        readonly Hala hala;
        /// <summary>Captions of the message boxes that Okna answered.</summary>
        readonly List<string> komunikaty = new List<string>();

        public TowaryMagazynTests(ProdukcjaFixture f)
        {
            gt = bp.BazaMagazyn; k = f.Kierownik;
            new UzytkownikModuly(bp, gt, gt) { Użytkownik = k, Modul = RodzajModulu.Magazynier }.Zapisz(bp, true);
            // The user is read again by id after the module row is saved, so the instance handed
            // to UstawUzytkownika carries that module; swapping these two lines would register the
            // user without it.
            Assert.True(Uzytkownik.Wczytaj(out k, bp, gt, gt, k.Id)); Ustawienia.Handler.UstawUzytkownika(k);
            // Set on the shared settings handler and never reset here, so any test that runs later
            // in the same process sees feature 2 as the bulk feature.
            Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId = 2;
            // Six hex digits of a new Guid give symbols like "H3f9a1c". The WMS locations built
            // from it, such as "MasowaH3f9a1c", then do not collide with those of other test
            // instances in the same database.
            var symbol = "H" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // All three of the hall's warehouse ids point at warehouse 1, the only one the seed
            // provides.
            hala = new Hala(bp, gt, gt) { Nazwa = "Hala " + symbol, Symbol = symbol, MagazynWejscia_Id = 1, MagazynWProdukcji_Id = 1, MagazynWyjscia_Id = 1, Aktywna = true };
            adBazaProdukcja.Encje.Lokalizacja.Wczytaj(out adBazaProdukcja.Encje.Lokalizacja lok, bp, gt, gt, 1, false); hala.Lokalizacja = lok;
            // Must succeed before any test uses hala, because Lokalizacja and the location filter
            // both depend on its symbol and saved state.
            Assert.True(hala.Zapisz(bp, false));
        }

        /// <summary>Runs akcja; a timer answers message boxes (Yes, else OK) and runs, a tick each, the steps on the top
        /// window when its type is the step's; a top window that waits for no step is closed after a while.</summary>
        void Okna(Action akcja, params (string forma, Action<Form> krok)[] kroki)
        {
            // Steps are consumed strictly in order; czeka counts ticks in which neither a message
            // box nor the expected window was on top.
            var q = new Queue<(string forma, Action<Form> krok)>(kroki); int czeka = 0;
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    // The last entry of Application.OpenForms is taken as the top window, which
                    // for nested modal dialogs is the most recently opened one.
                    var w = Application.OpenForms.Cast<Form>().LastOrDefault();
                    // Message boxes are answered before any step is checked, so a box that pops up
                    // in the middle of a sequence never consumes a queued step.
                    if (w?.GetType().Name == "MessageBoxForm")
                    {
                        komunikaty.Add(w.Text);
                        // Ordering puts a button whose text contains "Yes" first, otherwise the
                        // first button, such as OK, is used. The click is posted with BeginInvoke
                        // so this handler returns before the box's modal loop ends.
                        var b = w.Controls.OfType<Button>().OrderBy(x => x.Text.Contains("Yes") ? 0 : 1).First(); w.BeginInvoke((Action)b.PerformClick); return;
                    }
                    // A step runs only when the top window's type name equals the head of the
                    // queue. Two consecutive steps for the same form, such as the two F_Kloner
                    // steps, therefore take two separate ticks.
                    if (q.Count > 0 && w?.GetType().Name == q.Peek().forma)
                    {
                        var krok = q.Dequeue().krok; czeka = 0;
                        // Posted rather than called, so a step that opens another modal window
                        // does not block this tick handler and the timer keeps firing inside the
                        // new window's loop.
                        w.BeginInvoke((Action)(() => krok(w)));
                    }
                    else if (++czeka > 20) { czeka = 0; w?.Close(); }
                };
                // Started before akcja because akcja usually shows a modal dialog and does not
                // return until it closes; the timer's ticks arrive through that dialog's message
                // loop.
                t.Start();
                akcja();
            }
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field name fails here with a
        /// NullReferenceException.
        /// </summary>
        static object Pole(object o, string nazwa) => o.GetType().GetField(nazwa, F).GetValue(o);
        /// <summary>
        /// Raises the Click handlers of any Control field directly through the protected OnClick,
        /// without PerformClick's own checks on the button.
        /// </summary>
        static void Klik(object o, string przycisk) => typeof(Control).GetMethod("OnClick", F).Invoke(Pole(o, przycisk), new object[] { EventArgs.Empty });
        /// <summary>Types the value into an input box's field and confirms it.</summary>
        static void Wpisz(Form w, object wartosc)
        {
            // Walks the form's control tree breadth first and sets every NumericUpDown and TextBox
            // it finds. A box with several inputs therefore gets the same value in each, and a
            // value outside a NumericUpDown's range throws.
            var pola = new Queue<Control>(new[] { (Control)w });
            while (pola.Count > 0)
            {
                var c = pola.Dequeue();
                if (c is NumericUpDown n) n.Value = Convert.ToDecimal(wartosc);
                else if (c is TextBox tb) tb.Text = wartosc.ToString();
                foreach (Control d in c.Controls) pola.Enqueue(d);
            }
            // Setting DialogResult on a modal form closes it with OK, confirming the typed value.
            w.DialogResult = DialogResult.OK;
        }
        /// <summary>Picks the location in the WMS location chooser, noting the kinds it offered.</summary>
        static void Wybierz(Form w, LokalizacjaWMS l, List<RodzajLokalizacjiWMS> oferowane)
        {
            var gv = ((adGridScheme)Pole(w, "adGridScheme1")).GridView;
            // The first column of each row holds the LokalizacjaWMS object itself, so each row
            // handle is paired with its location.
            var wiersze = Enumerable.Range(0, gv.RowCount).Select(h => (h, l: (LokalizacjaWMS)((DataRowView)gv.GetRow(h)).Row.ItemArray[0])).ToList();
            // Records the kinds of every offered row before selecting, so tests can check what the
            // chooser listed, not just what was picked.
            oferowane.AddRange(wiersze.Select(x => x.l.Rodzaj));
            gv.ClearSelection();
            foreach (var x in wiersze.Where(x => x.l.Id == l.Id)) gv.SelectRow(x.h);
            Klik(w, "f_wybierz");
        }

        LokalizacjaWMS Lokalizacja(RodzajLokalizacjiWMS rodzaj)
        {
            // The symbol is the kind name plus the hall symbol, for example "MasowaH3f9a1c". A
            // second call for the same kind on the same hall would repeat the symbol.
            var l = new LokalizacjaWMS(bp, gt, gt) { Symbol = rodzaj + hala.Symbol, Nazwa = rodzaj.ToString(), Hala = hala, Rodzaj = rodzaj, Status = StatusLokalizacjiWMS.Aktywna,
                Priorytet = PriorytetLokalizacjiWMS.Sredni, Magazyn1_Id = 1, ElementyMasowe = new List<LokalizacjaWMSElement>() };
            Assert.True(l.Zapisz(bp));
            return l;
        }

        [Fact]
        public void Klonowanie_zapisuje_kopie_kartoteki_w_GT_pod_wolnym_symbolem()
        {
            var wynik = DialogResult.None;
            // First marks the card with f_zaznacz, then proceeds with f_dalej, each on its own
            // tick once F_Kloner is on top.
            Okna(() => wynik = F_Kloner.PopUp(1), ("F_Kloner", w => Klik(w, "f_zaznacz")), ("F_Kloner", w => Klik(w, "f_dalej")));

            Assert.Equal(DialogResult.OK, wynik);
            // The copy is expected under the source symbol with the suffix "-2", that is
            // "BLAT-01-2".
            var kopia = gt.BazaSQL.Zapytanie("SELECT tw_Nazwa, tw_Rodzaj, tw_IdVatSp, tw_PodstKodKresk FROM tw__Towar WHERE tw_Symbol = @s", new[] { new SqlParameter("@s", "BLAT-01-2") });
            // Non-string columns are converted to Int32 so that whatever numeric types the query
            // returns compare equal to the int literals.
            Assert.Equal(new object[] { "Blat dębowy 120x60", 1, 100001, "5900000000011" }, kopia.Rows.Cast<DataRow>().Single().ItemArray.Select(x => x is string ? x : (object)Convert.ToInt32(x)));
        }

        [Fact]
        public void Lokalizacje_wczytuja_sie_i_pokazuja_dodane_na_hali_lokalizacje_kazdego_rodzaju()
        {
            using (var okno = new Form())
            {
                var z = new Z_Lokalizacje { Dock = DockStyle.Fill };
                // The control is hosted in a shown form so its child controls get handles before
                // the reflected handlers touch them.
                okno.Controls.Add(z); okno.Show();
                z.Lokalizacje_Przygotuj(Rola.Kierownik, new Dictionary<RodzajModulu, bool>());
                // A first load fills the filter panel's lists; only then can the hall filter be
                // set by its text.
                z.adFiltrPanelAdv1_ZaladujListe(null, null);
                var filtry = (adKontrolkiADVv2.adFiltrPanelAdv)Pole(z, "adFiltrPanelAdv1");
                // Filtering by this test's hall hides locations left by other tests in the same
                // database.
                filtry.Filtr1.UstawByNapis(hala.ToString());

                // Each pair is an adding handler and the symbol typed into both symbol and name of
                // the F_LokalizacjaWMS it opens. The warehouse combo's second entry is chosen
                // before saving.
                foreach (var (dodaj, symbol) in new[] { ("f_dodajMasowa_Click", "M-" + hala.Symbol), ("f_dodajOgolna_Click", "O-" + hala.Symbol) })
                    Okna(() => z.GetType().GetMethod(dodaj, F).Invoke(z, new object[] { null, EventArgs.Empty }), ("F_LokalizacjaWMS", w =>
                    {
                        foreach (var p in new[] { "f_symbol", "f_nazwa" }) Pole(w, p).GetType().GetProperty("Value").SetValue(Pole(w, p), symbol);
                        ((ComboBox)Pole(w, "f_magazyn1").GetType().GetProperty("ValueControl").GetValue(Pole(w, "f_magazyn1"))).SelectedIndex = 1;
                        Klik(w, "f_zapisz");
                    }));

                var drzewo = (DevExpress.XtraTreeList.TreeList)Pole(z, "adXtraTreeList1");
                // The location added with the general button is expected in the tree with the
                // Jocker kind, next to the bulk one; sorting by enum value makes the order fixed.
                Assert.Equal(new[] { RodzajLokalizacjiWMS.Masowa, RodzajLokalizacjiWMS.Jocker },
                    drzewo.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => ((LokalizacjaWMS)n.Tag).Rodzaj).OrderBy(r => r).ToArray());
            }
        }

        [Fact]
        public void Inwentaryzacja_liczy_zeskanowana_naklejke_na_lokalizacji_i_masowa_na_lokalizacji_masowej()
        {
            var l1 = Lokalizacja(RodzajLokalizacjiWMS.PodElementy);
            var m1 = Lokalizacja(RodzajLokalizacjiWMS.Masowa);
            // Product 3 is loaded for the sticker; the error text is not checked.
            gt.Towary.PobierzTowar(out tordeTo.Encje.ITowarERP wkret, out string err, 3);
            var n = new Naklejka(bp, gt, gt) { DataUtworzenia = DateTime.Now, DataWydruku = DateTime.Now, DokumentNrPelny = "", Ilosc = 5, KodDostawy = "", Powiazania = "",
                Rodzaj = RodzajNaklejki.TowarPlaski, TowarGT = wkret, Uwagi = "", WMS_DataStatusu = DateTime.Now, WMS_IloscPozostala = 5, WMS_LokalizacjaWMS = l1, WMS_Magazyn_Id = 1, WMS_Status = StatusWMS.Aktywny };
            Assert.True(n.Zapisz(bp));

            // A location stocktake: the scanned sticker, the location it is on, the counted quantity.
            Assert.True(bp.WMSInwentaryzajca_Start(out err, out int inwL, RodzajInwentaryzacji.Lokalizacji, k.Id, l1.Id, 0), err);
            // pozycje starts at -1 so that, if the final F_Inwentura step is never reached, the
            // assertion fails instead of passing on zero.
            var oferowane = new List<RodzajLokalizacjiWMS>(); int pozycje = -1;
            // The sequence is: add a position, type the sticker's EAN-13 code, pick l1 in the
            // chooser, count 4, then read the positions grid once the stocktake window is back on
            // top.
            Okna(() => F_Inwentura.PopUp(inwL), ("F_Inwentura", w => Klik(w, "f_dodajPozycje")), ("adInputTextBox", w => Wpisz(w, new EAN13Etykiety(n).Kod)),
                ("F_WybierzLokalizacjeWMS", w => Wybierz(w, l1, oferowane)), ("adInputNumericBox", w => Wpisz(w, 4)),
                ("F_Inwentura", w => pozycje = ((DataGridView)Pole(w, "f_pozycje")).Rows.Count));
            Assert.Equal(1, pozycje);

            // A bulk stocktake of BLAT-01 (40 in MAG): its bulk location counted at 30, the stocktake finished.
            Assert.True(bp.WMSInwentaryzajca_Start(out err, out int inwM, RodzajInwentaryzacji.Masowa, k.Id, 0, 1), err);
            // Cleared so the bulk run's offered kinds are checked on their own.
            oferowane.Clear();
            // The bulk stocktake has no scan step: adding a position goes straight to the location
            // chooser, then the count of 30, then finishing.
            Okna(() => F_Inwentura.PopUp(inwM), ("F_Inwentura", w => Klik(w, "f_dodajPozycje")), ("F_WybierzLokalizacjeWMS", w => Wybierz(w, m1, oferowane)),
                ("adInputNumericBox", w => Wpisz(w, 30)), ("F_Inwentura", w => Klik(w, "f_zakoncz")));
            // Every row the chooser offered for the bulk stocktake is of the Masowa kind.
            Assert.Equal(RodzajLokalizacjiWMS.Masowa, oferowane.Distinct().Single());
            // Finishing raises a box with this caption; Okna answered it with Yes.
            Assert.Contains("Zakończenie inwentaryzacji", komunikaty);
            Assert.True(Inwentaryzacja.Wczytaj(out Inwentaryzacja inw, bp, gt, gt, inwM));
            Assert.Equal(StatusInwtaryzacji.Wykonana, inw.Status);
        }
    
        [Fact]
        public void Towary_pokazuja_rezerwacje_zamowienia_ERP_w_kolumnie_ERP_a_programu_zero()
        {
            // A customer order in GT reserving 3 BLAT-01 in MAG, as GT keeps it in st_StanRez; supply reservation is off.
            gt.BazaSQL.Zapytanie("INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_NrPelny, dok_MagId, dok_JestRuchMag) VALUES (901, 16, N'ZK 9/2024', 1, 1)", new SqlParameter[0]);
            gt.BazaSQL.Zapytanie("INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_TowId, ob_Ilosc, ob_IloscMag, ob_MagId) VALUES (901, 901, 1, 3, 3, 1)", new SqlParameter[0]);
            // The reserved quantity is written straight into the stock row, so only the ERP
            // reservation column should reflect it.
            gt.BazaSQL.Zapytanie("UPDATE tw_Stan SET st_StanRez = 3 WHERE st_TowId = 1 AND st_MagId = 1", new SqlParameter[0]);
            // A precondition: with supply reservation off, the program's own reservation column
            // has nothing to count.
            Assert.Equal(UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia);
            using (var okno = new Form())
            {
                var z = new Z_Towary { Dock = DockStyle.Fill };
                okno.Controls.Add(z); okno.Show();
                z.Towary_Przygotuj(Rola.Kierownik, new Dictionary<RodzajModulu, bool>());
                z.adGridScheme1_ZaladujListe(null, null);
                var g = (adKontrolkiADVv2.adGridSchemeAdv)Pole(z, "adGridScheme1");
                // The product kind filter is set to goods and two other filters to their "any"
                // entries, so BLAT-01 is not hidden; the list is then loaded again.
                g.Filtr1.UstawWartoscEquals(tordeTo.Encje.RodzajTowaruERP.Towar, true);
                g.Filtr5.UstawByNapis("(dowolnie)", true);
                g.Filtr9.UstawByNapis("(dowolnymi)", true);
                z.adGridScheme1_ZaladujListe(null, null);
                var blat = g.Tabela.Rows.Cast<DataRow>().Single(r => (string)r["Symbol"] == "BLAT-01");
                // The program's column is expected at 0 and the ERP column at 3; the second column
                // name contains a line break as part of its header text.
                Assert.Equal(new[] { 0m, 3m }, new[] { (decimal)blat["Rezerwacja PGT"], (decimal)blat["Rezerwacja\nSubiekt GT"] });
            }
        }

        /// <summary>An order for 10 NOGA-01 of delivery D7 realised without production while the first warehouse (2) holds 3
        /// and the second (3) holds 2 of it: the realisation, without production or on accepting links, fails and the first transfer is removed again.</summary>
        [Fact]
        public void ZK_bez_produkcji_przy_braku_na_obu_magazynach_konczy_sie_bledem()
        {
            // The two static warehouse settings are saved here and restored in finally, since they
            // are shared by every test in the process.
            var (mg, dod) = (IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG, IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD);
            // Seeds warehouse 3, one D7 position with its stock movement on each of warehouses 2
            // and 3 (3 and 2 remaining), and order 913 for 10 of product 2 described "D7". That
            // leaves 3 + 2 = 5 against 10 needed.
            gt.BazaSQL.Zapytanie(@"INSERT INTO sl_Magazyn (mag_Id, mag_Symbol, mag_Nazwa, mag_Opis, mag_Glowny, mag_POS, mag_Status) VALUES (3, N'DOD', N'Dodatkowy', N'', 0, 0, 1)
                INSERT INTO dok_Pozycja (ob_Id, ob_TowId, ob_TowRodzaj, ob_NumerSeryjny, ob_MagId) VALUES (911, 2, 1, N'D7', 2), (912, 2, 1, N'D7', 3)
                INSERT INTO dok_MagRuch (mr_Id, mr_SeriaId, mr_PozId, mr_TowId, mr_MagId, mr_Data, mr_Ilosc, mr_Pozostalo, mr_Cena)
                    VALUES (911, 911, 911, 2, 2, '2024-02-20', 3, 3, 25), (912, 912, 912, 2, 3, '2024-02-20', 2, 2, 25)
                INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Nr, dok_NrPelny, dok_MagId, dok_PlatnikId, dok_OdbiorcaId, dok_DataWyst, dok_Status, dok_JestRuchMag)
                    VALUES (913, 16, 13, N'ZK 13/2024', 1, 1, 1, '2024-03-01', 6, 0)
                INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_DokHanLp, ob_TowId, ob_TowRodzaj, ob_Ilosc, ob_IloscMag, ob_Jm, ob_MagId, ob_Opis)
                    VALUES (913, 913, 1, 2, 1, 10, 10, N'szt.', 1, N'D7')", new SqlParameter[0]);
            // Points the two static settings at the seeded warehouses 2 and 3.
            IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG = 2; IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD = 3;
            try
            {
                Assert.True(gt.Dokumenty.PobierzDokument(out tordeTo.Encje.IDokumentERP zk, out string err, 913), err);
                bool wynik = true;
                ProdukcjaFixture.Komunikaty(() => wynik = SferaSubiekt.Sfera.Talnerio_ZrealizujZKbezProdukcji(out err, null, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, zk, false));
                // The realisation without production fails, and its error names the delivery code
                // D7.
                Assert.False(wynik);
                Assert.Contains("D7", err);
                // No document of type 9 is left after the failure.
                Assert.Equal(0, Convert.ToInt32(gt.BazaSQL.Zapytanie("SELECT COUNT(*) FROM dok__Dokument WHERE dok_Typ = 9", new SqlParameter[0]).Rows[0][0]));
                // Movement 911 still has all 3 remaining, so nothing was taken from the first
                // warehouse.
                Assert.Equal(3m, Convert.ToDecimal(gt.BazaSQL.Zapytanie("SELECT mr_Pozostalo FROM dok_MagRuch WHERE mr_Id = 911", new SqlParameter[0]).Rows[0][0]));

                // The same 10 of D7 is offered as a finished resource with no orders, for the
                // realisation on accepting links.
                var wyrob = new Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob { Towar = zk.PozycjeDokumentu.First().Towar, KodDostawy = "D7", Ilosc = 10 };
                ProdukcjaFixture.Komunikaty(() => wynik = SferaSubiekt.Sfera.Talnerio_ZrealizujZKprzyAkceptacjiPodpiec(out err, out _, out _, out _, out _, null,
                    Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, zk, new adBazaProdukcja.Encje.Zlecenie[0], new[] { wyrob }, false));
                Assert.False(wynik);
                Assert.Equal(0, Convert.ToInt32(gt.BazaSQL.Zapytanie("SELECT COUNT(*) FROM dok__Dokument WHERE dok_Typ = 9", new SqlParameter[0]).Rows[0][0]));
            }
            finally { IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG = mg; IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD = dod; }
        }

        /// <summary>A WMS label for BLAT-01 while hall 1 has no free in/out location: the print ends with its error message.</summary>
        [Fact]
        public void Etykieta_WMS_bez_wolnej_lokalizacji_konczy_sie_komunikatem()
        {
            // The WMS module flag lives on the shared settings and is switched off again in
            // finally.
            Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS = true;
            try
            {
                using (var okno = new Form())
                {
                    var z = new Z_Towary { Dock = DockStyle.Fill };
                    okno.Controls.Add(z); okno.Show();
                    z.Towary_Przygotuj(Rola.Kierownik, new Dictionary<RodzajModulu, bool>());
                    z.adGridScheme1_ZaladujListe(null, null);
                    var g = (adKontrolkiADVv2.adGridSchemeAdv)Pole(z, "adGridScheme1");
                    g.Filtr1.UstawWartoscEquals(tordeTo.Encje.RodzajTowaruERP.Towar, true);
                    g.Filtr5.UstawByNapis("(dowolnie)", true);
                    g.Filtr9.UstawByNapis("(dowolnymi)", true);
                    z.adGridScheme1_ZaladujListe(null, null);
                    g.GridView.ClearSelection();
                    // Selects only the BLAT-01 row, found by the product object held in each row's
                    // first column.
                    g.GridView.SelectRow(Enumerable.Range(0, g.GridView.RowCount).First(h => ((tordeTo.Encje.ITowarERP)((DataRowView)g.GridView.GetRow(h)).Row.ItemArray[0]).Symbol == "BLAT-01"));
                    // The label kind offered first is the WMS one.
                    Okna(() => z.GetType().GetMethod("f_drukuj_Click", F).Invoke(z, new object[] { null, EventArgs.Empty }), ("adInputListBox`1", w => w.DialogResult = DialogResult.OK));
                }
                // The print ended with a box carrying this caption, which Okna answered.
                Assert.Contains("Drukowanie etykiety towaru", komunikaty);
            }
            finally { Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS = false; }
        }

        /// <summary>Pallets from a receipt for an order (Zenroro) with a workstation but no active worker's position: the form
        /// says so before anything is picked. PZ 1/2024 brings BLAT-01, NOGA and WKRET, each with a current norm and a default
        /// packaging here, so without the check the pallets of ZK 1/2024 would be made. The form's picker, opened as the form
        /// opens it, lists the receipt and picks it.</summary>
        [Fact]
        public void Palety_z_PZ_do_ZK_bez_stanowiska_pracownika_koncza_sie_komunikatem()
        {
            // The workstation the receipt-to-order form needs.
            Assert.True(new StacjaRobocza(bp, gt, gt) { Nazwa = "Przyjęcia", Opis = "", Hostname = "", DrukarkaEtykiet = "", DrukarkaWydrukow = "" }.Zapisz(bp, true));
            // Products 1, 2 and 3 each get a current, active norm whose default packaging is
            // product 3.
            foreach (var tw in new[] { 1, 2, 3 })
            {
                var n = new NormaProdukcji(bp, gt, gt) { Id_Tw = tw, Symbol = "", Nazwa = "", WariantNumer = 1, WariantNazwa = "", Aktualna = true, Aktywna = true, ParametrPomiaru = "", StanMaszyny = "",
                    DataUtworzenia = DateTime.Today, DataDeaktywacji = DateTime.Today, Użytkownik = k,
                    PozycjeNormy = new List<PozycjaNormy>(), SkladnikiNormy = new List<SkladnikNormy>(), PakowaniaWyrobu = new List<PakowanieWyrobu>() };
                n.PakowaniaWyrobu.Add(new PakowanieWyrobu(bp, gt, gt) { Nazwa = "", Towar_Id = 3, Ilosc = 1, Aktywne = true, Domyslne = true, IloscEtykiet = 1 });
                Assert.True(n.Zapisz(bp, true));
            }
            // Builds a step that selects, in a document picker, the row whose document has the
            // given full number, then presses f_wybierz.
            Func<string, Action<Form>> dokument = nr => w =>
            {
                var gv = ((adGridScheme)Pole(w, "adGridScheme1")).GridView;
                gv.ClearSelection();
                gv.SelectRow(Enumerable.Range(0, gv.RowCount).First(h => ((tordeTo.Encje.IDokumentERP)((DataRowView)gv.GetRow(h)).Row.ItemArray[0]).NrPelny == nr));
                Klik(w, "f_wybierz");
            };

            using (var f = new Produkcja.IndywidualneRozwiazania.Zenroro.F_PZwZK())
                Okna(() => Klik(f, "button1"), ("adWybierzDokument", dokument("PZ 1/2024")), ("adWybierzDokument", dokument("ZK 1/2024")));
            // Exactly one box was answered: the message about the missing worker's position.
            Assert.Single(komunikaty);
            using (var wd = new adKontrolkiADVv2.adWybierzDokument())
            {
                // The picker, opened directly with no type filter, must list the receipt and
                // return it as the chosen document.
                Okna(() => wd.PopUp(tordeTo.Encje.TypDokumentuGT.NONE), ("adWybierzDokument", dokument("PZ 1/2024")));
                Assert.Equal("PZ 1/2024", wd.Value_Dokument?.NrPelny);
            }
        }
    }
}
