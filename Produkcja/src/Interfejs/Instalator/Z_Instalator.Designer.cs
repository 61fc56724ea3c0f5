namespace Produkcja.Interfejs.Instalator
{
    partial class Z_Instalator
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adSliderPanel1 = new adKontrolki.adSliderPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.z_instalator_02Licencja = new System.Windows.Forms.TabPage();
            this.z_instalator_03Opiekun = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.z_instalator_07Harmonogram = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.z_instalator_09Serwisanci = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.z_instalator_13Magazyny = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new adKontrolki.adGrupa();
            this.f_op_XX = new System.Windows.Forms.RadioButton();
            this.f_op_X = new System.Windows.Forms.RadioButton();
            this.f_op_magazyny = new System.Windows.Forms.RadioButton();
            this.f_op_pracownicy = new System.Windows.Forms.RadioButton();
            this.f_op_serwisanci = new System.Windows.Forms.RadioButton();
            this.f_op_stanowiska = new System.Windows.Forms.RadioButton();
            this.f_op_stacje = new System.Windows.Forms.RadioButton();
            this.f_op_harmonogram = new System.Windows.Forms.RadioButton();
            this.f_op_uzytkownicy = new System.Windows.Forms.RadioButton();
            this.groupControl1 = new adKontrolki.adGrupa();
            this.f_op_serwer = new System.Windows.Forms.RadioButton();
            this.f_op_tabele = new System.Windows.Forms.RadioButton();
            this.f_op_baza = new System.Windows.Forms.RadioButton();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.f_op_opiekun = new System.Windows.Forms.RadioButton();
            this.f_op_licencja = new System.Windows.Forms.RadioButton();
            this.f_op_laczenie = new System.Windows.Forms.RadioButton();
            this.z_Instalator_00Powitalny = new Produkcja.Interfejs.Instalator.Z_Instalator_00Powitalny();
            this.z_instalator_01BazyGT1 = new Produkcja.Interfejs.Instalator.Z_instalator_01BazyGT();
            this.z_Instalator_02Licencja1 = new Produkcja.Interfejs.Instalator.Z_Instalator_02Licencja();
            this.z_Instalator_03Opiekun1 = new Produkcja.Interfejs.Instalator.Z_Instalator_03Opiekun();
            this.z_Instalator_04LaczenieZSerwerem1 = new Produkcja.Interfejs.Instalator.Z_Instalator_04LaczenieZSerwerem();
            this.z_Instalator_05WyborBazy1 = new Produkcja.Interfejs.Instalator.Z_Instalator_05WyborBazy();
            this.z_Instalator_06InstalacjaBazy1 = new Produkcja.Interfejs.Instalator.Z_Instalator_06InstalacjaBazy();
            this.z_Instalator_07Harmonogram1 = new Produkcja.Interfejs.Instalator.Z_Instalator_07Harmonogram();
            this.z_Instalator_08Uzytkownicy1 = new Produkcja.Interfejs.Instalator.Z_Instalator_08Uzytkownicy();
            this.z_Instalator_09Serwisanci1 = new Produkcja.Interfejs.Instalator.Z_Instalator_09Serwisanci();
            this.z_Instalator_10StacjeRobocze1 = new Produkcja.Interfejs.Instalator.Z_Instalator_10StacjeRobocze();
            this.z_Instalator_11Pracownicy1 = new Produkcja.Interfejs.Instalator.Z_Instalator_11Pracownicy();
            this.z_Instalator_12Stanowiska1 = new Produkcja.Interfejs.Instalator.Z_Instalator_12Stanowiska();
            this.z_Instalator_13Magazyny1 = new Produkcja.Interfejs.Instalator.Z_Instalator_13Magazyny();
            this.z_Instalator_14Finalizacja1 = new Produkcja.Interfejs.Instalator.Z_Instalator_14Finalizacja();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.adSliderPanel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.z_instalator_02Licencja.SuspendLayout();
            this.z_instalator_03Opiekun.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.z_instalator_07Harmonogram.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.z_instalator_09Serwisanci.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.z_instalator_13Magazyny.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 950F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 540F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1040, 565);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.LightGray;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.adSliderPanel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(45, 12);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(950, 540);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // adSliderPanel1
            // 
            this.adSliderPanel1.Controls.Add(this.tabPage1);
            this.adSliderPanel1.Controls.Add(this.tabPage2);
            this.adSliderPanel1.Controls.Add(this.z_instalator_02Licencja);
            this.adSliderPanel1.Controls.Add(this.z_instalator_03Opiekun);
            this.adSliderPanel1.Controls.Add(this.tabPage5);
            this.adSliderPanel1.Controls.Add(this.tabPage6);
            this.adSliderPanel1.Controls.Add(this.tabPage7);
            this.adSliderPanel1.Controls.Add(this.z_instalator_07Harmonogram);
            this.adSliderPanel1.Controls.Add(this.tabPage9);
            this.adSliderPanel1.Controls.Add(this.z_instalator_09Serwisanci);
            this.adSliderPanel1.Controls.Add(this.tabPage11);
            this.adSliderPanel1.Controls.Add(this.tabPage12);
            this.adSliderPanel1.Controls.Add(this.tabPage13);
            this.adSliderPanel1.Controls.Add(this.z_instalator_13Magazyny);
            this.adSliderPanel1.Controls.Add(this.tabPage15);
            this.adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSliderPanel1.Location = new System.Drawing.Point(0, 70);
            this.adSliderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.adSliderPanel1.Name = "adSliderPanel1";
            this.adSliderPanel1.SelectedIndex = 0;
            this.adSliderPanel1.Size = new System.Drawing.Size(950, 470);
            this.adSliderPanel1.TabIndex = 0;
            this.adSliderPanel1.WylaczPrzewijanie = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.z_Instalator_00Powitalny);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(942, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Powitalny";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.z_instalator_01BazyGT1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(942, 444);
            this.tabPage2.TabIndex = 12;
            this.tabPage2.Text = "BazyGT";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // z_instalator_02Licencja
            // 
            this.z_instalator_02Licencja.Controls.Add(this.z_Instalator_02Licencja1);
            this.z_instalator_02Licencja.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_02Licencja.Name = "z_instalator_02Licencja";
            this.z_instalator_02Licencja.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_02Licencja.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_02Licencja.TabIndex = 13;
            this.z_instalator_02Licencja.Text = "Licencja";
            this.z_instalator_02Licencja.UseVisualStyleBackColor = true;
            // 
            // z_instalator_03Opiekun
            // 
            this.z_instalator_03Opiekun.Controls.Add(this.z_Instalator_03Opiekun1);
            this.z_instalator_03Opiekun.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_03Opiekun.Name = "z_instalator_03Opiekun";
            this.z_instalator_03Opiekun.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_03Opiekun.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_03Opiekun.TabIndex = 14;
            this.z_instalator_03Opiekun.Text = "Opiekun";
            this.z_instalator_03Opiekun.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.z_Instalator_04LaczenieZSerwerem1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(942, 444);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "Serwer";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.z_Instalator_05WyborBazy1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(942, 444);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "Baza";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.z_Instalator_06InstalacjaBazy1);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(942, 444);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "Tabele";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // z_instalator_07Harmonogram
            // 
            this.z_instalator_07Harmonogram.Controls.Add(this.z_Instalator_07Harmonogram1);
            this.z_instalator_07Harmonogram.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_07Harmonogram.Name = "z_instalator_07Harmonogram";
            this.z_instalator_07Harmonogram.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_07Harmonogram.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_07Harmonogram.TabIndex = 15;
            this.z_instalator_07Harmonogram.Text = "Harmonogram";
            this.z_instalator_07Harmonogram.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.z_Instalator_08Uzytkownicy1);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(942, 444);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "Użytkownicy";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // z_instalator_09Serwisanci
            // 
            this.z_instalator_09Serwisanci.Controls.Add(this.z_Instalator_09Serwisanci1);
            this.z_instalator_09Serwisanci.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_09Serwisanci.Name = "z_instalator_09Serwisanci";
            this.z_instalator_09Serwisanci.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_09Serwisanci.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_09Serwisanci.TabIndex = 16;
            this.z_instalator_09Serwisanci.Text = "Serwisanci";
            this.z_instalator_09Serwisanci.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.z_Instalator_10StacjeRobocze1);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(942, 444);
            this.tabPage11.TabIndex = 6;
            this.tabPage11.Text = "StacjeRobocze";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.z_Instalator_11Pracownicy1);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(942, 444);
            this.tabPage12.TabIndex = 7;
            this.tabPage12.Text = "Pracownicy";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.z_Instalator_12Stanowiska1);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(942, 444);
            this.tabPage13.TabIndex = 8;
            this.tabPage13.Text = "Stanowiska";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // z_instalator_13Magazyny
            // 
            this.z_instalator_13Magazyny.Controls.Add(this.z_Instalator_13Magazyny1);
            this.z_instalator_13Magazyny.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_13Magazyny.Name = "z_instalator_13Magazyny";
            this.z_instalator_13Magazyny.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_13Magazyny.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_13Magazyny.TabIndex = 17;
            this.z_instalator_13Magazyny.Text = "Magazyny";
            this.z_instalator_13Magazyny.UseVisualStyleBackColor = true;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.z_Instalator_14Finalizacja1);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(942, 444);
            this.tabPage15.TabIndex = 11;
            this.tabPage15.Text = "Pożegnalny";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.73684F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.94737F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.21053F));
            this.tableLayoutPanel3.Controls.Add(this.groupControl2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_naglowek, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(950, 70);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.groupControl2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl2.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.groupControl2.Controls.Add(this.f_op_XX);
            this.groupControl2.Controls.Add(this.f_op_X);
            this.groupControl2.Controls.Add(this.f_op_magazyny);
            this.groupControl2.Controls.Add(this.f_op_pracownicy);
            this.groupControl2.Controls.Add(this.f_op_serwisanci);
            this.groupControl2.Controls.Add(this.f_op_stanowiska);
            this.groupControl2.Controls.Add(this.f_op_stacje);
            this.groupControl2.Controls.Add(this.f_op_harmonogram);
            this.groupControl2.Controls.Add(this.f_op_uzytkownicy);
            this.groupControl2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.HasloWiki = "";
            this.groupControl2.Location = new System.Drawing.Point(472, 0);
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(478, 70);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Konfiguracja rozruchowa Produkcji GT";
            this.groupControl2.Zwiniety = false;
            this.groupControl2.ZwinOdwrotneIkony = false;
            this.groupControl2.ZwinRozwin = false;
            // 
            // f_op_XX
            // 
            this.f_op_XX.AutoSize = true;
            this.f_op_XX.Enabled = false;
            this.f_op_XX.Location = new System.Drawing.Point(365, 51);
            this.f_op_XX.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_XX.Name = "f_op_XX";
            this.f_op_XX.Size = new System.Drawing.Size(34, 17);
            this.f_op_XX.TabIndex = 8;
            this.f_op_XX.Text = "---";
            this.f_op_XX.UseVisualStyleBackColor = true;
            this.f_op_XX.Visible = false;
            // 
            // f_op_X
            // 
            this.f_op_X.AutoSize = true;
            this.f_op_X.Enabled = false;
            this.f_op_X.Location = new System.Drawing.Point(345, 36);
            this.f_op_X.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_X.Name = "f_op_X";
            this.f_op_X.Size = new System.Drawing.Size(34, 17);
            this.f_op_X.TabIndex = 7;
            this.f_op_X.Text = "---";
            this.f_op_X.UseVisualStyleBackColor = true;
            this.f_op_X.Visible = false;
            // 
            // f_op_magazyny
            // 
            this.f_op_magazyny.AutoSize = true;
            this.f_op_magazyny.Enabled = false;
            this.f_op_magazyny.Location = new System.Drawing.Point(325, 21);
            this.f_op_magazyny.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_magazyny.Name = "f_op_magazyny";
            this.f_op_magazyny.Size = new System.Drawing.Size(133, 17);
            this.f_op_magazyny.TabIndex = 6;
            this.f_op_magazyny.Text = "13. Wybór magazynów";
            this.f_op_magazyny.UseVisualStyleBackColor = true;
            // 
            // f_op_pracownicy
            // 
            this.f_op_pracownicy.AutoSize = true;
            this.f_op_pracownicy.Enabled = false;
            this.f_op_pracownicy.Location = new System.Drawing.Point(185, 36);
            this.f_op_pracownicy.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_pracownicy.Name = "f_op_pracownicy";
            this.f_op_pracownicy.Size = new System.Drawing.Size(98, 17);
            this.f_op_pracownicy.TabIndex = 4;
            this.f_op_pracownicy.Text = "11. Pracownicy";
            this.f_op_pracownicy.UseVisualStyleBackColor = true;
            // 
            // f_op_serwisanci
            // 
            this.f_op_serwisanci.AutoSize = true;
            this.f_op_serwisanci.Enabled = false;
            this.f_op_serwisanci.Location = new System.Drawing.Point(45, 51);
            this.f_op_serwisanci.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_serwisanci.Name = "f_op_serwisanci";
            this.f_op_serwisanci.Size = new System.Drawing.Size(88, 17);
            this.f_op_serwisanci.TabIndex = 2;
            this.f_op_serwisanci.Text = "9. Serwisanci";
            this.f_op_serwisanci.UseVisualStyleBackColor = true;
            // 
            // f_op_stanowiska
            // 
            this.f_op_stanowiska.AutoSize = true;
            this.f_op_stanowiska.Enabled = false;
            this.f_op_stanowiska.Location = new System.Drawing.Point(205, 51);
            this.f_op_stanowiska.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_stanowiska.Name = "f_op_stanowiska";
            this.f_op_stanowiska.Size = new System.Drawing.Size(98, 17);
            this.f_op_stanowiska.TabIndex = 5;
            this.f_op_stanowiska.Text = "12. Stanowiska";
            this.f_op_stanowiska.UseVisualStyleBackColor = true;
            // 
            // f_op_stacje
            // 
            this.f_op_stacje.AutoSize = true;
            this.f_op_stacje.Enabled = false;
            this.f_op_stacje.Location = new System.Drawing.Point(165, 21);
            this.f_op_stacje.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_stacje.Name = "f_op_stacje";
            this.f_op_stacje.Size = new System.Drawing.Size(114, 17);
            this.f_op_stacje.TabIndex = 3;
            this.f_op_stacje.Text = "10. Stacje robocze";
            this.f_op_stacje.UseVisualStyleBackColor = true;
            // 
            // f_op_harmonogram
            // 
            this.f_op_harmonogram.AutoSize = true;
            this.f_op_harmonogram.Enabled = false;
            this.f_op_harmonogram.Location = new System.Drawing.Point(5, 21);
            this.f_op_harmonogram.Name = "f_op_harmonogram";
            this.f_op_harmonogram.Size = new System.Drawing.Size(127, 17);
            this.f_op_harmonogram.TabIndex = 0;
            this.f_op_harmonogram.Text = "7. Harmonogram firmy";
            this.f_op_harmonogram.UseVisualStyleBackColor = true;
            // 
            // f_op_uzytkownicy
            // 
            this.f_op_uzytkownicy.AutoSize = true;
            this.f_op_uzytkownicy.Enabled = false;
            this.f_op_uzytkownicy.Location = new System.Drawing.Point(25, 36);
            this.f_op_uzytkownicy.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.f_op_uzytkownicy.Name = "f_op_uzytkownicy";
            this.f_op_uzytkownicy.Size = new System.Drawing.Size(97, 17);
            this.f_op_uzytkownicy.TabIndex = 1;
            this.f_op_uzytkownicy.Text = "8. Użytkownicy";
            this.f_op_uzytkownicy.UseVisualStyleBackColor = true;
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.groupControl1.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl1.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.groupControl1.Controls.Add(this.f_op_serwer);
            this.groupControl1.Controls.Add(this.f_op_tabele);
            this.groupControl1.Controls.Add(this.f_op_baza);
            this.groupControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.HasloWiki = "";
            this.groupControl1.Location = new System.Drawing.Point(254, 0);
            this.groupControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(218, 70);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Zakładanie bazy programu";
            this.groupControl1.Zwiniety = false;
            this.groupControl1.ZwinOdwrotneIkony = false;
            this.groupControl1.ZwinRozwin = false;
            // 
            // f_op_serwer
            // 
            this.f_op_serwer.AutoSize = true;
            this.f_op_serwer.Enabled = false;
            this.f_op_serwer.Location = new System.Drawing.Point(5, 21);
            this.f_op_serwer.Name = "f_op_serwer";
            this.f_op_serwer.Size = new System.Drawing.Size(195, 17);
            this.f_op_serwer.TabIndex = 0;
            this.f_op_serwer.Text = "4. Łączenie z serwerem baz danych";
            this.f_op_serwer.UseVisualStyleBackColor = true;
            // 
            // f_op_tabele
            // 
            this.f_op_tabele.AutoSize = true;
            this.f_op_tabele.Enabled = false;
            this.f_op_tabele.Location = new System.Drawing.Point(45, 51);
            this.f_op_tabele.Name = "f_op_tabele";
            this.f_op_tabele.Size = new System.Drawing.Size(164, 17);
            this.f_op_tabele.TabIndex = 2;
            this.f_op_tabele.Text = "6. Zakładanie bazy programu";
            this.f_op_tabele.UseVisualStyleBackColor = true;
            // 
            // f_op_baza
            // 
            this.f_op_baza.AutoSize = true;
            this.f_op_baza.Enabled = false;
            this.f_op_baza.Location = new System.Drawing.Point(25, 36);
            this.f_op_baza.Name = "f_op_baza";
            this.f_op_baza.Size = new System.Drawing.Size(131, 17);
            this.f_op_baza.TabIndex = 1;
            this.f_op_baza.Text = "5. Wybór bazy danych";
            this.f_op_baza.UseVisualStyleBackColor = true;
            // 
            // f_naglowek
            // 
            this.f_naglowek.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_naglowek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.Appearance.Options.UseBackColor = true;
            this.f_naglowek.Appearance.Options.UseFont = true;
            this.f_naglowek.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_naglowek.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_naglowek.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.AppearanceCaption.Options.UseBackColor = true;
            this.f_naglowek.AppearanceCaption.Options.UseFont = true;
            this.f_naglowek.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_naglowek.Controls.Add(this.f_op_opiekun);
            this.f_naglowek.Controls.Add(this.f_op_licencja);
            this.f_naglowek.Controls.Add(this.f_op_laczenie);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "";
            this.f_naglowek.Location = new System.Drawing.Point(0, 0);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Margin = new System.Windows.Forms.Padding(0);
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(254, 70);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Połączenie z bazą InsERT, licencja";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // f_op_opiekun
            // 
            this.f_op_opiekun.AutoSize = true;
            this.f_op_opiekun.Enabled = false;
            this.f_op_opiekun.Location = new System.Drawing.Point(45, 51);
            this.f_op_opiekun.Name = "f_op_opiekun";
            this.f_op_opiekun.Size = new System.Drawing.Size(144, 17);
            this.f_op_opiekun.TabIndex = 2;
            this.f_op_opiekun.Text = "3. Informacje o opiekunie";
            this.f_op_opiekun.UseVisualStyleBackColor = true;
            // 
            // f_op_licencja
            // 
            this.f_op_licencja.AutoSize = true;
            this.f_op_licencja.Enabled = false;
            this.f_op_licencja.Location = new System.Drawing.Point(25, 36);
            this.f_op_licencja.Name = "f_op_licencja";
            this.f_op_licencja.Size = new System.Drawing.Size(77, 17);
            this.f_op_licencja.TabIndex = 1;
            this.f_op_licencja.Text = "2. Licencja";
            this.f_op_licencja.UseVisualStyleBackColor = true;
            // 
            // f_op_laczenie
            // 
            this.f_op_laczenie.AutoSize = true;
            this.f_op_laczenie.Enabled = false;
            this.f_op_laczenie.Location = new System.Drawing.Point(5, 21);
            this.f_op_laczenie.Name = "f_op_laczenie";
            this.f_op_laczenie.Size = new System.Drawing.Size(154, 17);
            this.f_op_laczenie.TabIndex = 0;
            this.f_op_laczenie.Text = "1. Łączenie z bazą InsERT";
            this.f_op_laczenie.UseVisualStyleBackColor = true;
            // 
            // z_Instalator_00Powitalny
            // 
            this.z_Instalator_00Powitalny.BackColor = System.Drawing.Color.White;
            this.z_Instalator_00Powitalny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_00Powitalny.Enabled = false;
            this.z_Instalator_00Powitalny.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_00Powitalny.Name = "z_Instalator_00Powitalny";
            this.z_Instalator_00Powitalny.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_00Powitalny.TabIndex = 0;
            this.z_Instalator_00Powitalny.Dalej += new System.EventHandler(this.z_Instalator_Powitalny1_Dalej);
            this.z_Instalator_00Powitalny.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_instalator_01BazyGT1
            // 
            this.z_instalator_01BazyGT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_instalator_01BazyGT1.Enabled = false;
            this.z_instalator_01BazyGT1.Location = new System.Drawing.Point(3, 3);
            this.z_instalator_01BazyGT1.Name = "z_instalator_01BazyGT1";
            this.z_instalator_01BazyGT1.Size = new System.Drawing.Size(936, 438);
            this.z_instalator_01BazyGT1.TabIndex = 0;
            this.z_instalator_01BazyGT1.Dalej += new System.EventHandler(this.z_instalator_04BazyGT1_Dalej);
            this.z_instalator_01BazyGT1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_02Licencja1
            // 
            this.z_Instalator_02Licencja1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_02Licencja1.Enabled = false;
            this.z_Instalator_02Licencja1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_02Licencja1.Name = "z_Instalator_02Licencja1";
            this.z_Instalator_02Licencja1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_02Licencja1.TabIndex = 0;
            this.z_Instalator_02Licencja1.Dalej += new System.EventHandler(this.z_Instalator_02Licencja1_Dalej);
            this.z_Instalator_02Licencja1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_03Opiekun1
            // 
            this.z_Instalator_03Opiekun1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_03Opiekun1.Enabled = false;
            this.z_Instalator_03Opiekun1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_03Opiekun1.Name = "z_Instalator_03Opiekun1";
            this.z_Instalator_03Opiekun1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_03Opiekun1.TabIndex = 0;
            this.z_Instalator_03Opiekun1.Dalej += new System.EventHandler(this.z_Instalator_03Opiekun1_Dalej);
            this.z_Instalator_03Opiekun1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_04LaczenieZSerwerem1
            // 
            this.z_Instalator_04LaczenieZSerwerem1.ConnectionStringGT = null;
            this.z_Instalator_04LaczenieZSerwerem1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_04LaczenieZSerwerem1.Enabled = false;
            this.z_Instalator_04LaczenieZSerwerem1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_04LaczenieZSerwerem1.Name = "z_Instalator_04LaczenieZSerwerem1";
            this.z_Instalator_04LaczenieZSerwerem1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_04LaczenieZSerwerem1.TabIndex = 0;
            this.z_Instalator_04LaczenieZSerwerem1.Dalej += new System.EventHandler(this.z_Instalator_01LaczenieZSerwerem1_Dalej);
            this.z_Instalator_04LaczenieZSerwerem1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_05WyborBazy1
            // 
            this.z_Instalator_05WyborBazy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_05WyborBazy1.Enabled = false;
            this.z_Instalator_05WyborBazy1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_05WyborBazy1.Name = "z_Instalator_05WyborBazy1";
            this.z_Instalator_05WyborBazy1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_05WyborBazy1.TabIndex = 0;
            this.z_Instalator_05WyborBazy1.Dalej += new System.EventHandler(this.z_Instalator_02WyborBazy1_Dalej);
            this.z_Instalator_05WyborBazy1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_06InstalacjaBazy1
            // 
            this.z_Instalator_06InstalacjaBazy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_06InstalacjaBazy1.Enabled = false;
            this.z_Instalator_06InstalacjaBazy1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_06InstalacjaBazy1.Name = "z_Instalator_06InstalacjaBazy1";
            this.z_Instalator_06InstalacjaBazy1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_06InstalacjaBazy1.TabIndex = 0;
            this.z_Instalator_06InstalacjaBazy1.Dalej += new System.EventHandler(this.z_Instalator_034InstalacjaBazy1_Dalej);
            this.z_Instalator_06InstalacjaBazy1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_07Harmonogram1
            // 
            this.z_Instalator_07Harmonogram1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_07Harmonogram1.Enabled = false;
            this.z_Instalator_07Harmonogram1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_07Harmonogram1.Name = "z_Instalator_07Harmonogram1";
            this.z_Instalator_07Harmonogram1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_07Harmonogram1.TabIndex = 0;
            this.z_Instalator_07Harmonogram1.Dalej += new System.EventHandler(this.z_Instalator_07Harmonogram1_Dalej);
            this.z_Instalator_07Harmonogram1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_08Uzytkownicy1
            // 
            this.z_Instalator_08Uzytkownicy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_08Uzytkownicy1.Enabled = false;
            this.z_Instalator_08Uzytkownicy1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_08Uzytkownicy1.Name = "z_Instalator_08Uzytkownicy1";
            this.z_Instalator_08Uzytkownicy1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_08Uzytkownicy1.TabIndex = 0;
            this.z_Instalator_08Uzytkownicy1.Dalej += new System.EventHandler(this.z_Instalator_05Uzytkownicy1_Dalej);
            this.z_Instalator_08Uzytkownicy1.Wstecz += new System.EventHandler(this.z_Instalator_08Uzytkownicy1_Wstecz);
            this.z_Instalator_08Uzytkownicy1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_09Serwisanci1
            // 
            this.z_Instalator_09Serwisanci1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_09Serwisanci1.Enabled = false;
            this.z_Instalator_09Serwisanci1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_09Serwisanci1.Name = "z_Instalator_09Serwisanci1";
            this.z_Instalator_09Serwisanci1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_09Serwisanci1.TabIndex = 0;
            this.z_Instalator_09Serwisanci1.Dalej += new System.EventHandler(this.z_Instalator_09Serwisanci1_Dalej);
            this.z_Instalator_09Serwisanci1.Wstecz += new System.EventHandler(this.z_Instalator_09Serwisanci1_Wstecz);
            this.z_Instalator_09Serwisanci1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_10StacjeRobocze1
            // 
            this.z_Instalator_10StacjeRobocze1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_10StacjeRobocze1.Enabled = false;
            this.z_Instalator_10StacjeRobocze1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_10StacjeRobocze1.Name = "z_Instalator_10StacjeRobocze1";
            this.z_Instalator_10StacjeRobocze1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_10StacjeRobocze1.TabIndex = 0;
            this.z_Instalator_10StacjeRobocze1.Dalej += new System.EventHandler(this.z_Instalator_06StacjeRobocze1_Dalej);
            this.z_Instalator_10StacjeRobocze1.Wstecz += new System.EventHandler(this.z_Instalator_10StacjeRobocze1_Wstecz);
            this.z_Instalator_10StacjeRobocze1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_11Pracownicy1
            // 
            this.z_Instalator_11Pracownicy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_11Pracownicy1.Enabled = false;
            this.z_Instalator_11Pracownicy1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_11Pracownicy1.Name = "z_Instalator_11Pracownicy1";
            this.z_Instalator_11Pracownicy1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_11Pracownicy1.TabIndex = 0;
            this.z_Instalator_11Pracownicy1.Dalej += new System.EventHandler(this.z_Instalator_07Pracownicy1_Dalej);
            this.z_Instalator_11Pracownicy1.Wstecz += new System.EventHandler(this.z_Instalator_11Pracownicy1_Wstecz);
            this.z_Instalator_11Pracownicy1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_12Stanowiska1
            // 
            this.z_Instalator_12Stanowiska1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_12Stanowiska1.Enabled = false;
            this.z_Instalator_12Stanowiska1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_12Stanowiska1.Name = "z_Instalator_12Stanowiska1";
            this.z_Instalator_12Stanowiska1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_12Stanowiska1.TabIndex = 0;
            this.z_Instalator_12Stanowiska1.Dalej += new System.EventHandler(this.z_Instalator_08Stanowiska1_Dalej);
            this.z_Instalator_12Stanowiska1.Wstecz += new System.EventHandler(this.z_Instalator_12Stanowiska1_Wstecz);
            this.z_Instalator_12Stanowiska1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_13Magazyny1
            // 
            this.z_Instalator_13Magazyny1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_13Magazyny1.Enabled = false;
            this.z_Instalator_13Magazyny1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_13Magazyny1.Name = "z_Instalator_13Magazyny1";
            this.z_Instalator_13Magazyny1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_13Magazyny1.TabIndex = 0;
            this.z_Instalator_13Magazyny1.Dalej += new System.EventHandler(this.z_Instalator_13Magazyny1_Dalej);
            this.z_Instalator_13Magazyny1.Wstecz += new System.EventHandler(this.z_Instalator_13Magazyny1_Wstecz);
            this.z_Instalator_13Magazyny1.Anuluj += new System.EventHandler(this.z_Instalator_Powitalny1_Anuluj);
            // 
            // z_Instalator_14Finalizacja1
            // 
            this.z_Instalator_14Finalizacja1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Instalator_14Finalizacja1.Enabled = false;
            this.z_Instalator_14Finalizacja1.Location = new System.Drawing.Point(3, 3);
            this.z_Instalator_14Finalizacja1.Name = "z_Instalator_14Finalizacja1";
            this.z_Instalator_14Finalizacja1.Size = new System.Drawing.Size(936, 438);
            this.z_Instalator_14Finalizacja1.TabIndex = 0;
            this.z_Instalator_14Finalizacja1.Dalej += new System.EventHandler(this.z_Instalator_11Finalizacja1_Dalej);
            // 
            // Z_Instalator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Instalator";
            this.Size = new System.Drawing.Size(1040, 565);
            this.Load += new System.EventHandler(this.Z_Instalator_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.adSliderPanel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.z_instalator_02Licencja.ResumeLayout(false);
            this.z_instalator_03Opiekun.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.z_instalator_07Harmonogram.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.z_instalator_09Serwisanci.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.z_instalator_13Magazyny.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.f_naglowek.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adSliderPanel adSliderPanel1;
        private Z_Instalator_00Powitalny z_Instalator_00Powitalny;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.adGrupa groupControl2;
        private adKontrolki.adGrupa groupControl1;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.RadioButton f_op_magazyny;
        private System.Windows.Forms.RadioButton f_op_pracownicy;
        private System.Windows.Forms.RadioButton f_op_stanowiska;
        private System.Windows.Forms.RadioButton f_op_stacje;
        private System.Windows.Forms.RadioButton f_op_serwer;
        private System.Windows.Forms.RadioButton f_op_licencja;
        private System.Windows.Forms.RadioButton f_op_laczenie;
        private Z_Instalator_04LaczenieZSerwerem z_Instalator_04LaczenieZSerwerem1;
        private Z_Instalator_05WyborBazy z_Instalator_05WyborBazy1;
        private Z_Instalator_06InstalacjaBazy z_Instalator_06InstalacjaBazy1;
        private Z_Instalator_08Uzytkownicy z_Instalator_08Uzytkownicy1;
        private Z_Instalator_10StacjeRobocze z_Instalator_10StacjeRobocze1;
        private Z_Instalator_11Pracownicy z_Instalator_11Pracownicy1;
        private Z_Instalator_12Stanowiska z_Instalator_12Stanowiska1;
        private Z_Instalator_14Finalizacja z_Instalator_14Finalizacja1;
        private System.Windows.Forms.RadioButton f_op_serwisanci;
        private System.Windows.Forms.RadioButton f_op_harmonogram;
        private System.Windows.Forms.RadioButton f_op_uzytkownicy;
        private Z_instalator_01BazyGT z_instalator_01BazyGT1;
        private System.Windows.Forms.RadioButton f_op_opiekun;
        private System.Windows.Forms.RadioButton f_op_tabele;
        private System.Windows.Forms.RadioButton f_op_baza;
        private System.Windows.Forms.RadioButton f_op_XX;
        private System.Windows.Forms.RadioButton f_op_X;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage z_instalator_02Licencja;
        private System.Windows.Forms.TabPage z_instalator_03Opiekun;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage z_instalator_07Harmonogram;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage z_instalator_09Serwisanci;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.TabPage z_instalator_13Magazyny;
        private System.Windows.Forms.TabPage tabPage15;
        private Z_Instalator_02Licencja z_Instalator_02Licencja1;
        private Z_Instalator_03Opiekun z_Instalator_03Opiekun1;
        private Z_Instalator_07Harmonogram z_Instalator_07Harmonogram1;
        private Z_Instalator_09Serwisanci z_Instalator_09Serwisanci1;
        private Z_Instalator_13Magazyny z_Instalator_13Magazyny1;
    }
}
