namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class P_Montazysta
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_demontaze = new System.Windows.Forms.CheckBox();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.f_doliczUslugi = new System.Windows.Forms.CheckBox();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.f_uwagaPW = new System.Windows.Forms.TextBox();
            this.adLabel6 = new adKontrolki.GridScheme.adLabel();
            this.adLabel5 = new adKontrolki.GridScheme.adLabel();
            this.adLabel7 = new adKontrolki.GridScheme.adLabel();
            this.f_uwagaRW = new System.Windows.Forms.TextBox();
            this.adLabel8 = new adKontrolki.GridScheme.adLabel();
            this.f_kodyDostaw = new System.Windows.Forms.CheckBox();
            this.adLabel10 = new adKontrolki.GridScheme.adLabel();
            this.adLabel11 = new adKontrolki.GridScheme.adLabel();
            this.adLabel12 = new adKontrolki.GridScheme.adLabel();
            this.f_bezRW = new System.Windows.Forms.CheckBox();
            this.f_bezPW = new System.Windows.Forms.CheckBox();
            this.f_bezRWelementow = new System.Windows.Forms.CheckBox();
            this.adLabel13 = new adKontrolki.GridScheme.adLabel();
            this.f_poziomCeny = new System.Windows.Forms.ComboBox();
            this.adLabel14 = new adKontrolki.GridScheme.adLabel();
            this.f_poziomCenUsluga = new System.Windows.Forms.ComboBox();
            this.adLabel15 = new adKontrolki.GridScheme.adLabel();
            this.adLabel16 = new adKontrolki.GridScheme.adLabel();
            this.adLabel17 = new adKontrolki.GridScheme.adLabel();
            this.f_kategoriaPW = new System.Windows.Forms.ComboBox();
            this.f_kategoriaRW = new System.Windows.Forms.ComboBox();
            this.f_kategoriaRWo = new System.Windows.Forms.ComboBox();
            this.adLabel21 = new adKontrolki.GridScheme.adLabel();
            this.adLabel22 = new adKontrolki.GridScheme.adLabel();
            this.f_usluga = new adKontrolki.GridScheme.adLinkLabel();
            this.f_mnoznikUslugi = new System.Windows.Forms.NumericUpDown();
            this.f_definiowalnePW = new System.Windows.Forms.ComboBox();
            this.f_definiowalneRW = new System.Windows.Forms.ComboBox();
            this.f_definiowalneRWo = new System.Windows.Forms.ComboBox();
            this.adLabel18 = new adKontrolki.GridScheme.adLabel();
            this.adLabel19 = new adKontrolki.GridScheme.adLabel();
            this.adLabel20 = new adKontrolki.GridScheme.adLabel();
            this.f_uslugaUsun = new adKontrolki.GridScheme.adLinkLabel();
            this.adLabel9 = new adKontrolki.GridScheme.adLabel();
            this.f_uniwersalny = new System.Windows.Forms.TextBox();
            this.adLabel23 = new adKontrolki.GridScheme.adLabel();
            this.f_pokazujMontaz = new System.Windows.Forms.CheckBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.f_awp = new System.Windows.Forms.CheckBox();
            this.f_awp_konto = new System.Windows.Forms.ComboBox();
            this.f_awp_magazyn = new System.Windows.Forms.ComboBox();
            this.f_awp_magazynInfo = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_awp_kontoInfo = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.f_awp_anulowane = new System.Windows.Forms.CheckBox();
            this.f_awp_odrzuty = new System.Windows.Forms.CheckBox();
            this.f_awp_OdrzutyIl = new System.Windows.Forms.NumericUpDown();
            this.f_awp_ilosc = new System.Windows.Forms.CheckBox();
            this.f_awp_IlOd = new System.Windows.Forms.NumericUpDown();
            this.f_awp_IlKreska = new System.Windows.Forms.Label();
            this.f_awp_IlDo = new System.Windows.Forms.NumericUpDown();
            this.f_awp_NpOd = new System.Windows.Forms.NumericUpDown();
            this.f_awp_NpKreska = new System.Windows.Forms.Label();
            this.f_awp_NpDo = new System.Windows.Forms.NumericUpDown();
            this.f_awp_norma = new System.Windows.Forms.CheckBox();
            this.f_awp_Np = new System.Windows.Forms.CheckBox();
            this.f_awp_rozliczony = new System.Windows.Forms.CheckBox();
            this.f_awp_magazyn2 = new System.Windows.Forms.ComboBox();
            this.f_awp_magazynWyjsciowy = new System.Windows.Forms.CheckBox();
            this.f_awp_pomijajIlosc0 = new System.Windows.Forms.CheckBox();
            this.f_magazynyZHali = new System.Windows.Forms.CheckBox();
            this.f_awpIgnorujUprawnienia = new System.Windows.Forms.CheckBox();
            this.f_uf = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.f_awp_tylkoIlosc0 = new System.Windows.Forms.CheckBox();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.f_edytujGK = new DevExpress.XtraEditors.SimpleButton();
            this.f_dodajGK = new DevExpress.XtraEditors.SimpleButton();
            this.f_grupyKosztow = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adLabel24 = new adKontrolki.GridScheme.adLabel();
            this.adLabel25 = new adKontrolki.GridScheme.adLabel();
            this.f_kosztyAdv = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_mnoznikUslugi)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_OdrzutyIl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_IlOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_IlDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_NpOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_NpDo)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupyKosztow)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(971, 562);
            this.tableLayoutPanel2.TabIndex = 2;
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
            this.adGrupa2.Controls.Add(this.xtraTabControl1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 3);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(965, 556);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Ustawienia modułu montażysty";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 24);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(961, 530);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panel1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(955, 502);
            this.xtraTabPage1.Text = "Ogólne";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.tableLayoutPanel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(955, 502);
            this.panel1.TabIndex = 3;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.f_demontaze, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.adLabel1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.adLabel3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_doliczUslugi, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.adLabel4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_uwagaPW, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.adLabel6, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.adLabel5, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.adLabel7, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.f_uwagaRW, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.adLabel8, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.f_kodyDostaw, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.adLabel10, 0, 10);
            this.tableLayoutPanel4.Controls.Add(this.adLabel11, 0, 11);
            this.tableLayoutPanel4.Controls.Add(this.adLabel12, 0, 12);
            this.tableLayoutPanel4.Controls.Add(this.f_bezRW, 1, 10);
            this.tableLayoutPanel4.Controls.Add(this.f_bezPW, 1, 11);
            this.tableLayoutPanel4.Controls.Add(this.f_bezRWelementow, 1, 12);
            this.tableLayoutPanel4.Controls.Add(this.adLabel13, 0, 13);
            this.tableLayoutPanel4.Controls.Add(this.f_poziomCeny, 1, 13);
            this.tableLayoutPanel4.Controls.Add(this.adLabel14, 0, 14);
            this.tableLayoutPanel4.Controls.Add(this.f_poziomCenUsluga, 1, 14);
            this.tableLayoutPanel4.Controls.Add(this.adLabel15, 0, 15);
            this.tableLayoutPanel4.Controls.Add(this.adLabel16, 0, 16);
            this.tableLayoutPanel4.Controls.Add(this.adLabel17, 0, 17);
            this.tableLayoutPanel4.Controls.Add(this.f_kategoriaPW, 1, 15);
            this.tableLayoutPanel4.Controls.Add(this.f_kategoriaRW, 1, 16);
            this.tableLayoutPanel4.Controls.Add(this.f_kategoriaRWo, 1, 17);
            this.tableLayoutPanel4.Controls.Add(this.adLabel21, 0, 18);
            this.tableLayoutPanel4.Controls.Add(this.adLabel22, 0, 19);
            this.tableLayoutPanel4.Controls.Add(this.f_usluga, 1, 18);
            this.tableLayoutPanel4.Controls.Add(this.f_mnoznikUslugi, 1, 19);
            this.tableLayoutPanel4.Controls.Add(this.f_definiowalnePW, 1, 20);
            this.tableLayoutPanel4.Controls.Add(this.f_definiowalneRW, 1, 21);
            this.tableLayoutPanel4.Controls.Add(this.f_definiowalneRWo, 1, 22);
            this.tableLayoutPanel4.Controls.Add(this.adLabel18, 0, 20);
            this.tableLayoutPanel4.Controls.Add(this.adLabel19, 0, 21);
            this.tableLayoutPanel4.Controls.Add(this.adLabel20, 0, 22);
            this.tableLayoutPanel4.Controls.Add(this.f_uslugaUsun, 2, 18);
            this.tableLayoutPanel4.Controls.Add(this.adLabel9, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.f_uniwersalny, 1, 8);
            this.tableLayoutPanel4.Controls.Add(this.adLabel23, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.f_pokazujMontaz, 1, 9);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 24;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(938, 700);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // f_demontaze
            // 
            this.f_demontaze.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.f_demontaze, 2);
            this.f_demontaze.Location = new System.Drawing.Point(503, 8);
            this.f_demontaze.Name = "f_demontaze";
            this.f_demontaze.Size = new System.Drawing.Size(185, 17);
            this.f_demontaze.TabIndex = 0;
            this.f_demontaze.Text = "Demontaże (domyślnie włączone)";
            this.f_demontaze.UseVisualStyleBackColor = true;
            this.f_demontaze.CheckedChanged += new System.EventHandler(this.f_demontaze_CheckedChanged);
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(3, 5);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(217, 16);
            this.adLabel1.TabIndex = 0;
            this.adLabel1.Text = "Możliwość wykonywania demontaży:";
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(3, 35);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new System.Drawing.Size(340, 16);
            this.adLabel3.TabIndex = 0;
            this.adLabel3.Text = "Dolicz wartość usług w składnikach do wartości kompletu:";
            // 
            // f_doliczUslugi
            // 
            this.f_doliczUslugi.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.f_doliczUslugi, 2);
            this.f_doliczUslugi.Location = new System.Drawing.Point(503, 38);
            this.f_doliczUslugi.Name = "f_doliczUslugi";
            this.f_doliczUslugi.Size = new System.Drawing.Size(192, 17);
            this.f_doliczUslugi.TabIndex = 1;
            this.f_doliczUslugi.Text = "Dolicz usługi (domyślnie włączone)";
            this.f_doliczUslugi.UseVisualStyleBackColor = true;
            this.f_doliczUslugi.CheckedChanged += new System.EventHandler(this.f_doliczUslugi_CheckedChanged);
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new System.Drawing.Point(3, 65);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Size = new System.Drawing.Size(253, 16);
            this.adLabel4.TabIndex = 0;
            this.adLabel4.Text = "Uwaga na PW: (maksymalnie 500 znaków)\r\n";
            // 
            // f_uwagaPW
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_uwagaPW, 2);
            this.f_uwagaPW.Location = new System.Drawing.Point(501, 66);
            this.f_uwagaPW.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagaPW.Multiline = true;
            this.f_uwagaPW.Name = "f_uwagaPW";
            this.tableLayoutPanel4.SetRowSpan(this.f_uwagaPW, 2);
            this.f_uwagaPW.Size = new System.Drawing.Size(436, 48);
            this.f_uwagaPW.TabIndex = 2;
            this.f_uwagaPW.TextChanged += new System.EventHandler(this.f_uwagaPW_TextChanged);
            // 
            // adLabel6
            // 
            this.adLabel6.AutoSize = true;
            this.adLabel6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel6.ForeColor = System.Drawing.Color.DimGray;
            this.adLabel6.Location = new System.Drawing.Point(3, 95);
            this.adLabel6.Name = "adLabel6";
            this.adLabel6.Size = new System.Drawing.Size(439, 14);
            this.adLabel6.TabIndex = 0;
            this.adLabel6.Text = "(%przydzial%, %uwagaZP%, %uwagaPozZP%, %uwagaPrz%, %uwagaWP%)";
            this.adLabel6.Click += new System.EventHandler(this.adLabel6_Click);
            // 
            // adLabel5
            // 
            this.adLabel5.AutoSize = true;
            this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel5.Location = new System.Drawing.Point(3, 115);
            this.adLabel5.Name = "adLabel5";
            this.adLabel5.Size = new System.Drawing.Size(254, 16);
            this.adLabel5.TabIndex = 0;
            this.adLabel5.Text = "Uwaga na RW: (maksymalnie 500 znaków)";
            // 
            // adLabel7
            // 
            this.adLabel7.AutoSize = true;
            this.adLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel7.ForeColor = System.Drawing.Color.DimGray;
            this.adLabel7.Location = new System.Drawing.Point(3, 145);
            this.adLabel7.Name = "adLabel7";
            this.adLabel7.Size = new System.Drawing.Size(439, 14);
            this.adLabel7.TabIndex = 0;
            this.adLabel7.Text = "(%przydzial%, %uwagaZP%, %uwagaPozZP%, %uwagaPrz%, %uwagaWP%)";
            // 
            // f_uwagaRW
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_uwagaRW, 2);
            this.f_uwagaRW.Location = new System.Drawing.Point(501, 116);
            this.f_uwagaRW.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagaRW.Multiline = true;
            this.f_uwagaRW.Name = "f_uwagaRW";
            this.tableLayoutPanel4.SetRowSpan(this.f_uwagaRW, 2);
            this.f_uwagaRW.Size = new System.Drawing.Size(436, 48);
            this.f_uwagaRW.TabIndex = 3;
            this.f_uwagaRW.TextChanged += new System.EventHandler(this.f_uwagaRW_TextChanged);
            // 
            // adLabel8
            // 
            this.adLabel8.AutoSize = true;
            this.adLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel8.Location = new System.Drawing.Point(3, 165);
            this.adLabel8.Name = "adLabel8";
            this.adLabel8.Size = new System.Drawing.Size(335, 16);
            this.adLabel8.TabIndex = 0;
            this.adLabel8.Text = "Przyjmowanie na stan z kodem dostawy Pozycji zlecenia:";
            // 
            // f_kodyDostaw
            // 
            this.f_kodyDostaw.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.f_kodyDostaw, 2);
            this.f_kodyDostaw.Location = new System.Drawing.Point(503, 168);
            this.f_kodyDostaw.Name = "f_kodyDostaw";
            this.f_kodyDostaw.Size = new System.Drawing.Size(248, 17);
            this.f_kodyDostaw.TabIndex = 4;
            this.f_kodyDostaw.Text = "Włącz opcję wpisywania kodów dostaw na ZP";
            this.f_kodyDostaw.UseVisualStyleBackColor = true;
            this.f_kodyDostaw.CheckedChanged += new System.EventHandler(this.f_kodyDostaw_CheckedChanged);
            // 
            // adLabel10
            // 
            this.adLabel10.AutoSize = true;
            this.adLabel10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel10.Location = new System.Drawing.Point(3, 255);
            this.adLabel10.Name = "adLabel10";
            this.adLabel10.Size = new System.Drawing.Size(163, 16);
            this.adLabel10.TabIndex = 0;
            this.adLabel10.Text = "Montaż domyślnie bez RW:";
            // 
            // adLabel11
            // 
            this.adLabel11.AutoSize = true;
            this.adLabel11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel11.Location = new System.Drawing.Point(3, 285);
            this.adLabel11.Name = "adLabel11";
            this.adLabel11.Size = new System.Drawing.Size(162, 16);
            this.adLabel11.TabIndex = 0;
            this.adLabel11.Text = "Montaż domyślnie bez PW:";
            // 
            // adLabel12
            // 
            this.adLabel12.AutoSize = true;
            this.adLabel12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel12.Location = new System.Drawing.Point(3, 315);
            this.adLabel12.Name = "adLabel12";
            this.adLabel12.Size = new System.Drawing.Size(307, 16);
            this.adLabel12.TabIndex = 0;
            this.adLabel12.Text = "Montaż domyślnie bez RW na elementy uszkodzone:";
            // 
            // f_bezRW
            // 
            this.f_bezRW.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.f_bezRW, 2);
            this.f_bezRW.Location = new System.Drawing.Point(503, 258);
            this.f_bezRW.Name = "f_bezRW";
            this.f_bezRW.Size = new System.Drawing.Size(147, 17);
            this.f_bezRW.TabIndex = 6;
            this.f_bezRW.Text = "Wykonuj montaż bez RW";
            this.f_bezRW.UseVisualStyleBackColor = true;
            this.f_bezRW.CheckedChanged += new System.EventHandler(this.f_bezRW_CheckedChanged);
            // 
            // f_bezPW
            // 
            this.f_bezPW.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.f_bezPW, 2);
            this.f_bezPW.Location = new System.Drawing.Point(503, 288);
            this.f_bezPW.Name = "f_bezPW";
            this.f_bezPW.Size = new System.Drawing.Size(146, 17);
            this.f_bezPW.TabIndex = 7;
            this.f_bezPW.Text = "Wykonuj montaż bez PW";
            this.f_bezPW.UseVisualStyleBackColor = true;
            this.f_bezPW.CheckedChanged += new System.EventHandler(this.f_bezPW_CheckedChanged);
            // 
            // f_bezRWelementow
            // 
            this.f_bezRWelementow.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.f_bezRWelementow, 2);
            this.f_bezRWelementow.Location = new System.Drawing.Point(503, 318);
            this.f_bezRWelementow.Name = "f_bezRWelementow";
            this.f_bezRWelementow.Size = new System.Drawing.Size(272, 17);
            this.f_bezRWelementow.TabIndex = 7;
            this.f_bezRWelementow.Text = "Wykonuj montaż bez RW elementów uszkodzonych";
            this.f_bezRWelementow.UseVisualStyleBackColor = true;
            this.f_bezRWelementow.CheckedChanged += new System.EventHandler(this.f_bezRWelementow_CheckedChanged);
            // 
            // adLabel13
            // 
            this.adLabel13.AutoSize = true;
            this.adLabel13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel13.Location = new System.Drawing.Point(3, 345);
            this.adLabel13.Name = "adLabel13";
            this.adLabel13.Size = new System.Drawing.Size(189, 16);
            this.adLabel13.TabIndex = 0;
            this.adLabel13.Text = "Poziom ceny na RW z montażu:";
            // 
            // f_poziomCeny
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_poziomCeny, 2);
            this.f_poziomCeny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_poziomCeny.FormattingEnabled = true;
            this.f_poziomCeny.Location = new System.Drawing.Point(503, 348);
            this.f_poziomCeny.Name = "f_poziomCeny";
            this.f_poziomCeny.Size = new System.Drawing.Size(432, 21);
            this.f_poziomCeny.TabIndex = 8;
            this.f_poziomCeny.SelectedIndexChanged += new System.EventHandler(this.f_poziomCeny_SelectedIndexChanged);
            // 
            // adLabel14
            // 
            this.adLabel14.AutoSize = true;
            this.adLabel14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel14.Location = new System.Drawing.Point(3, 375);
            this.adLabel14.Name = "adLabel14";
            this.adLabel14.Size = new System.Drawing.Size(227, 16);
            this.adLabel14.TabIndex = 0;
            this.adLabel14.Text = "Poziom ceny usługi na RW z montażu:";
            // 
            // f_poziomCenUsluga
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_poziomCenUsluga, 2);
            this.f_poziomCenUsluga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_poziomCenUsluga.FormattingEnabled = true;
            this.f_poziomCenUsluga.Location = new System.Drawing.Point(503, 378);
            this.f_poziomCenUsluga.Name = "f_poziomCenUsluga";
            this.f_poziomCenUsluga.Size = new System.Drawing.Size(432, 21);
            this.f_poziomCenUsluga.TabIndex = 8;
            this.f_poziomCenUsluga.SelectedIndexChanged += new System.EventHandler(this.f_poziomCenUsluga_SelectedIndexChanged);
            // 
            // adLabel15
            // 
            this.adLabel15.AutoSize = true;
            this.adLabel15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel15.Location = new System.Drawing.Point(3, 405);
            this.adLabel15.Name = "adLabel15";
            this.adLabel15.Size = new System.Drawing.Size(157, 16);
            this.adLabel15.TabIndex = 0;
            this.adLabel15.Text = "Kategoria dokumentu PW:";
            // 
            // adLabel16
            // 
            this.adLabel16.AutoSize = true;
            this.adLabel16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel16.Location = new System.Drawing.Point(3, 435);
            this.adLabel16.Name = "adLabel16";
            this.adLabel16.Size = new System.Drawing.Size(158, 16);
            this.adLabel16.TabIndex = 0;
            this.adLabel16.Text = "Kategoria dokumentu RW:";
            // 
            // adLabel17
            // 
            this.adLabel17.AutoSize = true;
            this.adLabel17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel17.Location = new System.Drawing.Point(3, 465);
            this.adLabel17.Name = "adLabel17";
            this.adLabel17.Size = new System.Drawing.Size(215, 16);
            this.adLabel17.TabIndex = 0;
            this.adLabel17.Text = "Kategoria dokumentu RW odrzutów:";
            // 
            // f_kategoriaPW
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_kategoriaPW, 2);
            this.f_kategoriaPW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaPW.FormattingEnabled = true;
            this.f_kategoriaPW.Location = new System.Drawing.Point(503, 408);
            this.f_kategoriaPW.Name = "f_kategoriaPW";
            this.f_kategoriaPW.Size = new System.Drawing.Size(432, 21);
            this.f_kategoriaPW.TabIndex = 8;
            this.f_kategoriaPW.SelectedIndexChanged += new System.EventHandler(this.f_kategoriaPW_SelectedIndexChanged);
            // 
            // f_kategoriaRW
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_kategoriaRW, 2);
            this.f_kategoriaRW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaRW.FormattingEnabled = true;
            this.f_kategoriaRW.Location = new System.Drawing.Point(503, 438);
            this.f_kategoriaRW.Name = "f_kategoriaRW";
            this.f_kategoriaRW.Size = new System.Drawing.Size(432, 21);
            this.f_kategoriaRW.TabIndex = 8;
            this.f_kategoriaRW.SelectedIndexChanged += new System.EventHandler(this.f_kategoriaRW_SelectedIndexChanged);
            // 
            // f_kategoriaRWo
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_kategoriaRWo, 2);
            this.f_kategoriaRWo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaRWo.FormattingEnabled = true;
            this.f_kategoriaRWo.Location = new System.Drawing.Point(503, 468);
            this.f_kategoriaRWo.Name = "f_kategoriaRWo";
            this.f_kategoriaRWo.Size = new System.Drawing.Size(432, 21);
            this.f_kategoriaRWo.TabIndex = 8;
            this.f_kategoriaRWo.SelectedIndexChanged += new System.EventHandler(this.f_kategoriaRWo_SelectedIndexChanged);
            // 
            // adLabel21
            // 
            this.adLabel21.AutoSize = true;
            this.adLabel21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel21.Location = new System.Drawing.Point(3, 495);
            this.adLabel21.Name = "adLabel21";
            this.adLabel21.Size = new System.Drawing.Size(364, 16);
            this.adLabel21.TabIndex = 0;
            this.adLabel21.Text = "Usługa kosztu pracy doliczana na RW według czasu produkcji:";
            // 
            // adLabel22
            // 
            this.adLabel22.AutoSize = true;
            this.adLabel22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel22.Location = new System.Drawing.Point(3, 525);
            this.adLabel22.Name = "adLabel22";
            this.adLabel22.Size = new System.Drawing.Size(132, 16);
            this.adLabel22.TabIndex = 0;
            this.adLabel22.Text = "Mnożnik usługi pracy:";
            // 
            // f_usluga
            // 
            this.f_usluga.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_usluga.AutoSize = true;
            this.f_usluga.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_usluga.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_usluga.Location = new System.Drawing.Point(503, 495);
            this.f_usluga.Name = "f_usluga";
            this.f_usluga.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_usluga.Size = new System.Drawing.Size(68, 19);
            this.f_usluga.TabIndex = 10;
            this.f_usluga.TabStop = true;
            this.f_usluga.Text = "adLinkLabel1";
            this.f_usluga.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_usluga_LinkClicked);
            // 
            // f_mnoznikUslugi
            // 
            this.f_mnoznikUslugi.DecimalPlaces = 3;
            this.f_mnoznikUslugi.Location = new System.Drawing.Point(503, 528);
            this.f_mnoznikUslugi.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.f_mnoznikUslugi.Name = "f_mnoznikUslugi";
            this.f_mnoznikUslugi.Size = new System.Drawing.Size(75, 20);
            this.f_mnoznikUslugi.TabIndex = 9;
            this.f_mnoznikUslugi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_mnoznikUslugi.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.f_mnoznikUslugi.ValueChanged += new System.EventHandler(this.f_mnoznikUslugi_ValueChanged);
            // 
            // f_definiowalnePW
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_definiowalnePW, 2);
            this.f_definiowalnePW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_definiowalnePW.FormattingEnabled = true;
            this.f_definiowalnePW.Location = new System.Drawing.Point(503, 558);
            this.f_definiowalnePW.Name = "f_definiowalnePW";
            this.f_definiowalnePW.Size = new System.Drawing.Size(432, 21);
            this.f_definiowalnePW.TabIndex = 8;
            this.f_definiowalnePW.Visible = false;
            this.f_definiowalnePW.SelectedIndexChanged += new System.EventHandler(this.f_definiowalnePW_SelectedIndexChanged);
            // 
            // f_definiowalneRW
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_definiowalneRW, 2);
            this.f_definiowalneRW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_definiowalneRW.FormattingEnabled = true;
            this.f_definiowalneRW.Location = new System.Drawing.Point(503, 588);
            this.f_definiowalneRW.Name = "f_definiowalneRW";
            this.f_definiowalneRW.Size = new System.Drawing.Size(432, 21);
            this.f_definiowalneRW.TabIndex = 8;
            this.f_definiowalneRW.Visible = false;
            this.f_definiowalneRW.SelectedIndexChanged += new System.EventHandler(this.f_definiowalneRW_SelectedIndexChanged);
            // 
            // f_definiowalneRWo
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_definiowalneRWo, 2);
            this.f_definiowalneRWo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_definiowalneRWo.FormattingEnabled = true;
            this.f_definiowalneRWo.Location = new System.Drawing.Point(503, 618);
            this.f_definiowalneRWo.Name = "f_definiowalneRWo";
            this.f_definiowalneRWo.Size = new System.Drawing.Size(432, 21);
            this.f_definiowalneRWo.TabIndex = 8;
            this.f_definiowalneRWo.Visible = false;
            this.f_definiowalneRWo.SelectedIndexChanged += new System.EventHandler(this.f_definiowalneRWo_SelectedIndexChanged);
            // 
            // adLabel18
            // 
            this.adLabel18.AutoSize = true;
            this.adLabel18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel18.Location = new System.Drawing.Point(3, 555);
            this.adLabel18.Name = "adLabel18";
            this.adLabel18.Size = new System.Drawing.Size(168, 16);
            this.adLabel18.TabIndex = 0;
            this.adLabel18.Text = "Dokument definiowalny PW:";
            this.adLabel18.Visible = false;
            // 
            // adLabel19
            // 
            this.adLabel19.AutoSize = true;
            this.adLabel19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel19.Location = new System.Drawing.Point(3, 585);
            this.adLabel19.Name = "adLabel19";
            this.adLabel19.Size = new System.Drawing.Size(169, 16);
            this.adLabel19.TabIndex = 0;
            this.adLabel19.Text = "Dokument definiowalny RW:";
            this.adLabel19.Visible = false;
            // 
            // adLabel20
            // 
            this.adLabel20.AutoSize = true;
            this.adLabel20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel20.Location = new System.Drawing.Point(3, 615);
            this.adLabel20.Name = "adLabel20";
            this.adLabel20.Size = new System.Drawing.Size(226, 16);
            this.adLabel20.TabIndex = 0;
            this.adLabel20.Text = "Dokument definiowalny RW odrzutów:";
            this.adLabel20.Visible = false;
            // 
            // f_uslugaUsun
            // 
            this.f_uslugaUsun.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_uslugaUsun.AutoSize = true;
            this.f_uslugaUsun.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_uslugaUsun.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_uslugaUsun.Location = new System.Drawing.Point(722, 495);
            this.f_uslugaUsun.Name = "f_uslugaUsun";
            this.f_uslugaUsun.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_uslugaUsun.Size = new System.Drawing.Size(38, 19);
            this.f_uslugaUsun.TabIndex = 10;
            this.f_uslugaUsun.TabStop = true;
            this.f_uslugaUsun.Text = "(usuń)";
            this.f_uslugaUsun.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_uslugaUsun_LinkClicked);
            // 
            // adLabel9
            // 
            this.adLabel9.AutoSize = true;
            this.adLabel9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel9.Location = new System.Drawing.Point(3, 195);
            this.adLabel9.Name = "adLabel9";
            this.adLabel9.Size = new System.Drawing.Size(157, 16);
            this.adLabel9.TabIndex = 0;
            this.adLabel9.Text = "Uniwersalny kod dostawy:";
            // 
            // f_uniwersalny
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.f_uniwersalny, 2);
            this.f_uniwersalny.Location = new System.Drawing.Point(503, 198);
            this.f_uniwersalny.MaxLength = 40;
            this.f_uniwersalny.Name = "f_uniwersalny";
            this.f_uniwersalny.Size = new System.Drawing.Size(100, 20);
            this.f_uniwersalny.TabIndex = 5;
            this.f_uniwersalny.TextChanged += new System.EventHandler(this.f_uniwersalny_TextChanged);
            // 
            // adLabel23
            // 
            this.adLabel23.AutoSize = true;
            this.adLabel23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel23.Location = new System.Drawing.Point(3, 225);
            this.adLabel23.Name = "adLabel23";
            this.adLabel23.Size = new System.Drawing.Size(453, 16);
            this.adLabel23.TabIndex = 0;
            this.adLabel23.Text = "Wyświetlaj dokumenty RW i PW podczas ręcznej akceptacji Wyniku produkcji:";
            // 
            // f_pokazujMontaz
            // 
            this.f_pokazujMontaz.AutoSize = true;
            this.f_pokazujMontaz.Location = new System.Drawing.Point(503, 228);
            this.f_pokazujMontaz.Name = "f_pokazujMontaz";
            this.f_pokazujMontaz.Size = new System.Drawing.Size(112, 17);
            this.f_pokazujMontaz.TabIndex = 6;
            this.f_pokazujMontaz.Text = "Pokazuj RW i PW";
            this.f_pokazujMontaz.UseVisualStyleBackColor = true;
            this.f_pokazujMontaz.CheckedChanged += new System.EventHandler(this.f_pokazujMontaz_CheckedChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(955, 502);
            this.xtraTabPage2.Text = "Automatyczna akceptacja";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_awp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_konto, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_magazyn, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_magazynInfo, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_anulowane, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_odrzuty, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_OdrzutyIl, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_ilosc, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_IlOd, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_IlKreska, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_IlDo, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_NpOd, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_NpKreska, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_NpDo, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_norma, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_Np, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_rozliczony, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_magazyn2, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_magazynWyjsciowy, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_pomijajIlosc0, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.f_magazynyZHali, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.f_awpIgnorujUprawnienia, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_uf, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox1, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.f_awp_tylkoIlosc0, 1, 15);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 17;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(955, 502);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new System.Drawing.Point(3, 5);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Size = new System.Drawing.Size(269, 16);
            this.adLabel2.TabIndex = 0;
            this.adLabel2.Text = "Automatyczna akceptacja Wyników produkcji:\r\n";
            // 
            // f_awp
            // 
            this.f_awp.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_awp, 4);
            this.f_awp.Location = new System.Drawing.Point(503, 8);
            this.f_awp.Name = "f_awp";
            this.f_awp.Size = new System.Drawing.Size(242, 17);
            this.f_awp.TabIndex = 0;
            this.f_awp.Text = "Automatyczna akceptacja Wyników produkcji";
            this.f_awp.UseVisualStyleBackColor = true;
            this.f_awp.CheckedChanged += new System.EventHandler(this.f_awp_CheckedChanged);
            // 
            // f_awp_konto
            // 
            this.f_awp_konto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_awp_konto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_awp_konto.FormattingEnabled = true;
            this.f_awp_konto.Location = new System.Drawing.Point(503, 68);
            this.f_awp_konto.Name = "f_awp_konto";
            this.f_awp_konto.Size = new System.Drawing.Size(199, 21);
            this.f_awp_konto.TabIndex = 1;
            this.f_awp_konto.SelectedIndexChanged += new System.EventHandler(this.f_awp_konto_SelectedIndexChanged);
            // 
            // f_awp_magazyn
            // 
            this.f_awp_magazyn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_awp_magazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_awp_magazyn.Enabled = false;
            this.f_awp_magazyn.FormattingEnabled = true;
            this.f_awp_magazyn.Location = new System.Drawing.Point(503, 158);
            this.f_awp_magazyn.Name = "f_awp_magazyn";
            this.f_awp_magazyn.Size = new System.Drawing.Size(199, 21);
            this.f_awp_magazyn.TabIndex = 2;
            this.f_awp_magazyn.SelectedIndexChanged += new System.EventHandler(this.f_awp_magazyn_SelectedIndexChanged);
            // 
            // f_awp_magazynInfo
            // 
            this.f_awp_magazynInfo.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_awp_magazynInfo, 3);
            this.f_awp_magazynInfo.Enabled = false;
            this.f_awp_magazynInfo.Location = new System.Drawing.Point(708, 155);
            this.f_awp_magazynInfo.Name = "f_awp_magazynInfo";
            this.f_awp_magazynInfo.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.f_awp_magazynInfo.Size = new System.Drawing.Size(192, 33);
            this.f_awp_magazynInfo.TabIndex = 5;
            this.f_awp_magazynInfo.Text = "Magazyn wejściowy dla kompletów nie wymagających przygotowania";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 3);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.f_awp_kontoInfo, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.linkLabel1, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(705, 65);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(250, 30);
            this.tableLayoutPanel3.TabIndex = 8;
            this.tableLayoutPanel3.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel3_Paint);
            // 
            // f_awp_kontoInfo
            // 
            this.f_awp_kontoInfo.AutoSize = true;
            this.f_awp_kontoInfo.Location = new System.Drawing.Point(3, 0);
            this.f_awp_kontoInfo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.f_awp_kontoInfo.Name = "f_awp_kontoInfo";
            this.f_awp_kontoInfo.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.f_awp_kontoInfo.Size = new System.Drawing.Size(146, 20);
            this.f_awp_kontoInfo.TabIndex = 5;
            this.f_awp_kontoInfo.Text = "Konto Subiekta GT / Navireo";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(155, 0);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.linkLabel1.Size = new System.Drawing.Size(67, 30);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "(sprawdź uprawnienia)";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // f_awp_anulowane
            // 
            this.f_awp_anulowane.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_awp_anulowane, 4);
            this.f_awp_anulowane.Location = new System.Drawing.Point(503, 378);
            this.f_awp_anulowane.Name = "f_awp_anulowane";
            this.f_awp_anulowane.Size = new System.Drawing.Size(163, 17);
            this.f_awp_anulowane.TabIndex = 16;
            this.f_awp_anulowane.Text = "Pomijaj zlecenia wycofywane";
            this.f_awp_anulowane.UseVisualStyleBackColor = true;
            this.f_awp_anulowane.CheckedChanged += new System.EventHandler(this.f_awp_anulowane_CheckedChanged);
            // 
            // f_awp_odrzuty
            // 
            this.f_awp_odrzuty.AutoSize = true;
            this.f_awp_odrzuty.Location = new System.Drawing.Point(503, 348);
            this.f_awp_odrzuty.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.f_awp_odrzuty.Name = "f_awp_odrzuty";
            this.f_awp_odrzuty.Size = new System.Drawing.Size(158, 17);
            this.f_awp_odrzuty.TabIndex = 14;
            this.f_awp_odrzuty.Text = "Maksymalna ilość odrzutów:";
            this.f_awp_odrzuty.UseVisualStyleBackColor = true;
            this.f_awp_odrzuty.CheckedChanged += new System.EventHandler(this.f_awp_odrzuty_CheckedChanged);
            // 
            // f_awp_OdrzutyIl
            // 
            this.f_awp_OdrzutyIl.Location = new System.Drawing.Point(705, 348);
            this.f_awp_OdrzutyIl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_awp_OdrzutyIl.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.f_awp_OdrzutyIl.Name = "f_awp_OdrzutyIl";
            this.f_awp_OdrzutyIl.Size = new System.Drawing.Size(50, 20);
            this.f_awp_OdrzutyIl.TabIndex = 15;
            this.f_awp_OdrzutyIl.ValueChanged += new System.EventHandler(this.f_awp_OdrzutyIl_ValueChanged);
            // 
            // f_awp_ilosc
            // 
            this.f_awp_ilosc.AutoSize = true;
            this.f_awp_ilosc.Location = new System.Drawing.Point(503, 318);
            this.f_awp_ilosc.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.f_awp_ilosc.Name = "f_awp_ilosc";
            this.f_awp_ilosc.Size = new System.Drawing.Size(144, 17);
            this.f_awp_ilosc.TabIndex = 10;
            this.f_awp_ilosc.Text = "Wyprodukowany % ilość:";
            this.f_awp_ilosc.UseVisualStyleBackColor = true;
            this.f_awp_ilosc.CheckedChanged += new System.EventHandler(this.f_awp_ilosc_CheckedChanged);
            // 
            // f_awp_IlOd
            // 
            this.f_awp_IlOd.Location = new System.Drawing.Point(705, 318);
            this.f_awp_IlOd.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_awp_IlOd.Name = "f_awp_IlOd";
            this.f_awp_IlOd.Size = new System.Drawing.Size(50, 20);
            this.f_awp_IlOd.TabIndex = 11;
            this.f_awp_IlOd.ValueChanged += new System.EventHandler(this.f_awp_IlOd_ValueChanged);
            // 
            // f_awp_IlKreska
            // 
            this.f_awp_IlKreska.AutoSize = true;
            this.f_awp_IlKreska.Location = new System.Drawing.Point(760, 321);
            this.f_awp_IlKreska.Margin = new System.Windows.Forms.Padding(5, 6, 3, 0);
            this.f_awp_IlKreska.Name = "f_awp_IlKreska";
            this.f_awp_IlKreska.Size = new System.Drawing.Size(10, 13);
            this.f_awp_IlKreska.TabIndex = 12;
            this.f_awp_IlKreska.Text = "-";
            // 
            // f_awp_IlDo
            // 
            this.f_awp_IlDo.Location = new System.Drawing.Point(775, 318);
            this.f_awp_IlDo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_awp_IlDo.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.f_awp_IlDo.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.f_awp_IlDo.Name = "f_awp_IlDo";
            this.f_awp_IlDo.Size = new System.Drawing.Size(50, 20);
            this.f_awp_IlDo.TabIndex = 13;
            this.f_awp_IlDo.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.f_awp_IlDo.ValueChanged += new System.EventHandler(this.f_awp_IlDo_ValueChanged);
            // 
            // f_awp_NpOd
            // 
            this.f_awp_NpOd.Location = new System.Drawing.Point(705, 288);
            this.f_awp_NpOd.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_awp_NpOd.Name = "f_awp_NpOd";
            this.f_awp_NpOd.Size = new System.Drawing.Size(50, 20);
            this.f_awp_NpOd.TabIndex = 7;
            this.f_awp_NpOd.ValueChanged += new System.EventHandler(this.f_awp_NpOd_ValueChanged);
            // 
            // f_awp_NpKreska
            // 
            this.f_awp_NpKreska.AutoSize = true;
            this.f_awp_NpKreska.Location = new System.Drawing.Point(760, 291);
            this.f_awp_NpKreska.Margin = new System.Windows.Forms.Padding(5, 6, 3, 0);
            this.f_awp_NpKreska.Name = "f_awp_NpKreska";
            this.f_awp_NpKreska.Size = new System.Drawing.Size(10, 13);
            this.f_awp_NpKreska.TabIndex = 8;
            this.f_awp_NpKreska.Text = "-";
            // 
            // f_awp_NpDo
            // 
            this.f_awp_NpDo.Location = new System.Drawing.Point(775, 288);
            this.f_awp_NpDo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_awp_NpDo.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.f_awp_NpDo.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.f_awp_NpDo.Name = "f_awp_NpDo";
            this.f_awp_NpDo.Size = new System.Drawing.Size(50, 20);
            this.f_awp_NpDo.TabIndex = 9;
            this.f_awp_NpDo.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.f_awp_NpDo.ValueChanged += new System.EventHandler(this.f_awp_NpDo_ValueChanged);
            // 
            // f_awp_norma
            // 
            this.f_awp_norma.AutoSize = true;
            this.f_awp_norma.Location = new System.Drawing.Point(503, 288);
            this.f_awp_norma.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.f_awp_norma.Name = "f_awp_norma";
            this.f_awp_norma.Size = new System.Drawing.Size(202, 17);
            this.f_awp_norma.TabIndex = 6;
            this.f_awp_norma.Text = "Wynik % Normy produkcji w zakresie:";
            this.f_awp_norma.UseVisualStyleBackColor = true;
            this.f_awp_norma.CheckedChanged += new System.EventHandler(this.f_awp_norma_CheckedChanged);
            // 
            // f_awp_Np
            // 
            this.f_awp_Np.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_awp_Np, 4);
            this.f_awp_Np.Location = new System.Drawing.Point(503, 258);
            this.f_awp_Np.Name = "f_awp_Np";
            this.f_awp_Np.Size = new System.Drawing.Size(250, 17);
            this.f_awp_Np.TabIndex = 5;
            this.f_awp_Np.Text = "Musi być wykonywany według Normy produkcji";
            this.f_awp_Np.UseVisualStyleBackColor = true;
            this.f_awp_Np.CheckedChanged += new System.EventHandler(this.f_awp_Np_CheckedChanged);
            // 
            // f_awp_rozliczony
            // 
            this.f_awp_rozliczony.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_awp_rozliczony, 4);
            this.f_awp_rozliczony.Location = new System.Drawing.Point(503, 228);
            this.f_awp_rozliczony.Name = "f_awp_rozliczony";
            this.f_awp_rozliczony.Size = new System.Drawing.Size(366, 17);
            this.f_awp_rozliczony.TabIndex = 4;
            this.f_awp_rozliczony.Text = "Musi być rozliczony (dotyczy Przydziałów wymagających przygotowania)";
            this.f_awp_rozliczony.UseVisualStyleBackColor = true;
            this.f_awp_rozliczony.CheckedChanged += new System.EventHandler(this.f_awp_rozliczony_CheckedChanged);
            // 
            // f_awp_magazyn2
            // 
            this.f_awp_magazyn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_awp_magazyn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_awp_magazyn2.Enabled = false;
            this.f_awp_magazyn2.FormattingEnabled = true;
            this.f_awp_magazyn2.Location = new System.Drawing.Point(503, 198);
            this.f_awp_magazyn2.Name = "f_awp_magazyn2";
            this.f_awp_magazyn2.Size = new System.Drawing.Size(199, 21);
            this.f_awp_magazyn2.TabIndex = 3;
            this.f_awp_magazyn2.SelectedIndexChanged += new System.EventHandler(this.f_awp_magazyn2_SelectedIndexChanged);
            // 
            // f_awp_magazynWyjsciowy
            // 
            this.f_awp_magazynWyjsciowy.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_awp_magazynWyjsciowy, 3);
            this.f_awp_magazynWyjsciowy.Enabled = false;
            this.f_awp_magazynWyjsciowy.Location = new System.Drawing.Point(708, 198);
            this.f_awp_magazynWyjsciowy.Name = "f_awp_magazynWyjsciowy";
            this.f_awp_magazynWyjsciowy.Size = new System.Drawing.Size(208, 17);
            this.f_awp_magazynWyjsciowy.TabIndex = 5;
            this.f_awp_magazynWyjsciowy.Text = "Magazyn wyjściowy inny niż wejściowy";
            this.f_awp_magazynWyjsciowy.UseVisualStyleBackColor = true;
            this.f_awp_magazynWyjsciowy.CheckedChanged += new System.EventHandler(this.f_magazynWyjsciowy_CheckedChanged);
            // 
            // f_awp_pomijajIlosc0
            // 
            this.f_awp_pomijajIlosc0.AutoSize = true;
            this.f_awp_pomijajIlosc0.Location = new System.Drawing.Point(503, 408);
            this.f_awp_pomijajIlosc0.Name = "f_awp_pomijajIlosc0";
            this.f_awp_pomijajIlosc0.Size = new System.Drawing.Size(140, 17);
            this.f_awp_pomijajIlosc0.TabIndex = 17;
            this.f_awp_pomijajIlosc0.Text = "Pomijaj wyniki z ilością 0";
            this.f_awp_pomijajIlosc0.UseVisualStyleBackColor = true;
            this.f_awp_pomijajIlosc0.CheckedChanged += new System.EventHandler(this.f_pomijajIlosc0_CheckedChanged);
            // 
            // f_magazynyZHali
            // 
            this.f_magazynyZHali.AutoSize = true;
            this.f_magazynyZHali.Location = new System.Drawing.Point(503, 128);
            this.f_magazynyZHali.Name = "f_magazynyZHali";
            this.f_magazynyZHali.Size = new System.Drawing.Size(199, 17);
            this.f_magazynyZHali.TabIndex = 17;
            this.f_magazynyZHali.Text = "Kompletacja według magazynów hal";
            this.f_magazynyZHali.UseVisualStyleBackColor = true;
            this.f_magazynyZHali.CheckedChanged += new System.EventHandler(this.f_magazynyZHali_CheckedChanged);
            // 
            // f_awpIgnorujUprawnienia
            // 
            this.f_awpIgnorujUprawnienia.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_awpIgnorujUprawnienia, 4);
            this.f_awpIgnorujUprawnienia.Location = new System.Drawing.Point(503, 98);
            this.f_awpIgnorujUprawnienia.Name = "f_awpIgnorujUprawnienia";
            this.f_awpIgnorujUprawnienia.Size = new System.Drawing.Size(297, 17);
            this.f_awpIgnorujUprawnienia.TabIndex = 17;
            this.f_awpIgnorujUprawnienia.Text = "Wyłącz kontrolę uprawnień przy montażu automatycznym";
            this.f_awpIgnorujUprawnienia.UseVisualStyleBackColor = true;
            this.f_awpIgnorujUprawnienia.CheckedChanged += new System.EventHandler(this.f_awpIgnorujUprawnienia_CheckedChanged);
            // 
            // f_uf
            // 
            this.f_uf.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_uf, 4);
            this.f_uf.Location = new System.Drawing.Point(503, 38);
            this.f_uf.Name = "f_uf";
            this.f_uf.Size = new System.Drawing.Size(375, 17);
            this.f_uf.TabIndex = 0;
            this.f_uf.Text = "Przekieruj  bezpośrednio Automatyczną akceptację na Usługę finalizującą";
            this.f_uf.UseVisualStyleBackColor = true;
            this.f_uf.CheckedChanged += new System.EventHandler(this.f_uf_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBox1, 2);
            this.checkBox1.Location = new System.Drawing.Point(503, 468);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(202, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "Pomijaj wyniki z wartością 0zł na RW";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.f_awp_anulowane_CheckedChanged);
            // 
            // f_awp_tylkoIlosc0
            // 
            this.f_awp_tylkoIlosc0.AutoSize = true;
            this.f_awp_tylkoIlosc0.Location = new System.Drawing.Point(503, 438);
            this.f_awp_tylkoIlosc0.Name = "f_awp_tylkoIlosc0";
            this.f_awp_tylkoIlosc0.Size = new System.Drawing.Size(174, 17);
            this.f_awp_tylkoIlosc0.TabIndex = 17;
            this.f_awp_tylkoIlosc0.Text = "Akceptuj tylko wyniki z ilością 0";
            this.f_awp_tylkoIlosc0.UseVisualStyleBackColor = true;
            this.f_awp_tylkoIlosc0.CheckedChanged += new System.EventHandler(this.f_awp_tylkoIlosc0_CheckedChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.tableLayoutPanel5);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(955, 502);
            this.xtraTabPage3.Text = "Zaawansowane koszty produkcji";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel10, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.adLabel24, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.adLabel25, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.f_kosztyAdv, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(955, 502);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel10, 3);
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel10.Controls.Add(this.f_edytujGK, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.f_dodajGK, 2, 1);
            this.tableLayoutPanel10.Controls.Add(this.f_grupyKosztow, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 68);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(949, 431);
            this.tableLayoutPanel10.TabIndex = 3;
            // 
            // f_edytujGK
            // 
            this.f_edytujGK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_edytujGK.Appearance.Options.UseFont = true;
            this.f_edytujGK.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_edytujGK.Enabled = false;
            this.f_edytujGK.Image = global::Produkcja.Properties.Resources.edit;
            this.f_edytujGK.Location = new System.Drawing.Point(652, 399);
            this.f_edytujGK.Name = "f_edytujGK";
            this.f_edytujGK.Size = new System.Drawing.Size(144, 29);
            this.f_edytujGK.TabIndex = 1;
            this.f_edytujGK.Text = "&Edytuj";
            this.f_edytujGK.Click += new System.EventHandler(this.f_edytujGK_Click);
            // 
            // f_dodajGK
            // 
            this.f_dodajGK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dodajGK.Appearance.Options.UseFont = true;
            this.f_dodajGK.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_dodajGK.Enabled = false;
            this.f_dodajGK.Image = global::Produkcja.Properties.Resources.Add18;
            this.f_dodajGK.Location = new System.Drawing.Point(802, 399);
            this.f_dodajGK.Name = "f_dodajGK";
            this.f_dodajGK.Size = new System.Drawing.Size(144, 29);
            this.f_dodajGK.TabIndex = 2;
            this.f_dodajGK.Text = "&Dodaj";
            this.f_dodajGK.Click += new System.EventHandler(this.f_dodajGK_Click);
            // 
            // f_grupyKosztow
            // 
            this.f_grupyKosztow.AllowUserToAddRows = false;
            this.f_grupyKosztow.AllowUserToDeleteRows = false;
            this.f_grupyKosztow.AllowUserToResizeRows = false;
            this.f_grupyKosztow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_grupyKosztow.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_grupyKosztow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.f_grupyKosztow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_grupyKosztow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewButtonColumn3,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.Column1});
            this.tableLayoutPanel10.SetColumnSpan(this.f_grupyKosztow, 3);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_grupyKosztow.DefaultCellStyle = dataGridViewCellStyle1;
            this.f_grupyKosztow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupyKosztow.Enabled = false;
            this.f_grupyKosztow.Location = new System.Drawing.Point(3, 3);
            this.f_grupyKosztow.Name = "f_grupyKosztow";
            this.f_grupyKosztow.RowHeadersWidth = 18;
            this.f_grupyKosztow.Size = new System.Drawing.Size(943, 390);
            this.f_grupyKosztow.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "FW";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Visible = false;
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewButtonColumn3.FillWeight = 75F;
            this.dataGridViewButtonColumn3.HeaderText = "Aktywna";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.ReadOnly = true;
            this.dataGridViewButtonColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn3.Width = 75;
            // 
            // dataGridViewTextBoxColumn23
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn23.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn23.HeaderText = "Nazwa";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.FillWeight = 200F;
            this.dataGridViewTextBoxColumn24.HeaderText = "Opis";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Parametr";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // adLabel24
            // 
            this.adLabel24.AutoSize = true;
            this.adLabel24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel24.Location = new System.Drawing.Point(3, 5);
            this.adLabel24.Name = "adLabel24";
            this.adLabel24.Size = new System.Drawing.Size(197, 16);
            this.adLabel24.TabIndex = 1;
            this.adLabel24.Text = "Zaawansowane koszty produkcji:";
            // 
            // adLabel25
            // 
            this.adLabel25.AutoSize = true;
            this.adLabel25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel25.Location = new System.Drawing.Point(3, 35);
            this.adLabel25.Name = "adLabel25";
            this.adLabel25.Size = new System.Drawing.Size(96, 16);
            this.adLabel25.TabIndex = 1;
            this.adLabel25.Text = "Grupy kosztów:";
            // 
            // f_kosztyAdv
            // 
            this.f_kosztyAdv.AutoSize = true;
            this.tableLayoutPanel5.SetColumnSpan(this.f_kosztyAdv, 2);
            this.f_kosztyAdv.Location = new System.Drawing.Point(503, 8);
            this.f_kosztyAdv.Name = "f_kosztyAdv";
            this.f_kosztyAdv.Size = new System.Drawing.Size(181, 17);
            this.f_kosztyAdv.TabIndex = 2;
            this.f_kosztyAdv.Text = "Zaawansowane koszty produkcji";
            this.f_kosztyAdv.UseVisualStyleBackColor = true;
            this.f_kosztyAdv.CheckedChanged += new System.EventHandler(this.f_kosztyAdv_CheckedChanged);
            // 
            // P_Montazysta
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "P_Montazysta";
            this.Size = new System.Drawing.Size(971, 562);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_mnoznikUslugi)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_OdrzutyIl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_IlOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_IlDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_NpOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_awp_NpDo)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_grupyKosztow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private System.Windows.Forms.CheckBox f_demontaze;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private System.Windows.Forms.CheckBox f_awp;
        private System.Windows.Forms.ComboBox f_awp_konto;
        private System.Windows.Forms.Label f_awp_kontoInfo;
        private System.Windows.Forms.CheckBox f_awp_rozliczony;
        private System.Windows.Forms.ComboBox f_awp_magazyn;
        private System.Windows.Forms.Label f_awp_magazynInfo;
        private System.Windows.Forms.NumericUpDown f_awp_NpOd;
        private System.Windows.Forms.NumericUpDown f_awp_NpDo;
        private System.Windows.Forms.Label f_awp_NpKreska;
        private System.Windows.Forms.CheckBox f_awp_norma;
        private System.Windows.Forms.CheckBox f_awp_odrzuty;
        private System.Windows.Forms.NumericUpDown f_awp_OdrzutyIl;
        private System.Windows.Forms.CheckBox f_awp_ilosc;
        private System.Windows.Forms.NumericUpDown f_awp_IlOd;
        private System.Windows.Forms.NumericUpDown f_awp_IlDo;
        private System.Windows.Forms.Label f_awp_IlKreska;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox f_awp_Np;
        private System.Windows.Forms.CheckBox f_awp_anulowane;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private System.Windows.Forms.CheckBox f_doliczUslugi;
        private System.Windows.Forms.ComboBox f_awp_magazyn2;
        private System.Windows.Forms.CheckBox f_awp_magazynWyjsciowy;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private adKontrolki.GridScheme.adLabel adLabel5;
        private System.Windows.Forms.TextBox f_uwagaPW;
        private System.Windows.Forms.TextBox f_uwagaRW;
        private adKontrolki.GridScheme.adLabel adLabel7;
        private adKontrolki.GridScheme.adLabel adLabel8;
        private System.Windows.Forms.CheckBox f_kodyDostaw;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.GridScheme.adLabel adLabel6;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.CheckBox f_awp_pomijajIlosc0;
        private System.Windows.Forms.CheckBox checkBox1;
        private adKontrolki.GridScheme.adLabel adLabel9;
        private System.Windows.Forms.TextBox f_uniwersalny;
        private System.Windows.Forms.CheckBox f_magazynyZHali;
        private System.Windows.Forms.CheckBox f_awpIgnorujUprawnienia;
        private adKontrolki.GridScheme.adLabel adLabel10;
        private adKontrolki.GridScheme.adLabel adLabel11;
        private adKontrolki.GridScheme.adLabel adLabel12;
        private System.Windows.Forms.CheckBox f_bezRW;
        private System.Windows.Forms.CheckBox f_bezPW;
        private System.Windows.Forms.CheckBox f_bezRWelementow;
        private adKontrolki.GridScheme.adLabel adLabel13;
        private System.Windows.Forms.ComboBox f_poziomCeny;
        private adKontrolki.GridScheme.adLabel adLabel14;
        private System.Windows.Forms.ComboBox f_poziomCenUsluga;
        private System.Windows.Forms.Panel panel1;
        private adKontrolki.GridScheme.adLabel adLabel15;
        private adKontrolki.GridScheme.adLabel adLabel16;
        private adKontrolki.GridScheme.adLabel adLabel17;
        private adKontrolki.GridScheme.adLabel adLabel18;
        private adKontrolki.GridScheme.adLabel adLabel19;
        private adKontrolki.GridScheme.adLabel adLabel20;
        private System.Windows.Forms.ComboBox f_kategoriaPW;
        private System.Windows.Forms.ComboBox f_kategoriaRW;
        private System.Windows.Forms.ComboBox f_kategoriaRWo;
        private System.Windows.Forms.ComboBox f_definiowalnePW;
        private System.Windows.Forms.ComboBox f_definiowalneRW;
        private System.Windows.Forms.ComboBox f_definiowalneRWo;
        private adKontrolki.GridScheme.adLabel adLabel21;
        private adKontrolki.GridScheme.adLabel adLabel22;
        private System.Windows.Forms.NumericUpDown f_mnoznikUslugi;
        private adKontrolki.GridScheme.adLinkLabel f_usluga;
        private adKontrolki.GridScheme.adLinkLabel f_uslugaUsun;
        private adKontrolki.GridScheme.adLabel adLabel23;
        private System.Windows.Forms.CheckBox f_pokazujMontaz;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private adKontrolki.GridScheme.adLabel adLabel24;
        private adKontrolki.GridScheme.adLabel adLabel25;
        private System.Windows.Forms.CheckBox f_kosztyAdv;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.SimpleButton f_edytujGK;
        private DevExpress.XtraEditors.SimpleButton f_dodajGK;
        private System.Windows.Forms.DataGridView f_grupyKosztow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.CheckBox f_uf;
        private System.Windows.Forms.CheckBox f_awp_tylkoIlosc0;
    }
}
