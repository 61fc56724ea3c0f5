/*
 * Wraps a DevExpress grid in a header of up to ten list filters and five date filters, plus a
 * footer showing refresh time, elapsed time and a result counter. Every filter pick, the refresh
 * button, the filter reset and the footer link go the same way: first the abort path
 * (AdGridScheme_PrzerwanoDane), then the ZaladujListe event. A reload is bracketed by
 * ZalpamietajUklad, which saves scroll, selection and filters and shows a wait form, and
 * PrzywrocUklad, which restores them and starts the once-a-second elapsed-time timer. The
 * Przeladowywanie flag set between the two stops the reload's own column changes from calling
 * ZapiszUkladKolumn. WywolajZaladujDane runs ZaladujDane on a BackgroundWorker and pumps UI
 * messages until it ends or is aborted, while the Ustaw* helpers format columns, add sums and bind
 * external filters by absolute column index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adKontrolki.GridScheme;
using adWspolne;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;

namespace adKontrolki.GridScheme
{
    public partial class adGridScheme : UserControl
    {

        #region PRZECHWYTYWANIE SLOWNIKOW

        /// <summary>
        /// Builds a new array on every read, ordered Filtr1 to Filtr10, so index i holds
        /// Filtr(i+1); replacing an element in the returned array changes nothing in the control.
        /// </summary>
        public adFiltr[] Filtry
        {
            get { return new adFiltr[] { Filtr1, Filtr2, Filtr3, Filtr4, Filtr5, Filtr6, Filtr7, Filtr8, Filtr9, Filtr10 }; }
        }
        /// <summary>
        /// Content serialization lets a form hosting this control persist the filter's own property
        /// values in its designer code, even though the property has no setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr1
        {
            get { return adFiltr1; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr2
        {
            get { return adFiltr2; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr3
        {
            get { return adFiltr3; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr4
        {
            get { return adFiltr4; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr5
        {
            get { return adFiltr5; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr6
        {
            get { return adFiltr6; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr7
        {
            get { return adFiltr7; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr8
        {
            get { return adFiltr8; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr9
        {
            get { return adFiltr9; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltr Filtr10
        {
            get { return adFiltr10; }
        }
        
        //**********************************************************************************************************
        
        public adFiltrDaty[] FiltryDat
        {
            // A fresh five-element array on each read, in the order FiltrDaty1 to FiltrDaty5,
            // mirroring Filtry.
            get { return new adFiltrDaty[] { FiltrDaty1, FiltrDaty2, FiltrDaty3, FiltrDaty4, FiltrDaty5 }; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltrDaty FiltrDaty1
        {
            get { return adFiltrDaty1; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltrDaty FiltrDaty2
        {
            get { return adFiltrDaty2; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltrDaty FiltrDaty3
        {
            get { return adFiltrDaty3; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltrDaty FiltrDaty4
        {
            get { return adFiltrDaty4; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adFiltrDaty FiltrDaty5
        {
            get { return adFiltrDaty5; }
        }

        //**********************************************************************************************************

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adGridButton GridButton { get { return adGridButton1; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adGridControl GridControl { get { return adGridControl1; } }
        /// <summary>
        /// Read through adGridControl's own GridView property; every formatting, sorting and mouse
        /// helper below works on the view returned here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridView GridView { get { return GridControl.GridView; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public adSave Save { get { return adSave1; } }

        #endregion

        #region ATRYBUTY
        /// <summary>
        /// Changing the text changes the label's width, which adLabel1_Paint turns into the width
        /// of header column 1 on the next paint.
        /// </summary>
        public string NapisFiltrów
        {
            get { return adLabel1.Text; }
            set { adLabel1.Text = value; }
        }
        /// <summary>
        /// Moves the three filter rows of tableLayoutPanel3 between its rows 0, 1 and 2; row 1 has
        /// zero height unless DodatkoweFiltry is on, so whichever panel lands there is hidden.
        /// </summary>
        public bool ZamienFiltry
        {
            get { return zamienfiltry; }
            set
            {
                // Without extra filters only rows 0 and 2 are visible, so true shows the date
                // filters (tableLayoutPanel4) on top and the first list filters
                // (tableLayoutPanel2) below, and false does the reverse.
                if (!this.dodatkoweFiltry)
                {
                    if (value)
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 2);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 1);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 0);
                    }
                    else
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 0);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 1);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 2);
                    }
                }
                else
                {
                    // With extra filters all three rows are visible; list filters stay on top, and
                    // true puts the date filters in the middle with the second list row
                    // (tableLayoutPanel7) at the bottom, while false swaps those two.
                    if (value)
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 0);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 1);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 2);                    
                    }
                    else
                    {
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel2, 0);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel4, 2);
                        this.tableLayoutPanel3.SetRow(this.tableLayoutPanel7, 1);
                    }
                }
                // The placement depends on DodatkoweFiltry at the moment of this set and is not
                // redone when DodatkoweFiltry changes later.
                zamienfiltry = value;
            }
        }

        /// <summary>
        /// The setter only ever hides filters 6 to 10, and it does so on both true and false
        /// whenever DodatkoweFiltry is off; nothing here makes them visible again.
        /// </summary>
        public virtual bool FiltryWczytane
        {
            get { return filtryWczytane; }
            set 
            { 
                filtryWczytane = value;
                if (!DodatkoweFiltry)
                {
                    Filtr6.Visible = false;
                    Filtr7.Visible = false;
                    Filtr8.Visible = false;
                    Filtr9.Visible = false;
                    Filtr10.Visible = false;
                }
            }
        }
        /// <summary>
        /// The help control is shown only for a non-empty key; both null and an empty string hide
        /// it.
        /// </summary>
        public string HasloWiki
        {
            get { return adPomoc1.HasloWiki; }
            set
            {
                adPomoc1.HasloWiki = value;

                if (value == null || value.Length == 0)
                    adPomoc1.Visible = false;
                else
                    adPomoc1.Visible = true;
            }
        }
        /// <summary>
        /// Turning the counter on or off always resets its text to "0 wyników"; the real counts
        /// appear at the next data source, filter or selection change, through
        /// gridView2_DataSourceChanged.
        /// </summary>
        public virtual bool Licznik
        {
            get { return licznik; }
            set 
            { 
                licznik = value;
                f_licznik.Visible = value; 
                f_licznik.Text = "0 wyników"; 
            }
        }
        /// <summary>
        /// A hidden header row has height 0; otherwise its height is 40 px, or 60 px when
        /// DodatkoweFiltry is on. The DodatkoweFiltry setter writes 40 or 60 without checking this
        /// flag, so setting it later shows the header again.
        /// </summary>
        public virtual bool UkryjBelke
        {
            get { return ukryjBelke; }
            set 
            { 
                ukryjBelke = value;
                if (ukryjBelke)
                    tableLayoutPanel1.RowStyles[0].Height = 0;
                else
                {
                    if (!DodatkoweFiltry)
                        tableLayoutPanel1.RowStyles[0].Height = 40;
                    else
                        tableLayoutPanel1.RowStyles[0].Height = 60;
                }
            }
        }
        /// <summary>
        /// The header rows use percent styles, so heights of 1/1/1 split the 60 px header into
        /// three 20 px filter rows, while 1/0/1 splits the 40 px header into two rows and collapses
        /// the middle one.
        /// </summary>
        public virtual bool DodatkoweFiltry
        {
            get { return dodatkoweFiltry; }
            set
            {
                dodatkoweFiltry = value;
                if (dodatkoweFiltry)
                {
                    this.tableLayoutPanel3.RowStyles[0].Height = 1;
                    this.tableLayoutPanel3.RowStyles[1].Height = 1;
                    this.tableLayoutPanel3.RowStyles[2].Height = 1;
                    this.tableLayoutPanel1.RowStyles[0].Height = 60;
                }
                else
                {
                    this.tableLayoutPanel3.RowStyles[0].Height = 1;
                    this.tableLayoutPanel3.RowStyles[1].Height = 0;
                    this.tableLayoutPanel3.RowStyles[2].Height = 1;
                    this.tableLayoutPanel1.RowStyles[0].Height = 40;
                }
            }
        }

        #endregion

        #region WYLICZENIA

        /// <summary>
        /// The current background worker; WywolajZaladujDane replaces it on every call, and the
        /// abort path unhooks and cancels it.
        /// </summary>
        public System.ComponentModel.BackgroundWorker Worker;
        /// <summary>
        /// Raised with the original sender by every filter selection, filter reset, refresh button
        /// press and footer link click, always right after the abort path has run.
        /// </summary>
        public event EventHandler ZaladujListe;
        /// <summary>
        /// Raised from Worker_DoWork on the worker thread with null sender and args; its
        /// subscribers run off the UI thread. Whether it has subscribers also selects the wait form
        /// in ZalpamietajUklad.
        /// </summary>
        public event EventHandler ZaladujDane;
        /// <summary>
        /// Three states: false while a worker runs, true after it completes normally, null after an
        /// abort. The wait loop in WywolajZaladujDane exits on anything but false.
        /// </summary>
        public bool? WorkerReady { get; private set; } = false;
               
        /// <summary>
        /// Set to null at the start of every WywolajZaladujDane call; this class never fills it.
        /// </summary>
        public DataTable Tabela = null;
        #endregion

        #region KONSTRUKTOR I DESTRUKTOR

        public adGridScheme()
        {
            InitializeComponent();
            
            // Both lists must exist before the mouse and sort handlers hooked below can run, since
            // those handlers call Contains on them without a null check.
            podlinkowane_kolumny = new List<int>();
            dokumentowe_kolumny = new List<int>();

            GridView.MouseMove += GridView_MouseMove;
            GridView.MouseDown += GridView_MouseDown;
            GridView.RowCellStyle += GridView_RowCellStyle;
            GridView.ColumnChanged += gridView2_ColumnChanged;
            GridView.ColumnPositionChanged += gridView2_ColumnPositionChanged;
            GridView.EndSorting += GridView_EndSorting;

            // MouseMove and MouseDown call ContainsKey on this dictionary without a null check, so
            // it has to be in place before the grid receives mouse input; WylaczFiltry fills it.
            GridControl.PodlaczoneFiltry = new Dictionary<int, adFiltr>();
            
            // -1 marks a top row and a selection that were never saved; PrzywrocUklad clamps or
            // passes these values on.
            ZapamietanyTopRowIndex = -1;
            ZapamietanyTopColCoord = 0;
            ZapamietanyWybranyWiersz = -1;
            GridView.CustomColumnSort += GridView_CustomColumnSort;
            
            // Sets again the same margins the designer code assigns.
            adSave1.Margin = new Padding(0,0,0,0);
            adPomoc1.Margin = new Padding(8, 0, 0, 0);

            // The private event is handed to the cancellable wait form in ZalpamietajUklad, so the
            // wait form can start the abort path.
            PrzerwanoDane += AdGridScheme_PrzerwanoDane;
        }
        /// <summary>
        /// Abort path. It unhooks the completion handler so that a late completion cannot set
        /// WorkerReady to true, requests cancellation, and then raises the public Przerwano.
        /// Exceptions from the worker calls are swallowed, so Przerwano is still raised.
        /// </summary>
        void AdGridScheme_PrzerwanoDane(object sender, EventArgs e)
        {
            try
            {
                if (Worker != null)
                {
                    // Null ends the wait loop in WywolajZaladujDane, because that loop only
                    // continues while the value is false.
                    WorkerReady = null;
                    Worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
                    Worker.CancelAsync();
                }
            }
            catch
            {
            }

            if (Przerwano != null)
                Przerwano(sender, e);

        }

        #endregion

        #region POLA
        /// <summary>
        /// Row handle of the linked cell under the mouse, or -1; as an unset int field it starts at
        /// 0, not -1, until the first mouse move.
        /// </summary>
        int rowHandle;
        /// <summary>
        /// Column of the hovered linked cell; together with rowHandle it picks the single cell that
        /// GridView_RowCellStyle underlines.
        /// </summary>
        GridColumn column;
        /// <summary>
        /// Absolute column indices whose cells act as hyperlinks on hover; set through
        /// PodlinkujKolumny, PodlinkujKolumne and OdlinkujKolumne.
        /// </summary>
        List<int> podlinkowane_kolumny;
        /// <summary>
        /// Absolute column indices sorted by GridView_CustomColumnSort as document numbers.
        /// </summary>
        private List<int> dokumentowe_kolumny;
        private int ZapamietanyTopRowIndex;
        private int ZapamietanyWybranyWiersz;
        /// <summary>
        /// True from ZalpamietajUklad until PrzywrocUklad finishes; while set, column width,
        /// position, sort and fill changes do not call ZapiszUkladKolumn.
        /// </summary>
        private bool Przeladowywanie;
        /// <summary>
        /// Horizontal scroll offset (LeftCoord) saved before a reload; 0 means do not restore it.
        /// </summary>
        private int ZapamietanyTopColCoord;
        /// <summary>
        /// Set when a reload starts and used to compute the refresh duration shown in the footer.
        /// </summary>
        DateTime data_startu_odswiezania;
        /// <summary>
        /// Set when a reload ends; the one-second timer shows the seconds since this moment.
        /// </summary>
        DateTime data_ostatniego_odswiezania;
        private bool zamienfiltry;
        protected bool filtryWczytane;
        protected bool licznik;
        protected bool ukryjBelke;
        protected bool dodatkoweFiltry;
        #endregion

        #region METODY
        /// <summary>
        /// Only the one cell recorded by MouseMove is styled steel blue and underlined; all other
        /// cells keep the view's appearance.
        /// </summary>
        void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (rowHandle != -1 && column != null)
            {
                if (rowHandle == e.RowHandle && column == e.Column)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
                    e.Appearance.Font = new Font(e.Appearance.Font, System.Drawing.FontStyle.Underline);
                }
            }
        }
        /// <summary>
        /// Tracks which linked cell is under the mouse. Refreshing the previously hovered row
        /// before and the new row after redraws the underline in its new place and removes it from
        /// the old one.
        /// </summary>
        void GridView_MouseMove(object sender, MouseEventArgs e)
        {
            MouseEventArgs e2 = e as MouseEventArgs;
            GridHitInfo hi = GridView.CalcHitInfo(new System.Drawing.Point(e2.X, e2.Y));
            GridHitTest ht = hi.HitTest;
            if (hi.Column != null)
            {
                GridView.RefreshRow(rowHandle);
                // A linked column takes the hand cursor and becomes the hovered cell that
                // RowCellStyle underlines.
                if (podlinkowane_kolumny.Contains(hi.Column.AbsoluteIndex))
                {
                    GridControl.Cursor = Cursors.Hand;
                    rowHandle = hi.RowHandle;
                    column = hi.Column;
                }
                else
                {
                    // Holding Alt over a column with no external filter also shows the hand
                    // cursor, hinting at the Alt-click filter in MouseDown, but no cell is marked
                    // as a link.
                    if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt && !GridControl.PodlaczoneFiltry.ContainsKey(hi.Column.AbsoluteIndex))
                    {
                        GridControl.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        GridControl.Cursor = Cursors.Arrow;
                        rowHandle = -1;
                        column = null;
                    }
                }
                GridView.RefreshRow(hi.RowHandle);
            }
            // A negative handle (header, empty area and the like) clears any hover, so the
            // underline does not stay behind when the mouse leaves the rows.
            if (hi.RowHandle < 0 && rowHandle != -1)
            {
                GridView.RefreshRow(rowHandle);
                GridControl.Cursor = Cursors.Arrow;
                rowHandle = -1;
                column = null;
                
            }
        }
        /// <summary>
        /// Alt plus a single left click on a cell whose column has no external filter sets that
        /// column's auto-filter to "starts with" the clicked value; any exception, such as clicking
        /// a row without a DataRow, is swallowed.
        /// </summary>
        void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                MouseEventArgs e2 = e as MouseEventArgs;
                if (GridView != null && e2 != null)
                {
                    GridHitInfo hi = GridView.CalcHitInfo(new Point(e2.X, e2.Y));
                    GridHitTest ht = hi.HitTest;
                    if (e.Clicks == 1 && e.Button == MouseButtons.Left && hi.Column != null)
                    {
                        if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt && !GridControl.PodlaczoneFiltry.ContainsKey(hi.Column.AbsoluteIndex))
                        {
                            // The value is read from the DataRow by the column's AbsoluteIndex, so
                            // this only works while the grid columns keep the DataTable's column
                            // order.
                            string nap = GridControl.GridView.GetDataRow(hi.RowHandle).ItemArray[hi.Column.AbsoluteIndex].NaString();
                            // When the auto-filter row is hidden, the grid button's find action
                            // runs first, so the new filter is visible to the user.
                            if (!GridControl.GridView.OptionsView.ShowAutoFilterRow)
                                adGridButton1.znajdzToolStripMenuItem_Click(sender, e);
                            // Single quotes are doubled for the filter expression: a cell AB'C
                            // gives StartsWith([Field], 'AB''C').
                            GridView.Columns[hi.Column.AbsoluteIndex].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, nap, "StartsWith([" + hi.Column.FieldName + "], '" + (nap ?? "").Replace("'", "''") + "')", "");
                        }
                    }                    
                }
            }
            catch
            {
                // nic
            }
        }        
        
        /// <summary>
        /// Sort for document-number columns. Empty values come first. Two non-empty values are
        /// compared by the number after the last '/', and on a tie by the number before the first
        /// '/' (the second space-separated word when a space is present). Other columns are left
        /// unhandled.
        /// </summary>
        void GridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            GridView gridView = sender as GridView;
            if (gridView == null)
                return;
            try
            {
                if (this.dokumentowe_kolumny.Contains(e.Column.AbsoluteIndex))
                {
                    string string1 = gridView.GetListSourceRowCellValue(e.ListSourceRowIndex1, e.Column.FieldName).NaString().Trim();
                    string string2 = gridView.GetListSourceRowCellValue(e.ListSourceRowIndex2, e.Column.FieldName).NaString().Trim();
                    // The three empty-value checks cover every case where at least one side is
                    // blank: both blank are equal, and a blank sorts before a non-blank.
                    if (string1 == "" && string2 == "")
                    {
                        e.Result = 0;
                        e.Handled = true;
                    }

                    if (string1 == "" && string2 != "")
                    {
                        e.Result = -1;
                        e.Handled = true;
                    }

                    if (string1 != "" && string2 == "")
                    {
                        e.Result = 1;
                        e.Handled = true;
                    }

                    // Example: "A 12/45" and "A 3/45" both end in 45, so i equals j; their first
                    // parts contain spaces, so k=12 and l=3, and the result is 1.
                    if (string1.Trim().Length > 0 && string2.Trim().Length > 0)
                    {
                        try
                        {
                           
                            int i = (string1.Split('/')).Last().OczyscIntegera().NaInt();
                            int j = (string2.Split('/')).Last().OczyscIntegera().NaInt();
                            int k = ( string1.Split('/')[0]).Trim().OczyscIntegera().NaInt();
                            int l = ( string2.Split('/')[0]).Trim().OczyscIntegera().NaInt();
                            // If only one side has a space, Split(' ')[1] on the other side
                            // throws, and the catch below reports the two values as equal.
                            if (string1.Split('/')[0].Contains(' ') || string2.Split('/')[0].Contains(' '))
                            {
                                k = ( string1.Split('/')[0].Split(' ')[1]).Trim().OczyscIntegera().NaInt();
                                l = ( string2.Split('/')[0].Split(' ')[1]).Trim().OczyscIntegera().NaInt();
                            }

                            if (i < j)
                            {
                                e.Result = -1;
                                e.Handled = true;
                            }

                            if (i > j)
                            {
                                e.Result = 1;
                                e.Handled = true;
                            }

                            // When the trailing numbers are equal, the leading numbers decide.
                            if (i == j)
                            {
                                e.Result = Comparer<int>.Default.Compare(10000 + k, 10000 + l);
                                e.Handled = true;
                            }
                        }
                        catch
                        {
                            e.Result = 0;
                            e.Handled = true;
                        }
                                            
                    }
                    else
                    {
                        
                    }
                }
                else
                {
                    // porzuc
                }
            }
            catch (Exception)
            {
                e.Result = 0;
                e.Handled = true;

            }
        }

        /// <summary>
        /// Adds a single column without clearing the others and switches it to custom sort so the
        /// handler above is called; a duplicate index is ignored. A one-argument call binds here,
        /// so UstawTypDokumentu(3) adds column 3, while UstawTypDokumentu(3, 4) replaces the whole
        /// list.
        /// </summary>
        public void UstawTypDokumentu(int kolumna)
        {
            if (!this.dokumentowe_kolumny.Contains(kolumna))
            {
                this.dokumentowe_kolumny.Add(kolumna);
                GridView.Columns[kolumna].SortMode = ColumnSortMode.Custom;
            }
        }

        /// <summary>
        /// Clears the list first; columns dropped from it keep SortMode.Custom, but the sort
        /// handler no longer handles them.
        /// </summary>
        public void UstawTypDokumentu(params int[] kolumny)
        {
            this.dokumentowe_kolumny.Clear();
            foreach (int kolumna in kolumny)
            {
                if (!this.dokumentowe_kolumny.Contains(kolumna))
                {
                    this.dokumentowe_kolumny.Add(kolumna);
                    GridView.Columns[kolumna].SortMode = ColumnSortMode.Custom;
                }
            }
        }

        /// <summary>
        /// Replaces the linked set completely; duplicate indices in the argument are added only
        /// once.
        /// </summary>
        public void PodlinkujKolumny(params int[] kolumny)
        {
            podlinkowane_kolumny.Clear();
            foreach (int kolumna in kolumny)
            {
                PodlinkujKolumne(kolumna);
            }
        }
        public void PodlinkujKolumne(int kolumna)
        {
            if (!podlinkowane_kolumny.Contains(kolumna))
                podlinkowane_kolumny.Add(kolumna);
        }
        public void OdlinkujKolumne(int kolumna)
        {
            if (podlinkowane_kolumny.Contains(kolumna))
                podlinkowane_kolumny.Remove(kolumna);
        }

        /// <summary>
        /// The spaces in the format are literal characters that act as digit-group separators;
        /// three decimals, right-aligned. The decimal point follows the current culture.
        /// </summary>
        public void UstawTypDecimal(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        /// <summary>
        /// Two decimals with space-separated digit groups, right-aligned.
        /// </summary>
        public void UstawTypDecimal2(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:# ##0.00}";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        public void UstawTypDecimal1(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:# ##0.0}";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        /// <summary>
        /// No decimals; the value is rounded for display only, and the stored data is unchanged.
        /// </summary>
        public void UstawTypInteger(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:# ##0}";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        /// <summary>
        /// Two decimals followed by a literal " zł" suffix.
        /// </summary>
        public void UstawTypWalutowy(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        /// <summary>
        /// Three decimals followed by a space and the given unit text.
        /// </summary>
        public void UstawTypJednostki3(int[] kolumny, string jednostka)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:# ##0.000} " + jednostka;
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        /// <summary>
        /// Date and time patterns are applied with FormatType.Custom; like the numeric types, they
        /// align right.
        /// </summary>
        public void UstawTypDatyCzasu(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        public void UstawTypDatyCzasuHHmmss(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        public void UstawTypDaty(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "dd.MM.yyyy";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        public void UstawTypCzasuHHmm(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "HH:mm";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        public void UstawTypCzasuHHmmss(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "HH:mm:ss";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        /// <summary>
        /// Shows the value as stored, followed by " %"; the format has no % specifier, so 12.5
        /// shows as 12.50 % and is not multiplied by 100.
        /// </summary>
        public void UstawTypProcent(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:0.00} %";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        public void UstawTypProcentPelny(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].DisplayFormat.FormatType = FormatType.Custom;
                GridView.Columns[kolumna].DisplayFormat.FormatString = "{0:0} %";
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }
        /// <summary>
        /// The bar range is 0 to 100, so values must be whole percents: 45 fills 45% of the bar and
        /// shows its title.
        /// </summary>
        public void UstawTypProcentPelnyProgressBar(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                RepositoryItemProgressBar br = new RepositoryItemProgressBar();
                
                br.Minimum = 0;
                br.Maximum = 100;
                br.Appearance.BorderColor = Color.White;
                br.BorderStyle = BorderStyles.Simple;
                br.PercentView = true;
                br.ProgressViewStyle = ProgressViewStyle.Solid;
                br.ShowTitle = true;
                GridView.Columns[kolumna].ColumnEdit = br;
            }
        }
        /// <summary>
        /// A memo editor with wrapping off, together with RowAutoHeight for the whole view, lets
        /// rows grow to fit text that contains line breaks.
        /// </summary>
        public void UstawTypTekstowy(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                RepositoryItemMemoEdit item = new RepositoryItemMemoEdit();
                GridControl.RepositoryItems.Add(item);

                GridView.Columns[kolumna].ColumnEdit = item;
                GridView.Columns[kolumna].AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

            }
            // RowAutoHeight is a view-wide setting, so it affects every row, not only the listed
            // columns.
            GridView.OptionsView.RowAutoHeight = true;      
        }
        public void UstawTypObrazek(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                RepositoryItemImageEdit item = new RepositoryItemImageEdit();
                GridControl.RepositoryItems.Add(item);

                GridView.Columns[kolumna].ColumnEdit = item;

            }
            GridView.OptionsView.RowAutoHeight = true;
        }
        public void UstawDoPrawej(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            }
        }

        /// <summary>
        /// Footer sums only appear because the designer code turns ShowFooter on; the format is
        /// written to the column's SummaryItem after a Sum item has been appended.
        /// </summary>
        public void UstawSumatorWStopce(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
                GridView.Columns[kolumna].SummaryItem.DisplayFormat = "{0:# ##0.000}";
            }
        }
        public void UstawSumatorWStopce2(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
                GridView.Columns[kolumna].SummaryItem.DisplayFormat = "{0:# ##0.00}";
            }
        }
        public void UstawSumatorWStopce1(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
                GridView.Columns[kolumna].SummaryItem.DisplayFormat = "{0:# ##0.0}";
            }
        }
        /// <summary>
        /// "{0:0}" shows the sum as a whole number without digit groups.
        /// </summary>
        public void UstawSumatorWStopce0(params int[] kolumny)
        {

            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
                GridView.Columns[kolumna].SummaryItem.DisplayFormat = "{0:0}";
            }
        }
        public void UstawSumatorWalutowyWStopce(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                GridView.Columns[kolumna].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
                GridView.Columns[kolumna].SummaryItem.DisplayFormat = "{0:# ##0.00} zł";
            }
        }

        /// <summary>
        /// kolumny and prefix are parallel arrays, so prefix needs at least as many entries. An
        /// empty prefix gives a bare number; prefix "Suma" gives "Suma {0:# ##0.000}". The sum is
        /// shown in the group footer under its own column.
        /// </summary>
        public void UstawSumatorWGrupie3(int[] kolumny, string[] prefix)
        {
            var a = 0;
            foreach (int kolumna in kolumny)
            {
                var item = new GridGroupSummaryItem();
                item.FieldName = GridView.Columns[kolumna].FieldName;
                item.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                item.DisplayFormat = (prefix[a] == "" ? "" : prefix[a] + " ") + "{0:# ##0.000}";
                item.ShowInGroupColumnFooter = GridView.Columns[kolumna];
                GridView.GroupSummary.Add(item);
                a++;
            }
        }
        public void UstawSumatorWGrupie2(int[] kolumny, string[] prefix)
        {
            var a = 0;
            foreach (int kolumna in kolumny)
            {
                var item = new GridGroupSummaryItem();
                item.FieldName = GridView.Columns[kolumna].FieldName;
                item.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                item.DisplayFormat = (prefix[a] == "" ? "" : prefix[a] + " ") + "{0:# ##0.00}";
                item.ShowInGroupColumnFooter = GridView.Columns[kolumna];
                GridView.GroupSummary.Add(item);
                a++;
            }
        }
        public void UstawSumatorWGrupie1(int[] kolumny, string[] prefix)
        {
            var a = 0;
            foreach (int kolumna in kolumny)
            {
                var item = new GridGroupSummaryItem();
                item.FieldName = GridView.Columns[kolumna].FieldName;
                item.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                item.DisplayFormat = (prefix[a] == "" ? "" : prefix[a] + " ") + "{0:# ##0.0}";
                item.ShowInGroupColumnFooter = GridView.Columns[kolumna];
                GridView.GroupSummary.Add(item);
                a++;
            }
        }
        public void UstawSumatorWGrupie0(int[] kolumny, string[] prefix)
        {
            var a = 0;
            foreach (int kolumna in kolumny)
            {
                var item = new GridGroupSummaryItem();
                item.FieldName = GridView.Columns[kolumna].FieldName;
                item.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                item.DisplayFormat = (prefix[a] == "" ? "" : prefix[a] + " ") + "{0:0}";

                item.ShowInGroupColumnFooter = GridView.Columns[kolumna];
                GridView.GroupSummary.Add(item);
                a++;
            }
            
            
        }
        
        /// <summary>
        /// ustawia dowolną formę sumatora wg podanych danych
        /// </summary>
        /// <param name="kolumna">ordynal kolumny</param>
        /// <param name="prefix">prefix wyświetlany przed sumatorem</param>
        /// <param name="format">format wyświetlany</param>
        /// <param name="typ">typ funkcji sumatora</param>
        public void UstawFunkcjeNaGrupie(string kolumna, string prefix, string format, DevExpress.Data.SummaryItemType typ)
        {
            // Adds a group summary by field name rather than index; with ShowInGroupColumnFooter
            // null it is not tied to a footer column. prefix and format are joined with no space
            // between them.
            var item = new GridGroupSummaryItem();
            item.FieldName = kolumna;
            item.ShowInGroupColumnFooter = null;
            item.SummaryType = typ;
            item.DisplayFormat = prefix + format;
            GridView.GroupSummary.Add(item);
        } 
        /// <summary>
        /// For each pair of a column index and a filter, it turns off the grid's own filtering on
        /// the column and registers the external filter under the column's index. Both arrays are
        /// read by position, so filtry needs at least as many entries as kolumny.
        /// </summary>
        public void WylaczFiltry(int[] constWlaczFiltrDlaKolumn, params adFiltr[] WlaczoneFiltry)
        {
            // The parameters carry the names the callers give them.
            int[] kolumny = constWlaczFiltrDlaKolumn;
            adFiltr[] filtry = WlaczoneFiltry;
            for (int i = 0; i<kolumny.Count(); i++)
            {
                GridView.Columns[kolumny[i]].OptionsFilter.AllowAutoFilter = false;
                GridView.Columns[kolumny[i]].OptionsFilter.AllowFilter = false;
                // A column that is already registered keeps its first filter; only its grid filter
                // options are switched off again.
                if (adGridControl1.PodlaczoneFiltry != null)
                {
                    if (!adGridControl1.PodlaczoneFiltry.ContainsKey(kolumny[i]))
                    {
                        // A null filter is still registered, which is enough to block the
                        // Alt-click filter and the Alt hint cursor for that column.
                        adGridControl1.PodlaczoneFiltry.Add(kolumny[i], filtry[i]);
                        if (filtry[i] != null)
                            filtry[i].KolumnaGrida = GridView.Columns[kolumny[i]];
                    }
                }
            }
            
        }
        /// <summary>
        /// By field name; a name that is not in the view throws to the caller, unlike the index
        /// versions below.
        /// </summary>
        public void UkryjKolumne(string kolumna)
        {
            GridView.Columns[kolumna].Visible = false;
        }
        /// <summary>
        /// Also removes the column from the customization form, so the user cannot bring it back
        /// from there.
        /// </summary>
        public void UkryjCalkowicieKolumne(string kolumna)
        {
            GridView.Columns[kolumna].Visible = false;
            GridView.Columns[kolumna].OptionsColumn.ShowInCustomizationForm = false;
        }
        /// <summary>
        /// Errors for individual indices, for example out of range, are swallowed, and the loop
        /// goes on with the next index.
        /// </summary>
        public void UkryjKolumny(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                try
                {
                    GridView.Columns[kolumna].Visible = false;
                }
                catch
                {
                }
            }
        }
        public void UkryjCalkowicieKolumny(params int[] kolumny)
        {
            foreach (int kolumna in kolumny)
            {
                try
                {
                    GridView.Columns[kolumna].Visible = false;
                    GridView.Columns[kolumna].OptionsColumn.ShowInCustomizationForm = false;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Reads the view's non-public fViewInfo field by reflection; if the field is not found,
        /// the null FieldInfo throws and the method returns null.
        /// </summary>
        GridViewInfo GetGridViewInfo(GridView view)
        {
            try
            {
                System.Reflection.FieldInfo fi = typeof(GridView).GetField("fViewInfo",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
                    );
                return fi.GetValue(view) as GridViewInfo;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Call before reloading data, and pair it with PrzywrocUklad afterwards: it saves filters,
        /// top row, horizontal scroll and the first selected row, stamps the refresh start, and
        /// shows a wait form.
        /// </summary>
        public void ZalpamietajUklad()
        {
            try
            {
                adGridControl1.ZapamietajFiltry();
                ZapamietanyTopRowIndex = adGridControl1.GridView.TopRowIndex;
                try
                {
                    ZapamietanyTopColCoord = GridView.LeftCoord;
                }
                catch
                {
                    ZapamietanyTopColCoord = 0;
                }
                // Only the first selected row handle is kept; with no selection, -1 is saved.
                if (adGridControl1.GridView.GetSelectedRows().Count() > 0)
                    ZapamietanyWybranyWiersz = adGridControl1.GridView.GetSelectedRows()[0];
                else
                    ZapamietanyWybranyWiersz = -1;
                f_data_odswiezenia.Text = "Data odświeżenia: " + DateTime.Now.DataTimePL();
                data_startu_odswiezania = DateTime.Now;
                try
                {
                    try
                    {
                        // Any wait form still showing is closed first, so the new one is not
                        // opened on top of an old one.
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();
                    }
                    catch
                    {
                    }
                    // With no subscriber to either Przerwano or ZaladujDane, a plain wait form is
                    // shown. Otherwise DemoWaitForm2 is shown and gets PrzerwanoDane as a command
                    // argument, so the wait form can start the abort.
                    if (Przerwano == null && ZaladujDane == null)
                    {
                        Type frm = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        SplashScreenManager.ShowForm(this, frm, false, false);
                        SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie");
                    }
                    else
                    {
                        Type frm = typeof(DemoWaitForm2);
                        SplashScreenManager.ShowForm(this, frm, false, false);
                        SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie");
                        SplashScreenManager.Default.SendCommand(null, PrzerwanoDane);
                    }
                }
                catch
                {
                }
                // Group summaries are dropped on every reload; callers add them again with the
                // UstawSumatorWGrupie methods after loading.
                adGridControl1.GridView.GroupSummary.Clear();
                Przeladowywanie = true;
            }
            catch
            {
                Przeladowywanie = true;
                ZapamietanyTopRowIndex = 0;
                ZapamietanyTopColCoord = 0;
                ZapamietanyWybranyWiersz = 0;
            }
        }
        public event EventHandler Przerwano;
        private event EventHandler PrzerwanoDane;
        /// <summary>
        /// Call after new data is in the grid. It restores filters and the column layout, then
        /// scroll and selection, updates the footer, starts the timer, closes the wait form, and
        /// clears Przeladowywanie, also on failure.
        /// </summary>
        public void PrzywrocUklad()
        {
            try
            {                
                adGridControl1.PrzywrocFiltry();
                // The grid control's PrzywracanieKolumn flag asks for a one-time reset: it is
                // cleared first, the layout is reset through WyczyscUkladKolumn and then saved;
                // otherwise the saved layout is loaded. Przeladowywanie is still true here, so
                // only the explicit save runs.
                if (GridControl.PrzywracanieKolumn == true)
                {
                    GridControl.PrzywracanieKolumn = false;
                    WyczyscUkladKolumn();
                    ZapiszUkladKolumn();
                }
                else
                    WczytajUkladKolumn();

                // The top row is clamped to the new row count: a saved 120 with 50 rows becomes
                // 49. A saved -1 is passed on unchanged.
                if (ZapamietanyTopRowIndex != -1 && ZapamietanyTopRowIndex > adGridControl1.GridView.RowCount - 1)
                { adGridControl1.GridView.TopRowIndex = adGridControl1.GridView.RowCount - 1; }
                else
                { adGridControl1.GridView.TopRowIndex = ZapamietanyTopRowIndex; }

                if (ZapamietanyTopColCoord != 0)
                {
                    try
                    {
                        GridView.LeftCoord = ZapamietanyTopColCoord;
                    }
                    catch
                    { 
                    }
                }
                adGridControl1.GridView.ClearSelection();
                // The selection is restored by row handle, not by record, so after the data
                // changes the same position is selected even if it now holds another record.
                adGridControl1.GridView.SelectRow(ZapamietanyWybranyWiersz);

                // The elapsed time is turned into a DateTime from ticks and shown as minutes and
                // seconds only: 75 s shows 01:15, and 3725 s shows 02:05 because the hours are
                // dropped.
                f_czas_wykonywania.Text = "Czas odświeżania: " + (new DateTime((DateTime.Now - data_startu_odswiezania).Ticks)).ToString("mm:ss");
                data_ostatniego_odswiezania = DateTime.Now;
                // Starts the one-second tick that updates the time since the last refresh; the
                // designer code never enables it, so nothing ticks before the first restore.
                f_stoper1s.Enabled = true;
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch
                {
                }
                Przeladowywanie = false;
            }
            catch
            {
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch
                {
                }
                Przeladowywanie = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// The first column of the upper list-filter row is resized to the filter's new width. The
        /// abort and the reload run only when ZaladujListe has a subscriber; otherwise the worker
        /// is left running too.
        /// </summary>
        private void adFiltr1_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[0].Width = adFiltr1.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltr2_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[1].Width = adFiltr2.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltr3_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[2].Width = adFiltr3.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltr4_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[3].Width = adFiltr4.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        /// <summary>
        /// The fifth filter sits in the last column of its row, so its width is not copied into the
        /// column style.
        /// </summary>
        private void adFiltr5_Wybrano(object sender, EventArgs e)
        {
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        /// <summary>
        /// Filters 6 to 9 resize the columns of the second list-filter row (tableLayoutPanel7) in
        /// the same way.
        /// </summary>
        private void adFiltr6_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[0].Width = adFiltr6.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltr7_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[1].Width = adFiltr7.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltr8_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[2].Width = adFiltr8.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltr9_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[3].Width = adFiltr9.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltr10_Wybrano(object sender, EventArgs e)
        {
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }
        
        /// <summary>
        /// Date filters 1 to 4 resize the matching columns of the date row (tableLayoutPanel4); the
        /// fifth date filter, in the last column, does not.
        /// </summary>
        private void adFiltrDaty1_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[0].Width = adFiltrDaty1.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty2_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[1].Width = adFiltrDaty2.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty3_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[2].Width = adFiltrDaty3.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty4_Wybrano(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[3].Width = adFiltrDaty4.Width;
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adFiltrDaty5_Wybrano(object sender, EventArgs e)
        {
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }
        
        private void adLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void adLinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void adLinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void adLinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Protected virtual, so a derived control can replace what the grid button's refresh does.
        /// </summary>
        protected virtual void adGridButton1_Odswież(object sender, EventArgs e)
        {
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        /// <summary>
        /// All fifteen filters are reset first and the list is then reloaded once.
        /// </summary>
        private void adGridButton1_ResetujFiltry(object sender, EventArgs e)
        {
            adFiltr1.ResetujWartosc();
            adFiltr2.ResetujWartosc();
            adFiltr3.ResetujWartosc();
            adFiltr4.ResetujWartosc();
            adFiltr5.ResetujWartosc();
            adFiltr6.ResetujWartosc();
            adFiltr7.ResetujWartosc();
            adFiltr8.ResetujWartosc();
            adFiltr9.ResetujWartosc();
            adFiltr10.ResetujWartosc();

            adFiltrDaty1.ResetujWartosc();
            adFiltrDaty2.ResetujWartosc();
            adFiltrDaty3.ResetujWartosc();
            adFiltrDaty4.ResetujWartosc();
            adFiltrDaty5.ResetujWartosc();

            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        private void adLabel1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every paint of the label: the column becomes the measured text width plus 5 px,
        /// truncated, so a measured 48.7 gives 53.
        /// </summary>
        private void adLabel1_Paint(object sender, PaintEventArgs e)
        {
            this.tableLayoutPanel3.ColumnStyles[1].Width = (int)e.Graphics.MeasureString(adLabel1.Text, adLabel1.Font).Width+5;
        }

        /// <summary>
        /// When a filter's default value changes, only its column width is updated; no reload
        /// follows. Filters 5 and 10 and date filter 5 have no such handler.
        /// </summary>
        private void adFiltr1_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[0].Width = adFiltr1.Width;
        }

        private void adFiltr2_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[1].Width = adFiltr2.Width;
        }

        private void adFiltr3_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[2].Width = adFiltr3.Width;
        }

        private void adFiltr4_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel2.ColumnStyles[3].Width = adFiltr4.Width;
        }

        private void adFiltr6_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[0].Width = adFiltr6.Width;
        }

        private void adFiltr7_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[1].Width = adFiltr7.Width;
        }

        private void adFiltr8_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[2].Width = adFiltr8.Width;
        }

        private void adFiltr9_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel7.ColumnStyles[3].Width = adFiltr9.Width;
        }

        private void adFiltrDaty1_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[0].Width = adFiltrDaty1.Width;
        }

        private void adFiltrDaty2_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[1].Width = adFiltrDaty2.Width;
        }

        private void adFiltrDaty3_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[2].Width = adFiltrDaty3.Width;
        }

        private void adFiltrDaty4_DeaultChange(object sender, EventArgs e)
        {
            tableLayoutPanel4.ColumnStyles[3].Width = adFiltrDaty4.Width;
        }

        /// <summary>
        /// User changes to column width, position or sort are saved at once, but not those made by
        /// a reload.
        /// </summary>
        private void gridView2_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            if (Przeladowywanie == false)
                this.ZapiszUkladKolumn();
        }
        private void gridView2_ColumnPositionChanged(object sender, EventArgs e)
        {
            if (Przeladowywanie == false)
                this.ZapiszUkladKolumn();
        }
        private void GridView_EndSorting(object sender, EventArgs e)
        {
            if (Przeladowywanie == false)
                this.ZapiszUkladKolumn();
        }
        private void gridView2_ColumnChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Nadpisać, najlepiej używając //periodic_column_setup2 i //periodic_column_setup_all
        /// </summary>
        public virtual void WyczyscUkladKolumn()
        { }
 
        /// <summary>
        /// Nadpisać, najlepiej używając //periodic_column_setup2 i //periodic_column_setup_all
        /// </summary>
        public virtual void ZapiszUkladKolumn()
        { }
        /// <summary>
        /// Nadpisać, najlepiej używając //periodic_column_setup2 i //periodic_column_setup_all
        /// </summary>
        public virtual void WczytajUkladKolumn()
        { }

        private void adGridControl1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the whole seconds since the last restore, formatted by mmss; errors are swallowed
        /// so the timer keeps running.
        /// </summary>
        private void f_stoper1s_Tick(object sender, EventArgs e)
        {
            try
            {
                int sekund = (int)(DateTime.Now - data_ostatniego_odswiezania).TotalSeconds;
                f_czas_od_odswiezenia.Text = "Czas od odświeżenia: " + sekund.mmss();
            }
            catch
            {
            }
        }


        /// <summary>
        /// The footer link triggers the same abort and reload as the refresh button; it is virtual
        /// so a derived control can change it.
        /// </summary>
        protected virtual void adLinkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ZaladujListe != null)
            {
                AdGridScheme_PrzerwanoDane(sender, e);
                ZaladujListe(sender, e);
            }
        }

        /// <summary>
        /// Checked, which is the default from the designer, fits all columns to the grid width. The
        /// choice is saved with the column layout unless a reload is in progress.
        /// </summary>
        private void f_wypełnij_CheckedChanged(object sender, EventArgs e)
        {
            adGridControl1.GridView.OptionsView.ColumnAutoWidth = f_wypełnij.Checked;
            if (Przeladowywanie == false)
                this.ZapiszUkladKolumn();
        }

        /// <summary>
        /// Zwraca zaznaczony wiersz z podanego rekordu
        /// </summary>
        public T WybranyWiersz<T>(int rowHandle)
        {
            // Returns the first DataTable column of the given row when its boxed value is exactly
            // T: an int id column gives the id for T=int, but default 0 for T=long.
            // Non-DataRowView rows throw and also give default.
            try
            {
                DataRowView dr = null;
                dr = (DataRowView)GridView.GetRow(rowHandle);
                if (dr != null && dr.Row.ItemArray.Count() > 0 && dr.Row.ItemArray[0] is T)
                    return (T)dr.Row.ItemArray[0];
                else
                    return default(T);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Zwraca zaznaczony wiersz
        /// </summary>
        public T WybranyWiersz<T>()
        {
            // Uses only the first entry of GetSelectedRows; with no selection it returns
            // default(T).
            try
            {
                DataRowView dr = null;
                if (GridView.SelectedRowsCount > 0)
                {
                    dr = (DataRowView)GridView.GetRow(GridView.GetSelectedRows()[0]);
                    if (dr.Row.ItemArray.Count() > 0 && dr.Row.ItemArray[0] is T)
                        return (T)dr.Row.ItemArray[0];
                    else return default(T);
                }
                else return default(T);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Zwraca zaznaczone wiersze
        /// </summary>        
        public T[] WybraneWiersze<T>()
        {
            // Returns null, not an empty array, when nothing is selected; selected rows whose
            // first value is not T are skipped, so the result can be shorter than the selection.
            try
            {
                DataRowView dr = null;
                if (GridView.SelectedRowsCount > 0)
                {
                    List<T> lista = new List<T>();
                    for (int i = 0; i < GridView.SelectedRowsCount; i++)
                    {
                        dr = (DataRowView)GridView.GetRow(GridView.GetSelectedRows()[i]);
                        if (dr.Row.ItemArray.Count() > 0 && dr.Row.ItemArray[0] is T)
                            lista.Add((T)dr.Row.ItemArray[0]);
                    }
                    return lista.ToArray();
                }
                else return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Zwraca zaznaczony wiersz z podanego zdarzenia
        /// </summary>
        public T WybranyWierszRowClick<T>(RowClickEventArgs e)
        {
            // The clicked row is only checked to exist; the value returned comes from the first
            // selected row, and with no selection the index throws and default(T) is returned.
            try
            {
                DataRowView dr = (DataRowView)GridView.GetRow(e.RowHandle);
                if (dr != null)
                {
                    dr = (DataRowView)GridView.GetRow(GridView.GetSelectedRows()[0]);
                    if (dr.Row.ItemArray.Count() > 0 && dr.Row.ItemArray[0] is T)
                        return (T)dr.Row.ItemArray[0];
                    else 
                        return default(T);
                }
                else
                    return default(T);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Shown as selected/total with a Polish ending chosen from the total's digits: ending in
        /// 2, 3 or 4 gives "wyniki", exactly 1 gives "wynik", anything else gives "wyników"; for
        /// example 0/23 gives "wyniki". It runs on data source, column filter and selection
        /// changes.
        /// </summary>
        private void gridView2_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                f_licznik.Text = "";
                if (Licznik)
                {
                    
                    f_licznik.Text = gridView2.SelectedRowsCount.ToString() + "/" + gridView2.DataRowCount.ToString() + " wyników";
                    if (gridView2.DataRowCount.ToString().EndsWith("2") ||
                        gridView2.DataRowCount.ToString().EndsWith("3") ||
                        gridView2.DataRowCount.ToString().EndsWith("4"))
                        f_licznik.Text = gridView2.SelectedRowsCount.ToString() + "/" + gridView2.DataRowCount.ToString() + " wyniki";
                    if (gridView2.DataRowCount.ToString() == "1")
                        f_licznik.Text = gridView2.SelectedRowsCount.ToString() + "/" + gridView2.DataRowCount.ToString() + " wynik";
                }
            }
            catch
            {
                f_licznik.Text = "";
            }
        }

        private void gridView2_RowUpdated(object sender, RowObjectEventArgs e)
        {
        }

        /// <summary>
        /// The counter includes the selected count, so it is recalculated on every selection
        /// change; the handler ignores its arguments, which makes nulls acceptable.
        /// </summary>
        private void gridView2_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            gridView2_DataSourceChanged(null, null);
        }

        /// <summary>
        /// Blocks the caller until ZaladujDane finishes on a new BackgroundWorker, after abandoning
        /// any previous worker. It sleeps 40 ms and pumps messages in a loop, so the UI stays
        /// responsive. An abort during the wait sets WorkerReady to null and ends the loop early,
        /// with Tabela possibly still null.
        /// </summary>
        public void WywolajZaladujDane()
        {            
            Tabela = null;
            if (this.Worker != null)
            {
                try
                {
                    WorkerReady = null;
                    this.Worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
                    this.Worker.CancelAsync();
                }
                catch
                {
                    // not much
                }
            }

            this.Worker = new System.ComponentModel.BackgroundWorker();
            if (this.Worker != null)
            {
                this.Worker.WorkerSupportsCancellation = true;
                this.Worker.DoWork += Worker_DoWork;
                this.Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            }
            // Must be false before the worker starts, or the wait loop below would not run.
            WorkerReady = false;
            this.Worker.RunWorkerAsync();
            // DoEvents processes user input, so filter clicks handled during this wait run their
            // abort path and ZaladujListe from inside the loop.
            while (WorkerReady == false)
            {
                System.Threading.Thread.Sleep(40);
                System.Windows.Forms.Application.DoEvents();
            }
        }
        /// <summary>
        /// Raised through the synchronization context captured when the worker was started,
        /// normally the UI thread. It only changes false to true, so an abort's null stays, and a
        /// worker that threw still ends the wait.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
           if (WorkerReady == false)
                WorkerReady = true;            
        }
        /// <summary>
        /// Runs on a thread-pool thread; ZaladujDane subscribers must not touch controls directly
        /// from here.
        /// </summary>
        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (ZaladujDane != null)
                ZaladujDane(null, null);
        }

        /// <summary>
        /// components owns the one-second timer created in the designer code, so disposing it stops
        /// the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

    }
}
