namespace Produkcja.Interfejs.Kierownictwo.Uzytkownicy
{
    partial class F_Uzytkownik
    {
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MyErrorProvider ep;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_imie;
        private adKontrolki.Layout.adPoleText2 f_nazwisko;
        private adKontrolki.Layout.adPoleCheckBox f_aktywny;
        private adKontrolki.Layout.adPoleText2 f_nazwaSkrocona;
        private adKontrolki.Layout.adPoleList f_halaMagazyniera;
        private DevExpress.XtraEditors.SimpleButton f_zmianaPIN;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.Layout.adPoleNumeric f_autoWylogowanie;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button f_sczytajRFID;
        private adKontrolki.Layout.adPoleText2 f_rfid;
        private DevExpress.XtraEditors.GroupControl f_przetwarzanie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Uzytkownik));
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_autoWylogowanie = new adKontrolki.Layout.adPoleNumeric();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_imie = new adKontrolki.Layout.adPoleText2();
            this.f_nazwisko = new adKontrolki.Layout.adPoleText2();
            this.f_aktywny = new adKontrolki.Layout.adPoleCheckBox();
            this.f_nazwaSkrocona = new adKontrolki.Layout.adPoleText2();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.f_halaMagazyniera = new adKontrolki.Layout.adPoleList();
            this.f_zmianaPIN = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.ep = new MyErrorProvider(this.components);
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.f_sczytajRFID = new System.Windows.Forms.Button();
            this.f_rfid = new adKontrolki.Layout.adPoleText2();
            this.f_przetwarzanie = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_autoWylogowanie.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_autoWylogowanie.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_imie.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwisko.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywny.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwaSkrocona.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_halaMagazyniera.ValueDisabledControl.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_rfid.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_przetwarzanie)).BeginInit();
            this.f_przetwarzanie.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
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
            this.f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "Okno_użytkownik";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(928, 300);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Dane użytkownika";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_imie, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwisko, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_aktywny, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwaSkrocona, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_halaMagazyniera, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_zmianaPIN, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(924, 274);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.f_autoWylogowanie, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.adLabel1, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(407, 79);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(405, 25);
            this.tableLayoutPanel4.TabIndex = 17;
            // 
            // f_autoWylogowanie
            // 
            this.f_autoWylogowanie.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_autoWylogowanie.Caption = "Automatyczne wylogowanie:";
            this.f_autoWylogowanie.CaptionWidth = 150F;
            this.f_autoWylogowanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_autoWylogowanie.Error = false;
            this.f_autoWylogowanie.Location = new System.Drawing.Point(0, 0);
            this.f_autoWylogowanie.Margin = new System.Windows.Forms.Padding(0);
            this.f_autoWylogowanie.Name = "f_autoWylogowanie";
            this.f_autoWylogowanie.OddRow = true;
            this.f_autoWylogowanie.ReadOnly = false;
            this.f_autoWylogowanie.Size = new System.Drawing.Size(205, 25);
            this.f_autoWylogowanie.TabIndex = 15;
            this.f_autoWylogowanie.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_autoWylogowanie.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_autoWylogowanie.ValueControl.Error = false;
            this.f_autoWylogowanie.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_autoWylogowanie.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_autoWylogowanie.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_autoWylogowanie.ValueControl.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.f_autoWylogowanie.ValueControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.f_autoWylogowanie.ValueControl.Name = "adNumeric1";
            this.f_autoWylogowanie.ValueControl.Size = new System.Drawing.Size(51, 21);
            this.f_autoWylogowanie.ValueControl.TabIndex = 4;
            this.f_autoWylogowanie.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_autoWylogowanie.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_autoWylogowanie.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_autoWylogowanie.ValueDisabledControl.EditValue = " 0";
            this.f_autoWylogowanie.ValueDisabledControl.Error = false;
            this.f_autoWylogowanie.ValueDisabledControl.LinkMode = false;
            this.f_autoWylogowanie.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_autoWylogowanie.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_autoWylogowanie.ValueDisabledControl.Name = "adText1";
            this.f_autoWylogowanie.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_autoWylogowanie.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_autoWylogowanie.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_autoWylogowanie.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_autoWylogowanie.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_autoWylogowanie.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_autoWylogowanie.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_autoWylogowanie.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_autoWylogowanie.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_autoWylogowanie.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_autoWylogowanie.ValueDisabledControl.TabIndex = 3;
            this.f_autoWylogowanie.ValueDisabledControl.TextBack = "";
            this.f_autoWylogowanie.ValueDisabledControl.Visible = false;
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(208, 0);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(194, 25);
            this.adLabel1.TabIndex = 16;
            this.adLabel1.Text = "minut (0-nigdy, -1 z ust. globalnych)";
            this.adLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f_imie
            // 
            this.f_imie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_imie.Caption = "Imię:";
            this.f_imie.CaptionWidth = 150F;
            this.f_imie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_imie.Error = false;
            this.f_imie.LinkMode = false;
            this.f_imie.Location = new System.Drawing.Point(1, 27);
            this.f_imie.Margin = new System.Windows.Forms.Padding(0);
            this.f_imie.Name = "f_imie";
            this.f_imie.OddRow = true;
            this.f_imie.ReadOnly = true;
            this.f_imie.Size = new System.Drawing.Size(405, 25);
            this.f_imie.TabIndex = 2;
            this.f_imie.TextBack = "";
            this.f_imie.TylkoCyfry = false;
            this.f_imie.Value = "";
            this.f_imie.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_imie.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_imie.ValueControl.EditValue = "";
            this.f_imie.ValueControl.Error = false;
            this.f_imie.ValueControl.LinkMode = false;
            this.f_imie.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_imie.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_imie.ValueControl.Name = "adText21";
            this.f_imie.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_imie.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_imie.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_imie.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_imie.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_imie.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_imie.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_imie.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_imie.ValueControl.Properties.AutoHeight = false;
            this.f_imie.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_imie.ValueControl.Properties.ReadOnly = true;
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
            this.f_nazwisko.Location = new System.Drawing.Point(407, 27);
            this.f_nazwisko.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwisko.Name = "f_nazwisko";
            this.f_nazwisko.OddRow = true;
            this.f_nazwisko.ReadOnly = true;
            this.f_nazwisko.Size = new System.Drawing.Size(405, 25);
            this.f_nazwisko.TabIndex = 3;
            this.f_nazwisko.TextBack = "";
            this.f_nazwisko.TylkoCyfry = false;
            this.f_nazwisko.Value = "";
            this.f_nazwisko.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_nazwisko.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwisko.ValueControl.EditValue = "";
            this.f_nazwisko.ValueControl.Error = false;
            this.f_nazwisko.ValueControl.LinkMode = false;
            this.f_nazwisko.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwisko.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwisko.ValueControl.Name = "adText21";
            this.f_nazwisko.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nazwisko.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwisko.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwisko.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwisko.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwisko.ValueControl.Properties.AutoHeight = false;
            this.f_nazwisko.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwisko.ValueControl.Properties.ReadOnly = true;
            this.f_nazwisko.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_nazwisko.ValueControl.TabIndex = 2;
            this.f_nazwisko.ValueControl.TextBack = "";
            // 
            // f_aktywny
            // 
            this.f_aktywny.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywny.Caption = "Aktywny:";
            this.f_aktywny.CaptionWidth = 150F;
            this.f_aktywny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywny.Error = false;
            this.f_aktywny.FalseText = "(nieaktywny)";
            this.f_aktywny.Location = new System.Drawing.Point(1, 1);
            this.f_aktywny.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywny.Name = "f_aktywny";
            this.f_aktywny.OddRow = false;
            this.f_aktywny.ReadOnly = true;
            this.f_aktywny.Size = new System.Drawing.Size(405, 25);
            this.f_aktywny.TabIndex = 1;
            this.f_aktywny.TrueText = "(aktywny)";
            this.f_aktywny.Value = false;
            this.f_aktywny.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywny.ValueControl.Error = false;
            this.f_aktywny.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_aktywny.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_aktywny.ValueControl.Name = "adCheckBox1";
            this.f_aktywny.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_aktywny.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_aktywny.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_aktywny.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_aktywny.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_aktywny.ValueControl.Properties.Caption = "(nieaktywny)";
            this.f_aktywny.ValueControl.Properties.ReadOnly = true;
            this.f_aktywny.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_aktywny.ValueControl.TabIndex = 2;
            // 
            // f_nazwaSkrocona
            // 
            this.f_nazwaSkrocona.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwaSkrocona.Caption = "Nazwa skrócona:";
            this.f_nazwaSkrocona.CaptionWidth = 150F;
            this.f_nazwaSkrocona.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwaSkrocona.Error = false;
            this.f_nazwaSkrocona.LinkMode = false;
            this.f_nazwaSkrocona.Location = new System.Drawing.Point(1, 53);
            this.f_nazwaSkrocona.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwaSkrocona.Name = "f_nazwaSkrocona";
            this.f_nazwaSkrocona.OddRow = true;
            this.f_nazwaSkrocona.ReadOnly = false;
            this.f_nazwaSkrocona.Size = new System.Drawing.Size(405, 25);
            this.f_nazwaSkrocona.TabIndex = 0;
            this.f_nazwaSkrocona.TextBack = "";
            this.f_nazwaSkrocona.TylkoCyfry = false;
            this.f_nazwaSkrocona.Value = "";
            this.f_nazwaSkrocona.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_nazwaSkrocona.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwaSkrocona.ValueControl.EditValue = "";
            this.f_nazwaSkrocona.ValueControl.Error = false;
            this.f_nazwaSkrocona.ValueControl.LinkMode = false;
            this.f_nazwaSkrocona.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwaSkrocona.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwaSkrocona.ValueControl.Name = "adText21";
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwaSkrocona.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwaSkrocona.ValueControl.Properties.AutoHeight = false;
            this.f_nazwaSkrocona.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwaSkrocona.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwaSkrocona.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_nazwaSkrocona.ValueControl.TabIndex = 2;
            this.f_nazwaSkrocona.ValueControl.TextBack = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.manager;
            this.pictureBox1.Location = new System.Drawing.Point(813, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.tableLayoutPanel2.SetRowSpan(this.pictureBox1, 4);
            this.pictureBox1.Size = new System.Drawing.Size(110, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // f_halaMagazyniera
            // 
            this.f_halaMagazyniera.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_halaMagazyniera.Caption = "Hala Magazyniera:";
            this.f_halaMagazyniera.CaptionControl.AutoSize = true;
            this.f_halaMagazyniera.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_halaMagazyniera.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_halaMagazyniera.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_halaMagazyniera.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_halaMagazyniera.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_halaMagazyniera.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_halaMagazyniera.CaptionControl.Name = "adCaption1";
            this.f_halaMagazyniera.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_halaMagazyniera.CaptionControl.TabIndex = 1;
            this.f_halaMagazyniera.CaptionControl.Text = "Hala Magazyniera:";
            this.f_halaMagazyniera.CaptionWidth = 150F;
            this.f_halaMagazyniera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_halaMagazyniera.Error = false;
            this.f_halaMagazyniera.Location = new System.Drawing.Point(1, 79);
            this.f_halaMagazyniera.Margin = new System.Windows.Forms.Padding(0);
            this.f_halaMagazyniera.Name = "f_halaMagazyniera";
            this.f_halaMagazyniera.OddRow = true;
            this.f_halaMagazyniera.ReadOnly = false;
            this.f_halaMagazyniera.Size = new System.Drawing.Size(405, 25);
            this.f_halaMagazyniera.TabIndex = 13;
            this.f_halaMagazyniera.Value = null;
            this.f_halaMagazyniera.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_halaMagazyniera.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_halaMagazyniera.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_halaMagazyniera.ValueControl.Error = false;
            this.f_halaMagazyniera.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_halaMagazyniera.ValueControl.FormattingEnabled = true;
            this.f_halaMagazyniera.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_halaMagazyniera.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_halaMagazyniera.ValueControl.Name = "adList1";
            this.f_halaMagazyniera.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_halaMagazyniera.ValueControl.TabIndex = 2;
            this.f_halaMagazyniera.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_halaMagazyniera.ValueDisabledControl.Error = false;
            this.f_halaMagazyniera.ValueDisabledControl.LinkMode = false;
            this.f_halaMagazyniera.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_halaMagazyniera.ValueDisabledControl.Name = "adText1";
            this.f_halaMagazyniera.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_halaMagazyniera.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_halaMagazyniera.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_halaMagazyniera.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_halaMagazyniera.ValueDisabledControl.TabIndex = 3;
            this.f_halaMagazyniera.ValueDisabledControl.TextBack = "";
            this.f_halaMagazyniera.ValueDisabledControl.Visible = false;
            this.f_halaMagazyniera.Visible = false;
            // 
            // f_zmianaPIN
            // 
            this.f_zmianaPIN.Appearance.BackColor = System.Drawing.Color.Silver;
            this.f_zmianaPIN.Appearance.BackColor2 = System.Drawing.Color.Silver;
            this.f_zmianaPIN.Appearance.Options.UseBackColor = true;
            this.f_zmianaPIN.Image = global::Produkcja.Properties.Resources.edit;
            this.f_zmianaPIN.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_zmianaPIN.Location = new System.Drawing.Point(409, 55);
            this.f_zmianaPIN.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
            this.f_zmianaPIN.Name = "f_zmianaPIN";
            this.f_zmianaPIN.Size = new System.Drawing.Size(131, 22);
            this.f_zmianaPIN.TabIndex = 14;
            this.f_zmianaPIN.Text = " Zmień PIN";
            this.f_zmianaPIN.Click += new System.EventHandler(this.f_zmianaPIN_Click);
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
            this.f_zapisz.TabIndex = 0;
            this.f_zapisz.Text = "&Zapisz";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            this.ep.ErrorColor = System.Drawing.Color.Pink;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel5.Controls.Add(this.f_sczytajRFID, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_rfid, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(1, 105);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(405, 25);
            this.tableLayoutPanel5.TabIndex = 18;
            // 
            // f_sczytajRFID
            // 
            this.f_sczytajRFID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_sczytajRFID.Location = new System.Drawing.Point(306, 1);
            this.f_sczytajRFID.Margin = new System.Windows.Forms.Padding(1);
            this.f_sczytajRFID.Name = "f_sczytajRFID";
            this.f_sczytajRFID.Size = new System.Drawing.Size(98, 23);
            this.f_sczytajRFID.TabIndex = 0;
            this.f_sczytajRFID.Text = "(sczytaj)";
            this.f_sczytajRFID.UseVisualStyleBackColor = true;
            this.f_sczytajRFID.Click += new System.EventHandler(this.f_sczytajRFID_Click);
            // 
            // f_rfid
            // 
            this.f_rfid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_rfid.Caption = "Karta NFC:";
            this.f_rfid.CaptionWidth = 150F;
            this.f_rfid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rfid.Error = false;
            this.f_rfid.LinkMode = false;
            this.f_rfid.Location = new System.Drawing.Point(0, 0);
            this.f_rfid.Margin = new System.Windows.Forms.Padding(0);
            this.f_rfid.Name = "f_rfid";
            this.f_rfid.OddRow = false;
            this.f_rfid.ReadOnly = true;
            this.f_rfid.Size = new System.Drawing.Size(305, 25);
            this.f_rfid.TabIndex = 1;
            this.f_rfid.TextBack = "";
            this.f_rfid.TylkoCyfry = false;
            this.f_rfid.Value = "";
            this.f_rfid.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rfid.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rfid.ValueControl.EditValue = "";
            this.f_rfid.ValueControl.Error = false;
            this.f_rfid.ValueControl.LinkMode = false;
            this.f_rfid.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_rfid.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rfid.ValueControl.Name = "adText21";
            this.f_rfid.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rfid.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rfid.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_rfid.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_rfid.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_rfid.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rfid.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_rfid.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_rfid.ValueControl.Properties.AutoHeight = false;
            this.f_rfid.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rfid.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_rfid.ValueControl.Properties.ReadOnly = true;
            this.f_rfid.ValueControl.Size = new System.Drawing.Size(151, 21);
            this.f_rfid.ValueControl.TabIndex = 2;
            this.f_rfid.ValueControl.TextBack = "";
            // 
            // f_przetwarzanie
            // 
            this.f_przetwarzanie.Controls.Add(this.tableLayoutPanel6);
            this.f_przetwarzanie.Location = new System.Drawing.Point(913, 84);
            this.f_przetwarzanie.Name = "f_przetwarzanie";
            this.f_przetwarzanie.Size = new System.Drawing.Size(508, 193);
            this.f_przetwarzanie.TabIndex = 44;
            this.f_przetwarzanie.Text = "Czytnik NFC...";
            this.f_przetwarzanie.Visible = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(2, 21);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(504, 170);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.label1.Location = new System.Drawing.Point(3, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(498, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Przyłóż kartę zbliżeniową do czytnika kart";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // F_Uzytkownik
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(934, 361);
            this.Controls.Add(this.f_przetwarzanie);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "F_Uzytkownik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Użytkownik";
            this.Load += new System.EventHandler(this.F_Serwisant_Load);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_autoWylogowanie.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_autoWylogowanie.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_imie.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwisko.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywny.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwaSkrocona.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_halaMagazyniera.ValueDisabledControl.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_rfid.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_przetwarzanie)).EndInit();
            this.f_przetwarzanie.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
