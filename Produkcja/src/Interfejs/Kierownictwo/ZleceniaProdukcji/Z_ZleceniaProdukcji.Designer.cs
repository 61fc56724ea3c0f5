namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    partial class Z_ZleceniaProdukcji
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_ZleceniaProdukcji));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_Zp_podglad = new DevExpress.XtraEditors.SimpleButton();
            this.f_Zp_dodaj = new DevExpress.XtraEditors.SimpleButton();
            this.button1 = new System.Windows.Forms.Button();
            this.f_ZP_kreator = new DevExpress.XtraEditors.SimpleButton();
            this.adButton2 = new Produkcja.Interfejs.Kontrolki.adButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.groupControl12 = new adKontrolki.adGrupa();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.adGridScheme2 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme2.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupControl12, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1213, 567);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_Zp_podglad, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_Zp_dodaj, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_ZP_kreator, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.adButton2, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBox2, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 515);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1207, 49);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // f_Zp_podglad
            // 
            this.f_Zp_podglad.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_Zp_podglad.Appearance.Options.UseFont = true;
            this.f_Zp_podglad.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_Zp_podglad.Image = global::Produkcja.Properties.Resources.szukaj32;
            this.f_Zp_podglad.Location = new System.Drawing.Point(750, 3);
            this.f_Zp_podglad.Name = "f_Zp_podglad";
            this.f_Zp_podglad.Size = new System.Drawing.Size(224, 43);
            this.f_Zp_podglad.TabIndex = 10;
            this.f_Zp_podglad.Text = "&Podgląd zlecenia";
            this.f_Zp_podglad.Click += new System.EventHandler(this.f_Zp_podglad_Click);
            // 
            // f_Zp_dodaj
            // 
            this.f_Zp_dodaj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_Zp_dodaj.Appearance.Options.UseFont = true;
            this.f_Zp_dodaj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_Zp_dodaj.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_Zp_dodaj.Location = new System.Drawing.Point(980, 3);
            this.f_Zp_dodaj.Name = "f_Zp_dodaj";
            this.f_Zp_dodaj.Size = new System.Drawing.Size(224, 43);
            this.f_Zp_dodaj.TabIndex = 9;
            this.f_Zp_dodaj.Text = "&Dodaj zlecenie";
            this.f_Zp_dodaj.Click += new System.EventHandler(this.f_Zp_dodaj_Click);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Location = new System.Drawing.Point(157, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 43);
            this.button1.TabIndex = 11;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // f_ZP_kreator
            // 
            this.f_ZP_kreator.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ZP_kreator.Appearance.Options.UseFont = true;
            this.f_ZP_kreator.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_ZP_kreator.Image = global::Produkcja.Properties.Resources.outline2;
            this.f_ZP_kreator.Location = new System.Drawing.Point(520, 3);
            this.f_ZP_kreator.Name = "f_ZP_kreator";
            this.f_ZP_kreator.Size = new System.Drawing.Size(224, 43);
            this.f_ZP_kreator.TabIndex = 10;
            this.f_ZP_kreator.Text = "&Kreator zleceń";
            this.f_ZP_kreator.Click += new System.EventHandler(this.f_ZP_kreator_Click);
            // 
            // adButton2
            // 
            this.adButton2.Location = new System.Drawing.Point(438, 3);
            this.adButton2.Name = "adButton2";
            this.adButton2.Size = new System.Drawing.Size(75, 23);
            this.adButton2.TabIndex = 13;
            this.adButton2.Text = "anauluj wszystko";
            this.adButton2.Visible = false;
            this.adButton2.Click += new System.EventHandler(this.adButton2_Click);
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(238, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(150, 20);
            this.textBox1.TabIndex = 14;
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(394, 3);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(38, 20);
            this.textBox2.TabIndex = 15;
            this.textBox2.Visible = false;
            // 
            // groupControl12
            // 
            this.groupControl12.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl12.Appearance.Options.UseBackColor = true;
            this.groupControl12.Appearance.Options.UseFont = true;
            this.groupControl12.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl12.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl12.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl12.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl12.AppearanceCaption.Options.UseFont = true;
            this.groupControl12.CaptionImage = global::Produkcja.Properties.Resources.M_ZleceniaProdukcjiM;
            this.groupControl12.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl12.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.groupControl12.Controls.Add(this.xtraTabControl2);
            this.groupControl12.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl12.HasloWiki = "Zakładka_zlecenia_produkcji";
            this.groupControl12.Location = new System.Drawing.Point(3, 3);
            this.groupControl12.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl12.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(1207, 506);
            this.groupControl12.TabIndex = 5;
            this.groupControl12.Text = "Zlecenia produkcji";
            this.groupControl12.Zwiniety = false;
            this.groupControl12.ZwinOdwrotneIkony = false;
            this.groupControl12.ZwinRozwin = false;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(2, 29);
            this.xtraTabControl2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl2.Size = new System.Drawing.Size(1203, 475);
            this.xtraTabControl2.TabIndex = 2;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl2.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl2_SelectedPageChanging);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.adGridScheme1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_ZleceniaProdukcjiMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1197, 435);
            this.xtraTabPage1.Text = "Aktualne";
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.DodatkoweFiltry = false;
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.MultiWybor = false;
            this.adGridScheme1.Filtr1.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "o statusie:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnym)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnym)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(139, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            this.adGridScheme1.Filtr10.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.adGridScheme1.Filtr10.MultiWybor = false;
            this.adGridScheme1.Filtr10.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr10.Name = "adFiltr10";
            this.adGridScheme1.Filtr10.Napis = "filtr10";
            this.adGridScheme1.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adGridScheme1.Filtr10.TabIndex = 10;
            this.adGridScheme1.Filtr10.WartoscDefault = null;
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(139, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.MultiWybor = false;
            this.adGridScheme1.Filtr2.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", stanowiska:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(155, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(294, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.MultiWybor = false;
            this.adGridScheme1.Filtr3.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", kontrahenta:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(161, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(455, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.MultiWybor = false;
            this.adGridScheme1.Filtr4.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = ", w trybie:";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolnym)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolnym)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(138, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(343, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.MultiWybor = false;
            this.adGridScheme1.Filtr5.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            this.adGridScheme1.Filtr6.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Filtr6.MultiWybor = false;
            this.adGridScheme1.Filtr6.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr6.Name = "adFiltr6";
            this.adGridScheme1.Filtr6.Napis = "filtr6";
            this.adGridScheme1.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr6.TabIndex = 6;
            this.adGridScheme1.Filtr6.WartoscDefault = null;
            this.adGridScheme1.Filtr7.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr7.Location = new System.Drawing.Point(52, 3);
            this.adGridScheme1.Filtr7.MultiWybor = false;
            this.adGridScheme1.Filtr7.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr7.Name = "adFiltr7";
            this.adGridScheme1.Filtr7.Napis = "filtr7";
            this.adGridScheme1.Filtr7.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr7.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr7.TabIndex = 7;
            this.adGridScheme1.Filtr7.WartoscDefault = null;
            this.adGridScheme1.Filtr8.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr8.Location = new System.Drawing.Point(101, 3);
            this.adGridScheme1.Filtr8.MultiWybor = false;
            this.adGridScheme1.Filtr8.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr8.Name = "adFiltr8";
            this.adGridScheme1.Filtr8.Napis = "filtr8";
            this.adGridScheme1.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr8.TabIndex = 8;
            this.adGridScheme1.Filtr8.WartoscDefault = null;
            this.adGridScheme1.Filtr9.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr9.Location = new System.Drawing.Point(150, 3);
            this.adGridScheme1.Filtr9.MultiWybor = false;
            this.adGridScheme1.Filtr9.MultiWyborOdwroc = false;
            this.adGridScheme1.Filtr9.Name = "adFiltr9";
            this.adGridScheme1.Filtr9.Napis = "filtr9";
            this.adGridScheme1.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme1.Filtr9.TabIndex = 9;
            this.adGridScheme1.Filtr9.WartoscDefault = null;
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.BezDowolna = false;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.MultiWybor = false;
            this.adGridScheme1.FiltrDaty1.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "utworzone w okresie:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty1.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(191, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.BezDowolna = false;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(191, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.MultiWybor = false;
            this.adGridScheme1.FiltrDaty2.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", zaakceptowane w okresie:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(222, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.BezDowolna = false;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(413, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.MultiWybor = false;
            this.adGridScheme1.FiltrDaty3.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z terminem:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty3.PrzyszleDaty = true;
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(151, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme1.FiltrDaty4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty4.BezDowolna = false;
            this.adGridScheme1.FiltrDaty4.Location = new System.Drawing.Point(567, 3);
            this.adGridScheme1.FiltrDaty4.MultiWybor = false;
            this.adGridScheme1.FiltrDaty4.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme1.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty4.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty4.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty4.TabIndex = 14;
            this.adGridScheme1.FiltrDaty4.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme1.FiltrDaty5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty5.BezDowolna = false;
            this.adGridScheme1.FiltrDaty5.Location = new System.Drawing.Point(697, 3);
            this.adGridScheme1.FiltrDaty5.MultiWybor = false;
            this.adGridScheme1.FiltrDaty5.MultiWyborOdwroc = false;
            this.adGridScheme1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme1.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty5.PrzyszleDaty = false;
            this.adGridScheme1.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme1.FiltrDaty5.TabIndex = 15;
            this.adGridScheme1.FiltrDaty5.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme1.FiltryWczytane = false;
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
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
            this.adGridScheme1.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridScheme1_GridView_RowCellClick);
            this.adGridScheme1.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.adGridScheme1_GridView_RowCellStyle);
            this.adGridScheme1.GridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.adGridScheme1_GridView_CustomRowCellEdit);
            this.adGridScheme1.HasloWiki = "Lista_zlecenia_produkcji_-_aktualne";
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Zlecenia produkcji";
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(1197, 435);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 5;
            this.adGridScheme1.UkryjBelke = false;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.adGridScheme2);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_ZleceniaProdukcjiMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1197, 435);
            this.xtraTabPage2.Text = "Historia";
            // 
            // adGridScheme2
            // 
            this.adGridScheme2.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme2.DodatkoweFiltry = false;
            this.adGridScheme2.Filtr1.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme2.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr1.MultiWybor = false;
            this.adGridScheme2.Filtr1.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr1.Name = "adFiltr1";
            this.adGridScheme2.Filtr1.Napis = "o statusie:";
            this.adGridScheme2.Filtr1.NapisDefault = "(dowolnym)";
            this.adGridScheme2.Filtr1.NapisWartości = "(dowolnym)";
            this.adGridScheme2.Filtr1.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.Filtr1.TabIndex = 0;
            this.adGridScheme2.Filtr1.WartoscDefault = null;
            this.adGridScheme2.Filtr10.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.adGridScheme2.Filtr10.MultiWybor = false;
            this.adGridScheme2.Filtr10.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr10.Name = "adFiltr10";
            this.adGridScheme2.Filtr10.Napis = "filtr10";
            this.adGridScheme2.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adGridScheme2.Filtr10.TabIndex = 10;
            this.adGridScheme2.Filtr10.WartoscDefault = null;
            this.adGridScheme2.Filtr2.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr2.Location = new System.Drawing.Point(78, 3);
            this.adGridScheme2.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr2.MultiWybor = false;
            this.adGridScheme2.Filtr2.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr2.Name = "adFiltr2";
            this.adGridScheme2.Filtr2.Napis = ", kierownika:";
            this.adGridScheme2.Filtr2.NapisDefault = "(dowolnego)";
            this.adGridScheme2.Filtr2.NapisWartości = "(dowolnego)";
            this.adGridScheme2.Filtr2.Size = new System.Drawing.Size(88, 14);
            this.adGridScheme2.Filtr2.TabIndex = 1;
            this.adGridScheme2.Filtr2.WartoscDefault = null;
            this.adGridScheme2.Filtr3.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr3.Location = new System.Drawing.Point(166, 3);
            this.adGridScheme2.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr3.MultiWybor = false;
            this.adGridScheme2.Filtr3.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr3.Name = "adFiltr3";
            this.adGridScheme2.Filtr3.Napis = ", kontrahenta:";
            this.adGridScheme2.Filtr3.NapisDefault = "(dowolnego)";
            this.adGridScheme2.Filtr3.NapisWartości = "(dowolnego)";
            this.adGridScheme2.Filtr3.Size = new System.Drawing.Size(97, 14);
            this.adGridScheme2.Filtr3.TabIndex = 1;
            this.adGridScheme2.Filtr3.WartoscDefault = null;
            this.adGridScheme2.Filtr4.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr4.Location = new System.Drawing.Point(263, 3);
            this.adGridScheme2.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr4.MultiWybor = false;
            this.adGridScheme2.Filtr4.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr4.Name = "adFiltr4";
            this.adGridScheme2.Filtr4.Napis = ", w trybie:";
            this.adGridScheme2.Filtr4.NapisDefault = "(dowolnym)";
            this.adGridScheme2.Filtr4.NapisWartości = "(dowolnym)";
            this.adGridScheme2.Filtr4.Size = new System.Drawing.Size(77, 14);
            this.adGridScheme2.Filtr4.TabIndex = 1;
            this.adGridScheme2.Filtr4.WartoscDefault = null;
            this.adGridScheme2.Filtr5.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr5.Location = new System.Drawing.Point(340, 3);
            this.adGridScheme2.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr5.MultiWybor = false;
            this.adGridScheme2.Filtr5.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr5.Name = "adFiltr5";
            this.adGridScheme2.Filtr5.Napis = "filtr5";
            this.adGridScheme2.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme2.Filtr5.TabIndex = 1;
            this.adGridScheme2.Filtr5.Visible = false;
            this.adGridScheme2.Filtr5.WartoscDefault = null;
            this.adGridScheme2.Filtr6.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme2.Filtr6.MultiWybor = false;
            this.adGridScheme2.Filtr6.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr6.Name = "adFiltr6";
            this.adGridScheme2.Filtr6.Napis = "filtr6";
            this.adGridScheme2.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr6.TabIndex = 6;
            this.adGridScheme2.Filtr6.WartoscDefault = null;
            this.adGridScheme2.Filtr7.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr7.Location = new System.Drawing.Point(52, 3);
            this.adGridScheme2.Filtr7.MultiWybor = false;
            this.adGridScheme2.Filtr7.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr7.Name = "adFiltr7";
            this.adGridScheme2.Filtr7.Napis = "filtr7";
            this.adGridScheme2.Filtr7.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr7.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr7.TabIndex = 7;
            this.adGridScheme2.Filtr7.WartoscDefault = null;
            this.adGridScheme2.Filtr8.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr8.Location = new System.Drawing.Point(101, 3);
            this.adGridScheme2.Filtr8.MultiWybor = false;
            this.adGridScheme2.Filtr8.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr8.Name = "adFiltr8";
            this.adGridScheme2.Filtr8.Napis = "filtr8";
            this.adGridScheme2.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr8.TabIndex = 8;
            this.adGridScheme2.Filtr8.WartoscDefault = null;
            this.adGridScheme2.Filtr9.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr9.Location = new System.Drawing.Point(150, 3);
            this.adGridScheme2.Filtr9.MultiWybor = false;
            this.adGridScheme2.Filtr9.MultiWyborOdwroc = false;
            this.adGridScheme2.Filtr9.Name = "adFiltr9";
            this.adGridScheme2.Filtr9.Napis = "filtr9";
            this.adGridScheme2.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr9.TabIndex = 9;
            this.adGridScheme2.Filtr9.WartoscDefault = null;
            this.adGridScheme2.FiltrDaty1.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty1.BezDowolna = false;
            this.adGridScheme2.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme2.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty1.MultiWybor = false;
            this.adGridScheme2.FiltrDaty1.MultiWyborOdwroc = false;
            this.adGridScheme2.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme2.FiltrDaty1.Napis = "utworzone w okresie:";
            this.adGridScheme2.FiltrDaty1.NapisDefault = "(dowolnym)";
            this.adGridScheme2.FiltrDaty1.NapisWartości = "(dowolnym)";
            this.adGridScheme2.FiltrDaty1.PrzyszleDaty = false;
            this.adGridScheme2.FiltrDaty1.Size = new System.Drawing.Size(130, 14);
            this.adGridScheme2.FiltrDaty1.TabIndex = 0;
            this.adGridScheme2.FiltrDaty1.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme2.FiltrDaty2.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty2.BezDowolna = false;
            this.adGridScheme2.FiltrDaty2.Location = new System.Drawing.Point(130, 3);
            this.adGridScheme2.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty2.MultiWybor = false;
            this.adGridScheme2.FiltrDaty2.MultiWyborOdwroc = false;
            this.adGridScheme2.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme2.FiltrDaty2.Napis = ", zaakceptowane w okresie:";
            this.adGridScheme2.FiltrDaty2.NapisDefault = "(dowolnym)";
            this.adGridScheme2.FiltrDaty2.NapisWartości = "(dowolnym)";
            this.adGridScheme2.FiltrDaty2.PrzyszleDaty = false;
            this.adGridScheme2.FiltrDaty2.Size = new System.Drawing.Size(161, 14);
            this.adGridScheme2.FiltrDaty2.TabIndex = 0;
            this.adGridScheme2.FiltrDaty2.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme2.FiltrDaty3.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty3.BezDowolna = false;
            this.adGridScheme2.FiltrDaty3.Location = new System.Drawing.Point(291, 3);
            this.adGridScheme2.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty3.MultiWybor = false;
            this.adGridScheme2.FiltrDaty3.MultiWyborOdwroc = false;
            this.adGridScheme2.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme2.FiltrDaty3.Napis = ", z terminem:";
            this.adGridScheme2.FiltrDaty3.NapisDefault = "(dowolnym)";
            this.adGridScheme2.FiltrDaty3.NapisWartości = "(dowolnym)";
            this.adGridScheme2.FiltrDaty3.PrzyszleDaty = true;
            this.adGridScheme2.FiltrDaty3.Size = new System.Drawing.Size(90, 14);
            this.adGridScheme2.FiltrDaty3.TabIndex = 0;
            this.adGridScheme2.FiltrDaty3.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme2.FiltrDaty4.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty4.BezDowolna = false;
            this.adGridScheme2.FiltrDaty4.Location = new System.Drawing.Point(384, 3);
            this.adGridScheme2.FiltrDaty4.MultiWybor = false;
            this.adGridScheme2.FiltrDaty4.MultiWyborOdwroc = false;
            this.adGridScheme2.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme2.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty4.PrzyszleDaty = false;
            this.adGridScheme2.FiltrDaty4.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty4.TabIndex = 14;
            this.adGridScheme2.FiltrDaty4.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme2.FiltrDaty5.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty5.BezDowolna = false;
            this.adGridScheme2.FiltrDaty5.Location = new System.Drawing.Point(462, 3);
            this.adGridScheme2.FiltrDaty5.MultiWybor = false;
            this.adGridScheme2.FiltrDaty5.MultiWyborOdwroc = false;
            this.adGridScheme2.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme2.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty5.PrzyszleDaty = false;
            this.adGridScheme2.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty5.TabIndex = 15;
            this.adGridScheme2.FiltrDaty5.WartoscDefault = ((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty)(((adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)) 
            | adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny)));
            this.adGridScheme2.FiltryWczytane = false;
            this.adGridScheme2.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme2.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme2.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme2.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme2.GridButton.GridControl = this.adGridScheme2.GridControl;
            this.adGridScheme2.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme2.GridButton.Image")));
            this.adGridScheme2.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme2.GridButton.Name = "adGridButton1";
            this.adGridScheme2.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme2.GridButton.TabIndex = 0;
            this.adGridScheme2.GridButton.Text = " ";
            this.adGridScheme2.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme2.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme2.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme2.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme2.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adGridScheme2.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme2.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme2.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme2.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme2.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.adGridScheme2.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.adGridScheme2.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme2.GridView.GridControl = this.adGridScheme2.GridControl;
            this.adGridScheme2.GridView.Name = "gridView2";
            this.adGridScheme2.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme2.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme2.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme2.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme2.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme2.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme2.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme2.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme2.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme2.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme2.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme2.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme2.GridView.PaintStyleName = "Skin";
            this.adGridScheme2.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridScheme2_GridView_RowCellClick);
            this.adGridScheme2.GridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.adGridScheme2_GridView_CustomDrawCell);
            this.adGridScheme2.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.adGridScheme2_GridView_RowCellStyle);
            this.adGridScheme2.HasloWiki = "Lista_zlecenia_produkcji_-_historia";
            this.adGridScheme2.Licznik = true;
            this.adGridScheme2.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme2.Name = "adGridScheme2";
            this.adGridScheme2.NapisFiltrów = "Zlecenia produkcji";
            this.adGridScheme2.Save.Grid = null;
            this.adGridScheme2.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme2.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme2.Save.Name = "adSave1";
            this.adGridScheme2.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme2.Save.TabIndex = 4;
            this.adGridScheme2.Size = new System.Drawing.Size(1197, 435);
            this.adGridScheme2.SufixUkladu = "";
            this.adGridScheme2.TabIndex = 6;
            this.adGridScheme2.UkryjBelke = false;
            this.adGridScheme2.ZamienFiltry = false;
            this.adGridScheme2.ZapisFiltrow = true;
            this.adGridScheme2.ZaladujListe += new System.EventHandler(this.adGridScheme2_ZaladujListe);
            // 
            // Z_ZleceniaProdukcji
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Z_ZleceniaProdukcji";
            this.Size = new System.Drawing.Size(1213, 567);
            this.Load += new System.EventHandler(this.Z_ZleceniaProdukcji_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).EndInit();
            this.groupControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme2.GridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adGrupa groupControl12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_Zp_podglad;
        private DevExpress.XtraEditors.SimpleButton f_Zp_dodaj;
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraEditors.SimpleButton f_ZP_kreator;
        private Kontrolki.adButton adButton2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        public adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        public adKontrolkiADVv2.adGridSchemeAdv adGridScheme2;
    }
}
