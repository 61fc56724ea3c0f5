namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    partial class Z_Magazyn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Magazyn));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_podglad = new adKontrolki.adDropDownButton();
            this.f_tree = new adKontrolki.adXtraTreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adFiltrPanelAdv1 = new adKontrolkiADVv2.adFiltrPanelAdv();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_tree)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_tree, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adFiltrPanelAdv1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(868, 526);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.Controls.Add(this.f_podglad, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 474);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(862, 49);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_podglad
            // 
            this.f_podglad.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podglad.Appearance.Options.UseFont = true;
            this.f_podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad.Image = global::Produkcja.Properties.Resources.szukaj32;
            this.f_podglad.Location = new System.Drawing.Point(635, 3);
            this.f_podglad.Name = "f_podglad";
            this.f_podglad.Size = new System.Drawing.Size(224, 43);
            this.f_podglad.TabIndex = 17;
            this.f_podglad.Text = "&Podgląd";
            this.f_podglad.Click += new System.EventHandler(this.f_podglad_Click);
            // 
            // f_tree
            // 
            this.f_tree.ColumnPanelRowHeight = 40;
            this.f_tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3,
            this.treeListColumn6,
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn9,
            this.treeListColumn7,
            this.treeListColumn8});
            this.f_tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tree.Location = new System.Drawing.Point(0, 40);
            this.f_tree.Margin = new System.Windows.Forms.Padding(0);
            this.f_tree.Name = "f_tree";
            this.f_tree.OptionsBehavior.AutoNodeHeight = false;
            this.f_tree.OptionsBehavior.Editable = false;
            this.f_tree.OptionsBehavior.EnableFiltering = true;
            this.f_tree.OptionsFind.AllowFindPanel = true;
            this.f_tree.OptionsFind.FindDelay = 500;
            this.f_tree.OptionsView.ShowIndentAsRowStyle = true;
            this.f_tree.Size = new System.Drawing.Size(868, 431);
            this.f_tree.TabIndex = 1;
            this.f_tree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.f_tree_NodeCellStyle);
            this.f_tree.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.f_tree_BeforeExpand);
            this.f_tree.SelectionChanged += new System.EventHandler(this.f_tree_SelectionChanged);
            this.f_tree.DoubleClick += new System.EventHandler(this.f_tree_DoubleClick);
            this.f_tree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adXtraTreeList1_KeyDown);
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn3.Caption = "Rodzaj asortymentu / lokalizacji";
            this.treeListColumn3.FieldName = "Rodzaj asortymentu/lokalizacji";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.ReadOnly = true;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 0;
            this.treeListColumn3.Width = 141;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn6.Caption = "Kod kreskowy asortymentu / etykiety";
            this.treeListColumn6.FieldName = "Kod kreskowy asortymentu/etykiety";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsColumn.ReadOnly = true;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 1;
            this.treeListColumn6.Width = 88;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn1.Caption = "Symbol asortymentu / lokalizacji";
            this.treeListColumn1.FieldName = "Symbol";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 2;
            this.treeListColumn1.Width = 140;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn2.Caption = "Nazwa asortymentu / Lokalizacji";
            this.treeListColumn2.FieldName = "Nazwa";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 3;
            this.treeListColumn2.Width = 129;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn4.Caption = "Grupa / Hala";
            this.treeListColumn4.FieldName = "Grupa/Hala";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.ReadOnly = true;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 4;
            this.treeListColumn4.Width = 65;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn5.Caption = "Stan magazynowy / Ilość początkowa";
            this.treeListColumn5.FieldName = "Stan magazynowy/Ilość pozostała";
            this.treeListColumn5.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.ReadOnly = true;
            this.treeListColumn5.OptionsFilter.AllowFilter = false;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 5;
            this.treeListColumn5.Width = 113;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "Jm";
            this.treeListColumn7.FieldName = "Jm";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.AllowMove = false;
            this.treeListColumn7.OptionsColumn.ReadOnly = true;
            this.treeListColumn7.OptionsFilter.AllowFilter = false;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 7;
            this.treeListColumn7.Width = 42;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "Pochodzenie i data aktualizacji";
            this.treeListColumn8.FieldName = "Pochodzenie";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowEdit = false;
            this.treeListColumn8.OptionsColumn.AllowMove = false;
            this.treeListColumn8.OptionsColumn.ReadOnly = true;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 8;
            this.treeListColumn8.Width = 132;
            // 
            // adFiltrPanelAdv1
            // 
            this.adFiltrPanelAdv1.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adFiltrPanelAdv1.DodatkoweFiltry = false;
            // 
            // adFiltrPanelAdv1.Filtr1
            // 
            this.adFiltrPanelAdv1.Filtr1.adGridView = null;
            this.adFiltrPanelAdv1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adFiltrPanelAdv1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr1.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr1.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr1.Name = "adFiltr1";
            this.adFiltrPanelAdv1.Filtr1.Napis = "rodzaju:";
            this.adFiltrPanelAdv1.Filtr1.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.Filtr1.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.Filtr1.Size = new System.Drawing.Size(119, 14);
            this.adFiltrPanelAdv1.Filtr1.TabIndex = 1;
            this.adFiltrPanelAdv1.Filtr1.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr10
            // 
            this.adFiltrPanelAdv1.Filtr10.adGridView = null;
            this.adFiltrPanelAdv1.Filtr10.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr10.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr10.Location = new System.Drawing.Point(196, 3);
            this.adFiltrPanelAdv1.Filtr10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr10.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr10.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr10.Name = "adFiltr10";
            this.adFiltrPanelAdv1.Filtr10.Napis = "filtr10";
            this.adFiltrPanelAdv1.Filtr10.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr10.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adFiltrPanelAdv1.Filtr10.TabIndex = 10;
            this.adFiltrPanelAdv1.Filtr10.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr2
            // 
            this.adFiltrPanelAdv1.Filtr2.adGridView = null;
            this.adFiltrPanelAdv1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr2.Location = new System.Drawing.Point(119, 3);
            this.adFiltrPanelAdv1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr2.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr2.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr2.Name = "adFiltr2";
            this.adFiltrPanelAdv1.Filtr2.Napis = ", z grupy:";
            this.adFiltrPanelAdv1.Filtr2.NapisDefault = "(dowolnej)";
            this.adFiltrPanelAdv1.Filtr2.NapisWartości = "(dowolnej)";
            this.adFiltrPanelAdv1.Filtr2.Size = new System.Drawing.Size(129, 14);
            this.adFiltrPanelAdv1.Filtr2.TabIndex = 2;
            this.adFiltrPanelAdv1.Filtr2.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr3
            // 
            this.adFiltrPanelAdv1.Filtr3.adGridView = null;
            this.adFiltrPanelAdv1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr3.Location = new System.Drawing.Point(248, 3);
            this.adFiltrPanelAdv1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr3.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr3.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr3.Name = "adFiltr3";
            this.adFiltrPanelAdv1.Filtr3.Napis = ", z cechą:";
            this.adFiltrPanelAdv1.Filtr3.NapisDefault = "(dowolną)";
            this.adFiltrPanelAdv1.Filtr3.NapisWartości = "(dowolną)";
            this.adFiltrPanelAdv1.Filtr3.Size = new System.Drawing.Size(126, 14);
            this.adFiltrPanelAdv1.Filtr3.TabIndex = 3;
            this.adFiltrPanelAdv1.Filtr3.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr4
            // 
            this.adFiltrPanelAdv1.Filtr4.adGridView = null;
            this.adFiltrPanelAdv1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr4.Location = new System.Drawing.Point(374, 3);
            this.adFiltrPanelAdv1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr4.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr4.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr4.Name = "adFiltr4";
            this.adFiltrPanelAdv1.Filtr4.Napis = ", kartoteki:";
            this.adFiltrPanelAdv1.Filtr4.NapisDefault = "(dowolnie)";
            this.adFiltrPanelAdv1.Filtr4.NapisWartości = "(dowolnie)";
            this.adFiltrPanelAdv1.Filtr4.Size = new System.Drawing.Size(135, 14);
            this.adFiltrPanelAdv1.Filtr4.TabIndex = 4;
            this.adFiltrPanelAdv1.Filtr4.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr5
            // 
            this.adFiltrPanelAdv1.Filtr5.adGridView = null;
            this.adFiltrPanelAdv1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr5.Location = new System.Drawing.Point(509, 3);
            this.adFiltrPanelAdv1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr5.MultiWybor = true;
            this.adFiltrPanelAdv1.Filtr5.MultiWyborOdwroc = true;
            this.adFiltrPanelAdv1.Filtr5.Name = "adFiltr5";
            this.adFiltrPanelAdv1.Filtr5.Napis = "stan na magazynie:";
            this.adFiltrPanelAdv1.Filtr5.NapisDefault = "(dowolnym)";
            this.adFiltrPanelAdv1.Filtr5.NapisWartości = "(dowolnym)";
            this.adFiltrPanelAdv1.Filtr5.Size = new System.Drawing.Size(182, 14);
            this.adFiltrPanelAdv1.Filtr5.TabIndex = 5;
            this.adFiltrPanelAdv1.Filtr5.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr6
            // 
            this.adFiltrPanelAdv1.Filtr6.adGridView = null;
            this.adFiltrPanelAdv1.Filtr6.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr6.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr6.Location = new System.Drawing.Point(0, 3);
            this.adFiltrPanelAdv1.Filtr6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr6.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr6.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr6.Name = "adFiltr6";
            this.adFiltrPanelAdv1.Filtr6.Napis = "filtr6";
            this.adFiltrPanelAdv1.Filtr6.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr6.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr6.TabIndex = 6;
            this.adFiltrPanelAdv1.Filtr6.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr7
            // 
            this.adFiltrPanelAdv1.Filtr7.adGridView = null;
            this.adFiltrPanelAdv1.Filtr7.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr7.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr7.Location = new System.Drawing.Point(49, 3);
            this.adFiltrPanelAdv1.Filtr7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr7.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr7.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr7.Name = "adFiltr7";
            this.adFiltrPanelAdv1.Filtr7.Napis = "filtr7";
            this.adFiltrPanelAdv1.Filtr7.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr7.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr7.TabIndex = 7;
            this.adFiltrPanelAdv1.Filtr7.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr8
            // 
            this.adFiltrPanelAdv1.Filtr8.adGridView = null;
            this.adFiltrPanelAdv1.Filtr8.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr8.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr8.Location = new System.Drawing.Point(98, 3);
            this.adFiltrPanelAdv1.Filtr8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr8.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr8.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr8.Name = "adFiltr8";
            this.adFiltrPanelAdv1.Filtr8.Napis = "filtr8";
            this.adFiltrPanelAdv1.Filtr8.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr8.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr8.TabIndex = 8;
            this.adFiltrPanelAdv1.Filtr8.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.Filtr9
            // 
            this.adFiltrPanelAdv1.Filtr9.adGridView = null;
            this.adFiltrPanelAdv1.Filtr9.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr9.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr9.Location = new System.Drawing.Point(147, 3);
            this.adFiltrPanelAdv1.Filtr9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr9.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr9.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr9.Name = "adFiltr9";
            this.adFiltrPanelAdv1.Filtr9.Napis = "filtr9";
            this.adFiltrPanelAdv1.Filtr9.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr9.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr9.TabIndex = 9;
            this.adFiltrPanelAdv1.Filtr9.WartoscDefault = null;
            // 
            // adFiltrPanelAdv1.FiltrDaty1
            // 
            this.adFiltrPanelAdv1.FiltrDaty1.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty1.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adFiltrPanelAdv1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty1.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty1.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adFiltrPanelAdv1.FiltrDaty1.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty1.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty1.TabIndex = 11;
            this.adFiltrPanelAdv1.FiltrDaty1.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adFiltrPanelAdv1.FiltrDaty2
            // 
            this.adFiltrPanelAdv1.FiltrDaty2.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty2.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
            this.adFiltrPanelAdv1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty2.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty2.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adFiltrPanelAdv1.FiltrDaty2.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty2.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty2.TabIndex = 12;
            this.adFiltrPanelAdv1.FiltrDaty2.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty2.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adFiltrPanelAdv1.FiltrDaty3
            // 
            this.adFiltrPanelAdv1.FiltrDaty3.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty3.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
            this.adFiltrPanelAdv1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty3.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty3.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adFiltrPanelAdv1.FiltrDaty3.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty3.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty3.TabIndex = 13;
            this.adFiltrPanelAdv1.FiltrDaty3.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty3.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adFiltrPanelAdv1.FiltrDaty4
            // 
            this.adFiltrPanelAdv1.FiltrDaty4.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty4.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty4.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty4.Location = new System.Drawing.Point(234, 3);
            this.adFiltrPanelAdv1.FiltrDaty4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty4.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty4.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adFiltrPanelAdv1.FiltrDaty4.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty4.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty4.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty4.TabIndex = 14;
            this.adFiltrPanelAdv1.FiltrDaty4.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty4.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // adFiltrPanelAdv1.FiltrDaty5
            // 
            this.adFiltrPanelAdv1.FiltrDaty5.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty5.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty5.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty5.Location = new System.Drawing.Point(312, 3);
            this.adFiltrPanelAdv1.FiltrDaty5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty5.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty5.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adFiltrPanelAdv1.FiltrDaty5.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty5.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty5.TabIndex = 15;
            this.adFiltrPanelAdv1.FiltrDaty5.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty5.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            this.adFiltrPanelAdv1.FiltryWczytane = false;
            // 
            // adFiltrPanelAdv1.GridButton
            // 
            this.adFiltrPanelAdv1.GridButton.FlatAppearance.BorderSize = 0;
            this.adFiltrPanelAdv1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adFiltrPanelAdv1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adFiltrPanelAdv1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adFiltrPanelAdv1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adFiltrPanelAdv1.GridButton.Image")));
            this.adFiltrPanelAdv1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adFiltrPanelAdv1.GridButton.Name = "adGridButton1";
            this.adFiltrPanelAdv1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adFiltrPanelAdv1.GridButton.TabIndex = 0;
            this.adFiltrPanelAdv1.GridButton.Text = " ";
            this.adFiltrPanelAdv1.GridButton.TreeList = this.f_tree;
            this.adFiltrPanelAdv1.GridButton.UseVisualStyleBackColor = true;
            this.adFiltrPanelAdv1.HasloWiki = null;
            this.adFiltrPanelAdv1.Licznik = true;
            this.adFiltrPanelAdv1.Location = new System.Drawing.Point(0, 0);
            this.adFiltrPanelAdv1.Margin = new System.Windows.Forms.Padding(0);
            this.adFiltrPanelAdv1.Name = "adFiltrPanelAdv1";
            this.adFiltrPanelAdv1.NapisFiltrów = "Asortyment";
            // 
            // adFiltrPanelAdv1.Save
            // 
            this.adFiltrPanelAdv1.Save.Dock = System.Windows.Forms.DockStyle.Right;
            this.adFiltrPanelAdv1.Save.Grid = null;
            this.adFiltrPanelAdv1.Save.Location = new System.Drawing.Point(54, 0);
            this.adFiltrPanelAdv1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adFiltrPanelAdv1.Save.Name = "adSave1";
            this.adFiltrPanelAdv1.Save.Size = new System.Drawing.Size(23, 25);
            this.adFiltrPanelAdv1.Save.TabIndex = 16;
            this.adFiltrPanelAdv1.Size = new System.Drawing.Size(868, 40);
            this.adFiltrPanelAdv1.SufixUkladu = "";
            this.adFiltrPanelAdv1.TabIndex = 3;
            this.adFiltrPanelAdv1.ZamienFiltry = false;
            this.adFiltrPanelAdv1.ZapisFiltrow = true;
            this.adFiltrPanelAdv1.ZaladujListe += new System.EventHandler(this.adFiltrPanelAdv1_ZaladujListe);
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn9.Caption = "Stan WMS / Ilość pozostała";
            this.treeListColumn9.FieldName = "Stan WMS / Ilość pozostała";
            this.treeListColumn9.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn9.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.AllowEdit = false;
            this.treeListColumn9.OptionsColumn.AllowMove = false;
            this.treeListColumn9.OptionsColumn.ReadOnly = true;
            this.treeListColumn9.OptionsFilter.AllowFilter = false;
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 6;
            // 
            // Z_Magazyn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Magazyn";
            this.Size = new System.Drawing.Size(868, 526);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_tree)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adXtraTreeList f_tree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private adKontrolkiADVv2.adFiltrPanelAdv adFiltrPanelAdv1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private adKontrolki.adDropDownButton f_podglad;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
    }
}
