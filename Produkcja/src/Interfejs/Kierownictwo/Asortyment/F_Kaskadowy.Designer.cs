namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    partial class F_Kaskadowy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal. The container owns timer1, so without this the enabled
            // timer could keep raising Tick after the form closes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both paths, so the base form always releases its own and its child controls'
            // resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Kaskadowy));
            this.adSliderPanel1 = new adKontrolki.adSliderPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_wykonaj = new DevExpress.XtraEditors.SimpleButton();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.f_rozbijIlosc = new adKontrolki.Layout.adPoleNumeric();
            this.f_rozbij = new adKontrolki.Layout.adPoleCheckBox();
            this.f_poziomyCen2 = new adKontrolki.Layout.adPoleList();
            this.f_nazwa2 = new adKontrolki.Layout.adPoleText2();
            this.f_symbol2 = new adKontrolki.Layout.adPoleText2();
            this.f_uwagi2 = new adKontrolki.Layout.adPoleText2();
            this.f_pokazDokumenty = new adKontrolki.Layout.adPoleCheckBox();
            this.f_magazyn2 = new adKontrolki.Layout.adPoleList();
            this.f_ilosc = new adKontrolki.Layout.adPoleNumeric();
            this.f_jm = new adKontrolki.GridScheme.adLabel();
            this.f_zKodemDostaw = new adKontrolki.Layout.adPoleCheckBox();
            this.f_rodzaj = new adKontrolki.Layout.adPoleList();
            this.f_uslugi = new adKontrolki.Layout.adPoleCheckBox();
            this.f_kodDostawy = new adKontrolki.Layout.adPoleText2();
            this.f_magazyn1 = new adKontrolki.Layout.adPoleList();
            this.f_kategoriaRW = new adKontrolki.Layout.adPoleList();
            this.f_kategoriaPW = new adKontrolki.Layout.adPoleList();
            this.f_zapasy = new adKontrolki.Layout.adPoleCheckBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.f_tree = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.adSliderPanel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_rozbijIlosc.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rozbijIlosc.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rozbij.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_poziomyCen2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pokazDokumenty.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zKodemDostaw.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uslugi.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodDostawy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn1.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaRW.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaPW.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zapasy.ValueControl.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_tree)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            this.SuspendLayout();
            // 
            // adSliderPanel1
            // 
            this.adSliderPanel1.Controls.Add(this.tabPage1);
            this.adSliderPanel1.Controls.Add(this.tabPage2);
            this.adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSliderPanel1.Location = new System.Drawing.Point(0, 0);
            this.adSliderPanel1.Name = "adSliderPanel1";
            this.adSliderPanel1.SelectedIndex = 0;
            this.adSliderPanel1.Size = new System.Drawing.Size(984, 375);
            this.adSliderPanel1.TabIndex = 0;
            this.adSliderPanel1.WylaczPrzewijanie = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(976, 355);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adXtraTabControl1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(970, 349);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 4);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel4.Controls.Add(this.f_wykonaj, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 302);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(970, 47);
            this.tableLayoutPanel4.TabIndex = 32;
            // 
            // f_wykonaj
            // 
            this.f_wykonaj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wykonaj.Appearance.Options.UseFont = true;
            this.f_wykonaj.Enabled = false;
            this.f_wykonaj.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_wykonaj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_wykonaj.Location = new System.Drawing.Point(721, 1);
            this.f_wykonaj.Margin = new System.Windows.Forms.Padding(1);
            this.f_wykonaj.Name = "f_wykonaj";
            this.f_wykonaj.Size = new System.Drawing.Size(248, 45);
            this.f_wykonaj.TabIndex = 10;
            this.f_wykonaj.Text = "&Montuj";
            this.f_wykonaj.Click += new System.EventHandler(this.f_wykonaj_Click);
            // 
            // adXtraTabControl1
            // 
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.adXtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.adXtraTabControl1.Size = new System.Drawing.Size(970, 302);
            this.adXtraTabControl1.TabIndex = 31;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.adXtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.adXtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.adGrupa1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_MontazowniaMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(964, 262);
            this.xtraTabPage1.Text = "Montaż";
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = ((adKontrolki.ZestawKolorow)(0));
            this.adGrupa1.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(964, 262);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Wykonaj montaż kaskadowy";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.0903F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.020068F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44481F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.44481F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 3, 8);
            this.tableLayoutPanel3.Controls.Add(this.f_poziomyCen2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_nazwa2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_symbol2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_uwagi2, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.f_pokazDokumenty, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.f_magazyn2, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_ilosc, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_jm, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_zKodemDostaw, 2, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_rodzaj, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_uslugi, 2, 8);
            this.tableLayoutPanel3.Controls.Add(this.f_kodDostawy, 3, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_magazyn1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_kategoriaRW, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.f_kategoriaPW, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.f_zapasy, 3, 6);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 11;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(960, 236);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.f_rozbijIlosc, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.f_rozbij, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(638, 209);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(321, 25);
            this.tableLayoutPanel6.TabIndex = 36;
            // 
            // f_rozbijIlosc
            // 
            this.f_rozbijIlosc.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_rozbijIlosc.Caption = "na:";
            this.f_rozbijIlosc.CaptionWidth = 30F;
            this.f_rozbijIlosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rozbijIlosc.Enabled = false;
            this.f_rozbijIlosc.Error = false;
            this.f_rozbijIlosc.Location = new System.Drawing.Point(160, 0);
            this.f_rozbijIlosc.Margin = new System.Windows.Forms.Padding(0);
            this.f_rozbijIlosc.Name = "f_rozbijIlosc";
            this.f_rozbijIlosc.OddRow = false;
            this.f_rozbijIlosc.ReadOnly = false;
            this.f_rozbijIlosc.Size = new System.Drawing.Size(161, 25);
            this.f_rozbijIlosc.TabIndex = 33;
            this.f_rozbijIlosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // f_rozbijIlosc.ValueControl
            // 
            this.f_rozbijIlosc.ValueControl.DecimalPlaces = 3;
            this.f_rozbijIlosc.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rozbijIlosc.ValueControl.Error = false;
            this.f_rozbijIlosc.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rozbijIlosc.ValueControl.Location = new System.Drawing.Point(32, 2);
            this.f_rozbijIlosc.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rozbijIlosc.ValueControl.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.f_rozbijIlosc.ValueControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.f_rozbijIlosc.ValueControl.Name = "adNumeric1";
            this.f_rozbijIlosc.ValueControl.Size = new System.Drawing.Size(127, 21);
            this.f_rozbijIlosc.ValueControl.TabIndex = 4;
            this.f_rozbijIlosc.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_rozbijIlosc.ValueControl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // f_rozbijIlosc.ValueDisabledControl
            // 
            this.f_rozbijIlosc.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rozbijIlosc.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rozbijIlosc.ValueDisabledControl.EditValue = " 1,000";
            this.f_rozbijIlosc.ValueDisabledControl.Error = false;
            this.f_rozbijIlosc.ValueDisabledControl.LinkMode = false;
            this.f_rozbijIlosc.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_rozbijIlosc.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_rozbijIlosc.ValueDisabledControl.Name = "adText1";
            this.f_rozbijIlosc.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rozbijIlosc.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rozbijIlosc.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rozbijIlosc.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_rozbijIlosc.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_rozbijIlosc.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_rozbijIlosc.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_rozbijIlosc.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rozbijIlosc.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_rozbijIlosc.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_rozbijIlosc.ValueDisabledControl.TabIndex = 3;
            this.f_rozbijIlosc.ValueDisabledControl.TextBack = "";
            this.f_rozbijIlosc.ValueDisabledControl.Visible = false;
            // 
            // f_rozbij
            // 
            this.f_rozbij.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_rozbij.Caption = "Rozbij ilości na PW:";
            this.f_rozbij.CaptionWidth = 105F;
            this.f_rozbij.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rozbij.Error = false;
            this.f_rozbij.FalseText = "(nie)";
            this.f_rozbij.Location = new System.Drawing.Point(0, 0);
            this.f_rozbij.Margin = new System.Windows.Forms.Padding(0);
            this.f_rozbij.Name = "f_rozbij";
            this.f_rozbij.OddRow = false;
            this.f_rozbij.ReadOnly = false;
            this.f_rozbij.Size = new System.Drawing.Size(160, 25);
            this.f_rozbij.TabIndex = 34;
            this.f_rozbij.TrueText = "tak";
            this.f_rozbij.Value = false;
            // 
            // f_rozbij.ValueControl
            // 
            this.f_rozbij.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rozbij.ValueControl.Error = false;
            this.f_rozbij.ValueControl.Location = new System.Drawing.Point(107, 2);
            this.f_rozbij.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rozbij.ValueControl.Name = "adCheckBox1";
            this.f_rozbij.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_rozbij.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_rozbij.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rozbij.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_rozbij.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rozbij.ValueControl.Properties.Caption = "(nie)";
            this.f_rozbij.ValueControl.Size = new System.Drawing.Size(51, 21);
            this.f_rozbij.ValueControl.TabIndex = 2;
            this.f_rozbij.ValueControl.CheckStateChanged += new System.EventHandler(this.adPoleCheckBox1_ValueControl_CheckStateChanged);
            // 
            // f_poziomyCen2
            // 
            this.f_poziomyCen2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_poziomyCen2.Caption = "Poziom cen:";
            this.f_poziomyCen2.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_poziomyCen2.CaptionControl.ForeColor = System.Drawing.Color.Red;
            this.f_poziomyCen2.CaptionControl.Location = new System.Drawing.Point(4, 1);
            this.f_poziomyCen2.CaptionControl.Name = "adCaption1";
            this.f_poziomyCen2.CaptionControl.TabIndex = 1;
            this.f_poziomyCen2.CaptionControl.Text = "Poziom cen:";
            this.f_poziomyCen2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_poziomyCen2, 3);
            this.f_poziomyCen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_poziomyCen2.Error = true;
            this.f_poziomyCen2.Location = new System.Drawing.Point(1, 53);
            this.f_poziomyCen2.Margin = new System.Windows.Forms.Padding(0);
            this.f_poziomyCen2.Name = "f_poziomyCen2";
            this.f_poziomyCen2.OddRow = false;
            this.f_poziomyCen2.ReadOnly = false;
            this.f_poziomyCen2.Size = new System.Drawing.Size(636, 25);
            this.f_poziomyCen2.TabIndex = 16;
            this.f_poziomyCen2.Value = null;
            // 
            // f_poziomyCen2.ValueControl
            // 
            this.f_poziomyCen2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_poziomyCen2.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_poziomyCen2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_poziomyCen2.ValueControl.Error = true;
            this.f_poziomyCen2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_poziomyCen2.ValueControl.FormattingEnabled = true;
            this.f_poziomyCen2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_poziomyCen2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_poziomyCen2.ValueControl.Name = "adList1";
            this.f_poziomyCen2.ValueControl.Size = new System.Drawing.Size(482, 22);
            this.f_poziomyCen2.ValueControl.TabIndex = 2;
            this.f_poziomyCen2.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_poziomyCen2_ValueControl_SelectedIndexChanged);
            // 
            // f_poziomyCen2.ValueDisabledControl
            // 
            this.f_poziomyCen2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_poziomyCen2.ValueDisabledControl.Error = false;
            this.f_poziomyCen2.ValueDisabledControl.LinkMode = false;
            this.f_poziomyCen2.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_poziomyCen2.ValueDisabledControl.Name = "adText1";
            this.f_poziomyCen2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_poziomyCen2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_poziomyCen2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_poziomyCen2.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_poziomyCen2.ValueDisabledControl.TabIndex = 3;
            this.f_poziomyCen2.ValueDisabledControl.TextBack = "";
            this.f_poziomyCen2.ValueDisabledControl.Visible = false;
            // 
            // f_nazwa2
            // 
            this.f_nazwa2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa2.Caption = "Nazwa:";
            this.f_nazwa2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_nazwa2, 4);
            this.f_nazwa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.Error = false;
            this.f_nazwa2.LinkMode = false;
            this.f_nazwa2.Location = new System.Drawing.Point(1, 27);
            this.f_nazwa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa2.Name = "f_nazwa2";
            this.f_nazwa2.OddRow = true;
            this.f_nazwa2.ReadOnly = true;
            this.f_nazwa2.Size = new System.Drawing.Size(958, 25);
            this.f_nazwa2.TabIndex = 13;
            this.f_nazwa2.TextBack = "";
            this.f_nazwa2.TylkoCyfry = false;
            this.f_nazwa2.Value = "";
            // 
            // f_nazwa2.ValueControl
            // 
            this.f_nazwa2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_nazwa2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.ValueControl.EditValue = "";
            this.f_nazwa2.ValueControl.Error = false;
            this.f_nazwa2.ValueControl.LinkMode = false;
            this.f_nazwa2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwa2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwa2.ValueControl.Name = "adText21";
            this.f_nazwa2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nazwa2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwa2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa2.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa2.ValueControl.Properties.ReadOnly = true;
            this.f_nazwa2.ValueControl.Size = new System.Drawing.Size(804, 21);
            this.f_nazwa2.ValueControl.TabIndex = 2;
            this.f_nazwa2.ValueControl.TextBack = "";
            // 
            // f_symbol2
            // 
            this.f_symbol2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol2.Caption = "Symbol:";
            this.f_symbol2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_symbol2, 3);
            this.f_symbol2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol2.Error = false;
            this.f_symbol2.LinkMode = false;
            this.f_symbol2.Location = new System.Drawing.Point(1, 1);
            this.f_symbol2.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol2.Name = "f_symbol2";
            this.f_symbol2.OddRow = false;
            this.f_symbol2.ReadOnly = true;
            this.f_symbol2.Size = new System.Drawing.Size(636, 25);
            this.f_symbol2.TabIndex = 12;
            this.f_symbol2.TextBack = "";
            this.f_symbol2.TylkoCyfry = false;
            this.f_symbol2.Value = "";
            // 
            // f_symbol2.ValueControl
            // 
            this.f_symbol2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_symbol2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol2.ValueControl.EditValue = "";
            this.f_symbol2.ValueControl.Error = false;
            this.f_symbol2.ValueControl.LinkMode = false;
            this.f_symbol2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_symbol2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_symbol2.ValueControl.Name = "adText21";
            this.f_symbol2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_symbol2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_symbol2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_symbol2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol2.ValueControl.Properties.AutoHeight = false;
            this.f_symbol2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbol2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbol2.ValueControl.Properties.ReadOnly = true;
            this.f_symbol2.ValueControl.Size = new System.Drawing.Size(482, 21);
            this.f_symbol2.ValueControl.TabIndex = 2;
            this.f_symbol2.ValueControl.TextBack = "";
            // 
            // f_uwagi2
            // 
            this.f_uwagi2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagi2.Caption = "Uwagi:";
            this.f_uwagi2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_uwagi2, 4);
            this.f_uwagi2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi2.Error = false;
            this.f_uwagi2.LinkMode = false;
            this.f_uwagi2.Location = new System.Drawing.Point(1, 131);
            this.f_uwagi2.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagi2.Name = "f_uwagi2";
            this.f_uwagi2.OddRow = true;
            this.f_uwagi2.ReadOnly = false;
            this.f_uwagi2.Size = new System.Drawing.Size(958, 25);
            this.f_uwagi2.TabIndex = 18;
            this.f_uwagi2.TextBack = "";
            this.f_uwagi2.TylkoCyfry = false;
            this.f_uwagi2.Value = "";
            // 
            // f_uwagi2.ValueControl
            // 
            this.f_uwagi2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_uwagi2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi2.ValueControl.EditValue = "";
            this.f_uwagi2.ValueControl.Error = false;
            this.f_uwagi2.ValueControl.LinkMode = false;
            this.f_uwagi2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uwagi2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagi2.ValueControl.Name = "adText21";
            this.f_uwagi2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_uwagi2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uwagi2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagi2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagi2.ValueControl.Properties.AutoHeight = false;
            this.f_uwagi2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagi2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagi2.ValueControl.Size = new System.Drawing.Size(804, 21);
            this.f_uwagi2.ValueControl.TabIndex = 2;
            this.f_uwagi2.ValueControl.TextBack = "";
            // 
            // f_pokazDokumenty
            // 
            this.f_pokazDokumenty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pokazDokumenty.Caption = "Automatyczny:";
            this.f_pokazDokumenty.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_pokazDokumenty, 2);
            this.f_pokazDokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pokazDokumenty.Error = false;
            this.f_pokazDokumenty.FalseText = "(krokowy)";
            this.f_pokazDokumenty.Location = new System.Drawing.Point(1, 209);
            this.f_pokazDokumenty.Margin = new System.Windows.Forms.Padding(0);
            this.f_pokazDokumenty.Name = "f_pokazDokumenty";
            this.f_pokazDokumenty.OddRow = false;
            this.f_pokazDokumenty.ReadOnly = false;
            this.f_pokazDokumenty.Size = new System.Drawing.Size(316, 25);
            this.f_pokazDokumenty.TabIndex = 22;
            this.f_pokazDokumenty.TrueText = "(automatyczny)";
            this.f_pokazDokumenty.Value = true;
            // 
            // f_pokazDokumenty.ValueControl
            // 
            this.f_pokazDokumenty.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pokazDokumenty.ValueControl.EditValue = true;
            this.f_pokazDokumenty.ValueControl.Error = false;
            this.f_pokazDokumenty.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_pokazDokumenty.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pokazDokumenty.ValueControl.Name = "adCheckBox1";
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pokazDokumenty.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pokazDokumenty.ValueControl.Properties.Caption = "(automatyczny)";
            this.f_pokazDokumenty.ValueControl.Size = new System.Drawing.Size(162, 21);
            this.f_pokazDokumenty.ValueControl.TabIndex = 2;
            // 
            // f_magazyn2
            // 
            this.f_magazyn2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazyn2.Caption = "Magazyn półproduktów:";
            this.f_magazyn2.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_magazyn2.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn2.CaptionControl.ForeColor = System.Drawing.Color.Red;
            this.f_magazyn2.CaptionControl.Location = new System.Drawing.Point(4, 1);
            this.f_magazyn2.CaptionControl.Name = "adCaption1";
            this.f_magazyn2.CaptionControl.Size = new System.Drawing.Size(144, 23);
            this.f_magazyn2.CaptionControl.TabIndex = 1;
            this.f_magazyn2.CaptionControl.Text = "Magazyn półproduktów:";
            this.f_magazyn2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_magazyn2, 4);
            this.f_magazyn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn2.Error = true;
            this.f_magazyn2.Location = new System.Drawing.Point(1, 105);
            this.f_magazyn2.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazyn2.Name = "f_magazyn2";
            this.f_magazyn2.OddRow = false;
            this.f_magazyn2.ReadOnly = false;
            this.f_magazyn2.Size = new System.Drawing.Size(958, 25);
            this.f_magazyn2.TabIndex = 21;
            this.f_magazyn2.Value = null;
            // 
            // f_magazyn2.ValueControl
            // 
            this.f_magazyn2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn2.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_magazyn2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazyn2.ValueControl.Error = true;
            this.f_magazyn2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazyn2.ValueControl.FormattingEnabled = true;
            this.f_magazyn2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazyn2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazyn2.ValueControl.Name = "adList1";
            this.f_magazyn2.ValueControl.Size = new System.Drawing.Size(804, 22);
            this.f_magazyn2.ValueControl.TabIndex = 2;
            this.f_magazyn2.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_magazyn1_ValueControl_SelectedIndexChanged);
            // 
            // f_magazyn2.ValueDisabledControl
            // 
            this.f_magazyn2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_magazyn2.ValueDisabledControl.Error = false;
            this.f_magazyn2.ValueDisabledControl.LinkMode = false;
            this.f_magazyn2.ValueDisabledControl.Location = new System.Drawing.Point(954, 4);
            this.f_magazyn2.ValueDisabledControl.Name = "adText1";
            this.f_magazyn2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_magazyn2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_magazyn2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_magazyn2.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_magazyn2.ValueDisabledControl.TabIndex = 3;
            this.f_magazyn2.ValueDisabledControl.TextBack = "";
            this.f_magazyn2.ValueDisabledControl.Visible = false;
            // 
            // f_ilosc
            // 
            this.f_ilosc.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_ilosc.Caption = "Ilość:";
            this.f_ilosc.CaptionWidth = 150F;
            this.f_ilosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.Error = true;
            this.f_ilosc.Location = new System.Drawing.Point(1, 183);
            this.f_ilosc.Margin = new System.Windows.Forms.Padding(0);
            this.f_ilosc.Name = "f_ilosc";
            this.f_ilosc.OddRow = true;
            this.f_ilosc.ReadOnly = false;
            this.f_ilosc.Size = new System.Drawing.Size(258, 25);
            this.f_ilosc.TabIndex = 17;
            this.f_ilosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // f_ilosc.ValueControl
            // 
            this.f_ilosc.ValueControl.DecimalPlaces = 3;
            this.f_ilosc.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.ValueControl.Error = true;
            this.f_ilosc.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ilosc.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_ilosc.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ilosc.ValueControl.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.f_ilosc.ValueControl.Name = "adNumeric1";
            this.f_ilosc.ValueControl.Size = new System.Drawing.Size(104, 21);
            this.f_ilosc.ValueControl.TabIndex = 4;
            this.f_ilosc.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_ilosc.ValueControl.ValueChanged += new System.EventHandler(this.f_ilosc_ValueControl_ValueChanged);
            // 
            // f_ilosc.ValueDisabledControl
            // 
            this.f_ilosc.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_ilosc.ValueDisabledControl.EditValue = " 0";
            this.f_ilosc.ValueDisabledControl.Error = true;
            this.f_ilosc.ValueDisabledControl.LinkMode = false;
            this.f_ilosc.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_ilosc.ValueDisabledControl.Name = "adText1";
            this.f_ilosc.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            this.f_ilosc.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_ilosc.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_ilosc.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_ilosc.ValueDisabledControl.TabIndex = 3;
            this.f_ilosc.ValueDisabledControl.TextBack = "";
            this.f_ilosc.ValueDisabledControl.Visible = false;
            // 
            // f_jm
            // 
            this.f_jm.AutoSize = true;
            this.f_jm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_jm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_jm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_jm.Location = new System.Drawing.Point(260, 183);
            this.f_jm.Margin = new System.Windows.Forms.Padding(0);
            this.f_jm.Name = "f_jm";
            this.f_jm.Padding = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.f_jm.Size = new System.Drawing.Size(57, 25);
            this.f_jm.TabIndex = 11;
            this.f_jm.Text = "-";
            // 
            // f_zKodemDostaw
            // 
            this.f_zKodemDostaw.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zKodemDostaw.Caption = "Z kodem dostaw:";
            this.f_zKodemDostaw.CaptionWidth = 150F;
            this.f_zKodemDostaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zKodemDostaw.Error = false;
            this.f_zKodemDostaw.FalseText = "(nie)";
            this.f_zKodemDostaw.Location = new System.Drawing.Point(318, 183);
            this.f_zKodemDostaw.Margin = new System.Windows.Forms.Padding(0);
            this.f_zKodemDostaw.Name = "f_zKodemDostaw";
            this.f_zKodemDostaw.OddRow = true;
            this.f_zKodemDostaw.ReadOnly = false;
            this.f_zKodemDostaw.Size = new System.Drawing.Size(319, 25);
            this.f_zKodemDostaw.TabIndex = 24;
            this.f_zKodemDostaw.TrueText = "(tak)";
            this.f_zKodemDostaw.Value = false;
            // 
            // f_zKodemDostaw.ValueControl
            // 
            this.f_zKodemDostaw.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zKodemDostaw.ValueControl.Error = false;
            this.f_zKodemDostaw.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_zKodemDostaw.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zKodemDostaw.ValueControl.Name = "adCheckBox1";
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zKodemDostaw.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zKodemDostaw.ValueControl.Properties.Caption = "(nie)";
            this.f_zKodemDostaw.ValueControl.Size = new System.Drawing.Size(165, 21);
            this.f_zKodemDostaw.ValueControl.TabIndex = 2;
            this.f_zKodemDostaw.ValueControl.EditValueChanged += new System.EventHandler(this.f_zKodemDostaw_ValueControl_EditValueChanged);
            // 
            // f_rodzaj
            // 
            this.f_rodzaj.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_rodzaj.Caption = "Rodzaj:";
            this.f_rodzaj.CaptionControl.AutoSize = true;
            this.f_rodzaj.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rodzaj.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzaj.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_rodzaj.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_rodzaj.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_rodzaj.CaptionControl.Name = "adCaption1";
            this.f_rodzaj.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_rodzaj.CaptionControl.TabIndex = 1;
            this.f_rodzaj.CaptionControl.Text = "Rodzaj:";
            this.f_rodzaj.CaptionWidth = 150F;
            this.f_rodzaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.Error = false;
            this.f_rodzaj.Location = new System.Drawing.Point(638, 1);
            this.f_rodzaj.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzaj.Name = "f_rodzaj";
            this.f_rodzaj.OddRow = false;
            this.f_rodzaj.ReadOnly = false;
            this.f_rodzaj.Size = new System.Drawing.Size(321, 25);
            this.f_rodzaj.TabIndex = 26;
            this.f_rodzaj.Value = null;
            // 
            // f_rodzaj.ValueControl
            // 
            this.f_rodzaj.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_rodzaj.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzaj.ValueControl.Error = false;
            this.f_rodzaj.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzaj.ValueControl.FormattingEnabled = true;
            this.f_rodzaj.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_rodzaj.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rodzaj.ValueControl.Name = "adList1";
            this.f_rodzaj.ValueControl.Size = new System.Drawing.Size(167, 21);
            this.f_rodzaj.ValueControl.TabIndex = 2;
            // 
            // f_rodzaj.ValueDisabledControl
            // 
            this.f_rodzaj.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rodzaj.ValueDisabledControl.Error = false;
            this.f_rodzaj.ValueDisabledControl.LinkMode = false;
            this.f_rodzaj.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_rodzaj.ValueDisabledControl.Name = "adText1";
            this.f_rodzaj.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rodzaj.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rodzaj.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_rodzaj.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_rodzaj.ValueDisabledControl.TabIndex = 3;
            this.f_rodzaj.ValueDisabledControl.TextBack = "";
            this.f_rodzaj.ValueDisabledControl.Visible = false;
            // 
            // f_uslugi
            // 
            this.f_uslugi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uslugi.Caption = "Uwzględnij usługi:";
            this.f_uslugi.CaptionWidth = 150F;
            this.f_uslugi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uslugi.Error = false;
            this.f_uslugi.FalseText = "(nie)";
            this.f_uslugi.Location = new System.Drawing.Point(318, 209);
            this.f_uslugi.Margin = new System.Windows.Forms.Padding(0);
            this.f_uslugi.Name = "f_uslugi";
            this.f_uslugi.OddRow = false;
            this.f_uslugi.ReadOnly = false;
            this.f_uslugi.Size = new System.Drawing.Size(319, 25);
            this.f_uslugi.TabIndex = 27;
            this.f_uslugi.TrueText = "(tak)";
            this.f_uslugi.Value = false;
            // 
            // f_uslugi.ValueControl
            // 
            this.f_uslugi.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uslugi.ValueControl.Error = false;
            this.f_uslugi.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uslugi.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uslugi.ValueControl.Name = "adCheckBox1";
            this.f_uslugi.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uslugi.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uslugi.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uslugi.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uslugi.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uslugi.ValueControl.Properties.Caption = "(nie)";
            this.f_uslugi.ValueControl.Size = new System.Drawing.Size(165, 21);
            this.f_uslugi.ValueControl.TabIndex = 2;
            // 
            // f_kodDostawy
            // 
            this.f_kodDostawy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kodDostawy.Caption = "Kod dostawy:";
            this.f_kodDostawy.CaptionWidth = 150F;
            this.f_kodDostawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodDostawy.Enabled = false;
            this.f_kodDostawy.Error = false;
            this.f_kodDostawy.LinkMode = false;
            this.f_kodDostawy.Location = new System.Drawing.Point(638, 183);
            this.f_kodDostawy.Margin = new System.Windows.Forms.Padding(0);
            this.f_kodDostawy.Name = "f_kodDostawy";
            this.f_kodDostawy.OddRow = true;
            this.f_kodDostawy.ReadOnly = false;
            this.f_kodDostawy.Size = new System.Drawing.Size(321, 25);
            this.f_kodDostawy.TabIndex = 29;
            this.f_kodDostawy.TextBack = "";
            this.f_kodDostawy.TylkoCyfry = false;
            this.f_kodDostawy.Value = "";
            // 
            // f_kodDostawy.ValueControl
            // 
            this.f_kodDostawy.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_kodDostawy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodDostawy.ValueControl.EditValue = "";
            this.f_kodDostawy.ValueControl.Error = false;
            this.f_kodDostawy.ValueControl.LinkMode = false;
            this.f_kodDostawy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kodDostawy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kodDostawy.ValueControl.Name = "adText21";
            this.f_kodDostawy.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_kodDostawy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_kodDostawy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_kodDostawy.ValueControl.Properties.AutoHeight = false;
            this.f_kodDostawy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kodDostawy.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_kodDostawy.ValueControl.Size = new System.Drawing.Size(167, 21);
            this.f_kodDostawy.ValueControl.TabIndex = 2;
            this.f_kodDostawy.ValueControl.TextBack = "";
            // 
            // f_magazyn1
            // 
            this.f_magazyn1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazyn1.Caption = "Magazyn wyrobu gotowego:";
            this.f_magazyn1.CaptionControl.AutoSize = true;
            this.f_magazyn1.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_magazyn1.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn1.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazyn1.CaptionControl.ForeColor = System.Drawing.Color.Red;
            this.f_magazyn1.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_magazyn1.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_magazyn1.CaptionControl.Name = "adCaption1";
            this.f_magazyn1.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_magazyn1.CaptionControl.TabIndex = 1;
            this.f_magazyn1.CaptionControl.Text = "Magazyn wyrobu gotowego:";
            this.f_magazyn1.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_magazyn1, 4);
            this.f_magazyn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn1.Error = true;
            this.f_magazyn1.Location = new System.Drawing.Point(1, 79);
            this.f_magazyn1.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazyn1.Name = "f_magazyn1";
            this.f_magazyn1.OddRow = true;
            this.f_magazyn1.ReadOnly = false;
            this.f_magazyn1.Size = new System.Drawing.Size(958, 25);
            this.f_magazyn1.TabIndex = 30;
            this.f_magazyn1.Value = null;
            // 
            // f_magazyn1.ValueControl
            // 
            this.f_magazyn1.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn1.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_magazyn1.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazyn1.ValueControl.Error = true;
            this.f_magazyn1.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazyn1.ValueControl.FormattingEnabled = true;
            this.f_magazyn1.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazyn1.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazyn1.ValueControl.Name = "adList1";
            this.f_magazyn1.ValueControl.Size = new System.Drawing.Size(804, 21);
            this.f_magazyn1.ValueControl.TabIndex = 2;
            this.f_magazyn1.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_magazyn1_ValueControl_SelectedIndexChanged);
            // 
            // f_magazyn1.ValueDisabledControl
            // 
            this.f_magazyn1.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_magazyn1.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn1.ValueDisabledControl.Error = false;
            this.f_magazyn1.ValueDisabledControl.LinkMode = false;
            this.f_magazyn1.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_magazyn1.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_magazyn1.ValueDisabledControl.Name = "adText1";
            this.f_magazyn1.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_magazyn1.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazyn1.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_magazyn1.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_magazyn1.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_magazyn1.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_magazyn1.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_magazyn1.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_magazyn1.ValueDisabledControl.TabIndex = 3;
            this.f_magazyn1.ValueDisabledControl.TextBack = "";
            this.f_magazyn1.ValueDisabledControl.Visible = false;
            // 
            // f_kategoriaRW
            // 
            this.f_kategoriaRW.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_kategoriaRW.Caption = "Kategoria RW:";
            this.f_kategoriaRW.CaptionControl.AutoSize = true;
            this.f_kategoriaRW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_kategoriaRW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kategoriaRW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_kategoriaRW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_kategoriaRW.CaptionControl.Name = "adCaption1";
            this.f_kategoriaRW.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_kategoriaRW.CaptionControl.TabIndex = 1;
            this.f_kategoriaRW.CaptionControl.Text = "Kategoria RW:";
            this.f_kategoriaRW.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_kategoriaRW, 2);
            this.f_kategoriaRW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.Error = false;
            this.f_kategoriaRW.Location = new System.Drawing.Point(1, 157);
            this.f_kategoriaRW.Margin = new System.Windows.Forms.Padding(0);
            this.f_kategoriaRW.Name = "f_kategoriaRW";
            this.f_kategoriaRW.OddRow = false;
            this.f_kategoriaRW.ReadOnly = false;
            this.f_kategoriaRW.Size = new System.Drawing.Size(316, 25);
            this.f_kategoriaRW.TabIndex = 31;
            this.f_kategoriaRW.Value = null;
            // 
            // f_kategoriaRW.ValueControl
            // 
            this.f_kategoriaRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_kategoriaRW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaRW.ValueControl.Error = false;
            this.f_kategoriaRW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.ValueControl.FormattingEnabled = true;
            this.f_kategoriaRW.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kategoriaRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kategoriaRW.ValueControl.Name = "adList1";
            this.f_kategoriaRW.ValueControl.Size = new System.Drawing.Size(162, 21);
            this.f_kategoriaRW.ValueControl.TabIndex = 2;
            // 
            // f_kategoriaRW.ValueDisabledControl
            // 
            this.f_kategoriaRW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kategoriaRW.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.ValueDisabledControl.Error = false;
            this.f_kategoriaRW.ValueDisabledControl.LinkMode = false;
            this.f_kategoriaRW.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_kategoriaRW.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_kategoriaRW.ValueDisabledControl.Name = "adText1";
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_kategoriaRW.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_kategoriaRW.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kategoriaRW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_kategoriaRW.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_kategoriaRW.ValueDisabledControl.TabIndex = 3;
            this.f_kategoriaRW.ValueDisabledControl.TextBack = "";
            this.f_kategoriaRW.ValueDisabledControl.Visible = false;
            // 
            // f_kategoriaPW
            // 
            this.f_kategoriaPW.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_kategoriaPW.Caption = "Kategoria PW:";
            this.f_kategoriaPW.CaptionControl.AutoSize = true;
            this.f_kategoriaPW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_kategoriaPW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kategoriaPW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_kategoriaPW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_kategoriaPW.CaptionControl.Name = "adCaption1";
            this.f_kategoriaPW.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_kategoriaPW.CaptionControl.TabIndex = 1;
            this.f_kategoriaPW.CaptionControl.Text = "Kategoria PW:";
            this.f_kategoriaPW.CaptionWidth = 150F;
            this.f_kategoriaPW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.Error = false;
            this.f_kategoriaPW.Location = new System.Drawing.Point(318, 157);
            this.f_kategoriaPW.Margin = new System.Windows.Forms.Padding(0);
            this.f_kategoriaPW.Name = "f_kategoriaPW";
            this.f_kategoriaPW.OddRow = false;
            this.f_kategoriaPW.ReadOnly = false;
            this.f_kategoriaPW.Size = new System.Drawing.Size(319, 25);
            this.f_kategoriaPW.TabIndex = 31;
            this.f_kategoriaPW.Value = null;
            // 
            // f_kategoriaPW.ValueControl
            // 
            this.f_kategoriaPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_kategoriaPW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaPW.ValueControl.Error = false;
            this.f_kategoriaPW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.ValueControl.FormattingEnabled = true;
            this.f_kategoriaPW.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kategoriaPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kategoriaPW.ValueControl.Name = "adList1";
            this.f_kategoriaPW.ValueControl.Size = new System.Drawing.Size(165, 21);
            this.f_kategoriaPW.ValueControl.TabIndex = 2;
            // 
            // f_kategoriaPW.ValueDisabledControl
            // 
            this.f_kategoriaPW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kategoriaPW.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.ValueDisabledControl.Error = false;
            this.f_kategoriaPW.ValueDisabledControl.LinkMode = false;
            this.f_kategoriaPW.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_kategoriaPW.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_kategoriaPW.ValueDisabledControl.Name = "adText1";
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_kategoriaPW.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_kategoriaPW.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kategoriaPW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_kategoriaPW.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_kategoriaPW.ValueDisabledControl.TabIndex = 3;
            this.f_kategoriaPW.ValueDisabledControl.TextBack = "";
            this.f_kategoriaPW.ValueDisabledControl.Visible = false;
            // 
            // f_zapasy
            // 
            this.f_zapasy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zapasy.Caption = "Korzystaj z zapasów półprod.:";
            this.f_zapasy.CaptionWidth = 150F;
            this.f_zapasy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zapasy.Error = false;
            this.f_zapasy.FalseText = "(nie korzystaj)";
            this.f_zapasy.Location = new System.Drawing.Point(638, 157);
            this.f_zapasy.Margin = new System.Windows.Forms.Padding(0);
            this.f_zapasy.Name = "f_zapasy";
            this.f_zapasy.OddRow = false;
            this.f_zapasy.ReadOnly = false;
            this.f_zapasy.Size = new System.Drawing.Size(321, 25);
            this.f_zapasy.TabIndex = 32;
            this.f_zapasy.TrueText = "(korzystaj)";
            this.f_zapasy.Value = false;
            // 
            // f_zapasy.ValueControl
            // 
            this.f_zapasy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zapasy.ValueControl.Error = false;
            this.f_zapasy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_zapasy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zapasy.ValueControl.Name = "adCheckBox1";
            this.f_zapasy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_zapasy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_zapasy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zapasy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zapasy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zapasy.ValueControl.Properties.Caption = "(nie korzystaj)";
            this.f_zapasy.ValueControl.Size = new System.Drawing.Size(167, 21);
            this.f_zapasy.ValueControl.TabIndex = 2;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.adGrupa2);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_DrzewoMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(964, 262);
            this.xtraTabPage2.Text = "Drzewo kompletu";
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = ((adKontrolki.ZestawKolorow)(0));
            this.adGrupa2.Controls.Add(this.f_tree);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(0, 0);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(964, 262);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Drzewo kompletu";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // f_tree
            // 
            this.f_tree.Appearance.TreeLine.BackColor = System.Drawing.Color.Black;
            this.f_tree.Appearance.TreeLine.Options.UseBackColor = true;
            this.f_tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4});
            this.f_tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tree.Location = new System.Drawing.Point(2, 24);
            this.f_tree.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.f_tree.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_tree.LookAndFeel.UseWindowsXPTheme = true;
            this.f_tree.Name = "f_tree";
            this.f_tree.OptionsBehavior.Editable = false;
            this.f_tree.Size = new System.Drawing.Size(960, 236);
            this.f_tree.TabIndex = 1;
            this.f_tree.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Symbol";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.MinWidth = 88;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 274;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Nazwa pełna";
            this.treeListColumn2.FieldName = "treeListColumn2";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 323;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn3.Caption = "Ilość";
            this.treeListColumn3.FieldName = "Ilość";
            this.treeListColumn3.Format.FormatString = "N3";
            this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Jm";
            this.treeListColumn4.FieldName = "Jm";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(976, 355);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(970, 349);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel5, 4);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 304);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(970, 45);
            this.tableLayoutPanel5.TabIndex = 24;
            // 
            // button1
            // 
            this.button1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Appearance.Options.UseFont = true;
            this.button1.Enabled = false;
            this.button1.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.button1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(1, 1);
            this.button1.Margin = new System.Windows.Forms.Padding(1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(248, 43);
            this.button1.TabIndex = 10;
            this.button1.Text = "&Powrót";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = ((adKontrolki.ZestawKolorow)(0));
            this.adGrupa3.Controls.Add(this.listBox1);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.Enabled = false;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point(3, 3);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size(964, 298);
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "Postęp montowania";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(2, 24);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(960, 272);
            this.listBox1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // F_Kaskadowy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 375);
            this.Controls.Add(this.adSliderPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 414);
            this.MinimumSize = new System.Drawing.Size(1000, 414);
            this.Name = "F_Kaskadowy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Montaż kaskadowy";
            this.Shown += new System.EventHandler(this.F_Kaskadowy_Shown);
            this.adSliderPanel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_rozbijIlosc.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rozbijIlosc.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rozbij.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_poziomyCen2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pokazDokumenty.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zKodemDostaw.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uslugi.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodDostawy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn1.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaRW.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaPW.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zapasy.ValueControl.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_tree)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
