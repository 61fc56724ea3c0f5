namespace Produkcja.Interfejs.Pracownicza
{
    partial class F_Glowne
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Glowne));
            this.f_zakladki = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.f_pracownicy = new DevExpress.XtraEditors.TileControl();
            this.tileGroup7 = new DevExpress.XtraEditors.TileGroup();
            this.tileControl13 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup15 = new DevExpress.XtraEditors.TileGroup();
            this.f_wyjscie_stacja = new DevExpress.XtraEditors.TileItem();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.z_Zestawienia1 = new Z_Zestawienia();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.z_WyborEtykiety1 = new Produkcja.Interfejs.Pracownicza.Zestawienia.Z_WyborEtykiety();
            this.tileControl2 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem10 = new DevExpress.XtraEditors.TileItem();
            this.tileItem8 = new DevExpress.XtraEditors.TileItem();
            this.tileControl3 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem12 = new DevExpress.XtraEditors.TileItem();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tileControl4 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup4 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem11 = new DevExpress.XtraEditors.TileItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zak_zest = new DevExpress.XtraEditors.SimpleButton();
            this.f_naglowek_data = new DevExpress.XtraEditors.LabelControl();
            this.f_zak_glowna = new DevExpress.XtraEditors.SimpleButton();
            this.f_zak_drukowanie = new DevExpress.XtraEditors.SimpleButton();
            this.f_timer_s = new System.Windows.Forms.Timer(this.components);
            this.f_timer_30s = new System.Windows.Forms.Timer(this.components);
            this.f_timer_3s = new System.Windows.Forms.Timer(this.components);
            this.f_timer_rfid = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.f_zakladki)).BeginInit();
            this.f_zakladki.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // f_zakladki
            // 
            this.f_zakladki.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.f_zakladki.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_zakladki.Appearance.Options.UseBackColor = true;
            this.f_zakladki.AppearancePage.Header.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.f_zakladki.AppearancePage.Header.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            this.f_zakladki.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zakladki.AppearancePage.Header.Options.UseBackColor = true;
            this.f_zakladki.AppearancePage.Header.Options.UseFont = true;
            this.f_zakladki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zakladki.Location = new System.Drawing.Point(3, 63);
            this.f_zakladki.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.f_zakladki.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_zakladki.Name = "f_zakladki";
            this.f_zakladki.SelectedTabPage = this.xtraTabPage4;
            this.f_zakladki.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.f_zakladki.Size = new System.Drawing.Size(1258, 615);
            this.f_zakladki.TabIndex = 0;
            this.f_zakladki.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage4,
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.f_zakladki.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.f_zakladki_SelectedPageChanged);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Appearance.Header.BackColor = System.Drawing.Color.SteelBlue;
            this.xtraTabPage4.Appearance.Header.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.xtraTabPage4.Appearance.Header.Options.UseBackColor = true;
            this.xtraTabPage4.Appearance.PageClient.BackColor = System.Drawing.Color.Silver;
            this.xtraTabPage4.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage4.Controls.Add(this.tableLayoutPanel5);
            this.xtraTabPage4.Image = global::Produkcja.Properties.Resources.pracownicy321;
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(1254, 563);
            this.xtraTabPage4.Text = "Stacja robocza";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 222F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.f_pracownicy, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.tileControl13, 2, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1254, 563);
            this.tableLayoutPanel5.TabIndex = 28;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl5, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(21, 443);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(988, 115);
            this.tableLayoutPanel4.TabIndex = 28;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel4.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.tableLayoutPanel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 35);
            this.panel1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(985, 80);
            this.panel1.TabIndex = 21;
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Location = new System.Drawing.Point(12, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(145, 19);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Copyright © 2015-2023";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 59.92509F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.07491F));
            this.tableLayoutPanel6.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.linkLabel1, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(12, 25);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(267, 38);
            this.tableLayoutPanel6.TabIndex = 11;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(3, 22);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(151, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = " Telefon: 00 000 00 000, e-mail: ";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(162, 19);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.linkLabel1.Size = new System.Drawing.Size(85, 16);
            this.linkLabel1.TabIndex = 23;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "biuro@firma.example";
            // 
            // labelControl3
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.labelControl3, 2);
            this.labelControl3.Location = new System.Drawing.Point(3, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(243, 13);
            this.labelControl3.TabIndex = 21;
            this.labelControl3.Text = " Firma Przykładowa S.A. Przykładowa 1, 00-000 Miasto";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.labelControl5.Appearance.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(177, 0);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(811, 35);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = " ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.logo_male;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(3, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            this.pictureBox1.Size = new System.Drawing.Size(174, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // f_pracownicy
            // 
            this.f_pracownicy.AllowDrag = false;
            this.f_pracownicy.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel5.SetColumnSpan(this.f_pracownicy, 2);
            this.f_pracownicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownicy.Groups.Add(this.tileGroup7);
            this.f_pracownicy.ItemPadding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.f_pracownicy.ItemSize = 140;
            this.f_pracownicy.Location = new System.Drawing.Point(24, 8);
            this.f_pracownicy.MaxId = 28;
            this.f_pracownicy.Name = "f_pracownicy";
            this.f_pracownicy.Size = new System.Drawing.Size(1206, 432);
            this.f_pracownicy.TabIndex = 0;
            this.f_pracownicy.Text = "tileControl6";
            // 
            // tileGroup7
            // 
            this.tileGroup7.Name = "tileGroup7";
            this.tileGroup7.Text = null;
            // 
            // tileControl13
            // 
            this.tileControl13.AllowDrag = false;
            this.tileControl13.BackColor = System.Drawing.Color.White;
            this.tileControl13.Dock = System.Windows.Forms.DockStyle.Right;
            this.tileControl13.Groups.Add(this.tileGroup15);
            this.tileControl13.IndentBetweenItems = 6;
            this.tileControl13.ItemPadding = new System.Windows.Forms.Padding(10);
            this.tileControl13.ItemSize = 100;
            this.tileControl13.Location = new System.Drawing.Point(1012, 443);
            this.tileControl13.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl13.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl13.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tileControl13.MaxId = 41;
            this.tileControl13.Name = "tileControl13";
            this.tileControl13.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tileControl13.Size = new System.Drawing.Size(218, 115);
            this.tileControl13.TabIndex = 27;
            this.tileControl13.Text = "tileControl13";
            // 
            // tileGroup15
            // 
            this.tileGroup15.Items.Add(this.f_wyjscie_stacja);
            this.tileGroup15.Name = "tileGroup15";
            this.tileGroup15.Text = null;
            // 
            // f_wyjscie_stacja
            // 
            this.f_wyjscie_stacja.AppearanceItem.Normal.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.f_wyjscie_stacja.AppearanceItem.Normal.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.f_wyjscie_stacja.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.running;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Stretch;
            tileItemElement1.Text = "";
            this.f_wyjscie_stacja.Elements.Add(tileItemElement1);
            this.f_wyjscie_stacja.Id = 40;
            this.f_wyjscie_stacja.Name = "f_wyjscie_stacja";
            this.f_wyjscie_stacja.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_wyjscie_stacja_ItemClick);
            this.f_wyjscie_stacja.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_wyjscie_stacja_ItemPress);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.z_Zestawienia1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.combo2;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.PageVisible = false;
            this.xtraTabPage1.Size = new System.Drawing.Size(1254, 563);
            this.xtraTabPage1.Text = "Zestawienia";
            // 
            // z_Zestawienia1
            // 
            this.z_Zestawienia1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Zestawienia1.Location = new System.Drawing.Point(0, 0);
            this.z_Zestawienia1.Name = "z_Zestawienia1";
            this.z_Zestawienia1.Size = new System.Drawing.Size(1254, 563);
            this.z_Zestawienia1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.Header.BackColor = System.Drawing.Color.SteelBlue;
            this.xtraTabPage2.Appearance.Header.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.xtraTabPage2.Appearance.Header.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel7);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.Print_Filled_50;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1254, 563);
            this.xtraTabPage2.Text = "Etykiety";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.z_WyborEtykiety1, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(1254, 563);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // z_WyborEtykiety1
            // 
            this.z_WyborEtykiety1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_WyborEtykiety1.Location = new System.Drawing.Point(3, 3);
            this.z_WyborEtykiety1.Name = "z_WyborEtykiety1";
            this.z_WyborEtykiety1.Size = new System.Drawing.Size(1248, 557);
            this.z_WyborEtykiety1.TabIndex = 0;
            // 
            // tileControl2
            // 
            this.tileControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl2.Groups.Add(this.tileGroup3);
            this.tileControl2.IndentBetweenGroups = 0;
            this.tileControl2.ItemSize = 55;
            this.tileControl2.Location = new System.Drawing.Point(661, 351);
            this.tileControl2.MaxId = 3;
            this.tileControl2.Name = "tileControl2";
            this.tileControl2.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl2.Size = new System.Drawing.Size(276, 64);
            this.tileControl2.TabIndex = 0;
            // 
            // tileGroup3
            // 
            this.tileGroup3.Name = "tileGroup3";
            this.tileGroup3.Text = null;
            // 
            // tileItem10
            // 
            this.tileItem10.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.tileItem10.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.tileItem10.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.playback_stop_icon;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement2.Text = "";
            this.tileItem10.Elements.Add(tileItemElement2);
            this.tileItem10.Id = 1;
            this.tileItem10.IsLarge = true;
            this.tileItem10.Name = "tileItem10";
            // 
            // tileItem8
            // 
            this.tileItem8.AppearanceItem.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.tileItem8.AppearanceItem.Hovered.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.tileItem8.AppearanceItem.Hovered.Options.UseBackColor = true;
            this.tileItem8.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem8.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem8.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Text = "<size=15>ZLECENIE PRODUKCJI</size><br><size=13>Symbol: SA-K7<br>Ilość: 100 szt.<br>Czas: 120 min.</size>";
            this.tileItem8.Elements.Add(tileItemElement3);
            this.tileItem8.Id = 0;
            this.tileItem8.IsLarge = true;
            this.tileItem8.Name = "tileItem8";
            // 
            // tileControl3
            // 
            this.tileControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl3.Groups.Add(this.tileGroup1);
            this.tileControl3.IndentBetweenGroups = 0;
            this.tileControl3.ItemSize = 55;
            this.tileControl3.Location = new System.Drawing.Point(182, 199);
            this.tileControl3.MaxId = 3;
            this.tileControl3.Name = "tileControl3";
            this.tileControl3.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl3.Size = new System.Drawing.Size(72, 64);
            this.tileControl3.TabIndex = 0;
            // 
            // tileGroup1
            // 
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = null;
            // 
            // tileItem12
            // 
            this.tileItem12.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.tileItem12.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.tileItem12.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Image = global::Produkcja.Properties.Resources.playback_stop_icon;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement4.Text = "";
            this.tileItem12.Elements.Add(tileItemElement4);
            this.tileItem12.Id = 1;
            this.tileItem12.IsLarge = true;
            this.tileItem12.Name = "tileItem12";
            // 
            // gridControl3
            // 
            this.gridControl3.Location = new System.Drawing.Point(80, 53);
            this.gridControl3.MainView = this.gridView3;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(96, 140);
            this.gridControl3.TabIndex = 34;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17});
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView3.OptionsFind.AllowFindPanel = false;
            this.gridView3.OptionsSelection.MultiSelect = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Id";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Symbol";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Nazwa";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Opis";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 2;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Grupa";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(285, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 37;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.Controls.Add(this.groupControl2, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.BackColor = System.Drawing.Color.Green;
            this.groupControl2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.gridControl1);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(3, 3);
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Name = "groupControl2";
            this.tableLayoutPanel3.SetRowSpan(this.groupControl2, 2);
            this.groupControl2.Size = new System.Drawing.Size(54, 94);
            this.groupControl2.TabIndex = 36;
            this.groupControl2.Text = "Surowce";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 24);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(50, 68);
            this.gridControl1.TabIndex = 34;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Id";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Symbol";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Nazwa";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Opis";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Grupa";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            // 
            // tileControl4
            // 
            this.tileControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl4.Location = new System.Drawing.Point(0, 0);
            this.tileControl4.Name = "tileControl4";
            this.tileControl4.Size = new System.Drawing.Size(240, 150);
            this.tileControl4.TabIndex = 0;
            // 
            // tileGroup4
            // 
            this.tileGroup4.Items.Add(this.tileItem11);
            this.tileGroup4.Name = "tileGroup4";
            this.tileGroup4.Text = null;
            // 
            // tileItem11
            // 
            this.tileItem11.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.tileItem11.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.tileItem11.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement5.Image = global::Produkcja.Properties.Resources.Media_Controls_Play_icon;
            tileItemElement5.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement5.Text = "";
            this.tileItem11.Elements.Add(tileItemElement5);
            this.tileItem11.Id = 0;
            this.tileItem11.IsLarge = true;
            this.tileItem11.Name = "tileItem11";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_zakladki, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 681);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 452F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.tableLayoutPanel2.Controls.Add(this.f_zak_zest, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_naglowek_data, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_zak_glowna, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_zak_drukowanie, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1258, 54);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // f_zak_zest
            // 
            this.f_zak_zest.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.f_zak_zest.Appearance.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_zak_zest.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zak_zest.Appearance.Options.UseBackColor = true;
            this.f_zak_zest.Appearance.Options.UseFont = true;
            this.f_zak_zest.Appearance.Options.UseTextOptions = true;
            this.f_zak_zest.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.f_zak_zest.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.f_zak_zest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zak_zest.Image = global::Produkcja.Properties.Resources.combo;
            this.f_zak_zest.Location = new System.Drawing.Point(455, 3);
            this.f_zak_zest.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.f_zak_zest.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.f_zak_zest.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_zak_zest.Name = "f_zak_zest";
            this.f_zak_zest.Size = new System.Drawing.Size(194, 48);
            this.f_zak_zest.TabIndex = 2;
            this.f_zak_zest.Text = " Zestawienia";
            this.f_zak_zest.Click += new System.EventHandler(this.f_zak_zest_Click);
            // 
            // f_naglowek_data
            // 
            this.f_naglowek_data.Appearance.Font = new System.Drawing.Font("Tahoma", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek_data.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_naglowek_data.Location = new System.Drawing.Point(901, 8);
            this.f_naglowek_data.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.f_naglowek_data.Name = "f_naglowek_data";
            this.f_naglowek_data.Size = new System.Drawing.Size(157, 28);
            this.f_naglowek_data.TabIndex = 0;
            this.f_naglowek_data.Text = "WT  - 11:00:55";
            // 
            // f_zak_glowna
            // 
            this.f_zak_glowna.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.f_zak_glowna.Appearance.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_zak_glowna.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zak_glowna.Appearance.Options.UseBackColor = true;
            this.f_zak_glowna.Appearance.Options.UseFont = true;
            this.f_zak_glowna.Appearance.Options.UseTextOptions = true;
            this.f_zak_glowna.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.f_zak_glowna.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.f_zak_glowna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zak_glowna.Image = global::Produkcja.Properties.Resources.pracownicy32;
            this.f_zak_glowna.Location = new System.Drawing.Point(3, 3);
            this.f_zak_glowna.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.f_zak_glowna.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.f_zak_glowna.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_zak_glowna.Name = "f_zak_glowna";
            this.f_zak_glowna.Size = new System.Drawing.Size(446, 48);
            this.f_zak_glowna.TabIndex = 1;
            this.f_zak_glowna.Text = "Starcja robocza Wzorcowa ";
            this.f_zak_glowna.Click += new System.EventHandler(this.f_zak_glowna_Click);
            // 
            // f_zak_drukowanie
            // 
            this.f_zak_drukowanie.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.f_zak_drukowanie.Appearance.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_zak_drukowanie.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zak_drukowanie.Appearance.Options.UseBackColor = true;
            this.f_zak_drukowanie.Appearance.Options.UseFont = true;
            this.f_zak_drukowanie.Appearance.Options.UseTextOptions = true;
            this.f_zak_drukowanie.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.f_zak_drukowanie.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.f_zak_drukowanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zak_drukowanie.Image = global::Produkcja.Properties.Resources.Print_Filled_50;
            this.f_zak_drukowanie.Location = new System.Drawing.Point(655, 3);
            this.f_zak_drukowanie.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.f_zak_drukowanie.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.f_zak_drukowanie.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_zak_drukowanie.Name = "f_zak_drukowanie";
            this.f_zak_drukowanie.Size = new System.Drawing.Size(194, 48);
            this.f_zak_drukowanie.TabIndex = 2;
            this.f_zak_drukowanie.Text = "Etykiety";
            this.f_zak_drukowanie.Visible = false;
            this.f_zak_drukowanie.Click += new System.EventHandler(this.f_zak_drukowanie_Click);
            // 
            // f_timer_s
            // 
            this.f_timer_s.Interval = 1000;
            this.f_timer_s.Tick += new System.EventHandler(this.f_timer_s_Tick);
            // 
            // f_timer_30s
            // 
            this.f_timer_30s.Interval = 30000;
            this.f_timer_30s.Tick += new System.EventHandler(this.f_timer_30s_Tick);
            // 
            // f_timer_3s
            // 
            this.f_timer_3s.Interval = 3000;
            this.f_timer_3s.Tick += new System.EventHandler(this.f_timer_2s_Tick);
            // 
            // f_timer_rfid
            // 
            this.f_timer_rfid.Tick += new System.EventHandler(this.f_timer_rfid_Tick);
            // 
            // F_Glowne
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Glowne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stacja robocza - ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Glowne_FormClosed);
            this.Load += new System.EventHandler(this.F_Glowne_Load);
            ((System.ComponentModel.ISupportInitialize)(this.f_zakladki)).EndInit();
            this.f_zakladki.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl f_zakladki;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem tileItem10;
        private DevExpress.XtraEditors.TileItem tileItem8;
        private DevExpress.XtraEditors.TileControl tileControl3;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem tileItem12;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.TileControl tileControl4;
        private DevExpress.XtraEditors.TileGroup tileGroup4;
        private DevExpress.XtraEditors.TileItem tileItem11;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.TileControl f_pracownicy;
        private DevExpress.XtraEditors.TileGroup tileGroup7;
        private DevExpress.XtraEditors.TileControl tileControl13;
        private DevExpress.XtraEditors.TileGroup tileGroup15;
        private DevExpress.XtraEditors.TileItem f_wyjscie_stacja;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl f_naglowek_data;
        private System.Windows.Forms.Timer f_timer_s;
        private System.Windows.Forms.Timer f_timer_30s;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Z_Zestawienia z_Zestawienia1;
        private DevExpress.XtraEditors.SimpleButton f_zak_zest;
        private DevExpress.XtraEditors.SimpleButton f_zak_glowna;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.SimpleButton f_zak_drukowanie;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private Produkcja.Interfejs.Pracownicza.Zestawienia.Z_WyborEtykiety z_WyborEtykiety1;
        public System.Windows.Forms.Timer f_timer_3s;
        private System.Windows.Forms.Timer f_timer_rfid;
    }
}
