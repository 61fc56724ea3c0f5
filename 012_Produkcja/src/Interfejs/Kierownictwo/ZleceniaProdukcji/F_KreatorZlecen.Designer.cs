namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_KreatorZlecen));
            this.adSliderPanel1 = new adKontrolki.adSliderPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.f_grupa_ZK = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_wybraneZK = new DevExpress.XtraGrid.GridControl();
            this.f_wybraneZK_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.f_komplety_tab = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_add = new DevExpress.XtraEditors.SimpleButton();
            this.f_del = new DevExpress.XtraEditors.SimpleButton();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_wybierzPozycje = new DevExpress.XtraEditors.SimpleButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.f_grupa_pozycjeZK = new adKontrolki.adGrupa();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.adTreeList1 = new adKontrolki.adTreeListKreator();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.f_rozbijPozycje = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.f_grupa_magazyny = new adKontrolki.adGrupa();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.f_ignorujMagSUR = new adKontrolki.adCheckEdit();
            this.f_zaznaczMagSUR = new Produkcja.Interfejs.Kontrolki.adButton();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.f_ignorujMagPP = new adKontrolki.adCheckEdit();
            this.f_zaznaczMagPP = new Produkcja.Interfejs.Kontrolki.adButton();
            this.f_stanyPPzProdukcji = new adKontrolki.adCheckEdit();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.f_mag_gotowe = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.f_mag_komplety = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.adGrupa5 = new adKontrolki.adGrupa();
            this.f_mag_surowce = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.f_ignorujMagWG = new adKontrolki.adCheckEdit();
            this.f_zaznaczMagWG = new Produkcja.Interfejs.Kontrolki.adButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.f_grupa_IlosciZlecen = new adKontrolki.adGrupa();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.f_podpiecia = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.f_ilosciPozycji = new Produkcja.Interfejs.Kontrolki.adDoubleGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zarzadzajWyrobem = new DevExpress.XtraEditors.SimpleButton();
            this.f_ustawIlosc = new DevExpress.XtraEditors.SimpleButton();
            this.f_allKZ = new DevExpress.XtraEditors.SimpleButton();
            this.f_usun = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton11 = new DevExpress.XtraEditors.SimpleButton();
            this.f_powielPozycje = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.f_rozbijPozycje2 = new System.Windows.Forms.CheckBox();
            this.f_nieSumujPozycji = new System.Windows.Forms.CheckBox();
            this.f_ignorujPozycjeMasowe = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.f_grupa_rozbite = new adKontrolki.adGrupa();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.f_rozbite = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.f_z1 = new System.Windows.Forms.RadioButton();
            this.f_z2 = new System.Windows.Forms.RadioButton();
            this.f_z3 = new System.Windows.Forms.RadioButton();
            this.f_z4 = new System.Windows.Forms.RadioButton();
            this.f_z5 = new System.Windows.Forms.RadioButton();
            this.f_panelKodyDostaw = new System.Windows.Forms.Panel();
            this.f_xKodyDostaw = new System.Windows.Forms.Button();
            this.f_kodyDostaw = new adKontrolki.GridScheme.adGridControl();
            this.f_kodyDostaw_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.f_informator = new DevExpress.XtraEditors.SimpleButton();
            this.adSliderPanel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa_ZK)).BeginInit();
            this.f_grupa_ZK.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_wybraneZK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wybraneZK_view)).BeginInit();
            this.f_komplety_tab.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa_pozycjeZK)).BeginInit();
            this.f_grupa_pozycjeZK.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa_magazyny)).BeginInit();
            this.f_grupa_magazyny.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_ignorujMagSUR.Properties)).BeginInit();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_ignorujMagPP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stanyPPzProdukcji.Properties)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_mag_gotowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_mag_komplety)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa5)).BeginInit();
            this.adGrupa5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_mag_surowce)).BeginInit();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_ignorujMagWG.Properties)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa_IlosciZlecen)).BeginInit();
            this.f_grupa_IlosciZlecen.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).BeginInit();
            this.adGrupa4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_podpiecia)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosciPozycji)).BeginInit();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa_rozbite)).BeginInit();
            this.f_grupa_rozbite.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_rozbite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.f_panelKodyDostaw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodyDostaw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodyDostaw_view)).BeginInit();
            this.SuspendLayout();
            // 
            // adSliderPanel1
            // 
            this.adSliderPanel1.Controls.Add(this.tabPage1);
            this.adSliderPanel1.Controls.Add(this.tabPage2);
            this.adSliderPanel1.Controls.Add(this.tabPage3);
            this.adSliderPanel1.Controls.Add(this.tabPage4);
            this.adSliderPanel1.Controls.Add(this.tabPage5);
            this.adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSliderPanel1.Location = new System.Drawing.Point(3, 29);
            this.adSliderPanel1.Name = "adSliderPanel1";
            this.adSliderPanel1.SelectedIndex = 0;
            this.adSliderPanel1.Size = new System.Drawing.Size(1254, 623);
            this.adSliderPanel1.TabIndex = 0;
            this.adSliderPanel1.WylaczPrzewijanie = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.f_grupa_ZK);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1246, 597);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // f_grupa_ZK
            // 
            this.f_grupa_ZK.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_grupa_ZK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_ZK.Appearance.Options.UseBackColor = true;
            this.f_grupa_ZK.Appearance.Options.UseFont = true;
            this.f_grupa_ZK.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_grupa_ZK.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_grupa_ZK.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa_ZK.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupa_ZK.AppearanceCaption.Options.UseFont = true;
            this.f_grupa_ZK.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_grupa_ZK.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_grupa_ZK.Controls.Add(this.tableLayoutPanel1);
            this.f_grupa_ZK.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_grupa_ZK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupa_ZK.HasloWiki = "";
            this.f_grupa_ZK.Location = new System.Drawing.Point(3, 3);
            this.f_grupa_ZK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupa_ZK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupa_ZK.Name = "f_grupa_ZK";
            this.f_grupa_ZK.Size = new System.Drawing.Size(1240, 591);
            this.f_grupa_ZK.TabIndex = 1;
            this.f_grupa_ZK.Text = "Wybór dokumentów ZK";
            this.f_grupa_ZK.Zwiniety = false;
            this.f_grupa_ZK.ZwinOdwrotneIkony = false;
            this.f_grupa_ZK.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_wybraneZK, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_komplety_tab, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1236, 565);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // f_wybraneZK
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_wybraneZK, 4);
            this.f_wybraneZK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wybraneZK.Location = new System.Drawing.Point(3, 363);
            this.f_wybraneZK.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_wybraneZK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_wybraneZK.MainView = this.f_wybraneZK_view;
            this.f_wybraneZK.Name = "f_wybraneZK";
            this.f_wybraneZK.Size = new System.Drawing.Size(1230, 148);
            this.f_wybraneZK.TabIndex = 5;
            this.f_wybraneZK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_wybraneZK_view});
            // 
            // f_wybraneZK_view
            // 
            this.f_wybraneZK_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            this.f_wybraneZK_view.GridControl = this.f_wybraneZK;
            this.f_wybraneZK_view.Name = "f_wybraneZK_view";
            this.f_wybraneZK_view.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_wybraneZK_view.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_wybraneZK_view.OptionsBehavior.Editable = false;
            this.f_wybraneZK_view.OptionsBehavior.ReadOnly = true;
            this.f_wybraneZK_view.OptionsCustomization.AllowColumnMoving = false;
            this.f_wybraneZK_view.OptionsCustomization.AllowFilter = false;
            this.f_wybraneZK_view.OptionsCustomization.AllowGroup = false;
            this.f_wybraneZK_view.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_wybraneZK_view.OptionsFind.AllowFindPanel = false;
            this.f_wybraneZK_view.OptionsSelection.MultiSelect = true;
            this.f_wybraneZK_view.OptionsView.ShowGroupPanel = false;
            this.f_wybraneZK_view.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.adGridScheme1_GridView_CustomDrawCell);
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
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Ilość";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Rozbić towar?";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 5;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Przeliczyć surowce?";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 6;
            // 
            // f_komplety_tab
            // 
            this.f_komplety_tab.ColumnCount = 6;
            this.f_komplety_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.f_komplety_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.f_komplety_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.f_komplety_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 570F));
            this.f_komplety_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.f_komplety_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.f_komplety_tab.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.f_komplety_tab.Controls.Add(this.adGridScheme1, 0, 0);
            this.f_komplety_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_komplety_tab.Location = new System.Drawing.Point(0, 0);
            this.f_komplety_tab.Margin = new System.Windows.Forms.Padding(0);
            this.f_komplety_tab.Name = "f_komplety_tab";
            this.f_komplety_tab.RowCount = 2;
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.f_komplety_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.f_komplety_tab.Size = new System.Drawing.Size(1236, 360);
            this.f_komplety_tab.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.f_komplety_tab.SetColumnSpan(this.tableLayoutPanel2, 6);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel2.Controls.Add(this.f_add, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_del, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 313);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1230, 44);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // f_add
            // 
            this.f_add.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_add.Appearance.Options.UseFont = true;
            this.f_add.Image = global::Produkcja.Properties.Resources.arrow_down;
            this.f_add.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_add.Location = new System.Drawing.Point(570, 6);
            this.f_add.Margin = new System.Windows.Forms.Padding(15, 6, 3, 3);
            this.f_add.Name = "f_add";
            this.f_add.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.f_add.Size = new System.Drawing.Size(30, 30);
            this.f_add.TabIndex = 1;
            this.f_add.Text = " ";
            this.f_add.Click += new System.EventHandler(this.f_add_Click);
            // 
            // f_del
            // 
            this.f_del.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_del.Appearance.Options.UseFont = true;
            this.f_del.Image = global::Produkcja.Properties.Resources.arrow_up;
            this.f_del.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_del.Location = new System.Drawing.Point(630, 6);
            this.f_del.Margin = new System.Windows.Forms.Padding(15, 6, 3, 3);
            this.f_del.Name = "f_del";
            this.f_del.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.f_del.Size = new System.Drawing.Size(30, 30);
            this.f_del.TabIndex = 1;
            this.f_del.Text = " ";
            this.f_del.Click += new System.EventHandler(this.f_del_Click);
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.f_komplety_tab.SetColumnSpan(this.adGridScheme1, 6);
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = true;
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.MultiWybor = false;
            this.adGridScheme1.Filtr1.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "z magazynu:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(152, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            this.adGridScheme1.Filtr1.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.adGridScheme1.Filtr10.MultiWybor = false;
            this.adGridScheme1.Filtr10.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr10.Name = "adFiltr10";
            this.adGridScheme1.Filtr10.Napis = "filtr10";
            this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr10.Size = new System.Drawing.Size(55, 7);
            this.adGridScheme1.Filtr10.TabIndex = 10;
            this.adGridScheme1.Filtr10.Visible = false;
            this.adGridScheme1.Filtr10.WartoscDefault = null;
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(152, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.MultiWybor = false;
            this.adGridScheme1.Filtr2.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", wystawił:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolny)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolny)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(132, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr2.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(284, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.MultiWybor = false;
            this.adGridScheme1.Filtr3.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", status realizacji:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolny)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolny)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(164, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr3.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(448, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.MultiWybor = false;
            this.adGridScheme1.Filtr4.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = ", realizowane w produkcji:";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(207, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            this.adGridScheme1.Filtr4.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(655, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.MultiWybor = false;
            this.adGridScheme1.Filtr5.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = ", z pozycją:";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolną)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolną)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(135, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            this.adGridScheme1.Filtr5.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr5_Wybrano);
            this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Filtr6.MultiWybor = false;
            this.adGridScheme1.Filtr6.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr6.Name = "adFiltr6";
            this.adGridScheme1.Filtr6.Napis = "flaga:";
            this.adGridScheme1.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr6.Size = new System.Drawing.Size(107, 1);
            this.adGridScheme1.Filtr6.TabIndex = 6;
            this.adGridScheme1.Filtr6.WartoscDefault = null;
            this.adGridScheme1.Filtr6.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr7.Location = new System.Drawing.Point(58, 3);
            this.adGridScheme1.Filtr7.MultiWybor = false;
            this.adGridScheme1.Filtr7.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr7.Name = "adFiltr7";
            this.adGridScheme1.Filtr7.Napis = ", status Vendero:";
            this.adGridScheme1.Filtr7.NapisDefault = "(dowolny)";
            this.adGridScheme1.Filtr7.NapisWartości = "(dowolny)";
            this.adGridScheme1.Filtr7.Size = new System.Drawing.Size(111, 1);
            this.adGridScheme1.Filtr7.TabIndex = 7;
            this.adGridScheme1.Filtr7.Visible = false;
            this.adGridScheme1.Filtr7.WartoscDefault = null;
            this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr8.Location = new System.Drawing.Point(169, 3);
            this.adGridScheme1.Filtr8.MultiWybor = false;
            this.adGridScheme1.Filtr8.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr8.Name = "adFiltr8";
            this.adGridScheme1.Filtr8.Napis = "filtr8";
            this.adGridScheme1.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr8.TabIndex = 8;
            this.adGridScheme1.Filtr8.Visible = false;
            this.adGridScheme1.Filtr8.WartoscDefault = null;
            this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr9.Location = new System.Drawing.Point(218, 3);
            this.adGridScheme1.Filtr9.MultiWybor = false;
            this.adGridScheme1.Filtr9.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr9.Name = "adFiltr9";
            this.adGridScheme1.Filtr9.Napis = "filtr9";
            this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr9.TabIndex = 9;
            this.adGridScheme1.Filtr9.Visible = false;
            this.adGridScheme1.Filtr9.WartoscDefault = null;
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.BezDowolna = true;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.MultiWybor = false;
            this.adGridScheme1.FiltrDaty1.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "utworzone:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(bieżący tydzień)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(bieżący tydzień)";
            this.adGridScheme1.FiltrDaty1.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(167, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Biezacy_tydz));
            this.adGridScheme1.FiltrDaty1.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.BezDowolna = false;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(167, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.MultiWybor = false;
            this.adGridScheme1.FiltrDaty2.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", termin realizacji:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.PrzyszleDaty = true;
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(164, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolna_zakres));
            this.adGridScheme1.FiltrDaty2.Wybrano += new System.EventHandler(this.adGridScheme1_Filtr1_Wybrano);
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.BezDowolna = false;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(194, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.MultiWybor = false;
            this.adGridScheme1.FiltrDaty3.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolna_zakres));
            this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty4.BezDowolna = false;
            this.adGridScheme1.FiltrDaty4.Location = new System.Drawing.Point(412, 3);
            this.adGridScheme1.FiltrDaty4.MultiWybor = false;
            this.adGridScheme1.FiltrDaty4.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty4.Size = new System.Drawing.Size(130, 8);
            this.adGridScheme1.FiltrDaty4.TabIndex = 14;
            this.adGridScheme1.FiltrDaty4.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolna_zakres));
            this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty5.BezDowolna = false;
            this.adGridScheme1.FiltrDaty5.Location = new System.Drawing.Point(542, 3);
            this.adGridScheme1.FiltrDaty5.MultiWybor = false;
            this.adGridScheme1.FiltrDaty5.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty5.TabIndex = 15;
            this.adGridScheme1.FiltrDaty5.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolna_zakres));
            this.adGridScheme1.FiltryWczytane = false;
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
