namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    partial class F_Inwentura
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Inwentura));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zakoncz = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_numer = new adKontrolki.Layout.adPoleText2();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.f_pozycje = new Produkcja.Interfejs.Kontrolki.adDoubleGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.f_dokumenty = new Produkcja.Interfejs.Kontrolki.adDoubleGridView();
            this.f_status = new adKontrolki.Layout.adPoleText2();
            this.f_rodzaj = new adKontrolki.Layout.adPoleText2();
            this.f_uzytkownik = new adKontrolki.Layout.adPoleText2();
            this.f_utworzono = new adKontrolki.Layout.adPoleDate();
            this.f_akceptowano = new adKontrolki.Layout.adPoleDate();
            this.f_akceptujacy = new adKontrolki.Layout.adPoleText2();
            this.f_lokalizacja = new adKontrolki.Layout.adPoleText2();
            this.f_towar = new adKontrolki.Layout.adPoleText2();
            this.f_uwagi = new adKontrolki.Layout.adPoleText2();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_dodajPozycje = new DevExpress.XtraEditors.SimpleButton();
            this.f_usunPozycje = new DevExpress.XtraEditors.SimpleButton();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_numer.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_dokumenty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_status.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uzytkownik.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_utworzono.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akceptowano.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akceptujacy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_lokalizacja.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_towar.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi.ValueControl.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_naglowek, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(884, 561);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_zakoncz, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_anuluj, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 509);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(878, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zakoncz
            // 
            this.f_zakoncz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zakoncz.Appearance.Options.UseFont = true;
            this.f_zakoncz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zakoncz.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_zakoncz.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_zakoncz.Location = new System.Drawing.Point(651, 3);
            this.f_zakoncz.Name = "f_zakoncz";
            this.f_zakoncz.Size = new System.Drawing.Size(224, 43);
            this.f_zakoncz.TabIndex = 0;
            this.f_zakoncz.Text = "&Zakończ";
            this.f_zakoncz.Visible = false;
            this.f_zakoncz.Click += new System.EventHandler(this.f_zakoncz_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Appearance.Options.UseFont = true;
            this.f_anuluj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_anuluj.Image = global::Produkcja.Properties.Resources.close32;
            this.f_anuluj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_anuluj.Location = new System.Drawing.Point(421, 3);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(224, 43);
            this.f_anuluj.TabIndex = 0;
            this.f_anuluj.Text = "&Anuluj inwentaryzację";
            this.f_anuluj.Visible = false;
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_naglowek
            // 
            this.f_naglowek.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_naglowek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.Appearance.Options.UseBackColor = true;
            this.f_naglowek.Appearance.Options.UseFont = true;
            this.f_naglowek.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_naglowek.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_naglowek.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.AppearanceCaption.Options.UseBackColor = true;
            this.f_naglowek.AppearanceCaption.Options.UseFont = true;
            this.f_naglowek.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(878, 500);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Dane inwentaryzacji";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel2.Controls.Add(this.f_numer, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adXtraTabControl1, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.f_status, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_rodzaj, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_uzytkownik, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_utworzono, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_akceptowano, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_akceptujacy, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_lokalizacja, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_towar, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_uwagi, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(874, 474);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // f_numer
            // 
            this.f_numer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_numer.Caption = "Numer:";
            this.f_numer.CaptionWidth = 150F;
            this.f_numer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_numer.Error = false;
            this.f_numer.LinkMode = false;
            this.f_numer.Location = new System.Drawing.Point(1, 1);
            this.f_numer.Margin = new System.Windows.Forms.Padding(0);
            this.f_numer.Name = "f_numer";
            this.f_numer.OddRow = false;
            this.f_numer.ReadOnly = true;
            this.f_numer.Size = new System.Drawing.Size(289, 25);
            this.f_numer.TabIndex = 0;
            this.f_numer.TextBack = "";
            this.f_numer.TylkoCyfry = false;
            this.f_numer.Value = "";
            // 
            // 
            // 
            this.f_numer.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_numer.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_numer.ValueControl.EditValue = "";
            this.f_numer.ValueControl.Error = false;
            this.f_numer.ValueControl.LinkMode = false;
            this.f_numer.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_numer.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_numer.ValueControl.Name = "adText21";
            this.f_numer.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_numer.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_numer.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_numer.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_numer.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_numer.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_numer.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_numer.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_numer.ValueControl.Properties.AutoHeight = false;
            this.f_numer.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_numer.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_numer.ValueControl.Properties.ReadOnly = true;
            this.f_numer.ValueControl.Size = new System.Drawing.Size(135, 21);
            this.f_numer.ValueControl.TabIndex = 2;
            this.f_numer.ValueControl.TextBack = "";
            // 
            // adXtraTabControl1
            // 
            this.adXtraTabControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adXtraTabControl1.Appearance.Options.UseBackColor = true;
            this.tableLayoutPanel2.SetColumnSpan(this.adXtraTabControl1, 3);
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Location = new System.Drawing.Point(4, 105);
            this.adXtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.adXtraTabControl1.Size = new System.Drawing.Size(866, 327);
            this.adXtraTabControl1.TabIndex = 3;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.adGrupa1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(860, 287);
            this.xtraTabPage1.Text = "Pozycje";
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
            this.adGrupa1.Controls.Add(this.f_pozycje);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(860, 287);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Pozycje";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // f_pozycje
            // 
            this.f_pozycje.AllowUserToAddRows = false;
            this.f_pozycje.AllowUserToDeleteRows = false;
            this.f_pozycje.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pozycje.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.f_pozycje.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pozycje.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_pozycje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.f_pozycje.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.f_pozycje.ColumnHeadersHeight = 34;
            this.f_pozycje.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_pozycje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_pozycje.DefaultCellStyle = dataGridViewCellStyle3;
            this.f_pozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozycje.Location = new System.Drawing.Point(2, 24);
            this.f_pozycje.Name = "f_pozycje";
            this.f_pozycje.RowHeadersWidth = 18;
            this.f_pozycje.RowTemplate.Height = 33;
            this.f_pozycje.Size = new System.Drawing.Size(856, 261);
            this.f_pozycje.TabIndex = 0;
            this.f_pozycje.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycje_CellValueChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Pozycja";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Etykieta";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Asortyment Symbol | Asortyment Nazwa";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Lokalizacja";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column5.HeaderText = "Ilość w systemie";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column6.HeaderText = "Ilość obecna";
            this.Column6.Name = "Column6";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.adGrupa2);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_Text;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(860, 287);
            this.xtraTabPage2.Text = "Dokumenty";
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
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa2.Controls.Add(this.f_dokumenty);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(0, 0);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(860, 287);
            this.adGrupa2.TabIndex = 2;
            this.adGrupa2.Text = "Dokumenty";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // f_dokumenty
            // 
            this.f_dokumenty.AllowUserToAddRows = false;
            this.f_dokumenty.AllowUserToDeleteRows = false;
            this.f_dokumenty.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_dokumenty.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.f_dokumenty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_dokumenty.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_dokumenty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.f_dokumenty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.f_dokumenty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_dokumenty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_dokumenty.DefaultCellStyle = dataGridViewCellStyle8;
            this.f_dokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dokumenty.Location = new System.Drawing.Point(2, 24);
            this.f_dokumenty.Name = "f_dokumenty";
            this.f_dokumenty.RowHeadersWidth = 18;
            this.f_dokumenty.RowTemplate.Height = 33;
            this.f_dokumenty.Size = new System.Drawing.Size(856, 261);
            this.f_dokumenty.TabIndex = 0;
            this.f_dokumenty.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_dokumenty_CellContentClick);
            // 
            // f_status
            // 
            this.f_status.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_status.Caption = "Status:";
            this.f_status.CaptionWidth = 150F;
            this.f_status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_status.Error = false;
            this.f_status.LinkMode = false;
            this.f_status.Location = new System.Drawing.Point(291, 1);
            this.f_status.Margin = new System.Windows.Forms.Padding(0);
            this.f_status.Name = "f_status";
            this.f_status.OddRow = false;
            this.f_status.ReadOnly = true;
            this.f_status.Size = new System.Drawing.Size(290, 25);
            this.f_status.TabIndex = 2;
            this.f_status.TextBack = "";
            this.f_status.TylkoCyfry = false;
            this.f_status.Value = "";
            // 
            // 
            // 
            this.f_status.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_status.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_status.ValueControl.EditValue = "";
            this.f_status.ValueControl.Error = false;
            this.f_status.ValueControl.LinkMode = false;
            this.f_status.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_status.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_status.ValueControl.Name = "adText21";
            this.f_status.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_status.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_status.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_status.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_status.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_status.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_status.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_status.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_status.ValueControl.Properties.AutoHeight = false;
            this.f_status.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_status.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_status.ValueControl.Properties.ReadOnly = true;
            this.f_status.ValueControl.Size = new System.Drawing.Size(136, 21);
            this.f_status.ValueControl.TabIndex = 2;
            this.f_status.ValueControl.TextBack = "";
            // 
            // f_rodzaj
            // 
            this.f_rodzaj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_rodzaj.Caption = "Rodzaj:";
            this.f_rodzaj.CaptionWidth = 150F;
            this.f_rodzaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.Error = false;
            this.f_rodzaj.LinkMode = false;
            this.f_rodzaj.Location = new System.Drawing.Point(582, 1);
            this.f_rodzaj.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzaj.Name = "f_rodzaj";
            this.f_rodzaj.OddRow = false;
            this.f_rodzaj.ReadOnly = true;
            this.f_rodzaj.Size = new System.Drawing.Size(291, 25);
            this.f_rodzaj.TabIndex = 2;
            this.f_rodzaj.TextBack = "";
            this.f_rodzaj.TylkoCyfry = false;
            this.f_rodzaj.Value = "";
            // 
            // 
            // 
            this.f_rodzaj.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rodzaj.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.ValueControl.EditValue = "";
            this.f_rodzaj.ValueControl.Error = false;
            this.f_rodzaj.ValueControl.LinkMode = false;
            this.f_rodzaj.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_rodzaj.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rodzaj.ValueControl.Name = "adText21";
            this.f_rodzaj.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rodzaj.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rodzaj.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_rodzaj.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_rodzaj.ValueControl.Properties.AutoHeight = false;
            this.f_rodzaj.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rodzaj.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_rodzaj.ValueControl.Properties.ReadOnly = true;
            this.f_rodzaj.ValueControl.Size = new System.Drawing.Size(137, 21);
            this.f_rodzaj.ValueControl.TabIndex = 2;
            this.f_rodzaj.ValueControl.TextBack = "";
            // 
            // f_uzytkownik
            // 
            this.f_uzytkownik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uzytkownik.Caption = "Użytkownik:";
            this.f_uzytkownik.CaptionWidth = 150F;
            this.f_uzytkownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uzytkownik.Error = false;
            this.f_uzytkownik.LinkMode = false;
            this.f_uzytkownik.Location = new System.Drawing.Point(291, 27);
            this.f_uzytkownik.Margin = new System.Windows.Forms.Padding(0);
            this.f_uzytkownik.Name = "f_uzytkownik";
            this.f_uzytkownik.OddRow = true;
            this.f_uzytkownik.ReadOnly = true;
            this.f_uzytkownik.Size = new System.Drawing.Size(290, 25);
            this.f_uzytkownik.TabIndex = 0;
            this.f_uzytkownik.TextBack = "";
            this.f_uzytkownik.TylkoCyfry = false;
            this.f_uzytkownik.Value = "";
            // 
            // 
            // 
            this.f_uzytkownik.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_uzytkownik.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uzytkownik.ValueControl.EditValue = "";
            this.f_uzytkownik.ValueControl.Error = false;
            this.f_uzytkownik.ValueControl.LinkMode = false;
            this.f_uzytkownik.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uzytkownik.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uzytkownik.ValueControl.Name = "adText21";
            this.f_uzytkownik.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_uzytkownik.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_uzytkownik.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uzytkownik.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_uzytkownik.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uzytkownik.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uzytkownik.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uzytkownik.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uzytkownik.ValueControl.Properties.AutoHeight = false;
            this.f_uzytkownik.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uzytkownik.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uzytkownik.ValueControl.Properties.ReadOnly = true;
            this.f_uzytkownik.ValueControl.Size = new System.Drawing.Size(136, 21);
            this.f_uzytkownik.ValueControl.TabIndex = 2;
            this.f_uzytkownik.ValueControl.TextBack = "";
            // 
            // f_utworzono
            // 
            this.f_utworzono.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_utworzono.Caption = "Data utworzenia:";
            this.f_utworzono.CaptionWidth = 150F;
            this.f_utworzono.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_utworzono.Error = false;
            this.f_utworzono.Format = "dd.MM.yyyy HH:mm";
            this.f_utworzono.Location = new System.Drawing.Point(582, 27);
            this.f_utworzono.Margin = new System.Windows.Forms.Padding(0);
            this.f_utworzono.Name = "f_utworzono";
            this.f_utworzono.OddRow = true;
            this.f_utworzono.ReadOnly = true;
            this.f_utworzono.Size = new System.Drawing.Size(291, 25);
            this.f_utworzono.TabIndex = 1;
            this.f_utworzono.Value = new System.DateTime(2023, 9, 11, 11, 1, 55, 574);
            // 
            // 
            // 
            this.f_utworzono.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_utworzono.ValueControl.Enabled = false;
            this.f_utworzono.ValueControl.Error = false;
            this.f_utworzono.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_utworzono.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_utworzono.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_utworzono.ValueControl.Name = "adDate1";
            this.f_utworzono.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_utworzono.ValueControl.TabIndex = 2;
            this.f_utworzono.ValueControl.Value = new System.DateTime(2023, 9, 11, 11, 1, 55, 574);
            this.f_utworzono.ValueControl.Visible = false;
            // 
            // 
            // 
            this.f_utworzono.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_utworzono.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_utworzono.ValueDisabledControl.EditValue = "11.09.2023 11:01";
            this.f_utworzono.ValueDisabledControl.Error = false;
            this.f_utworzono.ValueDisabledControl.LinkMode = false;
            this.f_utworzono.ValueDisabledControl.Location = new System.Drawing.Point(152, 2);
            this.f_utworzono.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_utworzono.ValueDisabledControl.Name = "adText1";
            this.f_utworzono.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_utworzono.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_utworzono.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_utworzono.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_utworzono.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_utworzono.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_utworzono.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_utworzono.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_utworzono.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_utworzono.ValueDisabledControl.Size = new System.Drawing.Size(137, 21);
            this.f_utworzono.ValueDisabledControl.TabIndex = 3;
            this.f_utworzono.ValueDisabledControl.TextBack = "";
            // 
            // f_akceptowano
            // 
            this.f_akceptowano.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_akceptowano.Caption = "Data akceptacji:";
            this.f_akceptowano.CaptionWidth = 150F;
            this.f_akceptowano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akceptowano.Error = false;
            this.f_akceptowano.Format = "dd.MM.yyyy HH:mm";
            this.f_akceptowano.Location = new System.Drawing.Point(582, 53);
            this.f_akceptowano.Margin = new System.Windows.Forms.Padding(0);
            this.f_akceptowano.Name = "f_akceptowano";
            this.f_akceptowano.OddRow = false;
            this.f_akceptowano.ReadOnly = true;
            this.f_akceptowano.Size = new System.Drawing.Size(291, 25);
            this.f_akceptowano.TabIndex = 1;
            this.f_akceptowano.Value = new System.DateTime(2023, 9, 11, 11, 1, 55, 574);
            // 
            // 
            // 
            this.f_akceptowano.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akceptowano.ValueControl.Enabled = false;
            this.f_akceptowano.ValueControl.Error = false;
            this.f_akceptowano.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_akceptowano.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_akceptowano.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_akceptowano.ValueControl.Name = "adDate1";
            this.f_akceptowano.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_akceptowano.ValueControl.TabIndex = 2;
            this.f_akceptowano.ValueControl.Value = new System.DateTime(2023, 9, 11, 11, 1, 55, 574);
            this.f_akceptowano.ValueControl.Visible = false;
            // 
            // 
            // 
            this.f_akceptowano.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_akceptowano.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akceptowano.ValueDisabledControl.EditValue = "11.09.2023 11:01";
            this.f_akceptowano.ValueDisabledControl.Error = false;
            this.f_akceptowano.ValueDisabledControl.LinkMode = false;
            this.f_akceptowano.ValueDisabledControl.Location = new System.Drawing.Point(152, 2);
            this.f_akceptowano.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_akceptowano.ValueDisabledControl.Name = "adText1";
            this.f_akceptowano.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_akceptowano.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_akceptowano.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_akceptowano.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_akceptowano.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_akceptowano.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_akceptowano.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_akceptowano.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_akceptowano.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_akceptowano.ValueDisabledControl.Size = new System.Drawing.Size(137, 21);
            this.f_akceptowano.ValueDisabledControl.TabIndex = 3;
            this.f_akceptowano.ValueDisabledControl.TextBack = "";
            // 
            // f_akceptujacy
            // 
            this.f_akceptujacy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_akceptujacy.Caption = "Akceptujący:";
            this.f_akceptujacy.CaptionWidth = 150F;
            this.f_akceptujacy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akceptujacy.Error = false;
            this.f_akceptujacy.LinkMode = false;
            this.f_akceptujacy.Location = new System.Drawing.Point(291, 53);
            this.f_akceptujacy.Margin = new System.Windows.Forms.Padding(0);
            this.f_akceptujacy.Name = "f_akceptujacy";
            this.f_akceptujacy.OddRow = false;
            this.f_akceptujacy.ReadOnly = true;
            this.f_akceptujacy.Size = new System.Drawing.Size(290, 25);
            this.f_akceptujacy.TabIndex = 0;
            this.f_akceptujacy.TextBack = "";
            this.f_akceptujacy.TylkoCyfry = false;
            this.f_akceptujacy.Value = "";
            // 
            // 
            // 
            this.f_akceptujacy.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_akceptujacy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_akceptujacy.ValueControl.EditValue = "";
            this.f_akceptujacy.ValueControl.Error = false;
            this.f_akceptujacy.ValueControl.LinkMode = false;
            this.f_akceptujacy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_akceptujacy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_akceptujacy.ValueControl.Name = "adText21";
            this.f_akceptujacy.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_akceptujacy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_akceptujacy.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_akceptujacy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_akceptujacy.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_akceptujacy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_akceptujacy.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_akceptujacy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_akceptujacy.ValueControl.Properties.AutoHeight = false;
            this.f_akceptujacy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_akceptujacy.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_akceptujacy.ValueControl.Properties.ReadOnly = true;
            this.f_akceptujacy.ValueControl.Size = new System.Drawing.Size(136, 21);
            this.f_akceptujacy.ValueControl.TabIndex = 2;
            this.f_akceptujacy.ValueControl.TextBack = "";
            // 
            // f_lokalizacja
            // 
            this.f_lokalizacja.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_lokalizacja.Caption = "Lokalizacja:";
            this.f_lokalizacja.CaptionWidth = 150F;
            this.f_lokalizacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_lokalizacja.Error = false;
            this.f_lokalizacja.LinkMode = false;
            this.f_lokalizacja.Location = new System.Drawing.Point(1, 27);
            this.f_lokalizacja.Margin = new System.Windows.Forms.Padding(0);
            this.f_lokalizacja.Name = "f_lokalizacja";
            this.f_lokalizacja.OddRow = true;
            this.f_lokalizacja.ReadOnly = true;
            this.f_lokalizacja.Size = new System.Drawing.Size(289, 25);
            this.f_lokalizacja.TabIndex = 0;
            this.f_lokalizacja.TextBack = "";
            this.f_lokalizacja.TylkoCyfry = false;
            this.f_lokalizacja.Value = "";
            // 
            // 
            // 
            this.f_lokalizacja.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_lokalizacja.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_lokalizacja.ValueControl.EditValue = "";
            this.f_lokalizacja.ValueControl.Error = false;
            this.f_lokalizacja.ValueControl.LinkMode = false;
            this.f_lokalizacja.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_lokalizacja.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_lokalizacja.ValueControl.Name = "adText21";
            this.f_lokalizacja.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_lokalizacja.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_lokalizacja.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_lokalizacja.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_lokalizacja.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_lokalizacja.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_lokalizacja.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_lokalizacja.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_lokalizacja.ValueControl.Properties.AutoHeight = false;
            this.f_lokalizacja.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_lokalizacja.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_lokalizacja.ValueControl.Properties.ReadOnly = true;
            this.f_lokalizacja.ValueControl.Size = new System.Drawing.Size(135, 21);
            this.f_lokalizacja.ValueControl.TabIndex = 2;
            this.f_lokalizacja.ValueControl.TextBack = "";
            // 
            // f_towar
            // 
            this.f_towar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_towar.Caption = "Asortyment:";
            this.f_towar.CaptionWidth = 150F;
            this.f_towar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_towar.Error = false;
            this.f_towar.LinkMode = false;
            this.f_towar.Location = new System.Drawing.Point(1, 53);
            this.f_towar.Margin = new System.Windows.Forms.Padding(0);
            this.f_towar.Name = "f_towar";
            this.f_towar.OddRow = false;
            this.f_towar.ReadOnly = true;
            this.f_towar.Size = new System.Drawing.Size(289, 25);
            this.f_towar.TabIndex = 0;
            this.f_towar.TextBack = "";
            this.f_towar.TylkoCyfry = false;
            this.f_towar.Value = "";
            // 
            // 
            // 
            this.f_towar.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_towar.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_towar.ValueControl.EditValue = "";
            this.f_towar.ValueControl.Error = false;
            this.f_towar.ValueControl.LinkMode = false;
            this.f_towar.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_towar.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_towar.ValueControl.Name = "adText21";
            this.f_towar.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_towar.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_towar.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_towar.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_towar.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_towar.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_towar.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_towar.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_towar.ValueControl.Properties.AutoHeight = false;
            this.f_towar.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_towar.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_towar.ValueControl.Properties.ReadOnly = true;
            this.f_towar.ValueControl.Size = new System.Drawing.Size(135, 21);
            this.f_towar.ValueControl.TabIndex = 2;
            this.f_towar.ValueControl.TextBack = "";
            // 
            // f_uwagi
            // 
            this.f_uwagi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagi.Caption = "Uwagi:";
            this.f_uwagi.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_uwagi, 3);
            this.f_uwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi.Error = false;
            this.f_uwagi.LinkMode = false;
            this.f_uwagi.Location = new System.Drawing.Point(1, 79);
            this.f_uwagi.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagi.Name = "f_uwagi";
            this.f_uwagi.OddRow = true;
            this.f_uwagi.ReadOnly = true;
            this.f_uwagi.Size = new System.Drawing.Size(872, 25);
            this.f_uwagi.TabIndex = 0;
            this.f_uwagi.TextBack = "";
            this.f_uwagi.TylkoCyfry = false;
            this.f_uwagi.Value = "";
            // 
            // 
            // 
            this.f_uwagi.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_uwagi.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi.ValueControl.EditValue = "";
            this.f_uwagi.ValueControl.Error = false;
            this.f_uwagi.ValueControl.LinkMode = false;
            this.f_uwagi.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uwagi.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagi.ValueControl.Name = "adText21";
            this.f_uwagi.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_uwagi.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_uwagi.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagi.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagi.ValueControl.Properties.AutoHeight = false;
            this.f_uwagi.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagi.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagi.ValueControl.Properties.ReadOnly = true;
            this.f_uwagi.ValueControl.Size = new System.Drawing.Size(718, 21);
            this.f_uwagi.ValueControl.TabIndex = 2;
            this.f_uwagi.ValueControl.TextBack = "";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel4, 3);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel4.Controls.Add(this.f_dodajPozycje, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_usunPozycje, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(1, 433);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(872, 40);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // f_dodajPozycje
            // 
            this.f_dodajPozycje.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dodajPozycje.Appearance.Options.UseFont = true;
            this.f_dodajPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dodajPozycje.Enabled = false;
            this.f_dodajPozycje.Image = global::Produkcja.Properties.Resources.Add18;
            this.f_dodajPozycje.Location = new System.Drawing.Point(665, 3);
            this.f_dodajPozycje.Name = "f_dodajPozycje";
            this.f_dodajPozycje.Size = new System.Drawing.Size(204, 34);
            this.f_dodajPozycje.TabIndex = 3;
            this.f_dodajPozycje.Text = "&Dodaj pozycję";
            this.f_dodajPozycje.Visible = false;
            this.f_dodajPozycje.Click += new System.EventHandler(this.f_dodajPozycje_Click);
            // 
            // f_usunPozycje
            // 
            this.f_usunPozycje.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_usunPozycje.Appearance.Options.UseFont = true;
            this.f_usunPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_usunPozycje.Enabled = false;
            this.f_usunPozycje.Image = global::Produkcja.Properties.Resources.delete1;
            this.f_usunPozycje.Location = new System.Drawing.Point(455, 3);
            this.f_usunPozycje.Name = "f_usunPozycje";
            this.f_usunPozycje.Size = new System.Drawing.Size(204, 34);
            this.f_usunPozycje.TabIndex = 2;
            this.f_usunPozycje.Text = "&Usuń pozycję";
            this.f_usunPozycje.Visible = false;
            this.f_usunPozycje.Click += new System.EventHandler(this.f_usunPozycje_Click);
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Dokument";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Numer pełny";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column9
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column9.HeaderText = "Data wystawienia";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Użytkownik";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Magazyn";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // F_Inwentura
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Inwentura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inwentaryzacja";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_numer.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_dokumenty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_status.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uzytkownik.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_utworzono.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akceptowano.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_akceptujacy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_lokalizacja.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_towar.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi.ValueControl.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zakoncz;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_numer;
        private adKontrolki.Layout.adPoleText2 f_uzytkownik;
        private adKontrolki.Layout.adPoleDate f_utworzono;
        private adKontrolki.Layout.adPoleText2 f_status;
        private adKontrolki.Layout.adPoleText2 f_akceptujacy;
        private adKontrolki.Layout.adPoleDate f_akceptowano;
        private adKontrolki.Layout.adPoleText2 f_lokalizacja;
        private adKontrolki.Layout.adPoleText2 f_towar;
        private adKontrolki.Layout.adPoleText2 f_rodzaj;
        private adKontrolki.Layout.adPoleText2 f_uwagi;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private adKontrolki.adGrupa adGrupa1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolki.adGrupa adGrupa2;
        private Produkcja.Interfejs.Kontrolki.adDoubleGridView f_pozycje;
        private Produkcja.Interfejs.Kontrolki.adDoubleGridView f_dokumenty;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton f_usunPozycje;
        private DevExpress.XtraEditors.SimpleButton f_dodajPozycje;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewButtonColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
    }
}
