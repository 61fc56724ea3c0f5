/*
 * Hosts the production order screen, with an Aktualne grid (adGridScheme1) and a Historia grid
 * (adGridScheme2) on two tabs and a row of buttons below them. ZapytanieAktualizacyjne reads the
 * Zlecenia_pola module setting and splits it into the shared oplist. It applies those values to
 * the Status column visibility and to one grid's filters, then reloads that grid; the tab-changing
 * handler and a hidden button also reload grids. Style handlers colour Status, Przypisanie and
 * Dostawa cells by value, and the Status editor handler keeps the toolbar buttons matched to the
 * focused row. Load subscribes to GlobalVariables.Redirect so global Towar_Nadzieduj requests open
 * a Z_Towar form, and the buttons open Z_ZlecenieProdukcji or Z_Towar forms.
 */
using adKontrolki;
using adKontrolki.GridScheme;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SZ_Moduł.SZ_Produkcja.Kreator;
using adDataBaza;
using DevExpress.LookAndFeel;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Kolceki.EventArgi;
using Produkcja.Kolceki;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Logistyka.ProduktyMagazynowe;
using System.Data.SqlClient;
using Produkcja.BazaProdukcja;
using DevExpress.XtraGrid.Views.Base;
using Produkcja.BazaProdukcja.ZleceniaProdukcjiNowe;
using adERP.modRaporty;
using adERP;
using adERP.modUstawienia.Handlowiec.ListaSlownikow;
using Produkcja.Ustawienia.Handlowiec.ListaSlownikow;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class Z_ZleceniaProdukcji : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Directory formed from the SZ_Produkcja_Dir setting plus a Pliki subfolder, ending in a
        /// backslash; for example, D:\Prod becomes D:\Prod\Pliki\. It is rebuilt on every
        /// ZapytanieAktualizacyjne call.
        /// </summary>
        string patch;
        /// <summary>
        /// Raw text of the Zlecenia_pola setting as read by the latest ZapytanieAktualizacyjne
        /// call.
        /// </summary>
        string filter;
        /// <summary>
        /// The setting split on '±'. Each position has a fixed meaning: 0 toggles the Status
        /// column, 1 gates the filter defaults, 2–6 are date filter kinds, and 31 gates the month
        /// range.
        /// </summary>
        string[] oplist;
        public Z_ZleceniaProdukcji()
        {
            // Builds both grids and the tabs, and wires the grid, tab, button and Load handlers
            // defined in this class.
            InitializeComponent();
            

        }
        #region metody 

        private void Z_ZleceniaProdukcji_Load(object sender, EventArgs e)
        {
            // Runs on every Load. From then on, every Redirect raised anywhere goes through
            // GlobalVariables_Redirect below.
            GlobalVariables.Redirect += GlobalVariables_Redirect;
        }

        /// <summary>
        /// Toggles the Status column in both grids, then works out a tab number from the tab
        /// control's children. It copies date kinds, month ranges, filter flags and default values
        /// from the setting into the matching grid, and reloads that grid. Positions are read by
        /// index, so when position 1 is "0" the setting must split into at least 32 parts, because
        /// index 31 is read.
        /// </summary>
        public void ZapytanieAktualizacyjne()
        {
            patch = adDataBaza.Ustawienia.SZ_Produkcja_Dir + "\\" + "Pliki" + "\\";
            // The setting is looked up with GlobalVariables.Baza_NexoSferaUser under the name
            // Zlecenia_pola. Its Wartosc must hold a non-null string for the cast and the Split
            // below to work.
            UstawienieModulu zapytanie = adDataBaza.Ustawienia.SZ_UstawModul(GlobalVariables.Baza_NexoSferaUser, "Zlecenia_pola");
            filter = (string)zapytanie.Wartosc;
            // Example: the text "1±0±Dowolny±..." gives oplist[0] = "1", oplist[1] = "0" and
            // oplist[2] = "Dowolny".
            oplist = filter.Split('±');
            #region kolumna statusu
            // Only the exact text "1" shows the column; any other value, including an empty part,
            // hides it. Both MainViews need a column named Status, and the same position controls
            // Aktualne and Historia together.
            if (oplist[0] == "1")
            {
                GridView gv = (GridView)adGridScheme1.GridControl.MainView;
                gv.Columns["Status"].Visible = true;
                gv = (GridView)adGridScheme2.GridControl.MainView;
                gv.Columns["Status"].Visible = true;
            }
            else
            {
                GridView gv = (GridView)adGridScheme1.GridControl.MainView;
                gv.Columns["Status"].Visible = false;
                gv = (GridView)adGridScheme2.GridControl.MainView;
                gv.Columns["Status"].Visible = false;
            }
            #endregion
            #region numer tab %)
            // Stays 0 unless a child's text ends in Page1 or Page2. Both 0 and 1 lead to the
            // default branch below, which configures the Aktualne grid.
            int TBref = 0;
            // The loop visits every child without stopping, so the last match decides. For
            // example, children ending in Page1 and then Page2 leave TBref at 2.
            foreach (Control c in xtraTabControl2.Controls)
            {

              // The suffix starts at the last "Page" in the control's ToString text, so only exact
              // endings match. A string ending "xtraTabPage1" gives "Page1", while one ending
              // "xtraTabPage12" gives "Page12" and matches neither test.
              if (c.ToString().Substring(c.ToString().LastIndexOf("Page")) == "Page1")
              {
                  TBref =1;
              }
              if (c.ToString().Substring(c.ToString().LastIndexOf("Page")) == "Page2")
              {
                  TBref =2;
              }
            }
            #endregion
            // A value of 2 fills and reloads adGridScheme2 (Historia); every other value fills and
            // reloads adGridScheme1 (Aktualne).
            switch (TBref)
            {
                case 2:
                    #region filtry dostaiwsiej ramki
                    // Filter settings are applied only when position 1 is exactly "0". With any
                    // other value the grid is just reloaded with the filters it already has.
                    if (oplist[1] == "0")
                        {
                            #region ustawienia filtrow daty
                            // Positions 2–6 map in order to FiltrDaty1–5. Enum.Parse accepts a
                            // member name such as Dowolny or its numeric value; text matching
                            // neither makes it throw, and nothing in this method catches that.
                            this.adGridScheme2.FiltrDaty1.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[2]);
                            this.adGridScheme2.FiltrDaty2.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[3]);
                            this.adGridScheme2.FiltrDaty3.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[4]);
                            this.adGridScheme2.FiltrDaty4.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[5]);
                            this.adGridScheme2.FiltrDaty5.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[6]);
                            // When position 31 is "0", the ranges of all five date filters become
                            // one calendar month, shifted from today by
                            // GlobalVariables.IloscMiesiecy. Any other value keeps the existing
                            // ranges.
                            if (oplist[31] == "0")
                            {
                                #region wstawianie daty na ramke
                                // Example: on 15 March with IloscMiesiecy = -1, kal is 15 February
                                // of the same year, so DataOd becomes 1 February and DataDo the
                                // day GetLastDayOfMonth gives for February. AddMonths clamps the
                                // day, so 31 March plus -1 lands on the last day of February and
                                // stays in the intended month.
                                DateTime kal = DateTime.Now.AddMonths(GlobalVariables.IloscMiesiecy);
                                this.adGridScheme2.FiltrDaty1.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty2.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty3.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty4.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty5.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty1.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty2.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty3.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty4.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty5.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                // DataOd is set before and again after these DataDo lines, each
                                // time to the same first day, so every range ends as the
                                // first-to-last-day span of kal's month.
                                this.adGridScheme2.FiltrDaty1.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                                this.adGridScheme2.FiltrDaty2.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                                this.adGridScheme2.FiltrDaty3.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                                this.adGridScheme2.FiltrDaty4.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                                this.adGridScheme2.FiltrDaty5.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                                this.adGridScheme2.FiltrDaty1.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty2.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty3.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty4.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                this.adGridScheme2.FiltrDaty5.DataOd = new DateTime(kal.Year, kal.Month, 1);
                                #endregion
                            }
                            #endregion

                            // Positions 7–10 make Filtr1–4 inactive only on an exact "1". Position
                            // 11 is not read by this method.
                            this.adGridScheme2.Filtr1.Nieaktywny = oplist[7] == "1";
                            this.adGridScheme2.Filtr2.Nieaktywny = oplist[8] == "1";
                            this.adGridScheme2.Filtr3.Nieaktywny = oplist[9] == "1";
                            this.adGridScheme2.Filtr4.Nieaktywny = oplist[10] == "1";

                            // Positions 12–19 come in pairs (MultiWybor, then MultiWyborOdwroc)
                            // for Filtr2, Filtr3, Filtr4 and Filtr5 in that order. Filtr1's
                            // multi-select flags are not changed here.
                            this.adGridScheme2.Filtr2.MultiWybor = oplist[12] == "1";
                            this.adGridScheme2.Filtr2.MultiWyborOdwroc = oplist[13] == "1";

                            this.adGridScheme2.Filtr3.MultiWybor = oplist[14] == "1";
                            this.adGridScheme2.Filtr3.MultiWyborOdwroc = oplist[15] == "1";

                            this.adGridScheme2.Filtr4.MultiWybor = oplist[16] == "1";
                            this.adGridScheme2.Filtr4.MultiWyborOdwroc = oplist[17] == "1";

                            this.adGridScheme2.Filtr5.MultiWybor = oplist[18] == "1";
                            this.adGridScheme2.Filtr5.MultiWyborOdwroc = oplist[19] == "1";

                            // Positions 20 and 23 are enum names or numbers stored as their int
                            // values. Positions 21, 22 and 24 are plain integers: "" gives null
                            // (no default), "7" gives 7, and non-numeric text makes
                            // Convert.ToInt32 throw.
                            this.adGridScheme2.Filtr1.WartoscDefault = (int)Enum.Parse(typeof(DokumentyProdukcja.StatusDokumentu), oplist[20]);
                            this.adGridScheme2.Filtr2.WartoscDefault = oplist[21] == "" ? (int?)null : Convert.ToInt32(oplist[21]);
                            this.adGridScheme2.Filtr3.WartoscDefault = oplist[22] == "" ? (int?)null : Convert.ToInt32(oplist[22]);
                            this.adGridScheme2.Filtr4.WartoscDefault = (int)Enum.Parse(typeof(Produkcja.DostepneModulyZlecenProdukcji.AktywnyModuł), oplist[23]); ;
                            this.adGridScheme2.Filtr5.WartoscDefault = oplist[24] == "" ? (int?)null : Convert.ToInt32(oplist[24]);
                        }
                    #endregion
                    // The reload comes after every assignment, so the list is loaded with the new
                    // filter state. It also runs when position 1 skipped the settings.
                    this.adGridScheme2.ZaladujListe(false);
                    break;
                default:

                    // Same position layout as the Historia branch, applied to the Aktualne grid. A
                    // change to the setting's layout has to be made in both branches.
                    if (oplist[1] == "0")
                    {
                        #region ustawienia filtrow daty
                        this.adGridScheme1.FiltrDaty1.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[2]);
                        this.adGridScheme1.FiltrDaty2.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[3]);
                        this.adGridScheme1.FiltrDaty3.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[4]);
                        this.adGridScheme1.FiltrDaty4.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[5]);
                        this.adGridScheme1.FiltrDaty5.Rodzaj = (adFiltrDaty.adRodzajDaty)Enum.Parse(typeof(adFiltrDaty.adRodzajDaty), oplist[6]);
                        if (oplist[31] == "0")
                        {
                            #region wstawianie daty na ramke
                            // Same month computation as in the Historia branch: kal is today moved
                            // by IloscMiesiecy months.
                            DateTime kal = DateTime.Now.AddMonths(GlobalVariables.IloscMiesiecy);
                            this.adGridScheme1.FiltrDaty1.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty2.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty3.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty4.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty5.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty1.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty2.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty3.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty4.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty5.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty1.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                            this.adGridScheme1.FiltrDaty2.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                            this.adGridScheme1.FiltrDaty3.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                            this.adGridScheme1.FiltrDaty4.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                            this.adGridScheme1.FiltrDaty5.DataDo = new DateTime(kal.Year, kal.Month, kal.GetLastDayOfMonth());
                            this.adGridScheme1.FiltrDaty1.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty2.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty3.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty4.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            this.adGridScheme1.FiltrDaty5.DataOd = new DateTime(kal.Year, kal.Month, 1);
                            #endregion
                        }
                        #endregion
                        
                        // Positions 7–10 again mark Filtr1–4 inactive on "1", matching the
                        // Historia branch index for index.
                        this.adGridScheme1.Filtr1.Nieaktywny = oplist[7] == "1";
                        this.adGridScheme1.Filtr2.Nieaktywny = oplist[8] == "1";
                        this.adGridScheme1.Filtr3.Nieaktywny = oplist[9] == "1";
                        this.adGridScheme1.Filtr4.Nieaktywny = oplist[10] == "1";

                        this.adGridScheme1.Filtr2.MultiWybor = oplist[12] == "1";
                        this.adGridScheme1.Filtr2.MultiWyborOdwroc = oplist[13] == "1";

                        this.adGridScheme1.Filtr3.MultiWybor = oplist[14] == "1";
                        this.adGridScheme1.Filtr3.MultiWyborOdwroc = oplist[15] == "1";

                        this.adGridScheme1.Filtr4.MultiWybor = oplist[16] == "1";
                        this.adGridScheme1.Filtr4.MultiWyborOdwroc = oplist[17] == "1";

                        this.adGridScheme1.Filtr5.MultiWybor = oplist[18] == "1";
                        this.adGridScheme1.Filtr5.MultiWyborOdwroc = oplist[19] == "1";

                        // The default status is stored as the int value of a StatusDokumentu
                        // member named or numbered in position 20.
                        this.adGridScheme1.Filtr1.WartoscDefault = (int)Enum.Parse(typeof(DokumentyProdukcja.StatusDokumentu), oplist[20]);
                        this.adGridScheme1.Filtr2.WartoscDefault = oplist[21] == "" ? (int?)null : Convert.ToInt32(oplist[21]);
                        this.adGridScheme1.Filtr3.WartoscDefault = oplist[22] == "" ? (int?)null : Convert.ToInt32(oplist[22]);
                        this.adGridScheme1.Filtr4.WartoscDefault = (int)Enum.Parse(typeof(Produkcja.DostepneModulyZlecenProdukcji.AktywnyModuł), oplist[23]); ;
                        this.adGridScheme1.Filtr5.WartoscDefault = oplist[24] == "" ? (int?)null : Convert.ToInt32(oplist[24]);
                    }
                    // Reloads the Aktualne grid after its settings, or after none when position 1
                    // was not "0".
                    this.adGridScheme1.ZaladujListe(false);
                    break;
            }
           


        }
        #endregion
        /// <summary>
        /// Only Towar_Nadzieduj is handled: it opens a new Z_Towar form at e.WymaganyId. Every
        /// other operation passes through with no effect. This matters because the handler receives
        /// every Redirect raised while the control is subscribed.
        /// </summary>
        void GlobalVariables_Redirect(object sender, EventArgi_Logistyka e)
        {
            switch (e.Operacja)
            {
                case Zdarzenia.GlobalneOperacje.Towar_Nadzieduj:
                    Produkcja.Interfejs.Logistyka.ProduktyMagazynowe.Z_Towar ks = new Z_Towar();
                    ks.Otworz(e.WymaganyId);
                    break;
            }
        }

        #region obsluga UI
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
        }

        /// <summary>
        /// Colours Aktualne cells per column by value. RowHandle &gt;= 0 limits this to data rows,
        /// since DevExpress gives group and special rows negative handles. If the cell value is
        /// null, Equals throws, the outer catch swallows it, and the cell keeps its default look.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                #region kolor status
                if (e.RowHandle >= 0)
                {
                    string colName = e.Column.FieldName;
                    // Four exact status texts get their own backgrounds; any other text gets white
                    // on black. String Equals here is ordinal and case-sensitive, so "aktywna"
                    // falls into the last branch.
                    if (colName == "Status")
                    {
                        if (e.CellValue.Equals("Aktywna"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 186, 86);

                        }
                        else if (e.CellValue.Equals("Zakończona"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 213, 252);
                        }
                        else if (e.CellValue.Equals("Oczekuje na surowce"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 174, 43);
                        }
                        else if (e.CellValue.Equals("Wydruk"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(198, 127, 205);
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.White;
                            e.Appearance.ForeColor = System.Drawing.Color.Black;

                        }
                    }
                    #endregion
                    #region przypisanie
                    // The single-letter codes P, U, Z and D are shown as words with their own
                    // colours; any other code keeps its raw text and default look. U and Z set a
                    // transparent fore colour.
                    if (colName == "Przypisanie")
                    {
                        
                        // The inner catch stops failures for this column, such as a null value,
                        // from reaching the outer handler; the cell then keeps its default look.
                        try
                        {
                            
                            if (e.CellValue.Equals("P"))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.FromArgb(98, 172, 98);
                                e.Appearance.ForeColor = System.Drawing.Color.White;
                                e.DisplayText = "Przypisany";

                            }
                            else if (e.CellValue.Equals("U"))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Transparent;
                                e.Appearance.ForeColor = System.Drawing.Color.Transparent;
                                e.DisplayText = "Nieprzypisany";
                            }
                            else if (e.CellValue.Equals("Z"))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Lavender;
                                e.Appearance.ForeColor = System.Drawing.Color.Transparent;
                                e.DisplayText = "Zwolniony";
                            }
                            else if (e.CellValue.Equals("D"))
                            {
                                e.Appearance.BackColor = System.Drawing.Color.Red;
                                e.Appearance.ForeColor = System.Drawing.Color.White;
                                e.DisplayText = "Usunięty";
                            }

                        }
                        catch
                        {

                        }
                        
                    }
                    #endregion
                    // A Dostawa cell is judged by its row's Id, not by its own value: an Id of 0
                    // shows "Brak dostawy" on red. If the Id is null or not a boxed int, the
                    // unboxing cast throws and the inner catch swallows it.
                    if (colName == "Dostawa")
                    {
                        
                        try
                        {
                            int val =(int) adGridScheme1.GridView.GetRowCellValue(e.RowHandle, "Id");
                            if (val == 0)
                            {
                                e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 77, 77);
                                e.Appearance.ForeColor = System.Drawing.Color.White;
                                e.DisplayText = "Brak dostawy";
                            }

                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch 
            { }
        }


        /// <summary>
        /// Runs for each cell as the grid chooses an editor, but acts only on the Status column.
        /// There it both assigns the editor and sets the toolbar buttons from the focused row's
        /// status.
        /// </summary>
        private void adGridScheme1_GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                /// blokowanie statusu usunięte

                if (e.Column.FieldName == "Status")
                {
                    // Toolbar buttons follow the focused row only; every row still gets the editor below.
                    if (e.RowHandle == adGridScheme1.GridView.FocusedRowHandle)
                    /// usunięty
                    if (e.CellValue.ToString().StartsWith("Usunięt"))
                    {
                        // A status starting with "Usunięt" allows only restore: Przywroc is on,
                        // while release-all, release-selected, edit and delete are off.
                        ToolBar_ZP.f_Przywroc.Enabled = true;
                        ToolBar_ZP.f_ZwolnijWszystkie.Enabled = false;
                        ToolBar_ZP.f_ZwolnijWybrane.Enabled = false;
                        ToolBar_ZP.f_Edytuj.Enabled = false;
                        ToolBar_ZP.f_Usun.Enabled = false;
                    }
                    else
                    {
                      
                        // Any other status gets the opposite set of buttons. Edit then stays
                        // enabled only if the cell text equals StaleProdukcja.Aktywne exactly.
                        ToolBar_ZP.f_Przywroc.Enabled = false;
                        ToolBar_ZP.f_ZwolnijWszystkie.Enabled = true;
                        ToolBar_ZP.f_ZwolnijWybrane.Enabled = true;
                        ToolBar_ZP.f_Edytuj.Enabled = true;
                        ToolBar_ZP.f_Usun.Enabled = true;
                        if (StaleProdukcja.Aktywne != e.CellValue.ToString())
                        {
                            ToolBar_ZP.f_Edytuj.Enabled = false;
                        }
                    }
                    // A new read-only text editor is created on each call, so Status cells show
                    // their text but cannot be changed in place.
                    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                    
                    
                        editor.ReadOnly = true;

                    e.RepositoryItem = editor;
                }
            }
            catch 
            { }
        }

        #endregion
        #region dwuklik kontekstowe i quicklinki

        private void f_Zp_podglad_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch { }
        }

     

        #endregion
        #region przyciski
        /// <summary>
        /// Creates a Z_ZlecenieProdukcji and calls Nowy; neither grid is reloaded here.
        /// </summary>
        private void f_Zp_dodaj_Click(object sender, EventArgs e)
        {
            Z_ZlecenieProdukcji z = new Z_ZlecenieProdukcji();
            z.Nowy();
        }
        private void f_Zp_edytuj_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region obsluga kreatora

        /// <summary>
        /// Both branches do the same thing whatever the Aktualne grid's row count: create a Z_Towar
        /// and call Nowy. Any exception is swallowed, so a failure shows nothing to the user.
        /// </summary>
        private void f_ZP_kreator_Click(object sender, EventArgs e)
        {
            try
            {
                switch (adGridScheme1.GridView.RowCount)
                {
                    case 0:
                   Z_Towar ts = new Z_Towar ();
                    ts.Nowy();
                        break;
                    default:
                        Z_Towar td = new Z_Towar();
                        td.Nowy();
                        break;
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// button1 is set invisible in InitializeComponent. A click reloads the Aktualne grid by
        /// calling ZaladujListe with no argument, unlike the false passed elsewhere.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.adGridScheme1.ZaladujListe();
        }

        /// <summary>
        /// Reads the Id of the focused row from the grid on the selected tab: index 0 is Aktualne,
        /// index 1 is Historia. A null or DBNull Id (no focused row, or an empty Id) opens nothing;
        /// otherwise the Id must be a boxed int for the cast to succeed.
        /// </summary>
        private void f_Edycja_Click(object sender, EventArgs e)
        {
            Object zd = new Object();
            switch (xtraTabControl2.SelectedTabPageIndex)
            {
                case (0):
                    zd = adGridScheme1.GridView.GetFocusedRowCellValue("Id");
                    break;
                case (1):
                    zd = adGridScheme2.GridView.GetFocusedRowCellValue("Id");
                    break;
            }
            if (zd != null && zd !=System.DBNull.Value ) {
                Z_Towar zt = new Z_Towar();
                // The path is assigned before Otworz so that the call runs with it already set.
                zt.AbsolutnaSciezkaOtwarcia = @"/ZlecenieProdukcjiNowe";
                zt.Otworz((int)zd);

            }
        }

        /// <summary>
        /// Fires before the page switch. The Historia grid is reloaded when the incoming page's
        /// TabIndex, not its position in TabPages, is 1; other pages trigger no reload.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            switch (e.Page.TabIndex)
            {
                case 1:
                    this.adGridScheme2.ZaladujListe(false);
                    break;
            }
        }

        private void adGridScheme2_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {

        }

        private void adGridScheme2_GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

        }

        /// <summary>
        /// Same scheme as the Aktualne status colours, but for the history status texts. The four
        /// colours reuse the Aktualne palette in order, so Zrealizowany gets Aktywna's green and
        /// Zarchiwizowany gets Wydruk's purple.
        /// </summary>
        private void adGridScheme2_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                #region kolor status
                // Only data rows are styled, and only the Status column. A null value makes Equals
                // throw, and the catch leaves the default look.
                if (e.RowHandle >= 0)
                {
                    string colName = e.Column.FieldName;
                    if (colName == "Status")
                    {
                        if (e.CellValue.Equals("Zrealizowany"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 186, 86);

                        }
                        else if (e.CellValue.Equals("Przerwany"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(91, 213, 252);
                        }
                        else if (e.CellValue.Equals("Wycofany"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 174, 43);
                        }
                        else if (e.CellValue.Equals("Zarchiwizowany"))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(198, 127, 205);
                        }
                        else
                        {
                            e.Appearance.BackColor = System.Drawing.Color.White;
                            e.Appearance.ForeColor = System.Drawing.Color.Black;

                        }
                    }
                }
            }
            #endregion
            catch
            { }
        }
    }
}
