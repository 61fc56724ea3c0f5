// The order window's lower panel, behind the licence (ProdukcjaFixture): the crew and quantity buttons on a new
// and on a saved order, the number of a draft accepted a year on, and "Dodaj towar" and the Excel dump on the
// elements grid before its tab is opened.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.UstawieniaProdukcja;
using Xunit;
using static Produkcja.Tests.AdministracjaTests;

namespace Produkcja.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the test data lives in static fields and is
    /// created by the first instance only; the settings changed in the constructor are shared by
    /// all three tests.
    /// </summary>
    public class ZlecenieOknoTests : IClassFixture<ProdukcjaFixture>
    {
        /// <summary>
        /// Fetched again by every instance; only the records built below are kept across tests.
        /// </summary>
        readonly BazaProdukcji bp;
        /// <summary>
        /// Null until the first constructor has saved them; the tests pick a line's brigade from
        /// these two by Id.
        /// </summary>
        static Stanowisko stolarnia, lakiernia;

        public ZlecenieOknoTests(ProdukcjaFixture p)
        {
            bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            // Later instances stop here, so the posts, brigade user and norm are saved once and
            // not duplicated in the database.
            if (stolarnia != null) return;
            // The manager's post with two brigades under it, the norm of STOL-01; the crew and quantity changes switched on.
            var (m, k, kier) = (bp.BazaMagazyn, bp.BazaKadry, p.Kierownik);
            // The hall both brigade posts are placed in.
            Hala.Wczytaj(out Hala hala, bp, m, k, 1, false);
            // Id = 0 marks a record not yet saved.
            var kst = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Kierownik, Nazwa = "Kierownictwo", Aktywne = true, Uwaga = "", Użytkownik = kier };
            var bryg = new Uzytkownik(bp, m, k) { Id = 0, IdSub = 1, Rola = Rola.Brygadzista, Aktywny = true, RFID = "", Pin = "", NazwaSkrocona = "BR", Moduly = new List<UzytkownikModuly>() };
            // Both must be saved before the two brigade posts below take them as Ojciec and
            // Użytkownik.
            Assert.True(kst.Zapisz(bp, true) && bryg.Zapisz(bp, true));
            stolarnia = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Brygadzista, Nazwa = "Stolarnia", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kst, Użytkownik = bryg };
            lakiernia = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Brygadzista, Nazwa = "Lakiernia", Aktywne = true, Uwaga = "", Hala = hala, Ojciec = kst, Użytkownik = bryg };
            Assert.True(stolarnia.Zapisz(bp, true) && lakiernia.Zapisz(bp, true));
            // The norm is for product 4, the one DodajPozycje picks by Id in the tests, so an
            // order line for it can be built.
            var n = new NormaProdukcji(bp, m, k, null) { Id = 0, Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", WariantNumer = 1, WariantNazwa = "Podstawowy", Aktywna = true, WagaKosztu = 100, MnoznikUslugi = 1,
                IloscEtykiet = 1, ParametrPomiaru = "", Zmiany = true, PozycjeNormy = new List<PozycjaNormy>(), PakowaniaWyrobu = new List<PakowanieWyrobu>(),
                SkladnikiNormy = new List<SkladnikNormy>(), KosztyNormy = new List<KosztNormy>(), PowiazaneKomplety = new List<PowiazanyKompletNormy>() };
            n.PozycjeNormy.Add(new PozycjaNormy(bp, m, k) { Id_Tw = 4, Numer = 1, Opis = "Montaż", Czas = 15 });
            Assert.True(bp.ZapiszNorme(n, kier));
            // Full access is the baseline; the first test lowers it to view-only and restores it
            // in a finally block.
            Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(kier, DostepDoZlecenProdukcji.PelnyDostep);
            Ustawienia.Handler.ParametryOgolne.ZmianaBrygady = true;
            Ustawienia.Handler.ParametryOgolne.ZmianaIlosciPozZP = true;
            // Makes the manager the current user, read back in the first test through
            // WybranyUżytkownik.
            Ustawienia.Handler.UstawUzytkownika(kier);
        }

        [Fact]
        public void Zmiana_brygady_i_ilosci_dopiero_na_zapisanym_zleceniu()
        {
            var przyciski = new List<bool>();
            // Steps: open a new order, add a line of 2 of product 4 for Stolarnia, then on the
            // order window record the button states, try both buttons and accept.
            Okna(() => F_Zlecenie.PopUp(), ("F_Zlecenie", z => Klik(z, "f_dodaj_pozycje_Click")),
                ("F_DodajPozycje", d => DodajPozycje(d, 4, 2m, stolarnia)), ("F_Zlecenie", z =>
                {
                    // Read before Zaznacz, while no line is selected.
                    przyciski.AddRange(new[] { Przycisk(z, "f_zmianaBrygady"), Przycisk(z, "f_zmienIlosc") }.Select(b => b.Enabled));
                    Zaznacz(z);
                    // The two clicks run on the still unsaved order; the checks after the window
                    // closes show they saved nothing.
                    Przycisk(z, "f_zmianaBrygady").PerformClick();
                    Przycisk(z, "f_zmienIlosc").PerformClick();
                    Klik(z, "f_akceptuj_Click");
                }));
            Assert.Equal(new[] { false, false }, przyciski);
            // Single() below throws if any other order exists, so the test needs this to be the
            // first order saved.
            Assert.True(Zlecenie.Wczytaj_Wszystkie(out Zlecenie[] zl, bp, bp.BazaMagazyn, bp.BazaKadry));
            // The accepted order with its line is the only one: the two buttons saved nothing.
            var id = zl.Single().Id;
            Assert.Single(zl[0].Pozycje);

            // On the saved order: the quantity, then the crew of its line; each reopens the window with the order reloaded.
            Okna(() => F_Zlecenie.PopUp(id), ("F_Zlecenie", z => { Zaznacz(z); Przycisk(z, "f_zmienIlosc").PerformClick(); }), ("adInputNumericBox", w => Wpisz(w, 3m)),
                ("F_Zlecenie", z => { Zaznacz(z); Przycisk(z, "f_zmianaBrygady").PerformClick(); }), ("adInputListBox`1", w => Wpisz(w, lakiernia)), ("F_Zlecenie", z => z.Close()));
            Zlecenie.Wczytaj(out Zlecenie z2, bp, bp.BazaMagazyn, bp.BazaKadry, id, false);
            // Both changes must reach the database: quantity 2 became 3 and the line moved from
            // Stolarnia to Lakiernia.
            Assert.Equal(new object[] { 3m, lakiernia.Id }, new object[] { z2.Pozycje.Single().Ilosc_Zlecenia, z2.Pozycje.Single().Stanowisko_Id });

            // With view-only access the saved order offers no quantity change, on the panel or in the menu.
            var podglad = new List<bool>();
            var kier = Ustawienia.Handler.WybranyUżytkownik;
            // The settings are shared by all tests, so the finally block puts full access back
            // even when a step throws.
            Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(kier, DostepDoZlecenProdukcji.TylkoPodglad);
            try
            {
                Okna(() => F_Zlecenie.PopUp(id), ("F_Zlecenie", z =>
                {
                    // The menu items are reached through the drop-down button's DropDownControl.
                    var menu = (DevExpress.Utils.Menu.DXPopupMenu)((DevExpress.XtraEditors.DropDownButton)Pole(z, "f_edytujPozycje")).DropDownControl;
                    // The caption is compared with its '&' mnemonic marker included.
                    podglad.AddRange(new[] { Przycisk(z, "f_zmienIlosc").Enabled, menu.Items.Any(i => i.Caption == "&Zmień zleconą ilość") });
                    z.Close();
                }));
            }
            finally { Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(kier, DostepDoZlecenProdukcji.PelnyDostep); }
            Assert.Equal(new[] { false, false }, podglad);

            // A draft saved in the year before is numbered on acceptance from this year's counter, after the order above.
            Okna(() => F_Zlecenie.PopUp(), ("F_Zlecenie", z => Klik(z, "f_dodaj_pozycje_Click")),
                ("F_DodajPozycje", d => DodajPozycje(d, 4, 1m, stolarnia)), ("F_Zlecenie", z => Klik(z, "f_tylkoZapisz_Click")));
            Zlecenie.Wczytaj_Wszystkie(out zl, bp, bp.BazaMagazyn, bp.BazaKadry);
            // A draft has no number yet, so it is the one order with an empty Nazwa.
            var szkic = zl.Single(x => x.Nazwa == "").Id;
            // Moves the draft's creation date back one year straight in the table, so only
            // acceptance can set the year of its number.
            bp.Baza.Zapytanie("UPDATE _produkcjaGT_Zlecenie SET DataUtworzenia = @d WHERE Id = @id",
                new[] { new System.Data.SqlClient.SqlParameter("@d", DateTime.Now.AddYears(-1)), new System.Data.SqlClient.SqlParameter("@id", szkic) });
            Okna(() => F_Zlecenie.PopUp(szkic), ("F_Zlecenie", z => Klik(z, "f_akceptuj_Click")));
            Zlecenie.Wczytaj(out z2, bp, bp.BazaMagazyn, bp.BazaKadry, szkic, false);
            // The order accepted above took number 1 of this year, so the draft gets "ZP 0002/"
            // plus the current year, not a number in the year it was created.
            Assert.Equal("ZP 0002/" + DateTime.Now.Year, z2.Nazwa);
        }

        [Fact]
        public void Akceptacja_paczki_z_biura_otwiera_sie_kierownikowi()
        {
            var zawieszka = new EtykietaPozycjiZlecenia(bp, bp.BazaMagazyn, bp.BazaKadry) { Id = 1, NumerPelny = "ZAW 1", Towar_Id = 4, Ilosc = 2 };
            // Okno, from AdministracjaTests, opens the window for a label that exists only in
            // memory; the test expects the window to end with Cancel.
            Assert.Equal(DialogResult.Cancel, Okno<F_AkcjaZawieszki>(() => F_AkcjaZawieszki.PopUp(zawieszka, StatusEtykietaPozycjiZlecenia.Sprawdzone)));
        }

        [Fact]
        public void Dodaj_towar_i_zrzut_do_Excela_na_elementach_zlecenia_przed_otwarciem_zakladki()
        {
            var arkusz = new List<string>();
            var siatka = new List<string>();
            decimal wpisana = -1;
            string naglowek = "";
            // Kept so the console can be restored after the export has written its message.
            var wyjscie = Console.Out;
            // The order starts with one element, 8 of product 2, which the sheet check below reads
            // as NOGA-01.
            Okna(() => F_Zlecenie.PopUp(null, new Dictionary<int, decimal> { { 2, 8m } }), ("F_Zlecenie", z =>
                {
                    var sw = new StringWriter();
                    // The export writes the saved file's path to the console, and that is the only
                    // place the test can read it from.
                    Console.SetOut(sw);
                    try { Klik(z, "f_zrzutDoExcela_Click"); } finally { Console.SetOut(wyjscie); }
                    // The grid formats its column headers too, with row index -1.
                    try { z.GetType().GetMethod("f_pozycje_CellFormatting", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(z, new object[] { null, new DataGridViewCellFormattingEventArgs(1, -1, "", typeof(string), new DataGridViewCellStyle()) }); }
                    catch (Exception ex) { naglowek = ex.InnerException?.GetType().Name ?? ex.GetType().Name; }
                    // The path is the text after " shown as ", trimmed; without that marker, index
                    // [1] throws.
                    using (var x = new OfficeOpenXml.ExcelPackage(new FileInfo(sw.ToString().Split(new[] { " shown as " }, StringSplitOptions.None)[1].Trim())))
                    {
                        var ark = x.Workbook.Worksheets.First();
                        // Row 1 holds the headers; rows are read until column 1 is empty, each as
                        // symbol and quantity, e.g. "NOGA-01 8".
                        for (int r = 2; ark.Cells[r, 1].Text != ""; r++) arkusz.Add(ark.Cells[r, 1].Text + " " + ark.Cells[r, 4].Text);
                    }
                    // Clicked while the elements tab has not been opened yet.
                    Klik(z, "f_dodajTowar_Click");
                }), ("adWybierzTowary", w =>
                {
                    var g = ((adKontrolki.GridScheme.adGridScheme)Pole(w, "adGridScheme1")).GridView;
                    // The chooser's first column holds the product record itself, so the row is
                    // found by its Symbol.
                    g.SelectRow(Enumerable.Range(0, g.RowCount).Single(i => ((tordeTo.Encje.ITowarERP)((DataRowView)g.GetRow(i)).Row[0]).Symbol == "BLAT-01"));
                    Klik(w, "f_add_Click");
                    Klik(w, "f_wybierz_Click");
                }), ("F_Zlecenie", z =>
                {
                    var tc = (DevExpress.XtraTab.XtraTabControl)Pole(z, "xtraTabControl1");
                    // The tab is opened only now, after the product was added.
                    tc.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Pole(z, "xtraTabPage2");
                    var el = (DataGridView)Pole(z, "f_elementy");
                    // The added product is expected after the starting element: NOGA-01, then
                    // BLAT-01.
                    siatka.AddRange(el.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                    // A quantity typed in the form the cell shows is taken as typed.
                    el.Rows[0].Cells[((DataGridViewColumn)Pole(z, "dataGridViewTextBoxColumn5")).Index].Value = string.Format("{0:# ##0.000}", 5m).Trim();
                    // Cell 0 holds the bound ZlecenieElement, so the parsed quantity is read from
                    // the record, not from the text.
                    wpisana = ((ZlecenieElement)el.Rows[0].Cells[0].Value).Ilosc;
                    z.Close();
                }));
            Assert.Equal(new[] { "NOGA-01 8" }, arkusz);
            Assert.Equal(new[] { "NOGA-01", "BLAT-01" }, siatka);
            Assert.Equal(5m, wpisana);
            Assert.Equal("", naglowek);
        }

        static Button Przycisk(Form z, string n) => (Button)Pole(z, n);

        /// <summary>
        /// The window's line buttons act on the selected cells; the tests always use the first
        /// line.
        /// </summary>
        static void Zaznacz(Form z)
        {
            var g = (DataGridView)Pole(z, "f_pozycje");
            g.ClearSelection();
            g.Rows[0].Cells[1].Selected = true;
        }

        /// <summary>
        /// Adds one line per call: the chosen product is the only row in the chosen list, so its
        /// quantity is set at row 0.
        /// </summary>
        static void DodajPozycje(Form d, int towar, decimal ilosc, Stanowisko brygada)
        {
            var gs = (adKontrolki.GridScheme.adGridScheme)Pole(d, "adGridScheme1");
            gs.Filtr1.UstawByNapis("Wyroby gotowe");
            var g = gs.GridView;
            // Products are matched by the Id in column 0; Single throws if the "Wyroby gotowe"
            // filter shows no row or more than one with that Id.
            g.SelectRow(Enumerable.Range(0, g.RowCount).Single(i => Convert.ToInt32(((DataRowView)g.GetRow(i)).Row[0]) == towar));
            Klik(d, "f_add_Click");
            ((DevExpress.XtraGrid.Views.Grid.GridView)Pole(d, "f_wybrane_view")).SetRowCellValue(0, "Ilość", ilosc);
            var b = ((adKontrolki.Layout.adPoleList)Pole(d, "f_brygady")).ValueControl;
            // The brigade is matched by Id; if none matches, FindIndex gives -1 and the list is
            // left with no selection.
            b.SelectedIndex = b.Items.Cast<object>().ToList().FindIndex(x => (x as Stanowisko)?.Id == brygada.Id);
            Klik(d, "f_wybierz_Click");
        }

        /// <summary>Types the value into an input box's field, or picks it in its list, and confirms.</summary>
        static void Wpisz(Form w, object wartosc)
        {
            // Walks the whole control tree breadth-first, so fields nested in panels are reached
            // too.
            var pola = new Queue<Control>(new[] { (Control)w });
            while (pola.Count > 0)
            {
                var c = pola.Dequeue();
                // The cast needs a decimal, e.g. 3m, not an int.
                if (c is NumericUpDown n) n.Value = (decimal)wartosc;
                else if (c is ComboBox cb) cb.SelectedIndex = cb.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == wartosc.ToString());
                foreach (Control d in c.Controls) pola.Enqueue(d);
            }
            ((Button)w.AcceptButton).PerformClick();
        }

        /// <summary>Runs otworz; a timer answers message boxes (Yes, else OK) and runs, a tick each, the steps on the top
        /// window when its type is the step's and it was on top at the tick before (a list that loads when its window
        /// is shown has loaded); a top window that waits for no step is closed after a while.</summary>
        static void Okna(Action otworz, params (string forma, Action<Form> krok)[] kroki)
        {
            var q = new Queue<(string forma, Action<Form> krok)>(kroki);
            // Counts idle ticks; 20 ticks of 300 ms is about 6 seconds before a window waiting for
            // no step is closed.
            int czeka = 0;
            // A step runs only on a window already on top at the tick before, so one that has just
            // appeared gets one more tick to load.
            Form poprzednie = null;
            // A WinForms timer ticks only while a message loop runs, such as that of a window
            // otworz shows; it is disposed once otworz returns.
            using (var t = new Timer { Interval = 300 })
            {
                // Order of checks in each tick: message box, then a new top window, then the next
                // step, then the idle count.
                t.Tick += (s, e) =>
                {
                    // The last visible form in OpenForms is taken as the top window.
                    var w = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (w?.GetType().Name == "MessageBoxForm")
                    {
                        // The text is recorded in the fixture so tests can check which messages
                        // appeared.
                        ProdukcjaFixture.Zamkniete.Add(w.Text);
                        var b = w.Controls.OfType<Button>().OrderBy(x => x.Text.Contains("Yes") ? 0 : 1).First();
                        // BeginInvoke makes the click run after this tick handler returns instead
                        // of inside it; the steps below are run the same way.
                        w.BeginInvoke((Action)b.PerformClick);
                    }
                    else if (w != poprzednie) poprzednie = w;
                    else if (q.Count > 0 && w?.GetType().Name == q.Peek().forma) { var krok = q.Dequeue().krok; czeka = 0; w.BeginInvoke((Action)(() => krok(w))); }
                    else if (++czeka > 20) { czeka = 0; w?.Close(); }
                };
                // Started before otworz, because otworz does not return until its windows are
                // closed.
                t.Start();
                otworz();
            }
        }
    }
}
