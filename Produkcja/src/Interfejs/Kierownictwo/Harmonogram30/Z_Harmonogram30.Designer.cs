namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30 {
    public partial class Z_Harmonogram30 : System.Windows.Forms.UserControl, Produkcja.Interfejs.Kontrolki.IZakladkaNV {
        private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Harmonogram30));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.adGrupa1 = new adKontrolki.adGrupa();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.adGrupa2 = new adKontrolki.adGrupa();
			this.f_minimalizuj = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.f_zaleznosciPozycji = new DevExpress.XtraEditors.SimpleButton();
			this.f_odswiezLewa = new DevExpress.XtraEditors.SimpleButton();
			this.f_przydziel = new DevExpress.XtraEditors.SimpleButton();
			this.f_anulujPozycję = new DevExpress.XtraEditors.SimpleButton();
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.f_zlecenia = new Produkcja.Interfejs.Kierownictwo.Harmonogram30.ZleceniaTreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.toolTipController2 = new DevExpress.Utils.ToolTipController(this.components);
			this.f_filtrStatus = new adKontrolki.GridScheme.adFiltr();
			this.f_filtrGrupa = new adKontrolki.GridScheme.adFiltr();
			this.f_filtrDoTerminu = new adKontrolki.GridScheme.adFiltr();
			this.f_filtrUkryj = new adKontrolki.adCheckEdit();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.f_zlecenia2 = new Produkcja.Interfejs.Kierownictwo.Harmonogram30.ZleceniaTreeList();
			this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.adFiltr1 = new adKontrolki.GridScheme.adFiltr();
			this.f_filtrTermin = new adKontrolki.GridScheme.adFiltr();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.f_zlecenia3 = new Produkcja.Interfejs.Kierownictwo.Harmonogram30.ZleceniaTreeList();
			this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemMemoEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.treeListColumn24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn25 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn26 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn27 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn28 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.f_filtrZK = new adKontrolki.GridScheme.adFiltr();
			this.f_filtrZP = new adKontrolki.GridScheme.adFiltr();
			this.f_filtrKH = new adKontrolki.GridScheme.adFiltr();
			this.f_tabMinimalizacji = new System.Windows.Forms.TableLayoutPanel();
			this.f_odminimalizuj = new System.Windows.Forms.PictureBox();
			this.adGrupa3 = new adKontrolki.adGrupa();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.f_zaleznosciPrzydzialu = new DevExpress.XtraEditors.SimpleButton();
			this.f_edytuj = new DevExpress.XtraEditors.SimpleButton();
			this.f_XX = new DevExpress.XtraEditors.SimpleButton();
			this.F_Delete = new DevExpress.XtraEditors.SimpleButton();
			this.f_VV = new DevExpress.XtraEditors.SimpleButton();
			this.f_Uwolnij = new DevExpress.XtraEditors.SimpleButton();
			this.f_V = new DevExpress.XtraEditors.SimpleButton();
			this.f_X = new DevExpress.XtraEditors.SimpleButton();
			this.f_rozwin = new DevExpress.XtraEditors.SimpleButton();
			this.f_odswiezWszystko = new DevExpress.XtraEditors.SimpleButton();
			this.f_zamowSurowce = new DevExpress.XtraEditors.SimpleButton();
			this.f_rozbieznosciTerminow = new DevExpress.XtraEditors.SimpleButton();
			this.f_posortujWgTerminu = new DevExpress.XtraEditors.SimpleButton();
			this.f_posortujWybraneTowarem = new DevExpress.XtraEditors.SimpleButton();
			this.f_przydzialy = new Produkcja.Interfejs.Kierownictwo.Harmonogram30.PrzydzialyTreeList();
			this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn31 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.treeListColumn29 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.treeListColumn30 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.f_sortHarm = new adKontrolki.GridScheme.adFiltr();
			this.f_filtrBrygady = new adKontrolki.GridScheme.adFiltr();
			this.timer_1s = new System.Windows.Forms.Timer(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
			this.adGrupa1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
			this.adGrupa2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_minimalizuj)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_zlecenia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_filtrUkryj.Properties)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_zlecenia2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
			this.xtraTabPage3.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_zlecenia3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).BeginInit();
			this.f_tabMinimalizacji.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_odminimalizuj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
			this.adGrupa3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_przydzialy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
			this.tableLayoutPanel9.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1247, 714);
			this.tableLayoutPanel1.TabIndex = 0;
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
			this.adGrupa1.CaptionImage = Produkcja.Properties.Resources.M_HarmonogramM1;
			this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
			this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
			this.adGrupa1.Controls.Add(this.splitContainer1);
			this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adGrupa1.HasloWiki = "Zakładka harmonogram produkcji";
			this.adGrupa1.Location = new System.Drawing.Point(3, 3);
			this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.adGrupa1.Name = "adGrupa1";
			this.adGrupa1.Size = new System.Drawing.Size(1241, 708);
			this.adGrupa1.TabIndex = 1;
			this.adGrupa1.Text = "Harmonogram produkcji";
			this.adGrupa1.Zwiniety = false;
			this.adGrupa1.ZwinOdwrotneIkony = false;
			this.adGrupa1.ZwinRozwin = false;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(2, 29);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.adGrupa2);
			this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.f_tabMinimalizacji);
			this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.splitContainer1.Size = new System.Drawing.Size(1237, 677);
			this.splitContainer1.SplitterDistance = 399;
			this.splitContainer1.TabIndex = 0;
			// 
			// adGrupa2
			// 
			this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGrupa2.Appearance.Options.UseBackColor = true;
			this.adGrupa2.Appearance.Options.UseFont = true;
			this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
			this.adGrupa2.AppearanceCaption.Options.UseFont = true;
			this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
			this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
			this.adGrupa2.Controls.Add(this.f_minimalizuj);
			this.adGrupa2.Controls.Add(this.tableLayoutPanel2);
			this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adGrupa2.HasloWiki = "Harmonogram produkcji - aktywne zlecenia";
			this.adGrupa2.Location = new System.Drawing.Point(1, 3);
			this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.adGrupa2.Margin = new System.Windows.Forms.Padding(0);
			this.adGrupa2.Name = "adGrupa2";
			this.adGrupa2.Size = new System.Drawing.Size(397, 673);
			this.adGrupa2.TabIndex = 1;
			this.adGrupa2.Text = "Aktywne zlecenia";
			this.adGrupa2.Zwiniety = false;
			this.adGrupa2.ZwinOdwrotneIkony = false;
			this.adGrupa2.ZwinRozwin = false;
			// 
			// f_minimalizuj
			// 
			this.f_minimalizuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.f_minimalizuj.BackColor = System.Drawing.Color.Transparent;
			this.f_minimalizuj.Cursor = System.Windows.Forms.Cursors.Hand;
			this.f_minimalizuj.Image = global::Produkcja.Properties.Resources.Zwin2;
			this.f_minimalizuj.Location = new System.Drawing.Point(346, 1);
			this.f_minimalizuj.Name = "f_minimalizuj";
			this.f_minimalizuj.Size = new System.Drawing.Size(23, 23);
			this.f_minimalizuj.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.f_minimalizuj.TabIndex = 3;
			this.f_minimalizuj.TabStop = false;
			this.f_minimalizuj.Click += new System.EventHandler(this.f_minimalizuj_Click);
			this.f_minimalizuj.MouseEnter += new System.EventHandler(this.f_minimalizuj_MouseEnter);
			this.f_minimalizuj.MouseLeave += new System.EventHandler(this.f_minimalizuj_MouseLeave);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.xtraTabControl1, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(393, 647);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel5.ColumnCount = 5;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.tableLayoutPanel5.Controls.Add(this.f_zaleznosciPozycji, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.f_odswiezLewa, 3, 0);
			this.tableLayoutPanel5.Controls.Add(this.f_przydziel, 4, 0);
			this.tableLayoutPanel5.Controls.Add(this.f_anulujPozycję, 2, 0);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 600);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 1;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(387, 44);
			this.tableLayoutPanel5.TabIndex = 10;
			// 
			// f_zaleznosciPozycji
			// 
			this.f_zaleznosciPozycji.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_zaleznosciPozycji.Appearance.Options.UseFont = true;
			this.f_zaleznosciPozycji.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_zaleznosciPozycji.Enabled = false;
			this.f_zaleznosciPozycji.Image = global::Produkcja.Properties.Resources.zaleznosci32;
			this.f_zaleznosciPozycji.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_zaleznosciPozycji.Location = new System.Drawing.Point(58, 3);
			this.f_zaleznosciPozycji.Name = "f_zaleznosciPozycji";
			this.f_zaleznosciPozycji.Size = new System.Drawing.Size(38, 38);
			this.f_zaleznosciPozycji.TabIndex = 11;
			this.f_zaleznosciPozycji.ToolTip = "Pokaż zależności";
			this.f_zaleznosciPozycji.Click += new System.EventHandler(this.f_zaleznosciPozycji_Click);
			// 
			// f_odswiezLewa
			// 
			this.f_odswiezLewa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_odswiezLewa.Appearance.Options.UseFont = true;
			this.f_odswiezLewa.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_odswiezLewa.Image = global::Produkcja.Properties.Resources.refresh;
			this.f_odswiezLewa.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_odswiezLewa.Location = new System.Drawing.Point(146, 3);
			this.f_odswiezLewa.Name = "f_odswiezLewa";
			this.f_odswiezLewa.Size = new System.Drawing.Size(38, 38);
			this.f_odswiezLewa.TabIndex = 10;
			this.f_odswiezLewa.ToolTip = "Odśwież listę";
			this.f_odswiezLewa.Click += new System.EventHandler(this.f_odswiezLewa_Click);
			// 
			// f_przydziel
			// 
			this.f_przydziel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_przydziel.Appearance.Options.UseFont = true;
			this.f_przydziel.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_przydziel.Image = global::Produkcja.Properties.Resources.Add24;
			this.f_przydziel.Location = new System.Drawing.Point(190, 3);
			this.f_przydziel.Name = "f_przydziel";
			this.f_przydziel.Size = new System.Drawing.Size(194, 38);
			this.f_przydziel.TabIndex = 9;
			this.f_przydziel.Text = "&Przydziel zlecenie";
			this.f_przydziel.Click += new System.EventHandler(this.f_przydziel_Click);
			// 
			// f_anulujPozycję
			// 
			this.f_anulujPozycję.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_anulujPozycję.Appearance.Options.UseFont = true;
			this.f_anulujPozycję.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_anulujPozycję.Enabled = false;
			this.f_anulujPozycję.Image = global::Produkcja.Properties.Resources.stop;
			this.f_anulujPozycję.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_anulujPozycję.Location = new System.Drawing.Point(102, 3);
			this.f_anulujPozycję.Name = "f_anulujPozycję";
			this.f_anulujPozycję.Size = new System.Drawing.Size(38, 38);
			this.f_anulujPozycję.TabIndex = 10;
			this.f_anulujPozycję.ToolTip = "Anuluj pozycję";
			this.f_anulujPozycję.Click += new System.EventHandler(this.f_anulujPozycję_Click);
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(1, 3);
			this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(1, 3, 0, 0);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(392, 594);
			this.xtraTabControl1.TabIndex = 1;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
			this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.tableLayoutPanel6);
			this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_ZaopatrzenieMD;
			this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(386, 554);
			this.xtraTabPage1.Text = "Wg. produktów";
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.ColumnCount = 4;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel6.Controls.Add(this.f_zlecenia, 0, 3);
			this.tableLayoutPanel6.Controls.Add(this.f_filtrStatus, 2, 1);
			this.tableLayoutPanel6.Controls.Add(this.f_filtrGrupa, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.f_filtrDoTerminu, 1, 2);
			this.tableLayoutPanel6.Controls.Add(this.f_filtrUkryj, 2, 2);
			this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 4;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(386, 554);
			this.tableLayoutPanel6.TabIndex = 11;
			// 
			// f_zlecenia
			// 
			this.f_zlecenia.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn15});
			this.tableLayoutPanel6.SetColumnSpan(this.f_zlecenia, 4);
			this.f_zlecenia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_zlecenia.FiltrKompletow = null;
			this.f_zlecenia.Location = new System.Drawing.Point(1, 42);
			this.f_zlecenia.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_zlecenia.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_zlecenia.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
			this.f_zlecenia.Name = "f_zlecenia";
			this.f_zlecenia.OptionsBehavior.Editable = false;
			this.f_zlecenia.OptionsBehavior.EnableFiltering = true;
			this.f_zlecenia.OptionsMenu.EnableColumnMenu = false;
			this.f_zlecenia.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.f_zlecenia.OptionsSelection.MultiSelect = true;
			this.f_zlecenia.OptionsView.ShowAutoFilterRow = true;
			this.f_zlecenia.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			this.f_zlecenia.OptionsView.ShowIndentAsRowStyle = true;
			this.f_zlecenia.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
			this.f_zlecenia.Size = new System.Drawing.Size(385, 509);
			this.f_zlecenia.TabIndex = 3;
			this.f_zlecenia.ToolTipController = this.toolTipController2;
			this.f_zlecenia.FiltrKompletowChanged += new System.EventHandler(this.f_zlecenia_FiltrKompletowChanged);
			this.f_zlecenia.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.f_zlecenia_NodeCellStyle);
			this.f_zlecenia.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.f_zlecenia_FocusedNodeChanged);
			this.f_zlecenia.SelectionChanged += new System.EventHandler(this.f_zlecenia_SelectionChanged);
			this.f_zlecenia.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.f_zlecenia_FilterNode);
			this.f_zlecenia.DoubleClick += new System.EventHandler(this.f_zlecenia_DoubleClick);
			this.f_zlecenia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_zlecenia_KeyDown);
			// 
			// treeListColumn1
			// 
			this.treeListColumn1.Caption = "Komplety";
			this.treeListColumn1.ColumnEdit = this.repositoryItemMemoEdit1;
			this.treeListColumn1.FieldName = "Termin";
			this.treeListColumn1.Format.FormatString = "dd.MM.yyyy";
			this.treeListColumn1.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.OptionsColumn.AllowEdit = false;
			this.treeListColumn1.OptionsColumn.AllowMove = false;
			this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn1.OptionsFilter.AllowFilter = false;
			this.treeListColumn1.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
			this.treeListColumn1.Visible = true;
			this.treeListColumn1.VisibleIndex = 0;
			this.treeListColumn1.Width = 196;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// treeListColumn2
			// 
			this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn2.Caption = "Zlecono";
			this.treeListColumn2.FieldName = "Zl.";
			this.treeListColumn2.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.OptionsColumn.AllowEdit = false;
			this.treeListColumn2.OptionsColumn.AllowMove = false;
			this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn2.OptionsColumn.FixedWidth = true;
			this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn2.OptionsFilter.AllowFilter = false;
			this.treeListColumn2.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn2.ToolTip = "Zlecono przez Kierownika";
			this.treeListColumn2.Visible = true;
			this.treeListColumn2.VisibleIndex = 1;
			this.treeListColumn2.Width = 55;
			// 
			// treeListColumn3
			// 
			this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn3.Caption = "Przypis.";
			this.treeListColumn3.FieldName = "P";
			this.treeListColumn3.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn3.Name = "treeListColumn3";
			this.treeListColumn3.OptionsColumn.AllowEdit = false;
			this.treeListColumn3.OptionsColumn.AllowMove = false;
			this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn3.OptionsColumn.FixedWidth = true;
			this.treeListColumn3.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn3.OptionsFilter.AllowFilter = false;
			this.treeListColumn3.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn3.ToolTip = "Już przypisano Pracownikom";
			this.treeListColumn3.Visible = true;
			this.treeListColumn3.VisibleIndex = 2;
			this.treeListColumn3.Width = 55;
			// 
			// treeListColumn4
			// 
			this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn4.Caption = "Pozost.";
			this.treeListColumn4.FieldName = "treeListColumn4";
			this.treeListColumn4.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn4.Name = "treeListColumn4";
			this.treeListColumn4.OptionsColumn.AllowEdit = false;
			this.treeListColumn4.OptionsColumn.AllowMove = false;
			this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn4.OptionsColumn.FixedWidth = true;
			this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn4.OptionsFilter.AllowFilter = false;
			this.treeListColumn4.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn4.ToolTip = "Pozostało do przypisania Pracownikom";
			this.treeListColumn4.Visible = true;
			this.treeListColumn4.VisibleIndex = 3;
			this.treeListColumn4.Width = 55;
			// 
			// treeListColumn5
			// 
			this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn5.Caption = "Wyprod.";
			this.treeListColumn5.FieldName = "treeListColumn5";
			this.treeListColumn5.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn5.Name = "treeListColumn5";
			this.treeListColumn5.OptionsColumn.AllowEdit = false;
			this.treeListColumn5.OptionsColumn.AllowMove = false;
			this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn5.OptionsColumn.FixedWidth = true;
			this.treeListColumn5.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn5.OptionsFilter.AllowFilter = false;
			this.treeListColumn5.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn5.ToolTip = "Już wyprodukowano przez Pracownika";
			this.treeListColumn5.Visible = true;
			this.treeListColumn5.VisibleIndex = 4;
			this.treeListColumn5.Width = 55;
			// 
			// treeListColumn15
			// 
			this.treeListColumn15.Caption = "Kolor";
			this.treeListColumn15.FieldName = "Kolor";
			this.treeListColumn15.Name = "treeListColumn15";
			// 
			// toolTipController2
			// 
			this.toolTipController2.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController2_GetActiveObjectInfo);
			// 
			// f_filtrStatus
			// 
			this.f_filtrStatus.adGridView = null;
			this.f_filtrStatus.BackColor = System.Drawing.Color.White;
			this.f_filtrStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_filtrStatus.Location = new System.Drawing.Point(195, 6);
			this.f_filtrStatus.Margin = new System.Windows.Forms.Padding(2, 3, 0, 0);
			this.f_filtrStatus.MultiWybor = false;
			this.f_filtrStatus.MultiWyborOdwroc = false;
			this.f_filtrStatus.Name = "f_filtrStatus";
			this.f_filtrStatus.Napis = "Startus przydzielania:";
			this.f_filtrStatus.NapisDefault = "(dowolny)";
			this.f_filtrStatus.NapisWartości = "(dowolny)";
			this.f_filtrStatus.Size = new System.Drawing.Size(183, 15);
			this.f_filtrStatus.TabIndex = 1;
			this.f_filtrStatus.WartoscDefault = null;
			this.f_filtrStatus.Wybrano += new System.EventHandler(this.f_filtrStatus_Wybrano);
			// 
			// f_filtrGrupa
			// 
			this.f_filtrGrupa.adGridView = null;
			this.f_filtrGrupa.BackColor = System.Drawing.Color.White;
			this.f_filtrGrupa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_filtrGrupa.Location = new System.Drawing.Point(5, 6);
			this.f_filtrGrupa.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.f_filtrGrupa.MultiWybor = false;
			this.f_filtrGrupa.MultiWyborOdwroc = false;
			this.f_filtrGrupa.Name = "f_filtrGrupa";
			this.f_filtrGrupa.Napis = "Grupa:";
			this.f_filtrGrupa.NapisDefault = "(dowolna)";
			this.f_filtrGrupa.NapisWartości = "(dowolna)";
			this.f_filtrGrupa.Size = new System.Drawing.Size(112, 15);
			this.f_filtrGrupa.TabIndex = 0;
			this.f_filtrGrupa.WartoscDefault = null;
			this.f_filtrGrupa.Wybrano += new System.EventHandler(this.f_filtrGrupa_Wybrano);
			// 
			// f_filtrDoTerminu
			// 
			this.f_filtrDoTerminu.adGridView = null;
			this.f_filtrDoTerminu.BackColor = System.Drawing.Color.White;
			this.f_filtrDoTerminu.Location = new System.Drawing.Point(5, 24);
			this.f_filtrDoTerminu.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.f_filtrDoTerminu.MultiWybor = false;
			this.f_filtrDoTerminu.MultiWyborOdwroc = false;
			this.f_filtrDoTerminu.Name = "f_filtrDoTerminu";
			this.f_filtrDoTerminu.Napis = "Na termin:";
			this.f_filtrDoTerminu.NapisDefault = "(dowolny)";
			this.f_filtrDoTerminu.NapisWartości = "(dowolny)";
			this.f_filtrDoTerminu.Size = new System.Drawing.Size(129, 15);
			this.f_filtrDoTerminu.TabIndex = 2;
			this.f_filtrDoTerminu.WartoscDefault = null;
			this.f_filtrDoTerminu.Wybrano += new System.EventHandler(this.f_filtrDoTerminu_Wybrano);
			this.f_filtrDoTerminu.Load += new System.EventHandler(this.f_filtrDoTerminu_Load);
			// 
			// f_filtrUkryj
			// 
			this.f_filtrUkryj.Location = new System.Drawing.Point(193, 21);
			this.f_filtrUkryj.Margin = new System.Windows.Forms.Padding(0);
			this.f_filtrUkryj.Name = "f_filtrUkryj";
			this.f_filtrUkryj.Properties.Caption = "Ukryj zakończone pozycje:";
			this.f_filtrUkryj.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.f_filtrUkryj.Size = new System.Drawing.Size(151, 19);
			this.f_filtrUkryj.TabIndex = 4;
			this.f_filtrUkryj.CheckedChanged += new System.EventHandler(this.f_filtrUkryj_CheckedChanged);
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.tableLayoutPanel7);
			this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_HarmonogramFirmyMD1;
			this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(386, 554);
			this.xtraTabPage2.Text = "Wg. terminów";
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.ColumnCount = 4;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel7.Controls.Add(this.f_zlecenia2, 0, 2);
			this.tableLayoutPanel7.Controls.Add(this.adFiltr1, 2, 1);
			this.tableLayoutPanel7.Controls.Add(this.f_filtrTermin, 1, 1);
			this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 3;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(386, 554);
			this.tableLayoutPanel7.TabIndex = 12;
			// 
			// f_zlecenia2
			// 
			this.f_zlecenia2.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn17,
            this.treeListColumn18,
            this.treeListColumn19,
            this.treeListColumn20,
            this.treeListColumn21,
            this.treeListColumn22});
			this.tableLayoutPanel7.SetColumnSpan(this.f_zlecenia2, 4);
			this.f_zlecenia2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_zlecenia2.FiltrKompletow = null;
			this.f_zlecenia2.Location = new System.Drawing.Point(1, 24);
			this.f_zlecenia2.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_zlecenia2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_zlecenia2.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
			this.f_zlecenia2.Name = "f_zlecenia2";
			this.f_zlecenia2.OptionsBehavior.Editable = false;
			this.f_zlecenia2.OptionsBehavior.EnableFiltering = true;
			this.f_zlecenia2.OptionsMenu.EnableColumnMenu = false;
			this.f_zlecenia2.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.f_zlecenia2.OptionsSelection.MultiSelect = true;
			this.f_zlecenia2.OptionsView.ShowAutoFilterRow = true;
			this.f_zlecenia2.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			this.f_zlecenia2.OptionsView.ShowIndentAsRowStyle = true;
			this.f_zlecenia2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2});
			this.f_zlecenia2.Size = new System.Drawing.Size(385, 527);
			this.f_zlecenia2.TabIndex = 0;
			this.f_zlecenia2.ToolTipController = this.toolTipController2;
			this.f_zlecenia2.FiltrKompletowChanged += new System.EventHandler(this.f_zlecenia2_FiltrKompletowChanged);
			this.f_zlecenia2.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.f_zlecenia2_NodeCellStyle);
			this.f_zlecenia2.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.f_zlecenia_FocusedNodeChanged);
			this.f_zlecenia2.SelectionChanged += new System.EventHandler(this.f_zlecenia_SelectionChanged);
			this.f_zlecenia2.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.f_zlecenia2_FilterNode);
			this.f_zlecenia2.DoubleClick += new System.EventHandler(this.f_zlecenia2_DoubleClick);
			this.f_zlecenia2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_zlecenia2_KeyDown);
			// 
			// treeListColumn17
			// 
			this.treeListColumn17.Caption = "Termin / Komplet";
			this.treeListColumn17.ColumnEdit = this.repositoryItemMemoEdit2;
			this.treeListColumn17.FieldName = "Termin";
			this.treeListColumn17.Format.FormatString = "dd.MM.yyyy";
			this.treeListColumn17.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn17.Name = "treeListColumn17";
			this.treeListColumn17.OptionsColumn.AllowEdit = false;
			this.treeListColumn17.OptionsColumn.AllowMove = false;
			this.treeListColumn17.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn17.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn17.OptionsFilter.AllowFilter = false;
			this.treeListColumn17.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
			this.treeListColumn17.Visible = true;
			this.treeListColumn17.VisibleIndex = 0;
			this.treeListColumn17.Width = 196;
			// 
			// repositoryItemMemoEdit2
			// 
			this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
			// 
			// treeListColumn18
			// 
			this.treeListColumn18.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn18.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn18.Caption = "Zlecono";
			this.treeListColumn18.FieldName = "Zl.";
			this.treeListColumn18.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn18.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn18.Name = "treeListColumn18";
			this.treeListColumn18.OptionsColumn.AllowEdit = false;
			this.treeListColumn18.OptionsColumn.AllowMove = false;
			this.treeListColumn18.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn18.OptionsColumn.FixedWidth = true;
			this.treeListColumn18.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn18.OptionsFilter.AllowFilter = false;
			this.treeListColumn18.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn18.ToolTip = "Zlecono przez Kierownika";
			this.treeListColumn18.Visible = true;
			this.treeListColumn18.VisibleIndex = 1;
			this.treeListColumn18.Width = 55;
			// 
			// treeListColumn19
			// 
			this.treeListColumn19.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn19.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn19.Caption = "Przypis.";
			this.treeListColumn19.FieldName = "P";
			this.treeListColumn19.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn19.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn19.Name = "treeListColumn19";
			this.treeListColumn19.OptionsColumn.AllowEdit = false;
			this.treeListColumn19.OptionsColumn.AllowMove = false;
			this.treeListColumn19.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn19.OptionsColumn.FixedWidth = true;
			this.treeListColumn19.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn19.OptionsFilter.AllowFilter = false;
			this.treeListColumn19.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn19.ToolTip = "Już przypisano Pracownikom";
			this.treeListColumn19.Visible = true;
			this.treeListColumn19.VisibleIndex = 2;
			this.treeListColumn19.Width = 55;
			// 
			// treeListColumn20
			// 
			this.treeListColumn20.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn20.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn20.Caption = "Pozost.";
			this.treeListColumn20.FieldName = "treeListColumn4";
			this.treeListColumn20.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn20.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn20.Name = "treeListColumn20";
			this.treeListColumn20.OptionsColumn.AllowEdit = false;
			this.treeListColumn20.OptionsColumn.AllowMove = false;
			this.treeListColumn20.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn20.OptionsColumn.FixedWidth = true;
			this.treeListColumn20.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn20.OptionsFilter.AllowFilter = false;
			this.treeListColumn20.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn20.ToolTip = "Pozostało do przypisania Pracownikom";
			this.treeListColumn20.Visible = true;
			this.treeListColumn20.VisibleIndex = 3;
			this.treeListColumn20.Width = 55;
			// 
			// treeListColumn21
			// 
			this.treeListColumn21.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn21.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn21.Caption = "Wyprod.";
			this.treeListColumn21.FieldName = "treeListColumn5";
			this.treeListColumn21.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn21.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn21.Name = "treeListColumn21";
			this.treeListColumn21.OptionsColumn.AllowEdit = false;
			this.treeListColumn21.OptionsColumn.AllowMove = false;
			this.treeListColumn21.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn21.OptionsColumn.FixedWidth = true;
			this.treeListColumn21.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn21.OptionsFilter.AllowFilter = false;
			this.treeListColumn21.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn21.ToolTip = "Już wyprodukowano przez Pracownika";
			this.treeListColumn21.Visible = true;
			this.treeListColumn21.VisibleIndex = 4;
			this.treeListColumn21.Width = 55;
			// 
			// treeListColumn22
			// 
			this.treeListColumn22.Caption = "Kolor";
			this.treeListColumn22.FieldName = "Kolor";
			this.treeListColumn22.Name = "treeListColumn22";
			// 
			// adFiltr1
			// 
			this.adFiltr1.adGridView = null;
			this.adFiltr1.BackColor = System.Drawing.Color.White;
			this.adFiltr1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adFiltr1.Location = new System.Drawing.Point(193, 6);
			this.adFiltr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.adFiltr1.MultiWybor = false;
			this.adFiltr1.MultiWyborOdwroc = false;
			this.adFiltr1.Name = "adFiltr1";
			this.adFiltr1.Napis = "-";
			this.adFiltr1.NapisDefault = "(dowolny)";
			this.adFiltr1.NapisWartości = "(dowolny)";
			this.adFiltr1.Size = new System.Drawing.Size(31, 15);
			this.adFiltr1.TabIndex = 1;
			this.adFiltr1.Visible = false;
			this.adFiltr1.WartoscDefault = null;
			// 
			// f_filtrTermin
			// 
			this.f_filtrTermin.adGridView = null;
			this.f_filtrTermin.BackColor = System.Drawing.Color.White;
			this.f_filtrTermin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_filtrTermin.Location = new System.Drawing.Point(5, 6);
			this.f_filtrTermin.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.f_filtrTermin.MultiWybor = false;
			this.f_filtrTermin.MultiWyborOdwroc = false;
			this.f_filtrTermin.Name = "f_filtrTermin";
			this.f_filtrTermin.Napis = "Termin:";
			this.f_filtrTermin.NapisDefault = "(dowolny)";
			this.f_filtrTermin.NapisWartości = "(dowolny)";
			this.f_filtrTermin.Size = new System.Drawing.Size(63, 15);
			this.f_filtrTermin.TabIndex = 0;
			this.f_filtrTermin.WartoscDefault = null;
			this.f_filtrTermin.Wybrano += new System.EventHandler(this.f_filtrTermin_Wybrano);
			// 
			// xtraTabPage3
			// 
			this.xtraTabPage3.Controls.Add(this.tableLayoutPanel8);
			this.xtraTabPage3.Image = global::Produkcja.Properties.Resources.M_ZleceniaProdukcjiMD;
			this.xtraTabPage3.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
			this.xtraTabPage3.Name = "xtraTabPage3";
			this.xtraTabPage3.Size = new System.Drawing.Size(386, 554);
			this.xtraTabPage3.Text = "Wg. zleceń";
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.ColumnCount = 4;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel8.Controls.Add(this.f_zlecenia3, 0, 3);
			this.tableLayoutPanel8.Controls.Add(this.f_filtrZK, 2, 1);
			this.tableLayoutPanel8.Controls.Add(this.f_filtrZP, 1, 1);
			this.tableLayoutPanel8.Controls.Add(this.f_filtrKH, 1, 2);
			this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 4;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(386, 554);
			this.tableLayoutPanel8.TabIndex = 13;
			// 
			// f_zlecenia3
			// 
			this.f_zlecenia3.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn23,
            this.treeListColumn24,
            this.treeListColumn25,
            this.treeListColumn26,
            this.treeListColumn27,
            this.treeListColumn28});
			this.tableLayoutPanel8.SetColumnSpan(this.f_zlecenia3, 4);
			this.f_zlecenia3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_zlecenia3.FiltrKompletow = null;
			this.f_zlecenia3.Location = new System.Drawing.Point(1, 42);
			this.f_zlecenia3.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_zlecenia3.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_zlecenia3.Margin = new System.Windows.Forms.Padding(1, 3, 0, 0);
			this.f_zlecenia3.Name = "f_zlecenia3";
			this.f_zlecenia3.OptionsBehavior.Editable = false;
			this.f_zlecenia3.OptionsBehavior.EnableFiltering = true;
			this.f_zlecenia3.OptionsMenu.EnableColumnMenu = false;
			this.f_zlecenia3.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.f_zlecenia3.OptionsSelection.MultiSelect = true;
			this.f_zlecenia3.OptionsView.ShowAutoFilterRow = true;
			this.f_zlecenia3.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			this.f_zlecenia3.OptionsView.ShowIndentAsRowStyle = true;
			this.f_zlecenia3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit3});
			this.f_zlecenia3.Size = new System.Drawing.Size(385, 512);
			this.f_zlecenia3.TabIndex = 2;
			this.f_zlecenia3.ToolTipController = this.toolTipController2;
			this.f_zlecenia3.FiltrKompletowChanged += new System.EventHandler(this.f_zlecenia3_FiltrKompletowChanged);
			this.f_zlecenia3.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.f_zlecenia3_NodeCellStyle);
			this.f_zlecenia3.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.f_zlecenia_FocusedNodeChanged);
			this.f_zlecenia3.SelectionChanged += new System.EventHandler(this.f_zlecenia_SelectionChanged);
			this.f_zlecenia3.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.f_zlecenia3_FilterNode);
			this.f_zlecenia3.DoubleClick += new System.EventHandler(this.f_zlecenia3_DoubleClick);
			this.f_zlecenia3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_zlecenia3_KeyDown);
			// 
			// treeListColumn23
			// 
			this.treeListColumn23.Caption = "Zlecenie / Komplet";
			this.treeListColumn23.ColumnEdit = this.repositoryItemMemoEdit3;
			this.treeListColumn23.FieldName = "Termin";
			this.treeListColumn23.Name = "treeListColumn23";
			this.treeListColumn23.OptionsColumn.AllowEdit = false;
			this.treeListColumn23.OptionsColumn.AllowMove = false;
			this.treeListColumn23.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn23.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn23.OptionsFilter.AllowFilter = false;
			this.treeListColumn23.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
			this.treeListColumn23.Visible = true;
			this.treeListColumn23.VisibleIndex = 0;
			this.treeListColumn23.Width = 196;
			// 
			// repositoryItemMemoEdit3
			// 
			this.repositoryItemMemoEdit3.Name = "repositoryItemMemoEdit3";
			// 
			// treeListColumn24
			// 
			this.treeListColumn24.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn24.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn24.Caption = "Zlecono";
			this.treeListColumn24.FieldName = "Zl.";
			this.treeListColumn24.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn24.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn24.Name = "treeListColumn24";
			this.treeListColumn24.OptionsColumn.AllowEdit = false;
			this.treeListColumn24.OptionsColumn.AllowMove = false;
			this.treeListColumn24.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn24.OptionsColumn.FixedWidth = true;
			this.treeListColumn24.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn24.OptionsFilter.AllowFilter = false;
			this.treeListColumn24.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn24.ToolTip = "Zlecono przez Kierownika";
			this.treeListColumn24.Visible = true;
			this.treeListColumn24.VisibleIndex = 1;
			this.treeListColumn24.Width = 55;
			// 
			// treeListColumn25
			// 
			this.treeListColumn25.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn25.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn25.Caption = "Przypis.";
			this.treeListColumn25.FieldName = "P";
			this.treeListColumn25.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn25.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn25.Name = "treeListColumn25";
			this.treeListColumn25.OptionsColumn.AllowEdit = false;
			this.treeListColumn25.OptionsColumn.AllowMove = false;
			this.treeListColumn25.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn25.OptionsColumn.FixedWidth = true;
			this.treeListColumn25.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn25.OptionsFilter.AllowFilter = false;
			this.treeListColumn25.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn25.ToolTip = "Już przypisano Pracownikom";
			this.treeListColumn25.Visible = true;
			this.treeListColumn25.VisibleIndex = 2;
			this.treeListColumn25.Width = 55;
			// 
			// treeListColumn26
			// 
			this.treeListColumn26.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn26.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn26.Caption = "Pozost.";
			this.treeListColumn26.FieldName = "treeListColumn4";
			this.treeListColumn26.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn26.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn26.Name = "treeListColumn26";
			this.treeListColumn26.OptionsColumn.AllowEdit = false;
			this.treeListColumn26.OptionsColumn.AllowMove = false;
			this.treeListColumn26.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn26.OptionsColumn.FixedWidth = true;
			this.treeListColumn26.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn26.OptionsFilter.AllowFilter = false;
			this.treeListColumn26.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn26.ToolTip = "Pozostało do przypisania Pracownikom";
			this.treeListColumn26.Visible = true;
			this.treeListColumn26.VisibleIndex = 3;
			this.treeListColumn26.Width = 55;
			// 
			// treeListColumn27
			// 
			this.treeListColumn27.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn27.AppearanceHeader.Options.UseTextOptions = true;
			this.treeListColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.treeListColumn27.Caption = "Wyprod.";
			this.treeListColumn27.FieldName = "treeListColumn5";
			this.treeListColumn27.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn27.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn27.Name = "treeListColumn27";
			this.treeListColumn27.OptionsColumn.AllowEdit = false;
			this.treeListColumn27.OptionsColumn.AllowMove = false;
			this.treeListColumn27.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn27.OptionsColumn.FixedWidth = true;
			this.treeListColumn27.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn27.OptionsFilter.AllowFilter = false;
			this.treeListColumn27.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Like;
			this.treeListColumn27.ToolTip = "Już wyprodukowano przez Pracownika";
			this.treeListColumn27.Visible = true;
			this.treeListColumn27.VisibleIndex = 4;
			this.treeListColumn27.Width = 55;
			// 
			// treeListColumn28
			// 
			this.treeListColumn28.Caption = "Kolor";
			this.treeListColumn28.FieldName = "Kolor";
			this.treeListColumn28.Name = "treeListColumn28";
			// 
			// f_filtrZK
			// 
			this.f_filtrZK.adGridView = null;
			this.f_filtrZK.BackColor = System.Drawing.Color.White;
			this.f_filtrZK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_filtrZK.Location = new System.Drawing.Point(193, 6);
			this.f_filtrZK.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.f_filtrZK.MultiWybor = false;
			this.f_filtrZK.MultiWyborOdwroc = false;
			this.f_filtrZK.Name = "f_filtrZK";
			this.f_filtrZK.Napis = "Zamówienie:";
			this.f_filtrZK.NapisDefault = "(dowolne)";
			this.f_filtrZK.NapisWartości = "(dowolne)";
			this.f_filtrZK.Size = new System.Drawing.Size(87, 15);
			this.f_filtrZK.TabIndex = 1;
			this.f_filtrZK.WartoscDefault = null;
			this.f_filtrZK.Wybrano += new System.EventHandler(this.f_filtrZK_Wybrano);
			// 
			// f_filtrZP
			// 
			this.f_filtrZP.adGridView = null;
			this.f_filtrZP.BackColor = System.Drawing.Color.White;
			this.f_filtrZP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_filtrZP.Location = new System.Drawing.Point(5, 6);
			this.f_filtrZP.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.f_filtrZP.MultiWybor = false;
			this.f_filtrZP.MultiWyborOdwroc = false;
			this.f_filtrZP.Name = "f_filtrZP";
			this.f_filtrZP.Napis = "Zlecenie produkcji:";
			this.f_filtrZP.NapisDefault = "(dowolne)";
			this.f_filtrZP.NapisWartości = "(dowolne)";
			this.f_filtrZP.Size = new System.Drawing.Size(116, 15);
			this.f_filtrZP.TabIndex = 0;
			this.f_filtrZP.WartoscDefault = null;
			this.f_filtrZP.Wybrano += new System.EventHandler(this.f_filtrZP_Wybrano);
			// 
			// f_filtrKH
			// 
			this.f_filtrKH.adGridView = null;
			this.f_filtrKH.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel8.SetColumnSpan(this.f_filtrKH, 2);
			this.f_filtrKH.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_filtrKH.Location = new System.Drawing.Point(5, 24);
			this.f_filtrKH.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.f_filtrKH.MultiWybor = false;
			this.f_filtrKH.MultiWyborOdwroc = false;
			this.f_filtrKH.Name = "f_filtrKH";
			this.f_filtrKH.Napis = "Kontrahent:";
			this.f_filtrKH.NapisDefault = "(dowolny)";
			this.f_filtrKH.NapisWartości = "(dowolny)";
			this.f_filtrKH.Size = new System.Drawing.Size(85, 15);
			this.f_filtrKH.TabIndex = 0;
			this.f_filtrKH.WartoscDefault = null;
			this.f_filtrKH.Wybrano += new System.EventHandler(this.f_filtrKH_Wybrano);
			// 
			// f_tabMinimalizacji
			// 
			this.f_tabMinimalizacji.ColumnCount = 2;
			this.f_tabMinimalizacji.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.f_tabMinimalizacji.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.f_tabMinimalizacji.Controls.Add(this.f_odminimalizuj, 0, 0);
			this.f_tabMinimalizacji.Controls.Add(this.adGrupa3, 1, 0);
			this.f_tabMinimalizacji.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_tabMinimalizacji.Location = new System.Drawing.Point(1, 3);
			this.f_tabMinimalizacji.Margin = new System.Windows.Forms.Padding(0);
			this.f_tabMinimalizacji.Name = "f_tabMinimalizacji";
			this.f_tabMinimalizacji.RowCount = 1;
			this.f_tabMinimalizacji.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.f_tabMinimalizacji.Size = new System.Drawing.Size(832, 673);
			this.f_tabMinimalizacji.TabIndex = 2;
			// 
			// f_odminimalizuj
			// 
			this.f_odminimalizuj.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.f_odminimalizuj.Cursor = System.Windows.Forms.Cursors.Hand;
			this.f_odminimalizuj.Image = global::Produkcja.Properties.Resources.Zwin3;
			this.f_odminimalizuj.Location = new System.Drawing.Point(0, 286);
			this.f_odminimalizuj.Margin = new System.Windows.Forms.Padding(0);
			this.f_odminimalizuj.Name = "f_odminimalizuj";
			this.f_odminimalizuj.Size = new System.Drawing.Size(25, 100);
			this.f_odminimalizuj.TabIndex = 3;
			this.f_odminimalizuj.TabStop = false;
			this.f_odminimalizuj.Visible = false;
			this.f_odminimalizuj.Click += new System.EventHandler(this.f_odminimalizuj_Click);
			this.f_odminimalizuj.MouseEnter += new System.EventHandler(this.f_odminimalizuj_MouseEnter);
			this.f_odminimalizuj.MouseLeave += new System.EventHandler(this.f_odminimalizuj_MouseLeave);
			// 
			// adGrupa3
			// 
			this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGrupa3.Appearance.Options.UseBackColor = true;
			this.adGrupa3.Appearance.Options.UseFont = true;
			this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
			this.adGrupa3.AppearanceCaption.Options.UseFont = true;
			this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
			this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
			this.adGrupa3.Controls.Add(this.tableLayoutPanel3);
			this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adGrupa3.HasloWiki = "Harmonogram produkcji - zaplanowane przydziały";
			this.adGrupa3.Location = new System.Drawing.Point(25, 0);
			this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
			this.adGrupa3.Margin = new System.Windows.Forms.Padding(0);
			this.adGrupa3.Name = "adGrupa3";
			this.adGrupa3.Size = new System.Drawing.Size(807, 673);
			this.adGrupa3.TabIndex = 1;
			this.adGrupa3.Text = "Zaplanowane przydziały";
			this.adGrupa3.Zwiniety = false;
			this.adGrupa3.ZwinOdwrotneIkony = false;
			this.adGrupa3.ZwinRozwin = false;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.f_przydzialy, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel9, 0, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 3;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(803, 647);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel4.ColumnCount = 15;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel4.Controls.Add(this.f_zaleznosciPrzydzialu, 7, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_edytuj, 4, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_XX, 3, 0);
			this.tableLayoutPanel4.Controls.Add(this.F_Delete, 5, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_VV, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_Uwolnij, 6, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_V, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_X, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_rozwin, 13, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_odswiezWszystko, 14, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_zamowSurowce, 8, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_rozbieznosciTerminow, 9, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_posortujWgTerminu, 10, 0);
			this.tableLayoutPanel4.Controls.Add(this.f_posortujWybraneTowarem, 11, 0);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 600);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(797, 44);
			this.tableLayoutPanel4.TabIndex = 9;
			// 
			// f_zaleznosciPrzydzialu
			// 
			this.f_zaleznosciPrzydzialu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_zaleznosciPrzydzialu.Appearance.Options.UseFont = true;
			this.f_zaleznosciPrzydzialu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_zaleznosciPrzydzialu.Enabled = false;
			this.f_zaleznosciPrzydzialu.Image = global::Produkcja.Properties.Resources.zaleznosci32;
			this.f_zaleznosciPrzydzialu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_zaleznosciPrzydzialu.Location = new System.Drawing.Point(311, 3);
			this.f_zaleznosciPrzydzialu.Name = "f_zaleznosciPrzydzialu";
			this.f_zaleznosciPrzydzialu.Size = new System.Drawing.Size(38, 38);
			this.f_zaleznosciPrzydzialu.TabIndex = 18;
			this.f_zaleznosciPrzydzialu.ToolTip = "Pokaż zależności";
			this.f_zaleznosciPrzydzialu.Click += new System.EventHandler(this.f_zaleznosciPrzydzialu_Click);
			// 
			// f_edytuj
			// 
			this.f_edytuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_edytuj.Appearance.Options.UseFont = true;
			this.f_edytuj.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_edytuj.Image = global::Produkcja.Properties.Resources.edit1;
			this.f_edytuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_edytuj.Location = new System.Drawing.Point(179, 3);
			this.f_edytuj.Name = "f_edytuj";
			this.f_edytuj.Size = new System.Drawing.Size(38, 38);
			this.f_edytuj.TabIndex = 17;
			this.f_edytuj.Click += new System.EventHandler(this.f_edytuj_Click);
			// 
			// f_XX
			// 
			this.f_XX.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_XX.Appearance.Options.UseFont = true;
			this.f_XX.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_XX.Image = global::Produkcja.Properties.Resources.XX;
			this.f_XX.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_XX.Location = new System.Drawing.Point(135, 3);
			this.f_XX.Name = "f_XX";
			this.f_XX.Size = new System.Drawing.Size(38, 38);
			this.f_XX.TabIndex = 16;
			this.f_XX.Click += new System.EventHandler(this.f_XX_Click);
			// 
			// F_Delete
			// 
			this.F_Delete.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.F_Delete.Appearance.Options.UseFont = true;
			this.F_Delete.Dock = System.Windows.Forms.DockStyle.Right;
			this.F_Delete.Image = global::Produkcja.Properties.Resources.delete;
			this.F_Delete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.F_Delete.Location = new System.Drawing.Point(223, 3);
			this.F_Delete.Name = "F_Delete";
			this.F_Delete.Size = new System.Drawing.Size(38, 38);
			this.F_Delete.TabIndex = 15;
			this.F_Delete.Click += new System.EventHandler(this.F_Delete_Click);
			// 
			// f_VV
			// 
			this.f_VV.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_VV.Appearance.Options.UseFont = true;
			this.f_VV.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_VV.Image = global::Produkcja.Properties.Resources.VV;
			this.f_VV.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_VV.Location = new System.Drawing.Point(3, 3);
			this.f_VV.Name = "f_VV";
			this.f_VV.Size = new System.Drawing.Size(38, 38);
			this.f_VV.TabIndex = 14;
			this.f_VV.Click += new System.EventHandler(this.f_VV_Click);
			// 
			// f_Uwolnij
			// 
			this.f_Uwolnij.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_Uwolnij.Appearance.Options.UseFont = true;
			this.f_Uwolnij.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_Uwolnij.Enabled = false;
			this.f_Uwolnij.Image = global::Produkcja.Properties.Resources.Checked_52;
			this.f_Uwolnij.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_Uwolnij.Location = new System.Drawing.Point(267, 3);
			this.f_Uwolnij.Name = "f_Uwolnij";
			this.f_Uwolnij.Size = new System.Drawing.Size(38, 38);
			this.f_Uwolnij.TabIndex = 13;
			this.f_Uwolnij.Click += new System.EventHandler(this.f_Uwolnij_Click);
			// 
			// f_V
			// 
			this.f_V.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_V.Appearance.Options.UseFont = true;
			this.f_V.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_V.Image = global::Produkcja.Properties.Resources.V;
			this.f_V.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_V.Location = new System.Drawing.Point(47, 3);
			this.f_V.Name = "f_V";
			this.f_V.Size = new System.Drawing.Size(38, 38);
			this.f_V.TabIndex = 12;
			this.f_V.Click += new System.EventHandler(this.f_V_Click);
			// 
			// f_X
			// 
			this.f_X.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_X.Appearance.Options.UseFont = true;
			this.f_X.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_X.Image = global::Produkcja.Properties.Resources.X;
			this.f_X.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_X.Location = new System.Drawing.Point(91, 3);
			this.f_X.Name = "f_X";
			this.f_X.Size = new System.Drawing.Size(38, 38);
			this.f_X.TabIndex = 11;
			this.f_X.Click += new System.EventHandler(this.f_X_Click);
			// 
			// f_rozwin
			// 
			this.f_rozwin.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_rozwin.Appearance.Options.UseFont = true;
			this.f_rozwin.Appearance.Options.UseTextOptions = true;
			this.f_rozwin.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.f_rozwin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_rozwin.Image = global::Produkcja.Properties.Resources.haczyki;
			this.f_rozwin.Location = new System.Drawing.Point(600, 3);
			this.f_rozwin.Name = "f_rozwin";
			this.f_rozwin.Size = new System.Drawing.Size(94, 38);
			this.f_rozwin.TabIndex = 10;
			this.f_rozwin.Text = "&Rozwiń wszystko";
			this.f_rozwin.ToolTip = "Rozwiń wszystko";
			this.f_rozwin.Click += new System.EventHandler(this.f_rozwin_Click);
			// 
			// f_odswiezWszystko
			// 
			this.f_odswiezWszystko.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_odswiezWszystko.Appearance.Options.UseFont = true;
			this.f_odswiezWszystko.Appearance.Options.UseTextOptions = true;
			this.f_odswiezWszystko.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.f_odswiezWszystko.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_odswiezWszystko.Image = global::Produkcja.Properties.Resources.refresh;
			this.f_odswiezWszystko.Location = new System.Drawing.Point(700, 3);
			this.f_odswiezWszystko.Name = "f_odswiezWszystko";
			this.f_odswiezWszystko.Size = new System.Drawing.Size(94, 38);
			this.f_odswiezWszystko.TabIndex = 9;
			this.f_odswiezWszystko.Text = "&Odśwież wszystko";
			this.f_odswiezWszystko.ToolTip = "Odśwież wszystko";
			this.f_odswiezWszystko.Click += new System.EventHandler(this.f_odswiezWszystko_Click);
			// 
			// f_zamowSurowce
			// 
			this.f_zamowSurowce.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_zamowSurowce.Appearance.Options.UseFont = true;
			this.f_zamowSurowce.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_zamowSurowce.Enabled = false;
			this.f_zamowSurowce.Image = global::Produkcja.Properties.Resources.Business_Package_icon1;
			this.f_zamowSurowce.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_zamowSurowce.Location = new System.Drawing.Point(355, 3);
			this.f_zamowSurowce.Name = "f_zamowSurowce";
			this.f_zamowSurowce.Size = new System.Drawing.Size(38, 38);
			this.f_zamowSurowce.TabIndex = 18;
			this.f_zamowSurowce.ToolTip = "Zamów surowce";
			this.f_zamowSurowce.Click += new System.EventHandler(this.f_zamowSurowce_Click);
			// 
			// f_rozbieznosciTerminow
			// 
			this.f_rozbieznosciTerminow.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_rozbieznosciTerminow.Appearance.Options.UseFont = true;
			this.f_rozbieznosciTerminow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_rozbieznosciTerminow.Enabled = false;
			this.f_rozbieznosciTerminow.Image = global::Produkcja.Properties.Resources.Very_Basic_Clock_icon;
			this.f_rozbieznosciTerminow.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_rozbieznosciTerminow.Location = new System.Drawing.Point(399, 3);
			this.f_rozbieznosciTerminow.Name = "f_rozbieznosciTerminow";
			this.f_rozbieznosciTerminow.Size = new System.Drawing.Size(38, 38);
			this.f_rozbieznosciTerminow.TabIndex = 18;
			this.f_rozbieznosciTerminow.ToolTip = "Pokaż rozbieżne terminy";
			this.f_rozbieznosciTerminow.Click += new System.EventHandler(this.f_rozbieznosciTerminow_Click);
			// 
			// f_posortujWgTerminu
			// 
			this.f_posortujWgTerminu.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_posortujWgTerminu.Appearance.Options.UseFont = true;
			this.f_posortujWgTerminu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_posortujWgTerminu.Enabled = false;
			this.f_posortujWgTerminu.Image = global::Produkcja.Properties.Resources.Medicine_Wipes32_T;
			this.f_posortujWgTerminu.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_posortujWgTerminu.Location = new System.Drawing.Point(443, 3);
			this.f_posortujWgTerminu.Name = "f_posortujWgTerminu";
			this.f_posortujWgTerminu.Size = new System.Drawing.Size(38, 38);
			this.f_posortujWgTerminu.TabIndex = 18;
			this.f_posortujWgTerminu.ToolTip = "Szereguj Przydziały wg. terminu";
			this.f_posortujWgTerminu.Click += new System.EventHandler(this.f_posortujWgTerminu_Click);
			// 
			// f_posortujWybraneTowarem
			// 
			this.f_posortujWybraneTowarem.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_posortujWybraneTowarem.Appearance.Options.UseFont = true;
			this.f_posortujWybraneTowarem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_posortujWybraneTowarem.Enabled = false;
			this.f_posortujWybraneTowarem.Image = global::Produkcja.Properties.Resources.Medicine_Wipes32_B;
			this.f_posortujWybraneTowarem.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_posortujWybraneTowarem.Location = new System.Drawing.Point(487, 3);
			this.f_posortujWybraneTowarem.Name = "f_posortujWybraneTowarem";
			this.f_posortujWybraneTowarem.Size = new System.Drawing.Size(38, 38);
			this.f_posortujWybraneTowarem.TabIndex = 18;
			this.f_posortujWybraneTowarem.ToolTip = "Szereguj Przydziały wg. stanów maszyn i towarów";
			this.f_posortujWybraneTowarem.Click += new System.EventHandler(this.f_posortujWybraneTowarem_Click);
			// 
			// f_przydzialy
			// 
			this.f_przydzialy.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn10,
            this.treeListColumn31,
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn29,
            this.treeListColumn13,
            this.treeListColumn30,
            this.treeListColumn14,
            this.treeListColumn16});
			this.f_przydzialy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_przydzialy.FiltrKompletow = null;
			this.f_przydzialy.FiltrKontrahent = null;
			this.f_przydzialy.Location = new System.Drawing.Point(3, 23);
			this.f_przydzialy.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_przydzialy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_przydzialy.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.f_przydzialy.Name = "f_przydzialy";
			this.f_przydzialy.OptionsBehavior.AutoNodeHeight = false;
			this.f_przydzialy.OptionsBehavior.Editable = false;
			this.f_przydzialy.OptionsBehavior.EnableFiltering = true;
			this.f_przydzialy.OptionsMenu.EnableColumnMenu = false;
			this.f_przydzialy.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.f_przydzialy.OptionsSelection.MultiSelect = true;
			this.f_przydzialy.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			this.f_przydzialy.OptionsView.ShowIndentAsRowStyle = true;
			this.f_przydzialy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemProgressBar1,
            this.repositoryItemCheckEdit2});
			this.f_przydzialy.SelectImageList = this.imageList3;
			this.f_przydzialy.Size = new System.Drawing.Size(797, 569);
			this.f_przydzialy.SkalaPrzydzialow = 0;
			this.f_przydzialy.StateImageList = this.imageList1;
			this.f_przydzialy.TabIndex = 0;
			this.f_przydzialy.ToolTipController = this.toolTipController1;
			this.f_przydzialy.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.f_przydzialy_NodeCellStyle);
			this.f_przydzialy.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.f_przydzialy_BeforeExpand);
			this.f_przydzialy.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.f_przydzialy_FocusedNodeChanged);
			this.f_przydzialy.SelectionChanged += new System.EventHandler(this.f_przydzialy_SelectionChanged);
			this.f_przydzialy.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.f_przydzialy_CustomDrawNodeCell);
			this.f_przydzialy.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.f_przydzialy_ShowingEditor);
			this.f_przydzialy.DoubleClick += new System.EventHandler(this.f_przydzialy_DoubleClick);
			this.f_przydzialy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_przydzialy_KeyDown);
			// 
			// treeListColumn6
			// 
			this.treeListColumn6.Caption = "Stanowisko / Zlecenie";
			this.treeListColumn6.FieldName = "Zlecenie";
			this.treeListColumn6.MinWidth = 53;
			this.treeListColumn6.Name = "treeListColumn6";
			this.treeListColumn6.OptionsColumn.AllowEdit = false;
			this.treeListColumn6.OptionsColumn.AllowMove = false;
			this.treeListColumn6.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn6.OptionsColumn.AllowSort = false;
			this.treeListColumn6.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn6.OptionsFilter.AllowFilter = false;
			this.treeListColumn6.Visible = true;
			this.treeListColumn6.VisibleIndex = 0;
			this.treeListColumn6.Width = 155;
			// 
			// treeListColumn7
			// 
			this.treeListColumn7.Caption = "Pracownik / Komplet";
			this.treeListColumn7.FieldName = "Komplet";
			this.treeListColumn7.Name = "treeListColumn7";
			this.treeListColumn7.OptionsColumn.AllowEdit = false;
			this.treeListColumn7.OptionsColumn.AllowMove = false;
			this.treeListColumn7.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn7.OptionsColumn.AllowSort = false;
			this.treeListColumn7.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn7.OptionsFilter.AllowFilter = false;
			this.treeListColumn7.Visible = true;
			this.treeListColumn7.VisibleIndex = 1;
			this.treeListColumn7.Width = 130;
			// 
			// treeListColumn8
			// 
			this.treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn8.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			this.treeListColumn8.Caption = "Data rozpoczęcia";
			this.treeListColumn8.FieldName = "Data rozp.";
			this.treeListColumn8.Format.FormatString = "HH:mm dd.MM.yy";
			this.treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn8.Name = "treeListColumn8";
			this.treeListColumn8.OptionsColumn.AllowEdit = false;
			this.treeListColumn8.OptionsColumn.AllowMove = false;
			this.treeListColumn8.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn8.OptionsColumn.AllowSort = false;
			this.treeListColumn8.OptionsColumn.FixedWidth = true;
			this.treeListColumn8.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn8.OptionsFilter.AllowFilter = false;
			this.treeListColumn8.Visible = true;
			this.treeListColumn8.VisibleIndex = 2;
			this.treeListColumn8.Width = 68;
			// 
			// treeListColumn9
			// 
			this.treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn9.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
			this.treeListColumn9.Caption = "Data zakończenia";
			this.treeListColumn9.FieldName = "Data zak.";
			this.treeListColumn9.Format.FormatString = "HH:mm dd.MM.yy";
			this.treeListColumn9.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn9.Name = "treeListColumn9";
			this.treeListColumn9.OptionsColumn.AllowEdit = false;
			this.treeListColumn9.OptionsColumn.AllowMove = false;
			this.treeListColumn9.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn9.OptionsColumn.AllowSort = false;
			this.treeListColumn9.OptionsColumn.FixedWidth = true;
			this.treeListColumn9.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn9.OptionsFilter.AllowFilter = false;
			this.treeListColumn9.Visible = true;
			this.treeListColumn9.VisibleIndex = 3;
			this.treeListColumn9.Width = 68;
			// 
			// treeListColumn10
			// 
			this.treeListColumn10.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn10.Caption = "Ilość";
			this.treeListColumn10.FieldName = "Ilość";
			this.treeListColumn10.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn10.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn10.Name = "treeListColumn10";
			this.treeListColumn10.OptionsColumn.AllowEdit = false;
			this.treeListColumn10.OptionsColumn.AllowMove = false;
			this.treeListColumn10.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn10.OptionsColumn.AllowSort = false;
			this.treeListColumn10.OptionsColumn.FixedWidth = true;
			this.treeListColumn10.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn10.OptionsFilter.AllowFilter = false;
			this.treeListColumn10.Visible = true;
			this.treeListColumn10.VisibleIndex = 4;
			this.treeListColumn10.Width = 55;
			// 
			// treeListColumn31
			// 
			this.treeListColumn31.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn31.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn31.Caption = "Masa";
			this.treeListColumn31.FieldName = "Masa";
			this.treeListColumn31.Format.FormatString = "{0:# ##0.000}";
			this.treeListColumn31.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			this.treeListColumn31.Name = "treeListColumn31";
			this.treeListColumn31.OptionsColumn.AllowEdit = false;
			this.treeListColumn31.OptionsColumn.AllowMove = false;
			this.treeListColumn31.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn31.OptionsColumn.AllowSort = false;
			this.treeListColumn31.OptionsColumn.FixedWidth = true;
			this.treeListColumn31.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn31.OptionsFilter.AllowFilter = false;
			this.treeListColumn31.Visible = true;
			this.treeListColumn31.VisibleIndex = 5;
			this.treeListColumn31.Width = 55;
			// 
			// treeListColumn11
			// 
			this.treeListColumn11.Caption = "Status";
			this.treeListColumn11.FieldName = "Status";
			this.treeListColumn11.Name = "treeListColumn11";
			this.treeListColumn11.OptionsColumn.AllowEdit = false;
			this.treeListColumn11.OptionsColumn.AllowMove = false;
			this.treeListColumn11.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn11.OptionsColumn.AllowSort = false;
			this.treeListColumn11.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn11.OptionsFilter.AllowFilter = false;
			this.treeListColumn11.Visible = true;
			this.treeListColumn11.VisibleIndex = 6;
			this.treeListColumn11.Width = 55;
			// 
			// treeListColumn12
			// 
			this.treeListColumn12.Caption = "U";
			this.treeListColumn12.ColumnEdit = this.repositoryItemCheckEdit1;
			this.treeListColumn12.FieldName = "Uwolniony";
			this.treeListColumn12.Name = "treeListColumn12";
			this.treeListColumn12.OptionsColumn.AllowEdit = false;
			this.treeListColumn12.OptionsColumn.AllowMove = false;
			this.treeListColumn12.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn12.OptionsColumn.AllowSort = false;
			this.treeListColumn12.OptionsColumn.FixedWidth = true;
			this.treeListColumn12.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn12.OptionsFilter.AllowFilter = false;
			this.treeListColumn12.ToolTip = "Uwolniony";
			this.treeListColumn12.Visible = true;
			this.treeListColumn12.VisibleIndex = 7;
			this.treeListColumn12.Width = 20;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// treeListColumn29
			// 
			this.treeListColumn29.Caption = "A";
			this.treeListColumn29.ColumnEdit = this.repositoryItemCheckEdit2;
			this.treeListColumn29.FieldName = "Akordowy";
			this.treeListColumn29.Name = "treeListColumn29";
			this.treeListColumn29.OptionsColumn.AllowEdit = false;
			this.treeListColumn29.OptionsColumn.AllowMove = false;
			this.treeListColumn29.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn29.OptionsColumn.AllowSort = false;
			this.treeListColumn29.OptionsColumn.FixedWidth = true;
			this.treeListColumn29.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn29.OptionsFilter.AllowFilter = false;
			this.treeListColumn29.ToolTip = "Akordowy";
			this.treeListColumn29.Visible = true;
			this.treeListColumn29.VisibleIndex = 8;
			this.treeListColumn29.Width = 20;
			// 
			// repositoryItemCheckEdit2
			// 
			this.repositoryItemCheckEdit2.AutoHeight = false;
			this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
			// 
			// treeListColumn13
			// 
			this.treeListColumn13.Caption = "Postęp pracy";
			this.treeListColumn13.ColumnEdit = this.repositoryItemProgressBar1;
			this.treeListColumn13.FieldName = "Postęp pracy";
			this.treeListColumn13.Name = "treeListColumn13";
			this.treeListColumn13.OptionsColumn.AllowEdit = false;
			this.treeListColumn13.OptionsColumn.AllowMove = false;
			this.treeListColumn13.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn13.OptionsColumn.AllowSort = false;
			this.treeListColumn13.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn13.OptionsFilter.AllowFilter = false;
			this.treeListColumn13.Visible = true;
			this.treeListColumn13.VisibleIndex = 9;
			this.treeListColumn13.Width = 50;
			// 
			// repositoryItemProgressBar1
			// 
			this.repositoryItemProgressBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
			this.repositoryItemProgressBar1.NullText = " ";
			this.repositoryItemProgressBar1.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.repositoryItemProgressBar1.ShowTitle = true;
			// 
			// treeListColumn30
			// 
			this.treeListColumn30.AppearanceCell.Options.UseTextOptions = true;
			this.treeListColumn30.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.treeListColumn30.Caption = "Termin";
			this.treeListColumn30.FieldName = "Termin";
			this.treeListColumn30.Name = "treeListColumn30";
			this.treeListColumn30.OptionsColumn.AllowEdit = false;
			this.treeListColumn30.OptionsColumn.AllowMove = false;
			this.treeListColumn30.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn30.OptionsColumn.AllowSort = false;
			this.treeListColumn30.OptionsColumn.FixedWidth = true;
			this.treeListColumn30.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn30.OptionsFilter.AllowFilter = false;
			this.treeListColumn30.Visible = true;
			this.treeListColumn30.VisibleIndex = 10;
			this.treeListColumn30.Width = 50;
			// 
			// treeListColumn14
			// 
			this.treeListColumn14.Caption = "Uwagi";
			this.treeListColumn14.FieldName = "Uwagi";
			this.treeListColumn14.Name = "treeListColumn14";
			this.treeListColumn14.OptionsColumn.AllowEdit = false;
			this.treeListColumn14.OptionsColumn.AllowMove = false;
			this.treeListColumn14.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn14.OptionsColumn.AllowSort = false;
			this.treeListColumn14.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumn14.OptionsFilter.AllowFilter = false;
			this.treeListColumn14.Visible = true;
			this.treeListColumn14.VisibleIndex = 11;
			this.treeListColumn14.Width = 80;
			// 
			// treeListColumn16
			// 
			this.treeListColumn16.Caption = "Kolor";
			this.treeListColumn16.FieldName = "Kolor";
			this.treeListColumn16.Name = "treeListColumn16";
			// 
			// imageList3
			// 
			this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList3.Images.SetKeyName(0, "nicT.png");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "empty_box_red.png");
			this.imageList1.Images.SetKeyName(1, "100.png");
			this.imageList1.Images.SetKeyName(2, "11.png");
			this.imageList1.Images.SetKeyName(3, "10.png");
			// 
			// toolTipController1
			// 
			this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.ColumnCount = 3;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel9.Controls.Add(this.f_sortHarm, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.f_filtrBrygady, 1, 0);
			this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 1;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel9.Size = new System.Drawing.Size(803, 20);
			this.tableLayoutPanel9.TabIndex = 19;
			// 
			// f_sortHarm
			// 
			this.f_sortHarm.adGridView = null;
			this.f_sortHarm.BackColor = System.Drawing.Color.White;
			this.f_sortHarm.Dock = System.Windows.Forms.DockStyle.Left;
			this.f_sortHarm.Location = new System.Drawing.Point(5, 3);
			this.f_sortHarm.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
			this.f_sortHarm.MultiWybor = false;
			this.f_sortHarm.MultiWyborOdwroc = false;
			this.f_sortHarm.Name = "f_sortHarm";
			this.f_sortHarm.Napis = "Sortuj według:";
			this.f_sortHarm.NapisDefault = null;
			this.f_sortHarm.NapisWartości = "";
			this.f_sortHarm.Size = new System.Drawing.Size(98, 14);
			this.f_sortHarm.TabIndex = 10;
			this.f_sortHarm.WartoscDefault = null;
			this.f_sortHarm.Wybrano += new System.EventHandler(this.f_sortHarm_Wybrano);
			// 
			// f_filtrBrygady
			// 
			this.f_filtrBrygady.adGridView = null;
			this.f_filtrBrygady.BackColor = System.Drawing.Color.White;
			this.f_filtrBrygady.Location = new System.Drawing.Point(250, 3);
			this.f_filtrBrygady.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.f_filtrBrygady.MultiWybor = false;
			this.f_filtrBrygady.MultiWyborOdwroc = false;
			this.f_filtrBrygady.Name = "f_filtrBrygady";
			this.f_filtrBrygady.Napis = "Brygady:";
			this.f_filtrBrygady.NapisDefault = null;
			this.f_filtrBrygady.NapisWartości = "";
			this.f_filtrBrygady.Size = new System.Drawing.Size(71, 14);
			this.f_filtrBrygady.TabIndex = 11;
			this.f_filtrBrygady.Visible = false;
			this.f_filtrBrygady.WartoscDefault = null;
			this.f_filtrBrygady.Wybrano += new System.EventHandler(this.f_filtrBrygady_Wybrano);
			// 
			// timer_1s
			// 
			this.timer_1s.Interval = 1000;
			this.timer_1s.Tick += new System.EventHandler(this.timer_1s_Tick);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "100.png");
			this.imageList2.Images.SetKeyName(1, "11.png");
			this.imageList2.Images.SetKeyName(2, "10.png");
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 40;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Z_Harmonogram30
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "Z_Harmonogram30";
			this.Size = new System.Drawing.Size(1247, 714);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
			this.adGrupa1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
			this.adGrupa2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_minimalizuj)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_zlecenia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_filtrUkryj.Properties)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			this.tableLayoutPanel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_zlecenia2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
			this.xtraTabPage3.ResumeLayout(false);
			this.tableLayoutPanel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_zlecenia3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit3)).EndInit();
			this.f_tabMinimalizacji.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_odminimalizuj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
			this.adGrupa3.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_przydzialy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			this.tableLayoutPanel9.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}
