/*
 * Shows one production assignment in a modal window: its order, worker, dates and notes in
 * read-only fields, plus a grid of the components it needs, set against stock in the hall's
 * warehouses. PopUp builds the form, stores the assignment in przydzial and fills the header
 * fields. It then calls ZaladujListe to build and bind the component table, and only then shows
 * the dialog. While the dialog is open, RowCellStyle colours each grid row by comparing need with
 * stock. The two buttons act on the stored assignment: one prints a production card, the other
 * releases the assignment for work.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class F_Surowce : Form
    {
        /// <summary>
        /// Assignment shown by this window; it is set only in PopUp, and both click handlers read
        /// it, so the form must be opened through PopUp.
        /// </summary>
        Przydział przydzial;

        public F_Surowce()
        {
            InitializeComponent();
            // Keeping the vertical scrollbar always shown keeps the grid's usable width the same
            // whether or not the rows overflow.
            gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
        }

        /// <summary>
        /// Builds the dialog for one assignment, fills the fields, loads the grid, shows it modally
        /// and returns the user's DialogResult; the using block disposes the form once the dialog
        /// closes.
        /// </summary>
        public static DialogResult PopUp(Przydział _przydzial)
        {
            using (var frm = new F_Surowce())
            {
                frm.Text = _przydzial.ToString();
                frm.przydzial = _przydzial;
                frm.f_zlecenie2.Value = _przydzial.ToString();
                frm.f_status2.Value = ExStatusPrzydziału.GetNapis(_przydzial.StatusPrzydzialu);
                frm.f_terminZlecenia.Value = _przydzial.PozycjaZlecenia.TerminRealizacji();
                // The assignment date field is made visible only when a date exists; otherwise it
                // keeps the visibility set in the designer.
                if (_przydzial.DataPrzydzielenia != null)
                {
                    frm.f_dataPrzydzielenia.Value = _przydzial.DataPrzydzielenia.Value;
                    frm.f_dataPrzydzielenia.Visible = true;
                }
                frm.f_brygadzista2.Value = _przydzial.PozycjaZlecenia.Stanowisko.Nazwa + "-" + _przydzial.Brygadzista;
                frm.f_kierownik2.Value = _przydzial.PozycjaZlecenia.Zlecenie.Stanowisko.Nazwa + "-" + _przydzial.PozycjaZlecenia.Zlecenie.Użytkownik;
                frm.f_uwagaNaZleceniu.Value = _przydzial.PozycjaZlecenia.Zlecenie.Info;

                // Before production is recorded (Produkcja null), the label uses the station's
                // worker, or the station's user when no worker is assigned. Once production
                // exists, it uses the worker from the production record. The result is always
                // "station-person".
                if (_przydzial.Produkcja == null) frm.f_pracownik2.Value = _przydzial.StanowiskoPracownika.Nazwa + "-" + (_przydzial.StanowiskoPracownika.Pracownik?.ToString() ?? _przydzial.StanowiskoPracownika.Użytkownik.ToString());
                else frm.f_pracownik2.Value = _przydzial.StanowiskoPracownika.Nazwa + "-" + _przydzial.Produkcja.Pracownik;

                // The worker's default station is taken the same way as the worker above, with "-"
                // when there is no worker or the worker has no default station.
                if (_przydzial.Produkcja == null) frm.f_stacjaRobocza2.Value = _przydzial.StanowiskoPracownika.Pracownik?.DomyslnaStacja?.ToString() ?? "-";
                else frm.f_stacjaRobocza2.Value = _przydzial.Produkcja.Pracownik.DomyslnaStacja == null ? "-" : _przydzial.Produkcja.Pracownik.DomyslnaStacja.ToString();

                frm.f_uwagiPozycji.Value = _przydzial.PozycjaZlecenia.Info;
                // The delivery code is appended in brackets only when it isn't the empty string;
                // for example, name "A" with code "K1" gives "A [K1]".
                frm.f_komplet2.Value = _przydzial.PozycjaZlecenia.Nazwa + (_przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + _przydzial.PozycjaZlecenia.KodDostawy + "]");
                // The unit is Jm when the ordered item's PrzelicznikJm is 1, otherwise
                // JmPrzelicznika, and it is appended right after the formatted number.
                if (_przydzial.Produkcja == null) frm.f_zlecono2.Value = string.Format("{0:# ##0.000}", _przydzial.Ilosc) + (frm.przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? frm.przydzial.PozycjaZlecenia.TowarGT.Jm : frm.przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                else
                {
                    // Once production exists, the same field shows ordered and produced quantities
                    // side by side, both in the unit chosen above.
                    frm.f_zlecono2.Caption = "Ilość zlecona/wykonana:";
                    frm.f_zlecono2.Value = string.Format("{0:# ##0.000}", _przydzial.Ilosc) + (frm.przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? frm.przydzial.PozycjaZlecenia.TowarGT.Jm : frm.przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika) + " / " + string.Format("{0:# ##0.000}", _przydzial.Produkcja.Ilosc) + (frm.przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? frm.przydzial.PozycjaZlecenia.TowarGT.Jm : frm.przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                }
                frm.f_uwagiBrygadzisty2.Value = _przydzial.DodatkoweInfo;

                // The grid is filled before ShowDialog so it is complete when the window first
                // appears.
                frm.ZaladujListe(_przydzial);

                // The readiness button is turned on only for assignments still in normal mode; its
                // handler moves the flag out of that mode.
                if (_przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb)
                {
                    frm.f_ustawGotowosc.Visible = true;
                    frm.f_ustawGotowosc.Enabled = true;
                }
                // Without a production card template there is nothing to print, so the print
                // button is hidden and disabled.
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji == null)
                {
                    frm.f_drukuj.Visible = false;
                    frm.f_drukuj.Enabled = false;
                }
                // When neither button is enabled, the button row (row index 2) collapses to zero
                // height. If the assignment is not in normal mode, this check depends on the
                // designer's initial state of the readiness button.
                if (!frm.f_ustawGotowosc.Enabled && !frm.f_drukuj.Enabled)
                { frm.tableLayoutPanel1.RowStyles[2].Height = 0f; };
                //Właściwa operacja

                return frm.ShowDialog();
            }
        }

        /// <summary>
        /// Builds an eleven-column DataTable with one row per component of the ordered item, binds
        /// it to the grid and then formats the columns by index. Column 0 holds the component
        /// object, 4 the total need and 9 the stock total, and RowCellStyle reads those same
        /// indices. So the column order here and the indices used below must stay in step. If the
        /// ordered item cannot be fetched, the grid is left untouched and the error text is not
        /// shown.
        /// </summary>
        public void ZaladujListe(Przydział _przydzial)
        {
            DataTable fr_magazynywszystkieDataTable = new DataTable();
            // Column 0 keeps the component object itself; it is hidden later and read back in
            // RowCellStyle to check the item kind.
            fr_magazynywszystkieDataTable.Columns.Add("Skladnik", typeof(object));
            fr_magazynywszystkieDataTable.Columns.Add("Symbol", typeof(string));
            fr_magazynywszystkieDataTable.Columns.Add("Nazwa", typeof(string));
            fr_magazynywszystkieDataTable.Columns.Add("W komplecie", typeof(decimal));
            fr_magazynywszystkieDataTable.Columns.Add("W sumie", typeof(decimal));
            fr_magazynywszystkieDataTable.Columns.Add("Jm", typeof(string));
            // Warehouse names are built into the stock column headers; a missing auxiliary or
            // in-production warehouse gets a dash placeholder, and its column is hidden at the
            // end.
            fr_magazynywszystkieDataTable.Columns.Add("W mag. pom. " + (_przydzial.Hala.MagazynPomocniczy == null ? "-" : _przydzial.Hala.MagazynPomocniczy.Nazwa), typeof(decimal));
            fr_magazynywszystkieDataTable.Columns.Add("W mag. wej. " + _przydzial.Hala.MagazynWejscia.Nazwa, typeof(decimal));
            fr_magazynywszystkieDataTable.Columns.Add("W mag. pro. " + (_przydzial.Hala.MagazynWProdukcji == null ? "--" : _przydzial.Hala.MagazynWProdukcji.Nazwa), typeof(decimal));
            fr_magazynywszystkieDataTable.Columns.Add("W sumie na stanie", typeof(decimal));
            fr_magazynywszystkieDataTable.Columns.Add("Uwagi", typeof(string));

            ITowarERP TowarZlecony;
            string BłądPW;
            if (Program.BazaMagazyn.Towary.PobierzTowar(out TowarZlecony, out BłądPW, _przydzial.PozycjaZlecenia.IdTw_Sub))
            {
                // The group caption uses the ordered item's unit, picked the same way as in PopUp.
                groupControl1.Text = "Surowce dla: " + TowarZlecony.Nazwa + ", ilosć: " + string.Format("{0:# ##0.000}", _przydzial.Ilosc) + " " + (TowarZlecony.PrzelicznikJm == 1 ? TowarZlecony.Jm : TowarZlecony.JmPrzelicznika);

                // Each item pairs the set (Komplet) with one component (SkladnikKompletu) and the
                // component quantity per set (Ilosc), resolved for the assignment's norm and
                // buffer.
                foreach (var item in BazaSubiektExt.Skladniki(TowarZlecony, _przydzial.NormaProdukcji, _przydzial.Buffor))
                {
                    // Services are counted by delivery code when delivery codes are enabled in
                    // settings, and every other component uses plain warehouse stock.
                    if (item.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                    {

                        // Here stock comes from the per-delivery-code records and counts only
                        // records whose code equals the order line's code, or the universal code
                        // when that setting isn't empty. Per set = Ilosc / set PrzelicznikJm *
                        // component PrzelicznikJm; the total also multiplies by the assignment
                        // quantity. For example, Ilosc 2, set factor 1, component factor 1000 and
                        // assignment quantity 3 give 2000 and 6000. Stock values are scaled by the
                        // same component factor, so need and stock use one unit.
                        fr_magazynywszystkieDataTable.Rows.Add(
                            item.SkladnikKompletu,
                            item.SkladnikKompletu.Symbol,
                            item.SkladnikKompletu.Nazwa + (_przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + _przydzial.PozycjaZlecenia.KodDostawy + "]"),
                            ((item.Ilosc / item.Komplet.PrzelicznikJm) * item.SkladnikKompletu.PrzelicznikJm),
                            ((item.Ilosc / item.Komplet.PrzelicznikJm) * _przydzial.Ilosc * item.SkladnikKompletu.PrzelicznikJm),
                            item.SkladnikKompletu.PrzelicznikJm == 1 ? item.SkladnikKompletu.Jm : item.SkladnikKompletu.JmPrzelicznika,
                            (item?.SkladnikKompletu == null || _przydzial.Hala.MagazynPomocniczy == null) ? 0 : item.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynPomocniczy_Id && (s.KodDostawy == _przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm,
                            (item?.SkladnikKompletu == null) ? 0 : item.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id && (s.KodDostawy == _przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm,
                            (item?.SkladnikKompletu == null || _przydzial.Hala.MagazynWProdukcji == null) ? 0 : item.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id && (s.KodDostawy == _przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm,
                            (item?.SkladnikKompletu == null) ? 0 : item.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id && (s.KodDostawy == _przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm + (_przydzial.Hala.MagazynWProdukcji == null ? 0 : item.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id && (s.KodDostawy == _przydzial.PozycjaZlecenia.KodDostawy || (Ustawienia.Handler.ParametryMontazysta.KodUniwersalny != "" && s.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny))).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm),
                            item.SkladnikKompletu.Uwagi);
                    }
                    else
                    {

                        // Same columns as above, but stock is summed from all stock records of
                        // each warehouse with no code filter, and the name gets no code suffix. "W
                        // sumie na stanie" is input plus in-production only: input 10,
                        // in-production 4, auxiliary 7 gives 14.
                        fr_magazynywszystkieDataTable.Rows.Add(
                            item.SkladnikKompletu,
                            item.SkladnikKompletu.Symbol,
                            item.SkladnikKompletu.Nazwa,
                            ((item.Ilosc / item.Komplet.PrzelicznikJm) * item.SkladnikKompletu.PrzelicznikJm),
                            ((item.Ilosc / item.Komplet.PrzelicznikJm) * _przydzial.Ilosc * item.SkladnikKompletu.PrzelicznikJm),
                            item.SkladnikKompletu.PrzelicznikJm == 1 ? item.SkladnikKompletu.Jm : item.SkladnikKompletu.JmPrzelicznika,
                            (item?.SkladnikKompletu == null || _przydzial.Hala.MagazynPomocniczy == null) ? 0 : item.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynPomocniczy_Id).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm,
                            (item?.SkladnikKompletu == null) ? 0 : item.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm,
                            (item?.SkladnikKompletu == null || _przydzial.Hala.MagazynWProdukcji == null) ? 0 : item.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm,
                            (item?.SkladnikKompletu == null) ? 0 : item.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWejscia_Id).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm + (_przydzial.Hala.MagazynWProdukcji == null ? 0 : item.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == _przydzial.Hala.MagazynWProdukcji_Id).Sum(s => s.Stan) * item.SkladnikKompletu.PrzelicznikJm),
                            item.SkladnikKompletu.Uwagi);
                    }
                }


                // The grid is clearing its columns and dropping its old source before the new
                // table is bound. The grid then generates columns from the new table, which the
                // index-based setup below relies on. BeginUpdate and EndUpdate wrap all changes
                // into one redraw.
                adGridControl1.BeginUpdate();
                gridView1.Columns.Clear();
                adGridControl1.DataSource = null;
                adGridControl1.DataSource = fr_magazynywszystkieDataTable;
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit m;
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit Nazwa;
                m = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                Nazwa = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                adGridControl1.RepositoryItems.Add(m);
                adGridControl1.RepositoryItems.Add(Nazwa);
                //Symbol
                gridView1.Columns[1].ColumnEdit = m;
                //Nazwa
                gridView1.Columns[2].ColumnEdit = Nazwa;
                gridView1.OptionsView.RowAutoHeight = true;
                gridView1.Columns[0].Visible = false;
                gridView1.Columns[0].OptionsColumn.ShowInCustomizationForm = false;

                // Symbol and name get memo editors with wrapping turned off, so long text stays on
                // a single line.
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit LockedMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                adGridControl1.RepositoryItems.Add(LockedMemo);
                gridView1.Columns[1].ColumnEdit = LockedMemo;
                gridView1.Columns[1].AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit LockedMemo2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                adGridControl1.RepositoryItems.Add(LockedMemo2);
                gridView1.Columns[2].ColumnEdit = LockedMemo2;
                gridView1.Columns[2].AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                // W komplecie
                gridView1.Columns[3].DisplayFormat.FormatType = FormatType.Custom;
                // Per-set quantities show four decimals when the component precision setting is 4,
                // and three otherwise.
                if (Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow == 4) gridView1.Columns[3].DisplayFormat.FormatString = "{0:# ##0.0000}";
                else gridView1.Columns[3].DisplayFormat.FormatString = "{0:# ##0.000}";
                gridView1.Columns[3].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                // W sumie
                gridView1.Columns[4].DisplayFormat.FormatType = FormatType.Custom;
                // Total need is shown with three decimals and right-aligned, like the stock
                // columns that follow.
                gridView1.Columns[4].DisplayFormat.FormatString = "{0:# ##0.000}";
                gridView1.Columns[4].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                // Jm
                gridView1.Columns[5].Width = 30;

                // W mag pom
                gridView1.Columns[6].DisplayFormat.FormatType = FormatType.Custom;
                gridView1.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                gridView1.Columns[6].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // W mag wej
                gridView1.Columns[7].DisplayFormat.FormatType = FormatType.Custom;
                gridView1.Columns[7].DisplayFormat.FormatString = "{0:# ##0.000}";
                gridView1.Columns[7].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                // W mag pro
                gridView1.Columns[8].DisplayFormat.FormatType = FormatType.Custom;
                gridView1.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                gridView1.Columns[8].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // W sumie na stanie
                gridView1.Columns[9].DisplayFormat.FormatType = FormatType.Custom;
                // The stock total is formatted like the per-warehouse columns, so the two can be
                // read side by side.
                gridView1.Columns[9].DisplayFormat.FormatString = "{0:# ##0.000}";
                gridView1.Columns[9].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // Uwagi
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit LockedMemoUwagi = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                adGridControl1.RepositoryItems.Add(LockedMemoUwagi);
                // Remarks use their own memo editor with wrapping turned off, like the symbol and
                // name columns.
                gridView1.Columns[10].ColumnEdit = LockedMemoUwagi;
                gridView1.Columns[10].AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                gridView1.OptionsView.RowAutoHeight = true;

                // Columns for warehouses the hall lacks are hidden, since their cells were filled
                // with 0.
                if (_przydzial.Hala.MagazynPomocniczy == null) gridView1.Columns[6].Visible = false;
                if (_przydzial.Hala.MagazynWProdukcji == null) gridView1.Columns[8].Visible = false;
                gridView1.OptionsView.RowAutoHeight = true;

                adGridControl1.EndUpdate();
            }
        }

        private void f_surowce_view_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {

        }

        /// <summary>
        /// Colours a row by comparing total need (column 4) with stock total (column 9), only for
        /// goods, sets and services. Need above stock gives a pink shade, and need at or below
        /// stock gives a green shade. For example, need 6000 against stock 5000 is pink. Any
        /// exception, such as a column 0 value that isn't an ITowarERP, is swallowed and the cell
        /// keeps its default look.
        /// </summary>
        private void f_surowce_view_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows, so they get no colour.
                if (e.RowHandle >= 0)
                {
                    DataRowView row = (DataRowView)gridView1.GetRow(e.RowHandle);
                    ITowarERP towar = (ITowarERP)gridView1.GetRowCellValue(e.RowHandle, gridView1.Columns[0]);
                    // Values are turned into strings and parsed back with NaDecimal, so the
                    // comparison does not depend on the stored boxed type.
                    decimal wawNa = gridView1.GetRowCellValue(e.RowHandle, gridView1.Columns[4]).ToString().NaDecimal();
                    decimal wawAkk = gridView1.GetRowCellValue(e.RowHandle, gridView1.Columns[9]).ToString().NaDecimal();
                    if ((wawNa > wawAkk) && (towar.Rodzaj == RodzajTowaruERP.Towar || towar.Rodzaj == RodzajTowaruERP.Komplet || towar.Rodzaj == RodzajTowaruERP.Usluga))
                    {
                        // A cell already painted light grey (240,240,240) gets a darker pink than
                        // plain Pink, so the grey rows stay distinguishable.
                        if (e.Appearance.BackColor == Color.FromArgb(255, 240, 240, 240))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 240, 180, 190);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 240, 180, 190);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.Pink;
                            e.Appearance.BackColor2 = Color.Pink;
                        }
                    }
                    if ((wawNa <= wawAkk) && (towar.Rodzaj == RodzajTowaruERP.Towar || towar.Rodzaj == RodzajTowaruERP.Komplet || towar.Rodzaj == RodzajTowaruERP.Usluga))
                    {
                        // The same grey check picks a darker green than LightGreen for grey rows.
                        if (e.Appearance.BackColor == Color.FromArgb(255, 240, 240, 240))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 130, 220, 130);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 130, 220, 130);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Prints the production card for the stored assignment from the configured template,
        /// passing the current user's name. When printing fails, the error text returned by the
        /// call is shown.
        /// </summary>
        private void f_drukuj_Click(object sender, EventArgs e)
        {
            string BłądWydruku;
            if (
                !(Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujKarteProdukcyjna(out BłądWydruku, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji, null, przydzial, Ustawienia.Handler.WybranyUżytkownik.ToString(), false))
                )
            {
                MessageBox.Show("Błąd wydruku: " + BłądWydruku, "Wydruk karty produkcyjnej", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Releases a non-cancelled assignment for work after the user confirms. The flag is
        /// changed on the object first, and only that flag is saved. If saving fails, a warning is
        /// shown, and the object still holds the new value in memory. On success the button is
        /// disabled, so the release can't be repeated in this dialog.
        /// </summary>
        private void f_ustawGotowosc_Click(object sender, EventArgs e)
        {
            if (!przydzial.Anulowane)
            {
                if (MessageBox.Show("Czy przygotowanie jest wystarczające aby Pracownik mógł zacząć pracę?", "Zmiana statusu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    przydzial.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                    if (!przydzial.ZapiszTylkoFlagaUwonienia(Program.BazaProdukcji))
                        MessageBox.Show("Uwolnienie przydziału nie udało się.", Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                    {
                        MessageBox.Show("Przydział dopuszczony do produkcji", Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.f_ustawGotowosc.Enabled = false;
                    }
                }
            }
            else
            {
                // A cancelled assignment is not released; the message tells the user to return all
                // issued components to the warehouse.
                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.", "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
