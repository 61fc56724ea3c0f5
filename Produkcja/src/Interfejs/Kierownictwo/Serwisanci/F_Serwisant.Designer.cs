namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    partial class F_Serwisant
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Serwisant));
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_imie = new adKontrolki.Layout.adPoleText2();
            this.f_nazwisko = new adKontrolki.Layout.adPoleText2();
            this.f_telefon = new adKontrolki.Layout.adPoleText2();
            this.f_aktywny = new adKontrolki.Layout.adPoleCheckBox();
            this.f_firma = new adKontrolki.Layout.adPoleText2();
            this.f_adres = new adKontrolki.Layout.adPoleText2();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.f_haslo = new adKontrolki.Layout.adPoleText2();
            this.f_haslo2 = new adKontrolki.Layout.adPoleText2();
            this.f_konto = new adKontrolki.Layout.adPoleList();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.ep = new MyErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_imie.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwisko.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_telefon.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywny.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_firma.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_adres.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_haslo.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_haslo2.ValueControl.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            this.SuspendLayout();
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
            this.f_naglowek.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "Okno_serwisant";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(928, 300);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Dane nowego serwisanta";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.f_imie, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwisko, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_telefon, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_aktywny, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_firma, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_adres, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_haslo, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.f_haslo2, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.f_konto, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(924, 274);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // f_imie
            // 
            this.f_imie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_imie.Caption = "Imię:";
            this.f_imie.CaptionWidth = 150F;
            this.f_imie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_imie.Error = false;
            this.f_imie.LinkMode = false;
            this.f_imie.Location = new System.Drawing.Point(1, 1);
            this.f_imie.Margin = new System.Windows.Forms.Padding(0);
            this.f_imie.Name = "f_imie";
            this.f_imie.OddRow = false;
            this.f_imie.ReadOnly = false;
            this.f_imie.Size = new System.Drawing.Size(405, 25);
            this.f_imie.TabIndex = 0;
            this.f_imie.TextBack = "";
            this.f_imie.TylkoCyfry = false;
            this.f_imie.Value = "";
            this.f_imie.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_imie.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_imie.ValueControl.EditValue = "";
            this.f_imie.ValueControl.Error = false;
            this.f_imie.ValueControl.LinkMode = false;
            this.f_imie.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_imie.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_imie.ValueControl.Name = "adText21";
            this.f_imie.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_imie.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_imie.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_imie.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_imie.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_imie.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_imie.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_imie.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_imie.ValueControl.Properties.AutoHeight = false;
            this.f_imie.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_imie.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_imie.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_imie.ValueControl.TabIndex = 2;
            this.f_imie.ValueControl.TextBack = "";
            // 
            // f_nazwisko
            // 
            this.f_nazwisko.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwisko.Caption = "Nazwisko:";
            this.f_nazwisko.CaptionWidth = 150F;
            this.f_nazwisko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwisko.Error = false;
            this.f_nazwisko.LinkMode = false;
            this.f_nazwisko.Location = new System.Drawing.Point(407, 1);
            this.f_nazwisko.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwisko.Name = "f_nazwisko";
            this.f_nazwisko.OddRow = false;
            this.f_nazwisko.ReadOnly = false;
            this.f_nazwisko.Size = new System.Drawing.Size(405, 25);
            this.f_nazwisko.TabIndex = 0;
            this.f_nazwisko.TextBack = "";
            this.f_nazwisko.TylkoCyfry = false;
            this.f_nazwisko.Value = "";
            this.f_nazwisko.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_nazwisko.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwisko.ValueControl.EditValue = "";
            this.f_nazwisko.ValueControl.Error = false;
            this.f_nazwisko.ValueControl.LinkMode = false;
            this.f_nazwisko.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwisko.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwisko.ValueControl.Name = "adText21";
            this.f_nazwisko.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_nazwisko.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_nazwisko.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwisko.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwisko.ValueControl.Properties.AutoHeight = false;
            this.f_nazwisko.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwisko.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwisko.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_nazwisko.ValueControl.TabIndex = 2;
            this.f_nazwisko.ValueControl.TextBack = "";
            // 
            // f_telefon
            // 
            this.f_telefon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_telefon.Caption = "Telefon:";
            this.f_telefon.CaptionWidth = 150F;
            this.f_telefon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_telefon.Error = false;
            this.f_telefon.LinkMode = false;
            this.f_telefon.Location = new System.Drawing.Point(1, 27);
            this.f_telefon.Margin = new System.Windows.Forms.Padding(0);
            this.f_telefon.Name = "f_telefon";
            this.f_telefon.OddRow = true;
            this.f_telefon.ReadOnly = false;
            this.f_telefon.Size = new System.Drawing.Size(405, 25);
            this.f_telefon.TabIndex = 0;
            this.f_telefon.TextBack = "";
            this.f_telefon.TylkoCyfry = false;
            this.f_telefon.Value = "";
            this.f_telefon.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_telefon.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_telefon.ValueControl.EditValue = "";
            this.f_telefon.ValueControl.Error = false;
            this.f_telefon.ValueControl.LinkMode = false;
            this.f_telefon.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_telefon.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_telefon.ValueControl.Name = "adText21";
            this.f_telefon.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_telefon.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_telefon.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_telefon.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_telefon.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_telefon.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_telefon.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_telefon.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_telefon.ValueControl.Properties.AutoHeight = false;
            this.f_telefon.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_telefon.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_telefon.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_telefon.ValueControl.TabIndex = 2;
            this.f_telefon.ValueControl.TextBack = "";
            // 
            // f_aktywny
            // 
            this.f_aktywny.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywny.Caption = "Aktywny:";
            this.f_aktywny.CaptionWidth = 150F;
            this.f_aktywny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywny.Error = false;
            this.f_aktywny.FalseText = "(nieaktywny)";
            this.f_aktywny.Location = new System.Drawing.Point(407, 27);
            this.f_aktywny.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywny.Name = "f_aktywny";
            this.f_aktywny.OddRow = true;
            this.f_aktywny.ReadOnly = false;
            this.f_aktywny.Size = new System.Drawing.Size(405, 25);
            this.f_aktywny.TabIndex = 1;
            this.f_aktywny.TrueText = "(aktywny)";
            this.f_aktywny.Value = false;
            this.f_aktywny.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywny.ValueControl.Error = false;
            this.f_aktywny.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_aktywny.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_aktywny.ValueControl.Name = "adCheckBox1";
            this.f_aktywny.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_aktywny.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_aktywny.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_aktywny.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_aktywny.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_aktywny.ValueControl.Properties.Caption = "(nieaktywny)";
            this.f_aktywny.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_aktywny.ValueControl.TabIndex = 2;
            // 
            // f_firma
            // 
            this.f_firma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_firma.Caption = "Firma:";
            this.f_firma.CaptionWidth = 150F;
            this.f_firma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_firma.Error = false;
            this.f_firma.LinkMode = false;
            this.f_firma.Location = new System.Drawing.Point(1, 53);
            this.f_firma.Margin = new System.Windows.Forms.Padding(0);
            this.f_firma.Name = "f_firma";
            this.f_firma.OddRow = false;
            this.f_firma.ReadOnly = false;
            this.f_firma.Size = new System.Drawing.Size(405, 25);
            this.f_firma.TabIndex = 0;
            this.f_firma.TextBack = "";
            this.f_firma.TylkoCyfry = false;
            this.f_firma.Value = "";
            this.f_firma.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_firma.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_firma.ValueControl.EditValue = "";
            this.f_firma.ValueControl.Error = false;
            this.f_firma.ValueControl.LinkMode = false;
            this.f_firma.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_firma.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_firma.ValueControl.Name = "adText21";
            this.f_firma.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_firma.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_firma.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_firma.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_firma.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_firma.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_firma.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_firma.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_firma.ValueControl.Properties.AutoHeight = false;
            this.f_firma.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_firma.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_firma.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_firma.ValueControl.TabIndex = 2;
            this.f_firma.ValueControl.TextBack = "";
            // 
            // f_adres
            // 
            this.f_adres.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_adres.Caption = "Adres firmy:";
            this.f_adres.CaptionWidth = 150F;
            this.f_adres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_adres.Error = false;
            this.f_adres.LinkMode = false;
            this.f_adres.Location = new System.Drawing.Point(1, 79);
            this.f_adres.Margin = new System.Windows.Forms.Padding(0);
            this.f_adres.Name = "f_adres";
            this.f_adres.OddRow = true;
            this.f_adres.ReadOnly = false;
            this.f_adres.Size = new System.Drawing.Size(405, 25);
            this.f_adres.TabIndex = 0;
            this.f_adres.TextBack = "";
            this.f_adres.TylkoCyfry = false;
            this.f_adres.Value = "";
            this.f_adres.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_adres.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_adres.ValueControl.EditValue = "";
            this.f_adres.ValueControl.Error = false;
            this.f_adres.ValueControl.LinkMode = false;
            this.f_adres.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_adres.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_adres.ValueControl.Name = "adText21";
            this.f_adres.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_adres.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_adres.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_adres.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_adres.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_adres.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_adres.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_adres.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_adres.ValueControl.Properties.AutoHeight = false;
            this.f_adres.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_adres.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_adres.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_adres.ValueControl.TabIndex = 2;
            this.f_adres.ValueControl.TextBack = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.serwisant;
            this.pictureBox1.Location = new System.Drawing.Point(813, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel2.SetRowSpan(this.pictureBox1, 5);
            this.pictureBox1.Size = new System.Drawing.Size(110, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // f_haslo
            // 
            this.f_haslo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_haslo.Caption = "Hasło:";
            this.f_haslo.CaptionWidth = 150F;
            this.f_haslo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_haslo.Error = false;
            this.f_haslo.LinkMode = false;
            this.f_haslo.Location = new System.Drawing.Point(1, 105);
            this.f_haslo.Margin = new System.Windows.Forms.Padding(0);
            this.f_haslo.Name = "f_haslo";
            this.f_haslo.OddRow = false;
            this.f_haslo.ReadOnly = false;
            this.f_haslo.Size = new System.Drawing.Size(405, 25);
            this.f_haslo.TabIndex = 0;
            this.f_haslo.TextBack = "";
            this.f_haslo.TylkoCyfry = false;
            this.f_haslo.Value = "";
            this.f_haslo.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_haslo.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_haslo.ValueControl.EditValue = "";
            this.f_haslo.ValueControl.Error = false;
            this.f_haslo.ValueControl.LinkMode = false;
            this.f_haslo.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_haslo.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_haslo.ValueControl.Name = "adText21";
            this.f_haslo.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_haslo.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_haslo.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_haslo.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_haslo.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_haslo.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_haslo.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_haslo.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_haslo.ValueControl.Properties.AutoHeight = false;
            this.f_haslo.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_haslo.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_haslo.ValueControl.Properties.PasswordChar = '*';
            this.f_haslo.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_haslo.ValueControl.TabIndex = 2;
            this.f_haslo.ValueControl.TextBack = "";
            // 
            // f_haslo2
            // 
            this.f_haslo2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_haslo2.Caption = "Potwierdź hasło:";
            this.f_haslo2.CaptionWidth = 150F;
            this.f_haslo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_haslo2.Error = false;
            this.f_haslo2.LinkMode = false;
            this.f_haslo2.Location = new System.Drawing.Point(1, 131);
            this.f_haslo2.Margin = new System.Windows.Forms.Padding(0);
            this.f_haslo2.Name = "f_haslo2";
            this.f_haslo2.OddRow = true;
            this.f_haslo2.ReadOnly = false;
            this.f_haslo2.Size = new System.Drawing.Size(405, 25);
            this.f_haslo2.TabIndex = 0;
            this.f_haslo2.TextBack = "";
            this.f_haslo2.TylkoCyfry = false;
            this.f_haslo2.Value = "";
            this.f_haslo2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_haslo2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_haslo2.ValueControl.EditValue = "";
            this.f_haslo2.ValueControl.Error = false;
            this.f_haslo2.ValueControl.LinkMode = false;
            this.f_haslo2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_haslo2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_haslo2.ValueControl.Name = "adText21";
            this.f_haslo2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_haslo2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_haslo2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_haslo2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_haslo2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_haslo2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_haslo2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_haslo2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_haslo2.ValueControl.Properties.AutoHeight = false;
            this.f_haslo2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_haslo2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_haslo2.ValueControl.Properties.PasswordChar = '*';
            this.f_haslo2.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_haslo2.ValueControl.TabIndex = 2;
            this.f_haslo2.ValueControl.TextBack = "";
            // 
            // f_konto
            // 
            this.f_konto.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_konto.Caption = "Konto subiekta:";
            this.f_konto.CaptionWidth = 150F;
            this.f_konto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_konto.Error = false;
            this.f_konto.Location = new System.Drawing.Point(407, 105);
            this.f_konto.Margin = new System.Windows.Forms.Padding(0);
            this.f_konto.Name = "f_konto";
            this.f_konto.OddRow = false;
            this.f_konto.ReadOnly = false;
            this.f_konto.Size = new System.Drawing.Size(405, 25);
            this.f_konto.TabIndex = 13;
            this.f_konto.Value = null;
            this.f_konto.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_konto.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_konto.ValueControl.Error = false;
            this.f_konto.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_konto.ValueControl.FormattingEnabled = true;
            this.f_konto.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_konto.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_konto.ValueControl.Name = "adList1";
            this.f_konto.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_konto.ValueControl.TabIndex = 2;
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(934, 361);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 309);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(928, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(701, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 9;
            this.f_zapisz.Text = "&Dodaj serwisanta";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            this.ep.ErrorColor = System.Drawing.Color.Pink;
            // 
            // F_Serwisant
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(934, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "F_Serwisant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serwisant - Nowy";
            this.Load += new System.EventHandler(this.F_Serwisant_Load);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_imie.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwisko.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_telefon.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywny.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_firma.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_adres.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_haslo.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_haslo2.ValueControl.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MyErrorProvider ep;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_imie;
        private adKontrolki.Layout.adPoleText2 f_nazwisko;
        private adKontrolki.Layout.adPoleText2 f_telefon;
        private adKontrolki.Layout.adPoleCheckBox f_aktywny;
        private adKontrolki.Layout.adPoleText2 f_firma;
        private adKontrolki.Layout.adPoleText2 f_adres;
        private adKontrolki.Layout.adPoleText2 f_haslo;
        private adKontrolki.Layout.adPoleText2 f_haslo2;
        private adKontrolki.Layout.adPoleList f_konto;
    }
}
