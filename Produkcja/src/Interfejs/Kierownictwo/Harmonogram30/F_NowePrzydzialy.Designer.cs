namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    partial class F_NowePrzydzialy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds controls and wires their handlers; timer_1s starts enabled, ticking every second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_NowePrzydzialy));
            this.timer_1s = new System.Windows.Forms.Timer(this.components);
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_przydzial = new adKontrolki.adGrupa();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_symbol = new adKontrolki.Layout.adPoleText2();
            this.f_norma = new adKontrolki.Layout.adPoleText2();
            this.f_szykowanie = new adKontrolki.Layout.adPoleText2();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_wariant = new adKontrolki.Layout.adPoleText2();
            this.f_szprzatanie = new adKontrolki.Layout.adPoleText2();
            this.f_ilosc = new adKontrolki.Layout.adPoleNumeric();
            this.f_hala = new adKontrolki.Layout.adPoleText2();
            this.f_magazynierzy = new adKontrolki.Layout.adPoleText2();
            this.f_rodzaj = new adKontrolki.Layout.adPoleText2();
            this.f_start = new adKontrolki.Layout.adPoleText2();
            this.f_praca = new adKontrolki.Layout.adPoleText2();
            this.f_stop = new adKontrolki.Layout.adPoleText2();
            this.f_dodatkoweUwagi = new adKontrolki.Layout.adPoleText2();
            this.f_uwolniony = new adKontrolki.Layout.adPoleCheckBox();
            this.f_akordowy = new adKontrolki.Layout.adPoleCheckBox();
            this.f_uwaga = new adKontrolki.Layout.adPoleText2();
            this.f_flaga = new adKontrolki.Layout.adPoleList();
            this.f_uwagaFlagi = new adKontrolki.Layout.adPoleText2();
            this.f_pracownik2 = new adKontrolki.Layout.adPoleGridLookUp();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_gdzie = new System.Windows.Forms.ComboBox();
            this.f_pozycja = new Kontrolki.adDoubleGridView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_ustawWszedzie = new adKontrolki.GridScheme.adFiltr();
            this.f_podpowiedzPracownika = new adKontrolki.GridScheme.adLinkLabel();
            this.f_podpowiedzWolnego = new adKontrolki.GridScheme.adLinkLabel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_usunZListy = new adKontrolki.GridScheme.adLinkLabel();
            this.pracownikDoWyboruBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_przydzial)).BeginInit();
            this.f_przydzial.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_szykowanie.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wariant.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_szprzatanie.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hala.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazynierzy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_start.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_praca.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stop.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dodatkoweUwagi.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwolniony.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akordowy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwaga.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_flaga.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagaFlagi.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pracownik2.ValueControl.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycja)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pracownikDoWyboruBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // timer_1s
            // 
            this.timer_1s.Enabled = true;
            this.timer_1s.Interval = 1000;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnZapisz.Appearance.Options.UseFont = true;
            this.btnZapisz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnZapisz.Image = global::Produkcja.Properties.Resources.Add24;
            this.btnZapisz.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnZapisz.Location = new System.Drawing.Point(947, 2);
            this.btnZapisz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(224, 45);
            this.btnZapisz.TabIndex = 3;
            this.btnZapisz.Text = "&Dodaj przydziały";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnAnuluj.Appearance.Options.UseFont = true;
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAnuluj.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.btnAnuluj.Location = new System.Drawing.Point(3, 2);
            this.btnAnuluj.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(224, 45);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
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
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "Okno_nowe_przydziały";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1184, 661);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Nowe przydziały";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_przydzial, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_pozycja, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 293F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1180, 635);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // f_przydzial
            // 
            this.f_przydzial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.f_przydzial.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_przydzial.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_przydzial.Appearance.Options.UseBackColor = true;
            this.f_przydzial.Appearance.Options.UseFont = true;
            this.f_przydzial.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.f_przydzial.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.f_przydzial.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_przydzial.AppearanceCaption.Options.UseBackColor = true;
            this.f_przydzial.AppearanceCaption.Options.UseFont = true;
            this.f_przydzial.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_przydzial.CaptionKolor = adKontrolki.ZestawKolorow.Czerwony_Kierownik;
            this.f_przydzial.Controls.Add(this.tableLayoutPanel4);
            this.f_przydzial.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_przydzial.HasloWiki = "";
            this.f_przydzial.Location = new System.Drawing.Point(3, 290);
            this.f_przydzial.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_przydzial.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_przydzial.Name = "f_przydzial";
            this.f_przydzial.Size = new System.Drawing.Size(1174, 287);
            this.f_przydzial.TabIndex = 1;
            this.f_przydzial.Text = "Szczegóły przydziału";
            this.f_przydzial.Zwiniety = false;
            this.f_przydzial.ZwinOdwrotneIkony = false;
            this.f_przydzial.ZwinRozwin = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.Controls.Add(this.f_symbol, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_norma, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_szykowanie, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_nazwa, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_wariant, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.f_szprzatanie, 3, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_ilosc, 4, 4);
            this.tableLayoutPanel4.Controls.Add(this.f_hala, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_magazynierzy, 2, 5);
            this.tableLayoutPanel4.Controls.Add(this.f_rodzaj, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.f_start, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.f_praca, 2, 7);
            this.tableLayoutPanel4.Controls.Add(this.f_stop, 4, 7);
            this.tableLayoutPanel4.Controls.Add(this.f_dodatkoweUwagi, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.f_uwolniony, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.f_akordowy, 3, 9);
            this.tableLayoutPanel4.Controls.Add(this.f_uwaga, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_flaga, 3, 8);
            this.tableLayoutPanel4.Controls.Add(this.f_uwagaFlagi, 4, 8);
            this.tableLayoutPanel4.Controls.Add(this.f_pracownik2, 0, 4);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 11;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1170, 261);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // f_symbol
            // 
            this.f_symbol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol.Caption = "Symbol wyrobu:";
            this.f_symbol.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_symbol, 2);
            this.f_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.Error = false;
            this.f_symbol.LinkMode = false;
            this.f_symbol.Location = new System.Drawing.Point(1, 1);
            this.f_symbol.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.OddRow = false;
            this.f_symbol.ReadOnly = true;
            this.f_symbol.Size = new System.Drawing.Size(387, 25);
            this.f_symbol.TabIndex = 1;
            this.f_symbol.TextBack = "";
            this.f_symbol.TylkoCyfry = false;
            this.f_symbol.Value = "";
            // 
            // f_symbol.ValueControl
            // 
            this.f_symbol.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_symbol.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.ValueControl.EditValue = "";
            this.f_symbol.ValueControl.Error = false;
            this.f_symbol.ValueControl.LinkMode = false;
            this.f_symbol.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_symbol.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_symbol.ValueControl.Name = "adText21";
            this.f_symbol.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_symbol.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_symbol.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_symbol.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol.ValueControl.Properties.AutoHeight = false;
            this.f_symbol.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbol.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbol.ValueControl.Properties.ReadOnly = true;
            this.f_symbol.ValueControl.Size = new System.Drawing.Size(233, 21);
            this.f_symbol.ValueControl.TabIndex = 2;
            this.f_symbol.ValueControl.TextBack = "";
            // 
            // f_norma
            // 
            this.f_norma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_norma.Caption = "Norma (dla 1 szt.):";
            this.f_norma.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_norma, 3);
            this.f_norma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_norma.Error = false;
            this.f_norma.LinkMode = false;
            this.f_norma.Location = new System.Drawing.Point(1, 53);
            this.f_norma.Margin = new System.Windows.Forms.Padding(0);
            this.f_norma.Name = "f_norma";
            this.f_norma.OddRow = false;
            this.f_norma.ReadOnly = true;
            this.f_norma.Size = new System.Drawing.Size(581, 25);
            this.f_norma.TabIndex = 2;
            this.f_norma.TextBack = "";
            this.f_norma.TylkoCyfry = false;
            this.f_norma.Value = "-";
            // 
            // f_norma.ValueControl
            // 
            this.f_norma.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_norma.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_norma.ValueControl.EditValue = "-";
            this.f_norma.ValueControl.Error = false;
            this.f_norma.ValueControl.LinkMode = false;
            this.f_norma.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_norma.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_norma.ValueControl.Name = "adText21";
            this.f_norma.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_norma.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_norma.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_norma.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_norma.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_norma.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_norma.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_norma.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_norma.ValueControl.Properties.AutoHeight = false;
            this.f_norma.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_norma.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_norma.ValueControl.Properties.ReadOnly = true;
            this.f_norma.ValueControl.Size = new System.Drawing.Size(427, 21);
            this.f_norma.ValueControl.TabIndex = 2;
            this.f_norma.ValueControl.TextBack = "";
            // 
            // f_szykowanie
            // 
            this.f_szykowanie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_szykowanie.Caption = "Czas szykowania:";
            this.f_szykowanie.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_szykowanie, 3);
            this.f_szykowanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_szykowanie.Error = false;
            this.f_szykowanie.LinkMode = false;
            this.f_szykowanie.Location = new System.Drawing.Point(1, 79);
            this.f_szykowanie.Margin = new System.Windows.Forms.Padding(0);
            this.f_szykowanie.Name = "f_szykowanie";
            this.f_szykowanie.OddRow = true;
            this.f_szykowanie.ReadOnly = true;
            this.f_szykowanie.Size = new System.Drawing.Size(581, 25);
            this.f_szykowanie.TabIndex = 3;
            this.f_szykowanie.TextBack = "";
            this.f_szykowanie.TylkoCyfry = false;
            this.f_szykowanie.Value = "-";
            // 
            // f_szykowanie.ValueControl
            // 
            this.f_szykowanie.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_szykowanie.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_szykowanie.ValueControl.EditValue = "-";
            this.f_szykowanie.ValueControl.Error = false;
            this.f_szykowanie.ValueControl.LinkMode = false;
            this.f_szykowanie.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_szykowanie.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_szykowanie.ValueControl.Name = "adText21";
            this.f_szykowanie.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_szykowanie.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_szykowanie.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_szykowanie.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_szykowanie.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_szykowanie.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_szykowanie.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_szykowanie.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_szykowanie.ValueControl.Properties.AutoHeight = false;
            this.f_szykowanie.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_szykowanie.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_szykowanie.ValueControl.Properties.ReadOnly = true;
            this.f_szykowanie.ValueControl.Size = new System.Drawing.Size(427, 21);
            this.f_szykowanie.ValueControl.TabIndex = 2;
            this.f_szykowanie.ValueControl.TextBack = "";
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa wyrobu:";
            this.f_nazwa.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_nazwa, 4);
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new System.Drawing.Point(389, 1);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = false;
            this.f_nazwa.ReadOnly = true;
            this.f_nazwa.Size = new System.Drawing.Size(780, 25);
            this.f_nazwa.TabIndex = 1;
            this.f_nazwa.TextBack = "";
            this.f_nazwa.TylkoCyfry = false;
            this.f_nazwa.Value = "";
            // 
            // f_nazwa.ValueControl
            // 
            this.f_nazwa.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_nazwa.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.ValueControl.EditValue = "";
            this.f_nazwa.ValueControl.Error = false;
            this.f_nazwa.ValueControl.LinkMode = false;
            this.f_nazwa.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwa.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwa.ValueControl.Name = "adText21";
            this.f_nazwa.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nazwa.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwa.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa.ValueControl.Properties.ReadOnly = true;
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size(626, 21);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_wariant
            // 
            this.f_wariant.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_wariant.Caption = "Wariant normy:";
            this.f_wariant.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_wariant, 3);
            this.f_wariant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wariant.Error = false;
            this.f_wariant.LinkMode = false;
            this.f_wariant.Location = new System.Drawing.Point(583, 53);
            this.f_wariant.Margin = new System.Windows.Forms.Padding(0);
            this.f_wariant.Name = "f_wariant";
            this.f_wariant.OddRow = false;
            this.f_wariant.ReadOnly = true;
            this.f_wariant.Size = new System.Drawing.Size(586, 25);
            this.f_wariant.TabIndex = 2;
            this.f_wariant.TextBack = "";
            this.f_wariant.TylkoCyfry = false;
            this.f_wariant.Value = "-";
            // 
            // f_wariant.ValueControl
            // 
            this.f_wariant.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_wariant.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wariant.ValueControl.EditValue = "-";
            this.f_wariant.ValueControl.Error = false;
            this.f_wariant.ValueControl.LinkMode = false;
            this.f_wariant.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_wariant.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_wariant.ValueControl.Name = "adText21";
            this.f_wariant.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_wariant.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_wariant.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_wariant.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_wariant.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_wariant.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_wariant.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_wariant.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_wariant.ValueControl.Properties.AutoHeight = false;
            this.f_wariant.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_wariant.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_wariant.ValueControl.Properties.ReadOnly = true;
            this.f_wariant.ValueControl.Size = new System.Drawing.Size(432, 21);
            this.f_wariant.ValueControl.TabIndex = 2;
            this.f_wariant.ValueControl.TextBack = "";
            // 
            // f_szprzatanie
            // 
            this.f_szprzatanie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_szprzatanie.Caption = "Czas sprzątania:";
            this.f_szprzatanie.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_szprzatanie, 3);
            this.f_szprzatanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_szprzatanie.Error = false;
            this.f_szprzatanie.LinkMode = false;
            this.f_szprzatanie.Location = new System.Drawing.Point(583, 79);
            this.f_szprzatanie.Margin = new System.Windows.Forms.Padding(0);
            this.f_szprzatanie.Name = "f_szprzatanie";
            this.f_szprzatanie.OddRow = true;
            this.f_szprzatanie.ReadOnly = true;
            this.f_szprzatanie.Size = new System.Drawing.Size(586, 25);
            this.f_szprzatanie.TabIndex = 3;
            this.f_szprzatanie.TextBack = "";
            this.f_szprzatanie.TylkoCyfry = false;
            this.f_szprzatanie.Value = "-";
            // 
            // f_szprzatanie.ValueControl
            // 
            this.f_szprzatanie.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_szprzatanie.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_szprzatanie.ValueControl.EditValue = "-";
            this.f_szprzatanie.ValueControl.Error = false;
            this.f_szprzatanie.ValueControl.LinkMode = false;
            this.f_szprzatanie.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_szprzatanie.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_szprzatanie.ValueControl.Name = "adText21";
            this.f_szprzatanie.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_szprzatanie.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_szprzatanie.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_szprzatanie.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_szprzatanie.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_szprzatanie.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_szprzatanie.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_szprzatanie.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_szprzatanie.ValueControl.Properties.AutoHeight = false;
            this.f_szprzatanie.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_szprzatanie.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_szprzatanie.ValueControl.Properties.ReadOnly = true;
            this.f_szprzatanie.ValueControl.Size = new System.Drawing.Size(432, 21);
            this.f_szprzatanie.ValueControl.TabIndex = 2;
            this.f_szprzatanie.ValueControl.TextBack = "";
            // 
            // f_ilosc
            // 
            this.f_ilosc.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_ilosc.Caption = "Przydzielona ilość:";
            this.f_ilosc.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_ilosc, 2);
            this.f_ilosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.Error = false;
            this.f_ilosc.Location = new System.Drawing.Point(777, 105);
            this.f_ilosc.Margin = new System.Windows.Forms.Padding(0);
            this.f_ilosc.Name = "f_ilosc";
            this.f_ilosc.OddRow = false;
            this.f_ilosc.ReadOnly = false;
            this.f_ilosc.Size = new System.Drawing.Size(392, 25);
            this.f_ilosc.TabIndex = 4;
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
            this.f_ilosc.ValueControl.Error = false;
            this.f_ilosc.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ilosc.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_ilosc.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ilosc.ValueControl.Name = "adNumeric1";
            this.f_ilosc.ValueControl.Size = new System.Drawing.Size(238, 21);
            this.f_ilosc.ValueControl.TabIndex = 4;
            this.f_ilosc.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_ilosc.ValueControl.ValueChanged += new System.EventHandler(this.f_ilosc_ValueControl_ValueChanged);
            // 
            // f_ilosc.ValueDisabledControl
            // 
            this.f_ilosc.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_ilosc.ValueDisabledControl.EditValue = " 0";
            this.f_ilosc.ValueDisabledControl.Error = false;
            this.f_ilosc.ValueDisabledControl.LinkMode = false;
            this.f_ilosc.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_ilosc.ValueDisabledControl.Name = "adText1";
            this.f_ilosc.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_ilosc.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_ilosc.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_ilosc.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_ilosc.ValueDisabledControl.TabIndex = 3;
            this.f_ilosc.ValueDisabledControl.TextBack = "";
            this.f_ilosc.ValueDisabledControl.Visible = false;
            // 
            // f_hala
            // 
            this.f_hala.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_hala.Caption = "Hala:";
            this.f_hala.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_hala, 2);
            this.f_hala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hala.Error = false;
            this.f_hala.LinkMode = false;
            this.f_hala.Location = new System.Drawing.Point(1, 131);
            this.f_hala.Margin = new System.Windows.Forms.Padding(0);
            this.f_hala.Name = "f_hala";
            this.f_hala.OddRow = true;
            this.f_hala.ReadOnly = true;
            this.f_hala.Size = new System.Drawing.Size(387, 25);
            this.f_hala.TabIndex = 5;
            this.f_hala.TextBack = "";
            this.f_hala.TylkoCyfry = false;
            this.f_hala.Value = "-";
            // 
            // f_hala.ValueControl
            // 
            this.f_hala.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_hala.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hala.ValueControl.EditValue = "-";
            this.f_hala.ValueControl.Error = false;
            this.f_hala.ValueControl.LinkMode = false;
            this.f_hala.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_hala.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_hala.ValueControl.Name = "adText21";
            this.f_hala.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_hala.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_hala.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_hala.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_hala.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_hala.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_hala.ValueControl.Properties.AutoHeight = false;
            this.f_hala.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_hala.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_hala.ValueControl.Properties.ReadOnly = true;
            this.f_hala.ValueControl.Size = new System.Drawing.Size(233, 21);
            this.f_hala.ValueControl.TabIndex = 2;
            this.f_hala.ValueControl.TextBack = "";
            // 
            // f_magazynierzy
            // 
            this.f_magazynierzy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_magazynierzy.Caption = "Magazynierzy:";
            this.f_magazynierzy.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_magazynierzy, 4);
            this.f_magazynierzy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynierzy.Error = false;
            this.f_magazynierzy.LinkMode = false;
            this.f_magazynierzy.Location = new System.Drawing.Point(389, 131);
            this.f_magazynierzy.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazynierzy.Name = "f_magazynierzy";
            this.f_magazynierzy.OddRow = false;
            this.f_magazynierzy.ReadOnly = true;
            this.f_magazynierzy.Size = new System.Drawing.Size(780, 25);
            this.f_magazynierzy.TabIndex = 5;
            this.f_magazynierzy.TextBack = "";
            this.f_magazynierzy.TylkoCyfry = false;
            this.f_magazynierzy.Value = "-";
            // 
            // f_magazynierzy.ValueControl
            // 
            this.f_magazynierzy.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_magazynierzy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynierzy.ValueControl.EditValue = "-";
            this.f_magazynierzy.ValueControl.Error = false;
            this.f_magazynierzy.ValueControl.LinkMode = false;
            this.f_magazynierzy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazynierzy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazynierzy.ValueControl.Name = "adText21";
            this.f_magazynierzy.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_magazynierzy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_magazynierzy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_magazynierzy.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_magazynierzy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_magazynierzy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_magazynierzy.ValueControl.Properties.AutoHeight = false;
            this.f_magazynierzy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_magazynierzy.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_magazynierzy.ValueControl.Properties.ReadOnly = true;
            this.f_magazynierzy.ValueControl.Size = new System.Drawing.Size(626, 21);
            this.f_magazynierzy.ValueControl.TabIndex = 2;
            this.f_magazynierzy.ValueControl.TextBack = "";
            // 
            // f_rodzaj
            // 
            this.f_rodzaj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_rodzaj.Caption = "Rodzaj przygotowania:";
            this.f_rodzaj.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_rodzaj, 6);
            this.f_rodzaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.Error = false;
            this.f_rodzaj.LinkMode = false;
            this.f_rodzaj.Location = new System.Drawing.Point(1, 157);
            this.f_rodzaj.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzaj.Name = "f_rodzaj";
            this.f_rodzaj.OddRow = false;
            this.f_rodzaj.ReadOnly = true;
            this.f_rodzaj.Size = new System.Drawing.Size(1168, 25);
            this.f_rodzaj.TabIndex = 5;
            this.f_rodzaj.TextBack = "";
            this.f_rodzaj.TylkoCyfry = false;
            this.f_rodzaj.Value = "-";
            // 
            // f_rodzaj.ValueControl
            // 
            this.f_rodzaj.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rodzaj.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.ValueControl.EditValue = "-";
            this.f_rodzaj.ValueControl.Error = false;
            this.f_rodzaj.ValueControl.LinkMode = false;
            this.f_rodzaj.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_rodzaj.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rodzaj.ValueControl.Name = "adText21";
            this.f_rodzaj.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rodzaj.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rodzaj.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_rodzaj.ValueControl.Properties.AutoHeight = false;
            this.f_rodzaj.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rodzaj.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_rodzaj.ValueControl.Properties.ReadOnly = true;
            this.f_rodzaj.ValueControl.Size = new System.Drawing.Size(1014, 21);
            this.f_rodzaj.ValueControl.TabIndex = 2;
            this.f_rodzaj.ValueControl.TextBack = "";
            // 
            // f_start
            // 
            this.f_start.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_start.Caption = "Data rozpoczęcia:";
            this.f_start.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_start, 2);
            this.f_start.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_start.Error = false;
            this.f_start.LinkMode = false;
            this.f_start.Location = new System.Drawing.Point(1, 183);
            this.f_start.Margin = new System.Windows.Forms.Padding(0);
            this.f_start.Name = "f_start";
            this.f_start.OddRow = true;
            this.f_start.ReadOnly = true;
            this.f_start.Size = new System.Drawing.Size(387, 25);
            this.f_start.TabIndex = 5;
            this.f_start.TextBack = "";
            this.f_start.TylkoCyfry = false;
            this.f_start.Value = "-";
            // 
            // f_start.ValueControl
            // 
            this.f_start.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_start.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_start.ValueControl.EditValue = "-";
            this.f_start.ValueControl.Error = false;
            this.f_start.ValueControl.LinkMode = false;
            this.f_start.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_start.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_start.ValueControl.Name = "adText21";
            this.f_start.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_start.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_start.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_start.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_start.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_start.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_start.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_start.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_start.ValueControl.Properties.AutoHeight = false;
            this.f_start.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_start.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_start.ValueControl.Properties.ReadOnly = true;
            this.f_start.ValueControl.Size = new System.Drawing.Size(233, 21);
            this.f_start.ValueControl.TabIndex = 2;
            this.f_start.ValueControl.TextBack = "";
            // 
            // f_praca
            // 
            this.f_praca.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_praca.Caption = "Czas pracy:";
            this.f_praca.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_praca, 2);
            this.f_praca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_praca.Error = false;
            this.f_praca.LinkMode = false;
            this.f_praca.Location = new System.Drawing.Point(389, 183);
            this.f_praca.Margin = new System.Windows.Forms.Padding(0);
            this.f_praca.Name = "f_praca";
            this.f_praca.OddRow = true;
            this.f_praca.ReadOnly = true;
            this.f_praca.Size = new System.Drawing.Size(387, 25);
            this.f_praca.TabIndex = 5;
            this.f_praca.TextBack = "";
            this.f_praca.TylkoCyfry = false;
            this.f_praca.Value = "-";
            // 
            // f_praca.ValueControl
            // 
            this.f_praca.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_praca.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_praca.ValueControl.EditValue = "-";
            this.f_praca.ValueControl.Error = false;
            this.f_praca.ValueControl.LinkMode = false;
            this.f_praca.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_praca.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_praca.ValueControl.Name = "adText21";
            this.f_praca.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_praca.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_praca.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_praca.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_praca.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_praca.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_praca.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_praca.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_praca.ValueControl.Properties.AutoHeight = false;
            this.f_praca.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_praca.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_praca.ValueControl.Properties.ReadOnly = true;
            this.f_praca.ValueControl.Size = new System.Drawing.Size(233, 21);
            this.f_praca.ValueControl.TabIndex = 2;
            this.f_praca.ValueControl.TextBack = "";
            // 
            // f_stop
            // 
            this.f_stop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_stop.Caption = "Data zakończenia:";
            this.f_stop.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_stop, 2);
            this.f_stop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stop.Error = false;
            this.f_stop.LinkMode = false;
            this.f_stop.Location = new System.Drawing.Point(777, 183);
            this.f_stop.Margin = new System.Windows.Forms.Padding(0);
            this.f_stop.Name = "f_stop";
            this.f_stop.OddRow = true;
            this.f_stop.ReadOnly = true;
            this.f_stop.Size = new System.Drawing.Size(392, 25);
            this.f_stop.TabIndex = 5;
            this.f_stop.TextBack = "";
            this.f_stop.TylkoCyfry = false;
            this.f_stop.Value = "-";
            // 
            // f_stop.ValueControl
            // 
            this.f_stop.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_stop.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stop.ValueControl.EditValue = "-";
            this.f_stop.ValueControl.Error = false;
            this.f_stop.ValueControl.LinkMode = false;
            this.f_stop.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_stop.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_stop.ValueControl.Name = "adText21";
            this.f_stop.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_stop.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_stop.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_stop.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_stop.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_stop.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_stop.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_stop.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_stop.ValueControl.Properties.AutoHeight = false;
            this.f_stop.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_stop.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_stop.ValueControl.Properties.ReadOnly = true;
            this.f_stop.ValueControl.Size = new System.Drawing.Size(238, 21);
            this.f_stop.ValueControl.TabIndex = 2;
            this.f_stop.ValueControl.TextBack = "";
            // 
            // f_dodatkoweUwagi
            // 
            this.f_dodatkoweUwagi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_dodatkoweUwagi.Caption = "Uwaga do przydziału:";
            this.f_dodatkoweUwagi.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_dodatkoweUwagi, 3);
            this.f_dodatkoweUwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dodatkoweUwagi.Error = false;
            this.f_dodatkoweUwagi.LinkMode = false;
            this.f_dodatkoweUwagi.Location = new System.Drawing.Point(1, 209);
            this.f_dodatkoweUwagi.Margin = new System.Windows.Forms.Padding(0);
            this.f_dodatkoweUwagi.Name = "f_dodatkoweUwagi";
            this.f_dodatkoweUwagi.OddRow = false;
            this.f_dodatkoweUwagi.ReadOnly = false;
            this.f_dodatkoweUwagi.Size = new System.Drawing.Size(581, 25);
            this.f_dodatkoweUwagi.TabIndex = 5;
            this.f_dodatkoweUwagi.TextBack = "";
            this.f_dodatkoweUwagi.TylkoCyfry = false;
            this.f_dodatkoweUwagi.Value = "";
            // 
            // f_dodatkoweUwagi.ValueControl
            // 
            this.f_dodatkoweUwagi.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_dodatkoweUwagi.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dodatkoweUwagi.ValueControl.EditValue = "";
            this.f_dodatkoweUwagi.ValueControl.Error = false;
            this.f_dodatkoweUwagi.ValueControl.LinkMode = false;
            this.f_dodatkoweUwagi.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_dodatkoweUwagi.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_dodatkoweUwagi.ValueControl.Name = "adText21";
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_dodatkoweUwagi.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_dodatkoweUwagi.ValueControl.Properties.AutoHeight = false;
            this.f_dodatkoweUwagi.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_dodatkoweUwagi.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_dodatkoweUwagi.ValueControl.Size = new System.Drawing.Size(427, 21);
            this.f_dodatkoweUwagi.ValueControl.TabIndex = 2;
            this.f_dodatkoweUwagi.ValueControl.TextBack = "";
            this.f_dodatkoweUwagi.ValueControl.TextChanged += new System.EventHandler(this.f_dodatkoweUwagi_ValueControl_TextChanged);
            // 
            // f_uwolniony
            // 
            this.f_uwolniony.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwolniony.Caption = "Uwolniony:";
            this.f_uwolniony.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_uwolniony, 3);
            this.f_uwolniony.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwolniony.Error = false;
            this.f_uwolniony.FalseText = "(nie)";
            this.f_uwolniony.Location = new System.Drawing.Point(1, 235);
            this.f_uwolniony.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwolniony.Name = "f_uwolniony";
            this.f_uwolniony.OddRow = true;
            this.f_uwolniony.ReadOnly = false;
            this.f_uwolniony.Size = new System.Drawing.Size(581, 25);
            this.f_uwolniony.TabIndex = 6;
            this.f_uwolniony.TrueText = "(tak)";
            this.f_uwolniony.Value = false;
            // 
            // f_uwolniony.ValueControl
            // 
            this.f_uwolniony.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwolniony.ValueControl.Error = false;
            this.f_uwolniony.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uwolniony.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwolniony.ValueControl.Name = "adCheckBox1";
            this.f_uwolniony.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uwolniony.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uwolniony.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwolniony.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwolniony.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwolniony.ValueControl.Properties.Caption = "(nie)";
            this.f_uwolniony.ValueControl.Size = new System.Drawing.Size(427, 21);
            this.f_uwolniony.ValueControl.TabIndex = 2;
            this.f_uwolniony.ValueControl.EditValueChanged += new System.EventHandler(this.f_uwolniony_ValueControl_EditValueChanged);
            // 
            // f_akordowy
            // 
            this.f_akordowy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_akordowy.Caption = "Akordowy:";
            this.f_akordowy.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_akordowy, 3);
            this.f_akordowy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akordowy.Error = false;
            this.f_akordowy.FalseText = "(nie)";
            this.f_akordowy.Location = new System.Drawing.Point(583, 235);
            this.f_akordowy.Margin = new System.Windows.Forms.Padding(0);
            this.f_akordowy.Name = "f_akordowy";
            this.f_akordowy.OddRow = true;
            this.f_akordowy.ReadOnly = false;
            this.f_akordowy.Size = new System.Drawing.Size(586, 25);
            this.f_akordowy.TabIndex = 6;
            this.f_akordowy.TrueText = "(tak)";
            this.f_akordowy.Value = false;
            // 
            // f_akordowy.ValueControl
            // 
            this.f_akordowy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akordowy.ValueControl.Error = false;
            this.f_akordowy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_akordowy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_akordowy.ValueControl.Name = "adCheckBox1";
            this.f_akordowy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_akordowy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_akordowy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_akordowy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_akordowy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_akordowy.ValueControl.Properties.Caption = "(nie)";
            this.f_akordowy.ValueControl.Size = new System.Drawing.Size(432, 21);
            this.f_akordowy.ValueControl.TabIndex = 2;
            this.f_akordowy.ValueControl.EditValueChanged += new System.EventHandler(this.f_akordowy_ValueControl_EditValueChanged);
            // 
            // f_uwaga
            // 
            this.f_uwaga.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwaga.Caption = "Uwaga na pozycji:";
            this.f_uwaga.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_uwaga, 6);
            this.f_uwaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwaga.Error = false;
            this.f_uwaga.LinkMode = false;
            this.f_uwaga.Location = new System.Drawing.Point(1, 27);
            this.f_uwaga.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwaga.Name = "f_uwaga";
            this.f_uwaga.OddRow = true;
            this.f_uwaga.ReadOnly = true;
            this.f_uwaga.Size = new System.Drawing.Size(1168, 25);
            this.f_uwaga.TabIndex = 7;
            this.f_uwaga.TextBack = "";
            this.f_uwaga.TylkoCyfry = false;
            this.f_uwaga.Value = "";
            // 
            // f_uwaga.ValueControl
            // 
            this.f_uwaga.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_uwaga.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwaga.ValueControl.EditValue = "";
            this.f_uwaga.ValueControl.Error = false;
            this.f_uwaga.ValueControl.LinkMode = false;
            this.f_uwaga.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uwaga.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwaga.ValueControl.Name = "adText21";
            this.f_uwaga.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_uwaga.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_uwaga.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwaga.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_uwaga.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwaga.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwaga.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwaga.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwaga.ValueControl.Properties.AutoHeight = false;
            this.f_uwaga.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwaga.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwaga.ValueControl.Properties.ReadOnly = true;
            this.f_uwaga.ValueControl.Size = new System.Drawing.Size(1014, 21);
            this.f_uwaga.ValueControl.TabIndex = 2;
            this.f_uwaga.ValueControl.TextBack = "";
            // 
            // f_flaga
            // 
            this.f_flaga.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_flaga.Caption = "Flaga:";
            this.f_flaga.CaptionControl.AutoSize = true;
            this.f_flaga.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_flaga.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flaga.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_flaga.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_flaga.CaptionControl.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_flaga.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_flaga.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 0, 2);
            this.f_flaga.CaptionControl.Name = "adCaption1";
            this.f_flaga.CaptionControl.Size = new System.Drawing.Size(53, 16);
            this.f_flaga.CaptionControl.TabIndex = 1;
            this.f_flaga.CaptionControl.Text = "Flaga:";
            this.f_flaga.CaptionWidth = 55F;
            this.f_flaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flaga.Enabled = false;
            this.f_flaga.Error = false;
            this.f_flaga.Location = new System.Drawing.Point(583, 209);
            this.f_flaga.Margin = new System.Windows.Forms.Padding(0);
            this.f_flaga.Name = "f_flaga";
            this.f_flaga.OddRow = false;
            this.f_flaga.ReadOnly = false;
            this.f_flaga.Size = new System.Drawing.Size(193, 25);
            this.f_flaga.TabIndex = 8;
            this.f_flaga.Value = null;
            // 
            // f_flaga.ValueControl
            // 
            this.f_flaga.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_flaga.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_flaga.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_flaga.ValueControl.Error = false;
            this.f_flaga.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_flaga.ValueControl.FormattingEnabled = true;
            this.f_flaga.ValueControl.Location = new System.Drawing.Point(57, 2);
            this.f_flaga.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_flaga.ValueControl.Name = "adList1";
            this.f_flaga.ValueControl.Size = new System.Drawing.Size(134, 21);
            this.f_flaga.ValueControl.TabIndex = 2;
            this.f_flaga.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_flaga_ValueControl_SelectedIndexChanged);
            // 
            // f_flaga.ValueDisabledControl
            // 
            this.f_flaga.ValueDisabledControl.Error = false;
            this.f_flaga.ValueDisabledControl.LinkMode = false;
            this.f_flaga.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_flaga.ValueDisabledControl.Name = "adText1";
            this.f_flaga.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_flaga.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_flaga.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_flaga.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_flaga.ValueDisabledControl.TabIndex = 3;
            this.f_flaga.ValueDisabledControl.TextBack = "";
            this.f_flaga.ValueDisabledControl.Visible = false;
            // 
            // f_uwagaFlagi
            // 
            this.f_uwagaFlagi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagaFlagi.Caption = "Uwaga flagi:";
            this.f_uwagaFlagi.CaptionWidth = 75F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_uwagaFlagi, 2);
            this.f_uwagaFlagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagaFlagi.Error = false;
            this.f_uwagaFlagi.LinkMode = false;
            this.f_uwagaFlagi.Location = new System.Drawing.Point(777, 209);
            this.f_uwagaFlagi.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagaFlagi.Name = "f_uwagaFlagi";
            this.f_uwagaFlagi.OddRow = false;
            this.f_uwagaFlagi.ReadOnly = false;
            this.f_uwagaFlagi.Size = new System.Drawing.Size(392, 25);
            this.f_uwagaFlagi.TabIndex = 9;
            this.f_uwagaFlagi.TextBack = "";
            this.f_uwagaFlagi.TylkoCyfry = false;
            this.f_uwagaFlagi.Value = "";
            // 
            // f_uwagaFlagi.ValueControl
            // 
            this.f_uwagaFlagi.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_uwagaFlagi.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagaFlagi.ValueControl.EditValue = "";
            this.f_uwagaFlagi.ValueControl.Error = false;
            this.f_uwagaFlagi.ValueControl.LinkMode = false;
            this.f_uwagaFlagi.ValueControl.Location = new System.Drawing.Point(77, 2);
            this.f_uwagaFlagi.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagaFlagi.ValueControl.Name = "adText21";
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagaFlagi.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagaFlagi.ValueControl.Properties.AutoHeight = false;
            this.f_uwagaFlagi.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagaFlagi.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagaFlagi.ValueControl.Size = new System.Drawing.Size(313, 21);
            this.f_uwagaFlagi.ValueControl.TabIndex = 2;
            this.f_uwagaFlagi.ValueControl.TextBack = "";
            this.f_uwagaFlagi.ValueControl.TextChanged += new System.EventHandler(this.f_uwagaFlagi_ValueControl_TextChanged);
            // 
            // f_pracownik2
            // 
            this.f_pracownik2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_pracownik2.Caption = "Przydzielone Stanowisko:";
            this.f_pracownik2.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan(this.f_pracownik2, 4);
            this.f_pracownik2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik2.Error = false;
            this.f_pracownik2.Location = new System.Drawing.Point(1, 105);
            this.f_pracownik2.Margin = new System.Windows.Forms.Padding(0);
            this.f_pracownik2.Name = "f_pracownik2";
            this.f_pracownik2.OddRow = false;
            this.f_pracownik2.ReadOnly = false;
            this.f_pracownik2.Size = new System.Drawing.Size(775, 25);
            this.f_pracownik2.TabIndex = 10;
            this.f_pracownik2.Value = null;
            // 
            // f_pracownik2.ValueControl
            // 
            this.f_pracownik2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_pracownik2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pracownik2.ValueControl.Name = "gridLookUpEdit1";
            this.f_pracownik2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_pracownik2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pracownik2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pracownik2.ValueControl.Properties.AutoHeight = false;
            this.f_pracownik2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pracownik2.ValueControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.f_pracownik2.ValueControl.Properties.ImmediatePopup = true;
            this.f_pracownik2.ValueControl.Properties.NullText = "";
            this.f_pracownik2.ValueControl.Properties.NullValuePrompt = "(wybierz)";
            this.f_pracownik2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pracownik2.ValueControl.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.f_pracownik2.ValueControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.f_pracownik2.ValueControl.Properties.Click += new System.EventHandler(this.f_pracownik2_ValueControl_Properties_Click);
            this.f_pracownik2.ValueControl.Size = new System.Drawing.Size(621, 21);
            this.f_pracownik2.ValueControl.TabIndex = 4;
            this.f_pracownik2.ValueControl.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.f_pracownik_ValueControl_QueryPopUp);
            this.f_pracownik2.ValueControl.EditValueChanged += new System.EventHandler(this.f_pracownik_ValueControl_EditValueChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.Controls.Add(this.f_gdzie, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAnuluj, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnZapisz, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 583);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1174, 49);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // f_gdzie
            // 
            this.f_gdzie.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_gdzie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_gdzie.FormattingEnabled = true;
            this.f_gdzie.Location = new System.Drawing.Point(717, 13);
            this.f_gdzie.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.f_gdzie.Name = "f_gdzie";
            this.f_gdzie.Size = new System.Drawing.Size(224, 21);
            this.f_gdzie.TabIndex = 6;
            this.f_gdzie.Visible = false;
            // 
            // f_pozycja
            // 
            this.f_pozycja.AllowUserToAddRows = false;
            this.f_pozycja.AllowUserToDeleteRows = false;
            this.f_pozycja.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pozycja.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.f_pozycja.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pozycja.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_pozycja.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.f_pozycja.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.f_pozycja.ColumnHeadersHeight = 40;
            this.f_pozycja.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_pozycja.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_pozycja.DefaultCellStyle = dataGridViewCellStyle3;
            this.f_pozycja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozycja.Location = new System.Drawing.Point(3, 23);
            this.f_pozycja.Name = "f_pozycja";
            this.f_pozycja.RowHeadersWidth = 18;
            this.f_pozycja.RowTemplate.Height = 33;
            this.f_pozycja.Size = new System.Drawing.Size(1174, 261);
            this.f_pozycja.TabIndex = 3;
            this.f_pozycja.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycja_CellContentClick);
            this.f_pozycja.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.f_pozycja_CellFormatting);
            this.f_pozycja.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycja_CellValueChanged);
            this.f_pozycja.CurrentCellDirtyStateChanged += new System.EventHandler(this.f_pozycja_CurrentCellDirtyStateChanged);
            this.f_pozycja.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycja_RowEnter);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel3.Controls.Add(this.f_ustawWszedzie, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_podpowiedzPracownika, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_podpowiedzWolnego, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.adLabel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_usunZListy, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1180, 20);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // f_ustawWszedzie
            // 
            this.f_ustawWszedzie.adGridView = null;
            this.f_ustawWszedzie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_ustawWszedzie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ustawWszedzie.Location = new System.Drawing.Point(860, 3);
            this.f_ustawWszedzie.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_ustawWszedzie.MultiWybor = false;
            this.f_ustawWszedzie.Name = "f_ustawWszedzie";
            this.f_ustawWszedzie.Napis = "Ustaw pracownika:";
            this.f_ustawWszedzie.NapisDefault = "(wybierz)";
            this.f_ustawWszedzie.NapisWartości = "(wybierz)";
            this.f_ustawWszedzie.Size = new System.Drawing.Size(166, 14);
            this.f_ustawWszedzie.TabIndex = 4;
            this.f_ustawWszedzie.WartoscDefault = null;
            this.f_ustawWszedzie.Wybrano += new System.EventHandler(this.f_ustawWszedzie_Wybrano);
            // 
            // f_podpowiedzPracownika
            // 
            this.f_podpowiedzPracownika.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_podpowiedzPracownika.AutoSize = true;
            this.f_podpowiedzPracownika.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podpowiedzPracownika.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_podpowiedzPracownika.Location = new System.Drawing.Point(653, 3);
            this.f_podpowiedzPracownika.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.f_podpowiedzPracownika.Name = "f_podpowiedzPracownika";
            this.f_podpowiedzPracownika.Size = new System.Drawing.Size(196, 13);
            this.f_podpowiedzPracownika.TabIndex = 5;
            this.f_podpowiedzPracownika.TabStop = true;
            this.f_podpowiedzPracownika.Text = "Ustaw ostatniego wykonawcę kompletu";
            this.f_podpowiedzPracownika.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_podpowiedzPracownika_LinkClicked);
            // 
            // f_podpowiedzWolnego
            // 
            this.f_podpowiedzWolnego.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_podpowiedzWolnego.AutoSize = true;
            this.f_podpowiedzWolnego.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podpowiedzWolnego.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_podpowiedzWolnego.Location = new System.Drawing.Point(443, 3);
            this.f_podpowiedzWolnego.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.f_podpowiedzWolnego.Name = "f_podpowiedzWolnego";
            this.f_podpowiedzWolnego.Size = new System.Drawing.Size(194, 13);
            this.f_podpowiedzWolnego.TabIndex = 5;
            this.f_podpowiedzWolnego.TabStop = true;
            this.f_podpowiedzWolnego.Text = "Ustaw pierwszego wolnego pracownika";
            this.f_podpowiedzWolnego.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_podpowiedzWolnego_LinkClicked);
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(70, 3);
            this.adLabel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(157, 17);
            this.adLabel1.TabIndex = 6;
            this.adLabel1.Text = "Na zaznaczonych Przydziałach:";
            // 
            // f_usunZListy
            // 
            this.f_usunZListy.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_usunZListy.AutoSize = true;
            this.f_usunZListy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_usunZListy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_usunZListy.Location = new System.Drawing.Point(233, 3);
            this.f_usunZListy.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.f_usunZListy.Name = "f_usunZListy";
            this.f_usunZListy.Size = new System.Drawing.Size(77, 13);
            this.f_usunZListy.TabIndex = 7;
            this.f_usunZListy.TabStop = true;
            this.f_usunZListy.Text = "X - Usuń z listy";
            this.f_usunZListy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_usunZListy_LinkClicked);
            // 
            // pracownikDoWyboruBindingSource
            // 
            this.pracownikDoWyboruBindingSource.DataSource = typeof(Produkcja.Interfejs.Kierownictwo.Harmonogram30.PracownikDoWyboru);
            // 
            // Column1
            // 
            this.Column1.FillWeight = 140F;
            this.Column1.HeaderText = "Przydzial";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 165F;
            this.Column2.HeaderText = "Symbol | Nazwa";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 115F;
            this.Column3.HeaderText = "Nazwa zlecenia | Kontrahent";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.FillWeight = 115F;
            this.Column4.HeaderText = "Termin | Uwagi zlecenia";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            this.Column5.FillWeight = 115F;
            this.Column5.HeaderText = "Wariant normy | Uwaga na pozycji";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.FillWeight = 20F;
            this.Column6.HeaderText = "U";
            this.Column6.Name = "Column6";
            this.Column6.ToolTipText = "Uwolniony";
            this.Column6.Width = 20;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column7.FillWeight = 20F;
            this.Column7.HeaderText = "A";
            this.Column7.Name = "Column7";
            this.Column7.ToolTipText = "Akordowy";
            this.Column7.Width = 20;
            // 
            // Column8
            // 
            this.Column8.FillWeight = 140F;
            this.Column8.HeaderText = "Stanowisko";
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column9.FillWeight = 25F;
            this.Column9.HeaderText = " ";
            this.Column9.Name = "Column9";
            this.Column9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column9.Width = 25;
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N3";
            dataGridViewCellStyle4.NullValue = null;
            this.Column10.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column10.FillWeight = 65F;
            this.Column10.HeaderText = "Ilość";
            this.Column10.Name = "Column10";
            this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column10.Width = 65;
            // 
            // Column11
            // 
            this.Column11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column11.FillWeight = 25F;
            this.Column11.HeaderText = " ";
            this.Column11.Name = "Column11";
            this.Column11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column11.Width = 25;
            // 
            // Column12
            // 
            this.Column12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column12.HeaderText = "Czas rozpoczęcia | Czas zakończenia";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Uwaga do przydziału";
            this.Column13.Name = "Column13";
            this.Column13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // F_NowePrzydzialy
            // 
            this.AcceptButton = this.btnZapisz;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.adGrupa1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1200, 700);
            this.Name = "F_NowePrzydzialy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nowe przydziały";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_NowePrzydzialy_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_przydzial)).EndInit();
            this.f_przydzial.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_szykowanie.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wariant.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_szprzatanie.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hala.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazynierzy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_start.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_praca.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stop.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dodatkoweUwagi.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwolniony.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akordowy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwaga.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_flaga.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagaFlagi.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pracownik2.ValueControl.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycja)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pracownikDoWyboruBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
