// The norm editor's designer entry point: the controls that the form's code and the
// InitializeComponentPart1/3/5/6 pieces use but nothing creates, laid out as those pieces place them -
// the norm header with its tabs at the top, the kit tree beside the norm's tabs below, the action
// buttons at the bottom.
namespace Produkcja.Interfejs.Kierownictwo
{
    partial class F_NormaProdukcji
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.f_symbol2 = new adKontrolki.Layout.adPoleText2();
            this.f_nazwa2 = new adKontrolki.Layout.adPoleText2();
            this.f_wybierz = new DevExpress.XtraEditors.SimpleButton();
            this.f_opis2 = new adKontrolki.Layout.adPoleText2();
            this.f_wariant2 = new adKontrolki.Layout.adPoleList();
            this.f_nazwaWariantu = new adKontrolki.Layout.adPoleText2();
            this.f_aktywna2 = new adKontrolki.Layout.adPoleCheckBox();
            this.f_rodzaj2 = new adKontrolki.Layout.adPoleList();
            this.f_stanMaszyny = new adKontrolki.Layout.adPoleText2();
            this.f_zwolniony2 = new adKontrolki.Layout.adPoleCheckBox();
            this.f_akordowy2 = new adKontrolki.Layout.adPoleCheckBox();
            this.f_testowy2 = new adKontrolki.Layout.adPoleCheckBox();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.f_stareNormy2 = new System.Windows.Forms.DataGridView();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.f_szczegoly = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.f_tree = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.f_pozycje = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_add = new DevExpress.XtraEditors.SimpleButton();
            this.f_del = new DevExpress.XtraEditors.SimpleButton();
            this.f_up = new DevExpress.XtraEditors.SimpleButton();
            this.f_down = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.f_czasSzykowanie = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.f_czasSprzatanie = new System.Windows.Forms.NumericUpDown();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_rozbijKomplet = new DevExpress.XtraEditors.SimpleButton();
            this.f_rozbijKomplety = new DevExpress.XtraEditors.SimpleButton();
            this.f_uslugaMnoznik = new adKontrolki.Layout.adPoleNumeric();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.f_rodzinaWyrobu = new adKontrolki.Layout.adPoleList();
            this.f_wartoscWyrobu = new adKontrolki.Layout.adPoleNumeric();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.f_koszty2 = new System.Windows.Forms.DataGridView();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_addKoszt = new DevExpress.XtraEditors.SimpleButton();
            this.f_edytujKoszt = new DevExpress.XtraEditors.SimpleButton();
            this.f_usunKoszt = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.f_domyslnaBrygada = new adKontrolki.Layout.adPoleList();
            this.f_zawezBrygady = new adKontrolki.Layout.adPoleCheckBox();
            this.f_brygady = new System.Windows.Forms.DataGridView();
            this.Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column34 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.f_powiazane = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_addPowiazany = new DevExpress.XtraEditors.SimpleButton();
            this.f_delPowiazane = new DevExpress.XtraEditors.SimpleButton();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.f_powiazane2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_addWyrob = new DevExpress.XtraEditors.SimpleButton();
            this.f_delWyrob = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.f_dodatkoweUwagi = new System.Windows.Forms.TextBox();
            this.xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.f_kartaUsun = new System.Windows.Forms.LinkLabel();
            this.f_karta = new adKontrolki.Layout.adPoleText2();
            this.f_kartaParametr1 = new adKontrolki.Layout.adPoleNumeric();
            this.f_polaPomiaru = new System.Windows.Forms.DataGridView();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column29 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.f_autoPrzydzielanie = new adKontrolki.Layout.adPoleList();
            this.f_rodzajPrzydzielania = new adKontrolki.Layout.adPoleList();
            this.f_ZPc = new adKontrolki.Layout.adPoleList();
            this.f_wzorWP = new adKontrolki.Layout.adPoleList();
            this.f_wzorPalety = new adKontrolki.Layout.adPoleList();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.f_pakowania = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_addPakowanie = new DevExpress.XtraEditors.SimpleButton();
            this.f_edytujPakowanie = new DevExpress.XtraEditors.SimpleButton();
            this.f_aktywacja = new DevExpress.XtraEditors.SimpleButton();
            this.f_usunNorme = new DevExpress.XtraEditors.SimpleButton();
            this.f_wczytajSzablon = new DevExpress.XtraEditors.SimpleButton();
            this.f_pliki = new Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow.adPlikiButton();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.f_sumaCzasow = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_stareNormy2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_szczegoly)).BeginInit();
            this.f_szczegoly.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).BeginInit();
            this.adGrupa4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasSzykowanie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasSprzatanie)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.xtraTabPage9.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_koszty2)).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_brygady)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_powiazane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_powiazane2)).BeginInit();
            this.xtraTabPage7.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.xtraTabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_polaPomiaru)).BeginInit();
            this.xtraTabPage8.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pakowania)).BeginInit();

            // The components tab (tableLayoutPanel9 with its fields), the other tabs' fields and the form.
            this.InitializeComponentPart1();
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
        }

        /// <summary>
        /// The header (product, norm, variant) and the kit tree with the norm's tabs below it.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_szczegoly, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1264, 681);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.groupControl8, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.tableLayoutPanel2);
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.TabIndex = 0;
            this.groupControl8.Text = "Norma produkcji";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.xtraTabControl1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 184F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel6);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "Norma";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel6.Controls.Add(this.f_symbol2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.f_nazwa2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.f_wybierz, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.f_opis2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.f_wariant2, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.f_nazwaWariantu, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.f_aktywna2, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.f_rodzaj2, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.TabIndex = 0;
            this.tableLayoutPanel6.SetColumnSpan(this.f_nazwa2, 2);
            this.tableLayoutPanel6.SetRowSpan(this.f_wybierz, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.f_opis2, 3);
            this.tableLayoutPanel6.SetColumnSpan(this.f_nazwaWariantu, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.f_rodzaj2, 2);
            this.tableLayoutPanel6.SetColumnSpan(this.panel1, 4);
            // 
            // f_symbol2
            // 
            this.f_symbol2.Caption = "Symbol:";
            this.f_symbol2.CaptionWidth = 100F;
            this.f_symbol2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol2.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol2.Name = "f_symbol2";
            this.f_symbol2.ReadOnly = true;
            this.f_symbol2.TabIndex = 0;
            // 
            // f_nazwa2
            // 
            this.f_nazwa2.Caption = "Nazwa:";
            this.f_nazwa2.CaptionWidth = 100F;
            this.f_nazwa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa2.Name = "f_nazwa2";
            this.f_nazwa2.ReadOnly = true;
            this.f_nazwa2.TabIndex = 1;
            // 
            // f_wybierz
            // 
            this.f_wybierz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wybierz.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_wybierz.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_wybierz.Name = "f_wybierz";
            this.f_wybierz.TabIndex = 2;
            this.f_wybierz.Text = "Wybierz komplet";
            this.f_wybierz.Click += new System.EventHandler(this.f_wybierz_Click);
            // 
            // f_opis2
            // 
            this.f_opis2.Caption = "Opis:";
            this.f_opis2.CaptionWidth = 100F;
            this.f_opis2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis2.Margin = new System.Windows.Forms.Padding(0);
            this.f_opis2.Name = "f_opis2";
            this.f_opis2.OddRow = true;
            this.f_opis2.ReadOnly = true;
            this.f_opis2.TabIndex = 3;
            // 
            // f_wariant2
            // 
            this.f_wariant2.Caption = "Wariant:";
            this.f_wariant2.CaptionWidth = 100F;
            this.f_wariant2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wariant2.Margin = new System.Windows.Forms.Padding(0);
            this.f_wariant2.Name = "f_wariant2";
            this.f_wariant2.ReadOnly = true;
            this.f_wariant2.TabIndex = 4;
            this.f_wariant2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_wariant2.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_wariantNumer_SelectedIndexChanged);
            // 
            // f_nazwaWariantu
            // 
            this.f_nazwaWariantu.Caption = "Nazwa wariantu:";
            this.f_nazwaWariantu.CaptionWidth = 100F;
            this.f_nazwaWariantu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwaWariantu.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwaWariantu.Name = "f_nazwaWariantu";
            this.f_nazwaWariantu.ReadOnly = true;
            this.f_nazwaWariantu.TabIndex = 5;
            this.f_nazwaWariantu.ValueControl.EditValueChanged += new System.EventHandler(this.f_nazwaWariantu_ValueControl_EditValueChanged);
            // 
            // f_aktywna2
            // 
            this.f_aktywna2.Caption = "Aktywna:";
            this.f_aktywna2.CaptionWidth = 100F;
            this.f_aktywna2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna2.FalseText = "(nieaktywna)";
            this.f_aktywna2.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywna2.Name = "f_aktywna2";
            this.f_aktywna2.OddRow = true;
            this.f_aktywna2.ReadOnly = true;
            this.f_aktywna2.TabIndex = 6;
            this.f_aktywna2.TrueText = "(aktywna)";
            // 
            // f_rodzaj2
            // 
            this.f_rodzaj2.Caption = "Rodzaj przygotowania:";
            this.f_rodzaj2.CaptionWidth = 150F;
            this.f_rodzaj2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj2.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzaj2.Name = "f_rodzaj2";
            this.f_rodzaj2.OddRow = true;
            this.f_rodzaj2.ReadOnly = true;
            this.f_rodzaj2.TabIndex = 7;
            this.f_rodzaj2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzaj2.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_rodzaj2_ValueControl_SelectedIndexChanged);
            // 
            // panel1: the norm's work settings, under the header fields
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.f_testowy2);
            this.panel1.Controls.Add(this.f_akordowy2);
            this.panel1.Controls.Add(this.f_zwolniony2);
            this.panel1.Controls.Add(this.f_stanMaszyny);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            // 
            // f_stanMaszyny
            // 
            this.f_stanMaszyny.Caption = "Stan maszyny:";
            this.f_stanMaszyny.CaptionWidth = 250F;
            this.f_stanMaszyny.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_stanMaszyny.Name = "f_stanMaszyny";
            this.f_stanMaszyny.ReadOnly = true;
            this.f_stanMaszyny.Size = new System.Drawing.Size(600, 25);
            this.f_stanMaszyny.TabIndex = 0;
            this.f_stanMaszyny.ValueControl.EditValueChanged += new System.EventHandler(this.f_stanMaszyny_ValueControl_EditValueChanged);
            // 
            // f_zwolniony2
            // 
            this.f_zwolniony2.Caption = "Domyślnie uwolniony:";
            this.f_zwolniony2.CaptionWidth = 250F;
            this.f_zwolniony2.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_zwolniony2.FalseText = "(nie)";
            this.f_zwolniony2.Name = "f_zwolniony2";
            this.f_zwolniony2.OddRow = true;
            this.f_zwolniony2.ReadOnly = true;
            this.f_zwolniony2.Size = new System.Drawing.Size(600, 25);
            this.f_zwolniony2.TabIndex = 1;
            this.f_zwolniony2.TrueText = "(tak)";
            this.f_zwolniony2.ValueControl.EditValueChanged += new System.EventHandler(this.f_zwolniony2_ValueControl_EditValueChanged);
            // 
            // f_akordowy2
            // 
            this.f_akordowy2.Caption = "Domyślnie akordowy:";
            this.f_akordowy2.CaptionWidth = 250F;
            this.f_akordowy2.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_akordowy2.FalseText = "(nie)";
            this.f_akordowy2.Name = "f_akordowy2";
            this.f_akordowy2.ReadOnly = true;
            this.f_akordowy2.Size = new System.Drawing.Size(600, 25);
            this.f_akordowy2.TabIndex = 2;
            this.f_akordowy2.TrueText = "(tak)";
            this.f_akordowy2.ValueControl.EditValueChanged += new System.EventHandler(this.f_akordowy2_ValueControl_EditValueChanged);
            // 
            // f_testowy2
            // 
            this.f_testowy2.Caption = "Norma testowa:";
            this.f_testowy2.CaptionWidth = 250F;
            this.f_testowy2.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_testowy2.FalseText = "(nie)";
            this.f_testowy2.Name = "f_testowy2";
            this.f_testowy2.OddRow = true;
            this.f_testowy2.ReadOnly = true;
            this.f_testowy2.Size = new System.Drawing.Size(600, 25);
            this.f_testowy2.TabIndex = 3;
            this.f_testowy2.TrueText = "(tak)";
            this.f_testowy2.ValueControl.EditValueChanged += new System.EventHandler(this.f_testowy2_ValueControl_EditValueChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.f_stareNormy2);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "Poprzednie normy";
            // 
            // f_stareNormy2
            // 
            this.f_stareNormy2.AllowUserToAddRows = false;
            this.f_stareNormy2.AllowUserToDeleteRows = false;
            this.f_stareNormy2.AllowUserToResizeRows = false;
            this.f_stareNormy2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_stareNormy2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column20,
            this.Column10,
            this.Column15});
            this.f_stareNormy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stareNormy2.Name = "f_stareNormy2";
            this.f_stareNormy2.ReadOnly = true;
            this.f_stareNormy2.RowHeadersVisible = false;
            this.f_stareNormy2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_stareNormy2.TabIndex = 0;
            this.f_stareNormy2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_stareNormy2_CellContentClick);
            this.Column9.HeaderText = "Id";
            this.Column9.Name = "Column9";
            this.Column9.Visible = false;
            this.Column11.FillWeight = 200F;
            this.Column11.HeaderText = "Norma";
            this.Column11.Name = "Column11";
            this.Column12.HeaderText = "Utworzył";
            this.Column12.Name = "Column12";
            this.Column13.HeaderText = "Data utworzenia";
            this.Column13.Name = "Column13";
            this.Column14.HeaderText = "Data deaktywacji";
            this.Column14.Name = "Column14";
            this.Column20.HeaderText = "Wariant";
            this.Column20.Name = "Column20";
            this.Column10.FillWeight = 60F;
            this.Column10.HeaderText = "";
            this.Column10.Name = "Column10";
            this.Column15.FillWeight = 60F;
            this.Column15.HeaderText = "";
            this.Column15.Name = "Column15";
            // 
            // f_szczegoly
            // 
            this.f_szczegoly.Controls.Add(this.tableLayoutPanel4);
            this.f_szczegoly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_szczegoly.Enabled = false;
            this.f_szczegoly.Name = "f_szczegoly";
            this.f_szczegoly.TabIndex = 1;
            this.f_szczegoly.Text = "Szczegóły normy";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel4.Controls.Add(this.splitContainerControl1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_aktywacja, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_usunNorme, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_wczytajSzablon, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_pliki, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_zapisz, 5, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.SetColumnSpan(this.splitContainerControl1, 6);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.adGrupa4);
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl2);
            this.splitContainerControl1.Size = new System.Drawing.Size(1244, 380);
            this.splitContainerControl1.SplitterPosition = 330;
            this.splitContainerControl1.TabIndex = 0;
            // 
            // adGrupa4
            // 
            this.adGrupa4.Controls.Add(this.f_tree);
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.TabIndex = 0;
            this.adGrupa4.Text = "Struktura kompletu";
            // 
            // f_tree
            // 
            this.f_tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.f_tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tree.Name = "f_tree";
            this.f_tree.OptionsBehavior.Editable = false;
            this.f_tree.TabIndex = 0;
            this.f_tree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.f_tree_FocusedNodeChanged);
            this.treeListColumn1.Caption = "Symbol";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn2.Caption = "Nazwa";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 200;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.TabIndex = 0;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage4,
            this.xtraTabPage9,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage10,
            this.xtraTabPage8});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel7);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "Operacje";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.Controls.Add(this.f_pozycje, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.f_add, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.f_del, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.f_up, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.f_down, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel7.SetColumnSpan(this.f_pozycje, 4);
            this.tableLayoutPanel7.SetColumnSpan(this.tableLayoutPanel5, 4);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // f_pozycje
            // 
            this.f_pozycje.AllowUserToAddRows = false;
            this.f_pozycje.AllowUserToDeleteRows = false;
            this.f_pozycje.AllowUserToResizeRows = false;
            this.f_pozycje.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pozycje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column8,
            this.Column3});
            this.f_pozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozycje.Margin = new System.Windows.Forms.Padding(0);
            this.f_pozycje.MultiSelect = false;
            this.f_pozycje.Name = "f_pozycje";
            this.f_pozycje.RowHeadersVisible = false;
            this.f_pozycje.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_pozycje.TabIndex = 0;
            this.f_pozycje.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycje_CellValueChanged);
            this.f_pozycje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_pozycje_KeyDown);
            this.Column1.HeaderText = "Pozycja";
            this.Column1.Name = "Column1";
            this.Column1.Visible = false;
            this.Column2.HeaderText = "Symbol";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column4.FillWeight = 30F;
            this.Column4.HeaderText = "Nr";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column8.FillWeight = 300F;
            this.Column8.HeaderText = "Opis operacji";
            this.Column8.Name = "Column8";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column3.HeaderText = "Czas";
            this.Column3.Name = "Column3";
            this.Column3.ValueType = typeof(System.TimeSpan);
            // 
            // f_add, f_del, f_up, f_down
            // 
            this.f_add.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_add.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_add.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_add.Name = "f_add";
            this.f_add.TabIndex = 1;
            this.f_add.Text = "Dodaj";
            this.f_add.Click += new System.EventHandler(this.f_add_Click);
            this.f_del.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_del.Image = global::Produkcja.Properties.Resources.delete1;
            this.f_del.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_del.Name = "f_del";
            this.f_del.TabIndex = 2;
            this.f_del.Text = "Usuń";
            this.f_del.Click += new System.EventHandler(this.d_del_Click);
            this.f_up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_up.Image = global::Produkcja.Properties.Resources.arrow_up;
            this.f_up.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_up.Name = "f_up";
            this.f_up.TabIndex = 3;
            this.f_up.Text = "W górę";
            this.f_up.Click += new System.EventHandler(this.f_up_Click);
            this.f_down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_down.Image = global::Produkcja.Properties.Resources.arrow_down;
            this.f_down.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_down.Name = "f_down";
            this.f_down.TabIndex = 4;
            this.f_down.Text = "W dół";
            this.f_down.Click += new System.EventHandler(this.f_down_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_czasSzykowanie, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_czasSprzatanie, 3, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.TabIndex = 5;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "Czas szykowania [min]:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_czasSzykowanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasSzykowanie.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.f_czasSzykowanie.Name = "f_czasSzykowanie";
            this.f_czasSzykowanie.TabIndex = 0;
            this.f_czasSzykowanie.ValueChanged += new System.EventHandler(this.f_czasSzykowanie_ValueChanged);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "Czas sprzątania [min]:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_czasSprzatanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasSprzatanie.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.f_czasSprzatanie.Name = "f_czasSprzatanie";
            this.f_czasSprzatanie.TabIndex = 1;
            this.f_czasSprzatanie.ValueChanged += new System.EventHandler(this.f_czasSprzatanie_ValueChanged);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.panel2);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Text = "Składniki";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 0;
        }

        /// <summary>
        /// The components tab's rows and the costs, teams and related-products tabs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // tableLayoutPanel9 (the components tab, scrolled in panel2); Part1 and Part3 each add a set of
            // row styles for their own draft of this layout, the rows are set once here
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel9);
            this.tableLayoutPanel9.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 15;
            this.tableLayoutPanel9.RowStyles.Clear();
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            for (int i = 4; i < 15; i++)
                this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel9.Controls.Add(this.f_korygowanieSkladnikow, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.f_alternatywneSkladniki, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.f_skladniki, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.f_rozbijKomplet, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.f_addSkladnik, 1, 3);
            this.tableLayoutPanel9.Controls.Add(this.f_subSkladnik, 2, 3);
            this.tableLayoutPanel9.Controls.Add(this.f_rozbijKomplety, 3, 3);
            this.tableLayoutPanel9.Controls.Add(this.f_montazBezRW, 0, 4);
            this.tableLayoutPanel9.Controls.Add(this.f_montazBezPW, 0, 5);
            this.tableLayoutPanel9.Controls.Add(this.f_montazBezRWodrzutow, 0, 6);
            this.tableLayoutPanel9.Controls.Add(this.f_kategoriaRW, 0, 7);
            this.tableLayoutPanel9.Controls.Add(this.f_kategoriaPW, 0, 8);
            this.tableLayoutPanel9.Controls.Add(this.f_kategoriaRWo, 0, 9);
            this.tableLayoutPanel9.Controls.Add(this.f_usluga, 0, 10);
            this.tableLayoutPanel9.Controls.Add(this.f_uslugaMnoznik, 3, 10);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel18, 0, 11);
            this.tableLayoutPanel9.Controls.Add(this.f_definiowalnyRW, 0, 12);
            this.tableLayoutPanel9.Controls.Add(this.f_definiowalnyPW, 0, 13);
            this.tableLayoutPanel9.Controls.Add(this.f_definiowalnyRWo, 0, 14);
            this.tableLayoutPanel9.SetColumnSpan(this.tableLayoutPanel18, 4);
            // 
            // f_rozbijKomplet, f_rozbijKomplety
            // 
            this.f_rozbijKomplet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rozbijKomplet.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.f_rozbijKomplet.Name = "f_rozbijKomplet";
            this.f_rozbijKomplet.TabIndex = 5;
            this.f_rozbijKomplet.Text = "Rozbij komplet";
            this.f_rozbijKomplet.Click += new System.EventHandler(this.f_rozbijKomplet_Click);
            this.f_rozbijKomplety.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rozbijKomplety.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.f_rozbijKomplety.Name = "f_rozbijKomplety";
            this.f_rozbijKomplety.TabIndex = 6;
            this.f_rozbijKomplety.Text = "Rozbij wszystkie komplety";
            this.f_rozbijKomplety.Click += new System.EventHandler(this.f_rozbijKomplety_Click);
            // 
            // f_uslugaMnoznik
            // 
            this.f_uslugaMnoznik.Caption = "Mnożnik:";
            this.f_uslugaMnoznik.CaptionWidth = 60F;
            this.f_uslugaMnoznik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uslugaMnoznik.Margin = new System.Windows.Forms.Padding(0);
            this.f_uslugaMnoznik.Name = "f_uslugaMnoznik";
            this.f_uslugaMnoznik.ReadOnly = true;
            this.f_uslugaMnoznik.TabIndex = 14;
            this.f_uslugaMnoznik.ValueControl.DecimalPlaces = 3;
            this.f_uslugaMnoznik.ValueControl.ValueChanged += new System.EventHandler(this.f_uslugaMnoznik_ValueControl_ValueChanged);
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel18.Controls.Add(this.f_rodzinaWyrobu, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.f_wartoscWyrobu, 1, 0);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.TabIndex = 15;
            this.f_rodzinaWyrobu.Caption = "Rodzina wyrobu:";
            this.f_rodzinaWyrobu.CaptionWidth = 250F;
            this.f_rodzinaWyrobu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzinaWyrobu.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzinaWyrobu.Name = "f_rodzinaWyrobu";
            this.f_rodzinaWyrobu.ReadOnly = true;
            this.f_rodzinaWyrobu.TabIndex = 0;
            this.f_rodzinaWyrobu.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzinaWyrobu.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_rodzinaWyrobu_ValueControl_SelectedIndexChanged);
            this.f_wartoscWyrobu.Caption = "Waga kosztu:";
            this.f_wartoscWyrobu.CaptionWidth = 100F;
            this.f_wartoscWyrobu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wartoscWyrobu.Margin = new System.Windows.Forms.Padding(0);
            this.f_wartoscWyrobu.Name = "f_wartoscWyrobu";
            this.f_wartoscWyrobu.ReadOnly = true;
            this.f_wartoscWyrobu.TabIndex = 1;
            this.f_wartoscWyrobu.ValueControl.DecimalPlaces = 2;
            this.f_wartoscWyrobu.ValueControl.ValueChanged += new System.EventHandler(this.f_wartoscWyrobu_ValueControl_ValueChanged);
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Controls.Add(this.tableLayoutPanel15);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Text = "Koszty";
            this.tableLayoutPanel15.ColumnCount = 4;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel15.Controls.Add(this.f_koszty2, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.f_addKoszt, 1, 1);
            this.tableLayoutPanel15.Controls.Add(this.f_edytujKoszt, 2, 1);
            this.tableLayoutPanel15.Controls.Add(this.f_usunKoszt, 3, 1);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 2;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel15.SetColumnSpan(this.f_koszty2, 4);
            this.tableLayoutPanel15.TabIndex = 0;
            this.f_koszty2.AllowUserToAddRows = false;
            this.f_koszty2.AllowUserToDeleteRows = false;
            this.f_koszty2.AllowUserToResizeRows = false;
            this.f_koszty2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_koszty2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column21,
            this.Column22,
            this.Column23,
            this.Column24,
            this.Column25,
            this.Column26,
            this.Column27});
            this.f_koszty2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_koszty2.Name = "f_koszty2";
            this.f_koszty2.ReadOnly = true;
            this.f_koszty2.RowHeadersVisible = false;
            this.f_koszty2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_koszty2.TabIndex = 0;
            this.Column21.HeaderText = "Koszt";
            this.Column21.Name = "Column21";
            this.Column21.Visible = false;
            this.Column22.HeaderText = "Nazwa";
            this.Column22.Name = "Column22";
            this.Column23.HeaderText = "Rodzaj | Grupa";
            this.Column23.Name = "Column23";
            this.Column24.HeaderText = "Towar";
            this.Column24.Name = "Column24";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            this.Column25.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column25.HeaderText = "Mnożnik";
            this.Column25.Name = "Column25";
            this.Column26.HeaderText = "Jm";
            this.Column26.Name = "Column26";
            this.Column27.HeaderText = "Widoczność";
            this.Column27.Name = "Column27";
            this.f_addKoszt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_addKoszt.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_addKoszt.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_addKoszt.Name = "f_addKoszt";
            this.f_addKoszt.TabIndex = 1;
            this.f_addKoszt.Text = "Dodaj koszt";
            this.f_addKoszt.Click += new System.EventHandler(this.f_addKoszt_Click);
            this.f_edytujKoszt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_edytujKoszt.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_edytujKoszt.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_edytujKoszt.Name = "f_edytujKoszt";
            this.f_edytujKoszt.TabIndex = 2;
            this.f_edytujKoszt.Text = "Edytuj koszt";
            this.f_edytujKoszt.Click += new System.EventHandler(this.f_edytujKoszt_Click);
            this.f_usunKoszt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_usunKoszt.Image = global::Produkcja.Properties.Resources.delete1;
            this.f_usunKoszt.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_usunKoszt.Name = "f_usunKoszt";
            this.f_usunKoszt.TabIndex = 3;
            this.f_usunKoszt.Text = "Usuń koszt";
            this.f_usunKoszt.Click += new System.EventHandler(this.f_usunKoszt_Click);
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.tableLayoutPanel10);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Text = "Brygady";
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.f_domyslnaBrygada, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.f_zawezBrygady, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.f_brygady, 0, 2);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 3;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.TabIndex = 0;
            this.f_domyslnaBrygada.Caption = "Domyślna brygada:";
            this.f_domyslnaBrygada.CaptionWidth = 250F;
            this.f_domyslnaBrygada.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_domyslnaBrygada.Margin = new System.Windows.Forms.Padding(0);
            this.f_domyslnaBrygada.Name = "f_domyslnaBrygada";
            this.f_domyslnaBrygada.ReadOnly = true;
            this.f_domyslnaBrygada.TabIndex = 0;
            this.f_domyslnaBrygada.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_domyslnaBrygada.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_domyslnaBrygada_ValueControl_SelectedIndexChanged);
            this.f_zawezBrygady.Caption = "Zawęź do brygad:";
            this.f_zawezBrygady.CaptionWidth = 250F;
            this.f_zawezBrygady.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zawezBrygady.FalseText = "(wszystkie brygady)";
            this.f_zawezBrygady.Margin = new System.Windows.Forms.Padding(0);
            this.f_zawezBrygady.Name = "f_zawezBrygady";
            this.f_zawezBrygady.OddRow = true;
            this.f_zawezBrygady.ReadOnly = true;
            this.f_zawezBrygady.TabIndex = 1;
            this.f_zawezBrygady.TrueText = "(tylko zaznaczone)";
            this.f_zawezBrygady.ValueControl.EditValueChanged += new System.EventHandler(this.f_zawezBrygady_ValueControl_EditValueChanged);
            this.f_brygady.AllowUserToAddRows = false;
            this.f_brygady.AllowUserToDeleteRows = false;
            this.f_brygady.AllowUserToResizeRows = false;
            this.f_brygady.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_brygady.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column32,
            this.Column33,
            this.Column34});
            this.f_brygady.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_brygady.Name = "f_brygady";
            this.f_brygady.RowHeadersVisible = false;
            this.f_brygady.TabIndex = 2;
            this.f_brygady.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_brygady_CellValueChanged);
            this.f_brygady.CurrentCellDirtyStateChanged += new System.EventHandler(this.f_siatka_CurrentCellDirtyStateChanged);
            this.Column32.HeaderText = "Brygada";
            this.Column32.Name = "Column32";
            this.Column32.Visible = false;
            this.Column33.FillWeight = 300F;
            this.Column33.HeaderText = "Brygada";
            this.Column33.Name = "Column33";
            this.Column33.ReadOnly = true;
            this.Column34.HeaderText = "Dozwolona";
            this.Column34.Name = "Column34";
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.panel3);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Text = "Powiązane";
            this.panel3.Controls.Add(this.tableLayoutPanel16);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 0;
            this.tableLayoutPanel16.ColumnCount = 1;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.adGrupa3, 0, 1);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 2;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.TabIndex = 0;
            this.adGrupa3.Controls.Add(this.tableLayoutPanel17);
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.TabIndex = 2;
            this.adGrupa3.Text = "Wyroby powiązane";
            this.tableLayoutPanel17.ColumnCount = 4;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel17.Controls.Add(this.f_powiazane2, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.f_addWyrob, 1, 1);
            this.tableLayoutPanel17.Controls.Add(this.f_delWyrob, 2, 1);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel17.SetColumnSpan(this.f_powiazane2, 4);
            this.tableLayoutPanel17.TabIndex = 0;
            this.f_powiazane2.AllowUserToAddRows = false;
            this.f_powiazane2.AllowUserToDeleteRows = false;
            this.f_powiazane2.AllowUserToResizeRows = false;
            this.f_powiazane2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_powiazane2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17});
            this.f_powiazane2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_powiazane2.Name = "f_powiazane2";
            this.f_powiazane2.ReadOnly = true;
            this.f_powiazane2.RowHeadersVisible = false;
            this.f_powiazane2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_powiazane2.TabIndex = 0;
            this.dataGridViewTextBoxColumn14.HeaderText = "Wyr";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Visible = false;
            this.dataGridViewTextBoxColumn15.HeaderText = "Symbol wyrobu";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn16.FillWeight = 300F;
            this.dataGridViewTextBoxColumn16.HeaderText = "Nazwa wyrobu";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn17.HeaderText = "Wartość";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.f_addWyrob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_addWyrob.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_addWyrob.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_addWyrob.Name = "f_addWyrob";
            this.f_addWyrob.TabIndex = 1;
            this.f_addWyrob.Text = "Dodaj wyrób";
            this.f_addWyrob.Click += new System.EventHandler(this.f_addWyrob_Click);
            this.f_delWyrob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_delWyrob.Image = global::Produkcja.Properties.Resources.delete1;
            this.f_delWyrob.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_delWyrob.Name = "f_delWyrob";
            this.f_delWyrob.TabIndex = 2;
            this.f_delWyrob.Text = "Usuń wyrób";
            this.f_delWyrob.Click += new System.EventHandler(this.f_delWyrob_Click);
            // 
            // f_polaPomiaru: the measurement column is ticked in place
            // 
            this.f_polaPomiaru.CurrentCellDirtyStateChanged += new System.EventHandler(this.f_siatka_CurrentCellDirtyStateChanged);
            // 
            // buttons under the tabs
            // 
            this.f_aktywacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywacja.Enabled = false;
            this.f_aktywacja.Name = "f_aktywacja";
            this.f_aktywacja.TabIndex = 1;
            this.f_aktywacja.Text = "Zdezaktywuj";
            this.f_aktywacja.Click += new System.EventHandler(this.f_aktywacja_Click);
            this.f_usunNorme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_usunNorme.Image = global::Produkcja.Properties.Resources.delete1;
            this.f_usunNorme.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_usunNorme.Name = "f_usunNorme";
            this.f_usunNorme.TabIndex = 2;
            this.f_usunNorme.Text = "Usuń normę";
            this.f_usunNorme.Visible = false;
            this.f_wczytajSzablon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wczytajSzablon.Name = "f_wczytajSzablon";
            this.f_wczytajSzablon.TabIndex = 3;
            this.f_wczytajSzablon.Text = "Wczytaj szablon";
            this.f_wczytajSzablon.Visible = false;
            this.f_wczytajSzablon.Click += new System.EventHandler(this.f_wczytajSzablon_Click);
            this.f_pliki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pliki.Enabled = false;
            this.f_pliki.Name = "f_pliki";
            this.f_pliki.TabIndex = 4;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.TabIndex = 5;
            this.f_zapisz.Text = "Zapisz normę";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.f_sumaCzasow});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel f_sumaCzasow;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl f_szczegoly;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa adGrupa2;
        private adKontrolki.adGrupa adGrupa3;
        private adKontrolki.adGrupa adGrupa4;
        private DevExpress.XtraTreeList.TreeList f_tree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private adKontrolki.Layout.adPoleText2 f_symbol2;
        private adKontrolki.Layout.adPoleText2 f_nazwa2;
        private adKontrolki.Layout.adPoleText2 f_opis2;
        private adKontrolki.Layout.adPoleText2 f_nazwaWariantu;
        private adKontrolki.Layout.adPoleText2 f_stanMaszyny;
        private adKontrolki.Layout.adPoleText2 f_karta;
        private adKontrolki.Layout.adPoleCheckBox f_aktywna2;
        private adKontrolki.Layout.adPoleCheckBox f_zwolniony2;
        public adKontrolki.Layout.adPoleCheckBox f_akordowy2;
        private adKontrolki.Layout.adPoleCheckBox f_testowy2;
        private adKontrolki.Layout.adPoleCheckBox f_zawezBrygady;
        private adKontrolki.Layout.adPoleList f_wariant2;
        private adKontrolki.Layout.adPoleList f_rodzaj2;
        public adKontrolki.Layout.adPoleList f_rodzajPrzydzielania;
        public adKontrolki.Layout.adPoleList f_autoPrzydzielanie;
        private adKontrolki.Layout.adPoleList f_ZPc;
        private adKontrolki.Layout.adPoleList f_wzorWP;
        private adKontrolki.Layout.adPoleList f_wzorPalety;
        private adKontrolki.Layout.adPoleList f_rodzinaWyrobu;
        private adKontrolki.Layout.adPoleList f_domyslnaBrygada;
        private adKontrolki.Layout.adPoleNumeric f_uslugaMnoznik;
        private adKontrolki.Layout.adPoleNumeric f_wartoscWyrobu;
        private adKontrolki.Layout.adPoleNumeric f_kartaParametr1;
        private System.Windows.Forms.NumericUpDown f_czasSzykowanie;
        private System.Windows.Forms.NumericUpDown f_czasSprzatanie;
        private System.Windows.Forms.TextBox f_dodatkoweUwagi;
        private System.Windows.Forms.LinkLabel f_kartaUsun;
        private Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow.adPlikiButton f_pliki;
        private DevExpress.XtraEditors.SimpleButton f_wybierz;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private DevExpress.XtraEditors.SimpleButton f_aktywacja;
        private DevExpress.XtraEditors.SimpleButton f_usunNorme;
        private DevExpress.XtraEditors.SimpleButton f_wczytajSzablon;
        private DevExpress.XtraEditors.SimpleButton f_add;
        private DevExpress.XtraEditors.SimpleButton f_del;
        private DevExpress.XtraEditors.SimpleButton f_up;
        private DevExpress.XtraEditors.SimpleButton f_down;
        private DevExpress.XtraEditors.SimpleButton f_addKoszt;
        private DevExpress.XtraEditors.SimpleButton f_edytujKoszt;
        private DevExpress.XtraEditors.SimpleButton f_usunKoszt;
        private DevExpress.XtraEditors.SimpleButton f_addWyrob;
        private DevExpress.XtraEditors.SimpleButton f_delWyrob;
        private DevExpress.XtraEditors.SimpleButton f_rozbijKomplet;
        private DevExpress.XtraEditors.SimpleButton f_rozbijKomplety;
        private DevExpress.XtraEditors.SimpleButton f_addPowiazany;
        private DevExpress.XtraEditors.SimpleButton f_delPowiazane;
        private DevExpress.XtraEditors.SimpleButton f_addPakowanie;
        private DevExpress.XtraEditors.SimpleButton f_edytujPakowanie;
        private System.Windows.Forms.DataGridView f_stareNormy2;
        public System.Windows.Forms.DataGridView f_pozycje;
        private System.Windows.Forms.DataGridView f_koszty2;
        private System.Windows.Forms.DataGridView f_brygady;
        private System.Windows.Forms.DataGridView f_powiazane;
        private System.Windows.Forms.DataGridView f_powiazane2;
        private System.Windows.Forms.DataGridView f_pakowania;
        private System.Windows.Forms.DataGridView f_polaPomiaru;
        private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle { WrapMode = System.Windows.Forms.DataGridViewTriState.True };
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewLinkColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewLinkColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column33;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
    }
}
