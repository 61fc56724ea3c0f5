namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    partial class Z_Stanowiska
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public bool WidokPodstawowy { get { return widokPodsawowy; } set { widokPodsawowy = value; } }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)

        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Stanowiska));
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl7 = new adKontrolki.adGrupa();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.f_St_edytuj = new DevExpress.XtraEditors.SimpleButton();
            this.f_St_dodaj_pracownika = new DevExpress.XtraEditors.SimpleButton();
            this.f_St_dodaj_brygadziste = new DevExpress.XtraEditors.SimpleButton();
            this.f_St_dodaj_kierownika = new DevExpress.XtraEditors.SimpleButton();
            this.f_ustalZmiane = new DevExpress.XtraEditors.SimpleButton();
            this.f_zamienZmiany = new DevExpress.XtraEditors.SimpleButton();
            this.f_St_tree = new Produkcja.Interfejs.Kierownictwo.Stanowiska.StanowiskaTreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.z_ParyStanowisk1 = new Produkcja.Interfejs.Kierownictwo.Pracownicy.Z_ParyStanowisk();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_St_tree)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.groupControl7, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(1213, 567);
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // groupControl7
            // 
            this.groupControl7.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl7.Appearance.Options.UseBackColor = true;
            this.groupControl7.Appearance.Options.UseFont = true;
            this.groupControl7.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl7.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl7.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl7.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl7.AppearanceCaption.Options.UseFont = true;
            this.groupControl7.CaptionImage = global::Produkcja.Properties.Resources.M_StanowiskaM;
            this.groupControl7.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl7.CaptionKolor = adKontrolki.ZestawKolorow.Wyszarzony;
            this.groupControl7.Controls.Add(this.xtraTabControl1);
            this.groupControl7.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl7.HasloWiki = "Zakładka_stanowiska";
            this.groupControl7.Location = new System.Drawing.Point(3, 3);
            this.groupControl7.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl7.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(1207, 561);
            this.groupControl7.TabIndex = 6;
            this.groupControl7.Text = "Stanowiska";
            this.groupControl7.Zwiniety = false;
            this.groupControl7.ZwinOdwrotneIkony = false;
            this.groupControl7.ZwinRozwin = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 29);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1203, 530);
            this.xtraTabControl1.TabIndex = 2;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_StanowiskaMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1197, 490);
            this.xtraTabPage1.Text = "Stanowiska";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel10, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_St_tree, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1197, 490);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel10.ColumnCount = 6;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel10.Controls.Add(this.f_St_edytuj, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.f_St_dodaj_pracownika, 5, 0);
            this.tableLayoutPanel10.Controls.Add(this.f_St_dodaj_brygadziste, 4, 0);
            this.tableLayoutPanel10.Controls.Add(this.f_St_dodaj_kierownika, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.f_ustalZmiane, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.f_zamienZmiany, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(4, 437);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(1189, 49);
            this.tableLayoutPanel10.TabIndex = 5;
            // 
            // f_St_edytuj
            // 
            this.f_St_edytuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_St_edytuj.Appearance.Options.UseFont = true;
            this.f_St_edytuj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_St_edytuj.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_St_edytuj.Location = new System.Drawing.Point(392, 3);
            this.f_St_edytuj.Name = "f_St_edytuj";
            this.f_St_edytuj.Size = new System.Drawing.Size(194, 43);
            this.f_St_edytuj.TabIndex = 12;
            this.f_St_edytuj.Text = "&Edytuj stanowisko";
            this.f_St_edytuj.Click += new System.EventHandler(this.f_St_edytuj_Click);
            // 
            // f_St_dodaj_pracownika
            // 
            this.f_St_dodaj_pracownika.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_St_dodaj_pracownika.Appearance.Options.UseFont = true;
            this.f_St_dodaj_pracownika.Appearance.Options.UseTextOptions = true;
            this.f_St_dodaj_pracownika.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.f_St_dodaj_pracownika.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_St_dodaj_pracownika.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_St_dodaj_pracownika.Location = new System.Drawing.Point(992, 3);
            this.f_St_dodaj_pracownika.Name = "f_St_dodaj_pracownika";
            this.f_St_dodaj_pracownika.Size = new System.Drawing.Size(194, 43);
            this.f_St_dodaj_pracownika.TabIndex = 11;
            this.f_St_dodaj_pracownika.Text = "&Dodaj stanowisko pracownika";
            this.f_St_dodaj_pracownika.Click += new System.EventHandler(this.f_St_dodaj_pracownika_Click);
            // 
            // f_St_dodaj_brygadziste
            // 
            this.f_St_dodaj_brygadziste.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_St_dodaj_brygadziste.Appearance.Options.UseFont = true;
            this.f_St_dodaj_brygadziste.Appearance.Options.UseTextOptions = true;
            this.f_St_dodaj_brygadziste.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.f_St_dodaj_brygadziste.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_St_dodaj_brygadziste.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_St_dodaj_brygadziste.Location = new System.Drawing.Point(792, 3);
            this.f_St_dodaj_brygadziste.Name = "f_St_dodaj_brygadziste";
            this.f_St_dodaj_brygadziste.Size = new System.Drawing.Size(194, 43);
            this.f_St_dodaj_brygadziste.TabIndex = 10;
            this.f_St_dodaj_brygadziste.Text = "&Dodaj stanowisko brygadzisty";
            this.f_St_dodaj_brygadziste.Click += new System.EventHandler(this.f_St_dodaj_brygadziste_Click);
            // 
            // f_St_dodaj_kierownika
            // 
            this.f_St_dodaj_kierownika.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_St_dodaj_kierownika.Appearance.Options.UseFont = true;
            this.f_St_dodaj_kierownika.Appearance.Options.UseTextOptions = true;
            this.f_St_dodaj_kierownika.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.f_St_dodaj_kierownika.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_St_dodaj_kierownika.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_St_dodaj_kierownika.Location = new System.Drawing.Point(592, 3);
            this.f_St_dodaj_kierownika.Name = "f_St_dodaj_kierownika";
            this.f_St_dodaj_kierownika.Size = new System.Drawing.Size(194, 43);
            this.f_St_dodaj_kierownika.TabIndex = 9;
            this.f_St_dodaj_kierownika.Text = "&Dodaj stanowisko kierownika";
            this.f_St_dodaj_kierownika.Click += new System.EventHandler(this.f_St_dodaj_kierownika_Click);
            // 
            // f_ustalZmiane
            // 
            this.f_ustalZmiane.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ustalZmiane.Appearance.Options.UseFont = true;
            this.f_ustalZmiane.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_ustalZmiane.Image = global::Produkcja.Properties.Resources.construction_worker;
            this.f_ustalZmiane.Location = new System.Drawing.Point(192, 3);
            this.f_ustalZmiane.Name = "f_ustalZmiane";
            this.f_ustalZmiane.Size = new System.Drawing.Size(194, 43);
            this.f_ustalZmiane.TabIndex = 12;
            this.f_ustalZmiane.Text = "&Ustaw zmianę";
            this.f_ustalZmiane.Visible = false;
            this.f_ustalZmiane.Click += new System.EventHandler(this.f_ustalZmiane_Click);
            // 
            // f_zamienZmiany
            // 
            this.f_zamienZmiany.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zamienZmiany.Appearance.Options.UseFont = true;
            this.f_zamienZmiany.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zamienZmiany.Image = global::Produkcja.Properties.Resources.Office_Stuff_Planner_icon1;
            this.f_zamienZmiany.Location = new System.Drawing.Point(3, 3);
            this.f_zamienZmiany.Name = "f_zamienZmiany";
            this.f_zamienZmiany.Size = new System.Drawing.Size(183, 43);
            this.f_zamienZmiany.TabIndex = 12;
            this.f_zamienZmiany.Text = "&Rotacja zmian";
            this.f_zamienZmiany.Visible = false;
            this.f_zamienZmiany.Click += new System.EventHandler(this.f_zamienZmiany_Click);
            // 
            // f_St_tree
            // 
            this.f_St_tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn6,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn7,
            this.treeListColumn5});
            this.f_St_tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_St_tree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_St_tree.Location = new System.Drawing.Point(3, 3);
            this.f_St_tree.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_St_tree.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_St_tree.Margin = new System.Windows.Forms.Padding(2);
            this.f_St_tree.Name = "f_St_tree";
            this.f_St_tree.OptionsBehavior.Editable = false;
            this.f_St_tree.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.f_St_tree.OptionsSelection.MultiSelect = true;
            this.f_St_tree.OptionsView.ShowIndentAsRowStyle = true;
            this.f_St_tree.Size = new System.Drawing.Size(1191, 429);
            this.f_St_tree.StateImageList = this.imageList1;
            this.f_St_tree.TabIndex = 0;
            this.f_St_tree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.f_St_tree_NodeCellStyle);
            this.f_St_tree.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.f_St_tree_CustomDrawNodeCell);
            this.f_St_tree.Click += new System.EventHandler(this.f_St_tree_Click);
            this.f_St_tree.DoubleClick += new System.EventHandler(this.f_St_tree_DoubleClick);
            this.f_St_tree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_St_tree_KeyDown);
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Stanowisko";
            this.treeListColumn3.FieldName = "Stanowisko";
            this.treeListColumn3.MinWidth = 38;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.ReadOnly = true;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 0;
            this.treeListColumn3.Width = 206;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Osoba";
            this.treeListColumn4.FieldName = "c2";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.ReadOnly = true;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 1;
            this.treeListColumn4.Width = 143;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Zmiana 2.:";
            this.treeListColumn6.FieldName = "Zmiana 2.:";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.ReadOnly = true;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 2;
            this.treeListColumn6.Width = 143;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "Zmiana 3.:";
            this.treeListColumn8.FieldName = "Zmiana 3.:";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowEdit = false;
            this.treeListColumn8.OptionsColumn.ReadOnly = true;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 3;
            this.treeListColumn8.Width = 143;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.Caption = "Zmiana 4.:";
            this.treeListColumn9.FieldName = "Zmiana 4.:";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.AllowEdit = false;
            this.treeListColumn9.OptionsColumn.ReadOnly = true;
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 4;
            this.treeListColumn9.Width = 143;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Hala / Domyślna stacja robocza";
            this.treeListColumn1.FieldName = "Hala / Domyślna stacja robocza";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 5;
            this.treeListColumn1.Width = 160;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn2.Caption = "Godziny pracy na dziś";
            this.treeListColumn2.FieldName = "Godziny pracy na dziś";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 6;
            this.treeListColumn2.Width = 109;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "Aktywne";
            this.treeListColumn7.FieldName = "Aktywne";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.ReadOnly = true;
            this.treeListColumn7.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 7;
            this.treeListColumn7.Width = 33;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "Uwagi";
            this.treeListColumn5.FieldName = "Uwagi";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.ReadOnly = true;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 8;
            this.treeListColumn5.Width = 93;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "kierownik_M.png");
            this.imageList1.Images.SetKeyName(1, "brygadzista_M.png");
            this.imageList1.Images.SetKeyName(2, "pracownik_M.png");
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.z_ParyStanowisk1);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_PracownicyMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1197, 490);
            this.xtraTabPage2.Text = "Pary stanowisk";
            // 
            // z_ParyStanowisk1
            // 
            this.z_ParyStanowisk1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_ParyStanowisk1.Location = new System.Drawing.Point(0, 0);
            this.z_ParyStanowisk1.Name = "z_ParyStanowisk1";
            this.z_ParyStanowisk1.Size = new System.Drawing.Size(1197, 490);
            this.z_ParyStanowisk1.TabIndex = 0;
            // 
            // Z_Stanowiska
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel9);
            this.Name = "Z_Stanowiska";
            this.Size = new System.Drawing.Size(1213, 567);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_St_tree)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private adKontrolki.adGrupa groupControl7;
        private StanowiskaTreeList f_St_tree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.SimpleButton f_St_edytuj;
        private DevExpress.XtraEditors.SimpleButton f_St_dodaj_pracownika;
        private DevExpress.XtraEditors.SimpleButton f_St_dodaj_brygadziste;
        private DevExpress.XtraEditors.SimpleButton f_St_dodaj_kierownika;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraEditors.SimpleButton f_ustalZmiane;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Pracownicy.Z_ParyStanowisk z_ParyStanowisk1;
        private DevExpress.XtraEditors.SimpleButton f_zamienZmiany;
    }
}
