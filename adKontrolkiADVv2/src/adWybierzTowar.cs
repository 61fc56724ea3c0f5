/*
 * Shows a modal product picker: a grid of products narrowed by three filters (kind, group and
 * feature), from which one product is returned. A caller uses one of the PopUp overloads, which
 * store defaults in fields and then call ShowDialog. The Load handler then runs OdswiezListe,
 * whose first run builds the filter options from those fields. Every filter choice and the grid's
 * refresh button run OdswiezListe again, which fetches products, narrows them in memory, builds a
 * DataTable and rebinds the grid. The select button puts the first selected row's product into
 * Value_Towar and ends the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using tordeTo;
using tordeTo.Encje;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using adSuma = DevExpress.XtraGrid.GridSummaryItem;

using System.Linq;

namespace adKontrolkiADVv2
{
   [System.Runtime.InteropServices.ComVisible(false)]
    public class adWybierzTowar : Form
   {
      public adWybierzTowar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These defaults are written by PopUp and are read inside the one-time filter setup;
        /// takze_uslugi is also read on every refresh to hide service kinds.
        /// </summary>
        private int grupa_id_default;
        private int cecha_id_default;
        /// <summary>
        /// Null unless the array overload of PopUp sets it; while null, the feature setup wraps
        /// cecha_id_default instead.
        /// </summary>
        private int [] cechy_id_default;
        private bool takze_uslugi;
        private bool takze_opakowania;
        private bool zablokuj_zmiane_rodzaju;
        private RodzajTowaruERP rodzaj_default;
        private bool tylko_komplety;

        /// <summary>
        /// Stays null if the dialog is closed without a successful selection.
        /// </summary>
        public ITowarERP Value_Towar { get; private set; }

        /// <summary>
        /// Runs inside ShowDialog, so PopUp must have set the fields before this first refresh.
        /// </summary>
        private void F_WybierzTowar_Load(object sender, EventArgs e)
        {
            OdswiezListe();
        }

      /// <summary>
      /// Fields must be set before ShowDialog, because Load runs the first refresh from them.
      /// Value_Towar is set only when the result is OK.
      /// </summary>
      public DialogResult PopUp(RodzajTowaruERP _rodzaj, int _grupa_Id, bool _tylko_komplety, int _cecha_Id = 0, 
         bool _takze_uslugi = false, bool _takze_opakowania = false, bool _zablokuj_zmiane_rodzaju = false)
      {
         rodzaj_default = _rodzaj;
         grupa_id_default = _grupa_Id;
         cecha_id_default = _cecha_Id;
         tylko_komplety = _tylko_komplety;
         takze_uslugi = _takze_uslugi;
         takze_opakowania = _takze_opakowania;
         zablokuj_zmiane_rodzaju = _zablokuj_zmiane_rodzaju;

         // Without kit mode the designer's caption "Towary" is kept.
         if (_tylko_komplety)
         {
            adGridScheme1.NapisFiltrów = "Komplety";
         }

         // Filter saving is only switched on here, never off; the designer leaves it false.
         if (KontrolkiADVv2.ZapisyFiltrow) adGridScheme1.ZapisFiltrow = true;

         // Blocks until the dialog closes; the Load handler and every refresh run inside this
         // call.
         return ShowDialog();
      }
      public DialogResult PopUp(RodzajTowaruERP _rodzaj, int _grupa_Id, bool _tylko_komplety, int [] _cechy_Id,
         bool _takze_uslugi = false, bool _takze_opakowania = false, bool _zablokuj_zmiane_rodzaju = false)
      {
         rodzaj_default = _rodzaj;
         grupa_id_default = _grupa_Id;
         // The single feature is zeroed so that only the array feeds the feature filter.
         cecha_id_default = 0;
         cechy_id_default = _cechy_Id;
         tylko_komplety = _tylko_komplety;
         takze_uslugi = _takze_uslugi;
         takze_opakowania = _takze_opakowania;
         zablokuj_zmiane_rodzaju = _zablokuj_zmiane_rodzaju;

         if (_tylko_komplety)
         {
            adGridScheme1.NapisFiltrów = "Komplety";
         }

         if (KontrolkiADVv2.ZapisyFiltrow) adGridScheme1.ZapisFiltrow = true;

         return ShowDialog();
      }

      /// <summary>
      /// Optional list of product ids that limits the grid; null means no limit.
      /// </summary>
      int[] pula = null;
      public DialogResult PopUp(int[] ids)
      {
         pula = ids;
         // Pula is set first, and this overload passes no kind and shows services and packaging.
         return PopUp(0, 0, false, 0, true, true);
      }
        /// <summary>
        /// Called on Load, on every filter choice and on the refresh button, so each change causes
        /// a full refetch. If PobierzTowary returns false, the table is not rebuilt and the grid
        /// keeps its previous rows; only the layout is saved and restored.
        /// </summary>
        private void OdswiezListe()
        {
         // Options are added only once, because this method runs on every filter change and each
         // call would append the same options again.
         if (!adGridScheme1.FiltryWczytane)
         {
            adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            // In kit mode the plain product kind is not offered and Zestaw becomes the default.
            if (!tylko_komplety)
            {
               adGridScheme1.Filtr1.WartoscDefault = default(RodzajTowaruERP);
               adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Towar), RodzajTowaruERP.Towar, false));
            }
            else
            {
               adGridScheme1.Filtr1.WartoscDefault = RodzajTowaruERP.KompletNajwyzszegoPoziomu;
            }
            adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.KompletNajwyzszegoPoziomu), RodzajTowaruERP.KompletNajwyzszegoPoziomu, false));
            adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Komplet), RodzajTowaruERP.Komplet, false));
            if (takze_uslugi) adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Usluga), RodzajTowaruERP.Usluga, false));
            if (takze_opakowania) adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExRodzajTowaruERP.GetNapis(RodzajTowaruERP.Opakowanie), RodzajTowaruERP.Opakowanie, false));
            // Selects the option equal to rodzaj_default; the pula overload passes 0, which is the
            // enum's default value.
            adGridScheme1.Filtr1.UstawWartoscEquals(rodzaj_default, true);
            // The caller's kind becomes the option the filter falls back to.
            adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

            if (zablokuj_zmiane_rodzaju)
            {
               // Pending window messages are processed before the kind filter is disabled, so the
               // user cannot change the kind afterward.
               Application.DoEvents();
               adGridScheme1.Filtr1.Enabled = false;
            }

            // The group id is passed as given; the pula overload passes 0.
            adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr2, grupa_id_default);
            // An array of features takes precedence; otherwise the single id is wrapped, and it is
            // 0 when none was given.
            adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr3, cechy_id_default ?? new[] { cecha_id_default });

            adGridScheme1.FiltryWczytane = true;
         }

         // The layout is saved before the columns are rebuilt and restored afterwards, including
         // when the fetch fails.
         adGridScheme1.ZalpamietajUklad();

         // The message returned in info is not shown anywhere in this form.
         string info;
         ITowarERP[] towary;
         // Each filter's selected value is passed. When a filter has no selected option, the call
         // gets the enum default for the kind and null for the group or feature. The first null is
         // the id list, which this query leaves empty.
         if (KontrolkiADVv2.BazaSubiekt.Towary.PobierzTowary(out towary, out info, null,
            (adGridScheme1.Filtr1.WybranaOpcja == null) ? default(RodzajTowaruERP) : (RodzajTowaruERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
            (adGridScheme1.Filtr2.WybranaOpcja == null) ? null : (IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc,
            (adGridScheme1.Filtr3.WybranaOpcja == null) ? null : (ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc, null))
         {
            // When a feature is chosen, the list is loaded again by the ids of the first result,
            // with no other filter arguments, and the rows below are built from this second load.
            if (((adGridScheme1.Filtr3.WybranaOpcja == null) ? null : (ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc) != null)
            {
               KontrolkiADVv2.BazaSubiekt.Towary.PobierzTowary(out towary, out info, towary.Select(x => x.Id).ToArray());
            }
            // The given ids only narrow what the filters already returned; they never add products
            // outside them.
            if (pula != null) towary = towary.Where(x => pula.Contains(x.Id)).ToArray();
            // Hiding services removes both service kinds, not just Usługa.
            if (!takze_uslugi) towary = towary.Where(q => q.Rodzaj != RodzajTowaruERP.Usluga && !(q.Rodzaj == RodzajTowaruERP.Oplata)).ToArray();
            // Runs only when Filtr3 allows several choices; the designer sets MultiWybor to false.
            if (adGridScheme1.Filtr3.MultiWybor && adGridScheme1.Filtr3.WybraneOpcje != null)
            {
               if (adGridScheme1.Filtr3.WybraneOpcje.Count(x => x.Wartosc != null && x.Wartosc is ICechaTowaruERP) > 0)
               {
                  // Distinct keeps cc.Length equal to the number of different features, so a
                  // feature picked twice cannot make a match impossible.
                  int[] cc = adGridScheme1.Filtr3.WybraneOpcje.Where(x => x.Wartosc != null && x.Wartosc is ICechaTowaruERP).Select(x => ((ICechaTowaruERP)x.Wartosc).Id).Distinct().ToArray();
                  // A product stays only if it has every chosen feature. For example, with cc =
                  // {3, 7}, features {3, 7, 9} match 2 of 2 and stay, while {3, 9} match 1 and are
                  // dropped.
                  towary = towary.Where(x => x.Cechy.Count(c => cc.Contains(c.CechaTowaru_Id)) == cc.Length).ToArray();
               }
            }


            // Barcodes for all remaining products come from one call, keyed by product id; a
            // product with no extra codes has no entry and keeps only its base code.
            var towary_kody = new Dictionary<int, List<IKodKreskowyERP>>();
            string info_kody;
            KontrolkiADVv2.BazaSubiekt.KodyKreskowe.PobierzKodyWgTowarow(out towary_kody, out info_kody, towary.Select(x => x.Id).ToArray());

            var dt = new System.Data.DataTable();
            // Column 0 holds the product object; it is hidden at 191 and read back by position at
            // 213, so it must stay first.
            dt.Columns.Add("Towar", typeof(ITowarERP));
            dt.Columns.Add("Rodzaj", typeof(string));
            dt.Columns.Add("Symbol", typeof(string));
            dt.Columns.Add("Nazwa", typeof(string));
            dt.Columns.Add("Kody kreskowe", typeof(string));
            dt.Columns.Add("Opis", typeof(string));
            dt.Columns.Add("Grupa", typeof(string));
            dt.Columns.Add("Cechy", typeof(string));

            // Rows are added sorted by Symbol, so the grid's initial order follows the symbol.
            foreach (var to in towary.OrderBy(to => to.Symbol))
            {
               var podstawa = new string[] { to.PodstKodKresk };
               List<IKodKreskowyERP> par_kody;
               // Union drops repeats, so a base code "590" with extra codes {"590", "123"} gives
               // "590; 123". Blank codes are removed at the join.
               if (towary_kody.TryGetValue(to.Id, out par_kody)) podstawa = podstawa.Union(towary_kody[to.Id].Select(x => x.Kod)).ToArray();
               // Values are given in the same order as the columns of dt. The group column shows
               // "(brak)" when a product has no group.
               dt.Rows.Add(
                   to,
                   to.Rodzaj,
                   to.Symbol,
                   to.Nazwa,
                   string.Join("; ", podstawa.Where(x => x.Trim() != "").ToArray()),
                   to.Opis,
                   to.GrupaTowaru != null ? to.GrupaTowaru.Nazwa : "(brak)",
                   string.Join("; ", to.Cechy.Select(c => c.CechaTowaru.Nazwa).ToArray())
                   );
            }

            // BeginUpdate and EndUpdate wrap the column clear and the rebind, so the grid is
            // redrawn once and not after each step.
            adGridScheme1.GridControl.BeginUpdate();
            adGridScheme1.GridView.Columns.Clear();
            // Clearing the columns and the source first makes the view build its columns from the
            // new table rather than keep those of the previous fetch.
            adGridScheme1.GridControl.DataSource = null;
            adGridScheme1.GridControl.DataSource = dt;
            // Hides column 0, the product object, which the select button reads back.
            adGridScheme1.UkryjCalkowicieKolumny(0);
            // Indices 1, 6 and 7 are Rodzaj, Grupa and Cechy, so they must follow the column order
            // above.
            adGridScheme1.WylaczFiltry(new[] { 1, 6, 7 }, adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3);
            adGridScheme1.GridControl.EndUpdate();


         }

         // Runs whether or not the fetch succeeded, restoring the layout that was saved before the
         // columns were rebuilt.
         adGridScheme1.PrzywrocUklad();

        }



        /// <summary>
        /// An exception anywhere in the selection is caught and ignored: the dialog stays open and
        /// Value_Towar keeps its previous value.
        /// </summary>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView row = null;

                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Multi-select is on, but only the first selected row is returned. With
                    // nothing selected, the dialog stays open.
                    row = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    // Reads column 0 of the row, where OdswiezListe stored the product object.
                    Value_Towar = (ITowarERP)row.Row.ItemArray[0];
                    // Setting DialogResult on a modal form closes it, and PopUp returns OK.
                    DialogResult = DialogResult.OK;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// A new kind choice triggers a full refetch from the store rather than filtering the rows
        /// already in the grid; the group and feature handlers below do the same.
        /// </summary>
        private void adGridScheme1_Filtr1_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_Filtr2_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_GridButton_Odswież(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_Filtr3_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        /// <summary>
        /// Each time the form is activated, focus moves to the grid so keyboard input reaches the
        /// rows and the always-visible find panel.
        /// </summary>
        private void F_WybierzTowar_Activated(object sender, EventArgs e)
        {
            adGridScheme1.GridView.Focus();
        }

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private SimpleButton f_wybierz;
        private adGridSchemeAdv adGridScheme1;
        private GroupControl groupControl3;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills the top row and the select button sits in a fixed
        /// 55-pixel bottom row. Handlers are wired for the button click, Filtr1 to Filtr3, the
        /// grid's refresh button, Load and Activated. The date filters and Filtr4 to Filtr10 only
        /// get designer settings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adWybierzTowar));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.f_wybierz = new SimpleButton();
            this.adGridScheme1 = new adGridSchemeAdv();
            this.groupControl3 = new GroupControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adGridScheme1, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new Size(1080, 585);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 255F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 255F));
            this.tableLayoutPanel2.Controls.Add(this.f_wybierz, 2, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 533);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(1074, 49);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_wybierz
            // 
            this.f_wybierz.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_wybierz.Appearance.Options.UseFont = true;
            this.f_wybierz.Dock = DockStyle.Right;
            this.f_wybierz.Image = global::adKontrolkiADVv2.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_wybierz.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_wybierz.Location = new Point(845, 3);
            this.f_wybierz.Name = "f_wybierz";
            this.f_wybierz.Size = new Size(226, 43);
            this.f_wybierz.TabIndex = 2;
            this.f_wybierz.Text = "&Wybierz";
            this.f_wybierz.Click += new EventHandler(this.f_wybierz_Click);
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = Color.White;
            this.adGridScheme1.Dock = DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = false;
            // 
            // adGridScheme1.Filtr1
            // 
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = Color.White;
            this.adGridScheme1.Filtr1.Location = new Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.MultiWybor = false;
            this.adGridScheme1.Filtr1.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "rodzaju";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new Size(127, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            this.adGridScheme1.Filtr1.Wybrano += new EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            // 
            // adGridScheme1.Filtr10
            // 
            this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr10.Location = new Point(199, 3);
            this.adGridScheme1.Filtr10.MultiWybor = false;
            this.adGridScheme1.Filtr10.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr10.Name = "adFiltr10";
            this.adGridScheme1.Filtr10.Napis = "filtr10";
            this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr10.Size = new Size(55, 1);
            this.adGridScheme1.Filtr10.TabIndex = 10;
            this.adGridScheme1.Filtr10.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr2
            // 
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = Color.White;
            this.adGridScheme1.Filtr2.Location = new Point(127, 3);
            this.adGridScheme1.Filtr2.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.MultiWybor = false;
            this.adGridScheme1.Filtr2.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", z grupy";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnej)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnej)";
            this.adGridScheme1.Filtr2.Size = new Size(125, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr2.Wybrano += new EventHandler(this.adGridScheme1_Filtr2_Wybrano);
            // 
            // adGridScheme1.Filtr3
            // 
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = Color.White;
            this.adGridScheme1.Filtr3.Location = new Point(252, 3);
            this.adGridScheme1.Filtr3.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.MultiWybor = false;
            this.adGridScheme1.Filtr3.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", z cechą:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolną)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolną)";
            this.adGridScheme1.Filtr3.Size = new Size(126, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr3.Wybrano += new EventHandler(this.adGridScheme1_Filtr3_Wybrano);
            // 
            // adGridScheme1.Filtr4
            // 
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = Color.White;
            this.adGridScheme1.Filtr4.Location = new Point(207, 3);
            this.adGridScheme1.Filtr4.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.MultiWybor = false;
            this.adGridScheme1.Filtr4.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr4.Size = new Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr5
            // 
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = Color.White;
            this.adGridScheme1.Filtr5.Location = new Point(256, 3);
            this.adGridScheme1.Filtr5.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.MultiWybor = false;
            this.adGridScheme1.Filtr5.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr6
            // 
            this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr6.Location = new Point(3, 3);
            this.adGridScheme1.Filtr6.MultiWybor = false;
            this.adGridScheme1.Filtr6.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr6.Name = "adFiltr6";
            this.adGridScheme1.Filtr6.Napis = "filtr6";
            this.adGridScheme1.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr6.Size = new Size(49, 1);
            this.adGridScheme1.Filtr6.TabIndex = 6;
            this.adGridScheme1.Filtr6.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr7
            // 
            this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr7.Location = new Point(52, 3);
            this.adGridScheme1.Filtr7.MultiWybor = false;
            this.adGridScheme1.Filtr7.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr7.Name = "adFiltr7";
            this.adGridScheme1.Filtr7.Napis = "filtr7";
            this.adGridScheme1.Filtr7.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr7.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr7.Size = new Size(49, 1);
            this.adGridScheme1.Filtr7.TabIndex = 7;
            this.adGridScheme1.Filtr7.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr8
            // 
            this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr8.Location = new Point(101, 3);
            this.adGridScheme1.Filtr8.MultiWybor = false;
            this.adGridScheme1.Filtr8.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr8.Name = "adFiltr8";
            this.adGridScheme1.Filtr8.Napis = "filtr8";
            this.adGridScheme1.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr8.Size = new Size(49, 1);
            this.adGridScheme1.Filtr8.TabIndex = 8;
            this.adGridScheme1.Filtr8.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr9
            // 
            this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr9.Location = new Point(150, 3);
            this.adGridScheme1.Filtr9.MultiWybor = false;
            this.adGridScheme1.Filtr9.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr9.Name = "adFiltr9";
            this.adGridScheme1.Filtr9.Napis = "filtr9";
            this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr9.Size = new Size(49, 1);
            this.adGridScheme1.Filtr9.TabIndex = 9;
            this.adGridScheme1.Filtr9.WartoscDefault = null;
            // 
            // adGridScheme1.FiltrDaty1
            // 
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = Color.White;
            this.adGridScheme1.FiltrDaty1.BezDowolna = false;
            this.adGridScheme1.FiltrDaty1.Location = new Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.MultiWybor = false;
            this.adGridScheme1.FiltrDaty1.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty1.Size = new Size(78, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.Visible = false;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adGridScheme1.FiltrDaty2
            // 
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = Color.White;
            this.adGridScheme1.FiltrDaty2.BezDowolna = false;
            this.adGridScheme1.FiltrDaty2.Location = new Point(78, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.MultiWybor = false;
            this.adGridScheme1.FiltrDaty2.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty2.Size = new Size(78, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adGridScheme1.FiltrDaty3
            // 
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = Color.White;
            this.adGridScheme1.FiltrDaty3.BezDowolna = false;
            this.adGridScheme1.FiltrDaty3.Location = new Point(156, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.MultiWybor = false;
            this.adGridScheme1.FiltrDaty3.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty3.Size = new Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adGridScheme1.FiltrDaty4
            // 
            this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty4.BezDowolna = false;
            this.adGridScheme1.FiltrDaty4.Location = new Point(237, 3);
            this.adGridScheme1.FiltrDaty4.MultiWybor = false;
            this.adGridScheme1.FiltrDaty4.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty4.Size = new Size(130, 14);
            this.adGridScheme1.FiltrDaty4.TabIndex = 14;
            this.adGridScheme1.FiltrDaty4.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adGridScheme1.FiltrDaty5
            // 
            this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty5.BezDowolna = false;
            this.adGridScheme1.FiltrDaty5.Location = new Point(367, 3);
            this.adGridScheme1.FiltrDaty5.MultiWybor = false;
            this.adGridScheme1.FiltrDaty5.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty5.Size = new Size(130, 14);
            this.adGridScheme1.FiltrDaty5.TabIndex = 15;
            this.adGridScheme1.FiltrDaty5.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            this.adGridScheme1.FiltryWczytane = false;
            // 
            // adGridScheme1.GridButton
            // 
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Location = new Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme1.GridButton.Odswież += new EventHandler(this.adGridScheme1_GridButton_Odswież);
            // 
            // adGridScheme1.GridView
            // 
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = Color.FromArgb(65, 65, 65);
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(224, 224, 224);
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = Color.FromArgb(217, 245, 255);
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = Color.FromArgb(85, 128, 151);
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = Color.FromArgb(177, 205, 220);
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = Color.FromArgb(204, 229, 255);
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme1.GridView.PaintStyleName = "Skin";
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new Point(3, 3);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Towary";
            // 
            // adGridScheme1.Save
            // 
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new Point(0, 0);
            this.adGridScheme1.Save.Margin = new Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new Size(24, 19);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Save.Visible = false;
            this.adGridScheme1.Size = new Size(1074, 524);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 1;
            this.adGridScheme1.UkryjBelke = false;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = false;
            // 
            // groupControl3
            // 
            this.groupControl3.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.groupControl3.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.groupControl3.Appearance.Options.UseBackColor = true;
            this.groupControl3.Appearance.Options.UseFont = true;
            this.groupControl3.AppearanceCaption.BackColor = Color.SteelBlue;
            this.groupControl3.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
            this.groupControl3.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.groupControl3.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.Controls.Add(this.tableLayoutPanel1);
            this.groupControl3.Dock = DockStyle.Fill;
            this.groupControl3.Location = new Point(0, 0);
            this.groupControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(1084, 611);
            this.groupControl3.TabIndex = 41;
            this.groupControl3.Text = "Lista towarów";
            // 
            // adWybierzTowar
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1084, 611);
            this.Controls.Add(this.groupControl3);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "adWybierzTowar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wybierz Towar";
            this.Activated += new EventHandler(this.F_WybierzTowar_Activated);
            this.Load += new EventHandler(this.F_WybierzTowar_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
