namespace Produkcja.Interfejs.Instalator
{
    partial class Z_Migrator
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adSliderPanel1 = new adKontrolki.adSliderPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.z_Migrator_00Powitalny1 = new Produkcja.Interfejs.Instalator.Z_Migrator_00Powitalny();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.z_Migrator_01ListaZmian1 = new Produkcja.Interfejs.Instalator.Z_Migrator_01ListaZmian();
            this.z_instalator_02Licencja = new System.Windows.Forms.TabPage();
            this.z_Migrator_02Logowanie1 = new Produkcja.Interfejs.Instalator.Z_Migrator_02Logowanie();
            this.z_instalator_03Opiekun = new System.Windows.Forms.TabPage();
            this.z_Migrator_03Licencja1 = new Produkcja.Interfejs.Instalator.Z_Migrator_03Licencja();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.z_Migrator_04BackUp1 = new Produkcja.Interfejs.Instalator.Z_Migrator_04BackUp();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.z_Migrator_05WstepnaKonfiguracja1 = new Produkcja.Interfejs.Instalator.Z_Migrator_05WstepnaKonfiguracja();
            this.z_instalator_13Magazyny = new System.Windows.Forms.TabPage();
            this.z_Migrator_06Migracja1 = new Produkcja.Interfejs.Instalator.Z_Migrator_06Migracja();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.z_Migrator_07DodatkowaKonfiguracja1 = new Produkcja.Interfejs.Instalator.Z_Migrator_07DodatkowaKonfiguracja();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.z_Migrator_08Pozegnanie1 = new Produkcja.Interfejs.Instalator.Z_Migrator_08Pozegnanie();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl2 = new adKontrolki.adGrupa();
            this.f_op_pozegnanie = new System.Windows.Forms.RadioButton();
            this.groupControl1 = new adKontrolki.adGrupa();
            this.f_op_migracja = new System.Windows.Forms.RadioButton();
            this.f_op_dodatkowaKonfiguracja = new System.Windows.Forms.RadioButton();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.f_op_wstepnaKonfiguracja = new System.Windows.Forms.RadioButton();
            this.f_op_backUp = new System.Windows.Forms.RadioButton();
            this.f_op_licencja = new System.Windows.Forms.RadioButton();
            this.f_op_logowanie = new System.Windows.Forms.RadioButton();
            this.f_op_nowosci = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.adSliderPanel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.z_instalator_02Licencja.SuspendLayout();
            this.z_instalator_03Opiekun.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.z_instalator_13Magazyny.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.tabPage3.SuspendLayout();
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
            this.adSliderPanel1.Controls.Add(this.z_instalator_13Magazyny);
            this.adSliderPanel1.Controls.Add(this.tabPage15);
            this.adSliderPanel1.Controls.Add(this.tabPage3);
            this.adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSliderPanel1.Location = new System.Drawing.Point(0, 70);
            this.adSliderPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.adSliderPanel1.Name = "adSliderPanel1";
            this.adSliderPanel1.SelectedIndex = 0;
            this.adSliderPanel1.Size = new System.Drawing.Size(950, 470);
            this.adSliderPanel1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.z_Migrator_00Powitalny1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(942, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Powitalny";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_00Powitalny1
            // 
            this.z_Migrator_00Powitalny1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_00Powitalny1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_00Powitalny1.Enabled = false;
            this.z_Migrator_00Powitalny1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_00Powitalny1.Name = "z_Migrator_00Powitalny1";
            this.z_Migrator_00Powitalny1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_00Powitalny1.TabIndex = 0;
            this.z_Migrator_00Powitalny1.Dalej += new System.EventHandler(this.z_Migrator_00Powitalny1_Dalej);
            this.z_Migrator_00Powitalny1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.z_Migrator_01ListaZmian1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(942, 444);
            this.tabPage2.TabIndex = 12;
            this.tabPage2.Text = "Lista zmian";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_01ListaZmian1
            // 
            this.z_Migrator_01ListaZmian1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_01ListaZmian1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_01ListaZmian1.Enabled = false;
            this.z_Migrator_01ListaZmian1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_01ListaZmian1.Name = "z_Migrator_01ListaZmian1";
            this.z_Migrator_01ListaZmian1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_01ListaZmian1.TabIndex = 0;
            this.z_Migrator_01ListaZmian1.Dalej += new System.EventHandler(this.z_Migrator_01ListaZmian1_Dalej);
            this.z_Migrator_01ListaZmian1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // z_instalator_02Licencja
            // 
            this.z_instalator_02Licencja.Controls.Add(this.z_Migrator_02Logowanie1);
            this.z_instalator_02Licencja.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_02Licencja.Name = "z_instalator_02Licencja";
            this.z_instalator_02Licencja.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_02Licencja.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_02Licencja.TabIndex = 13;
            this.z_instalator_02Licencja.Text = "Logowanie";
            this.z_instalator_02Licencja.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_02Logowanie1
            // 
            this.z_Migrator_02Logowanie1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_02Logowanie1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_02Logowanie1.Enabled = false;
            this.z_Migrator_02Logowanie1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_02Logowanie1.Name = "z_Migrator_02Logowanie1";
            this.z_Migrator_02Logowanie1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_02Logowanie1.TabIndex = 0;
            this.z_Migrator_02Logowanie1.Dalej += new System.EventHandler(this.z_Migrator_02Logowanie1_Dalej);
            this.z_Migrator_02Logowanie1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // z_instalator_03Opiekun
            // 
            this.z_instalator_03Opiekun.Controls.Add(this.z_Migrator_03Licencja1);
            this.z_instalator_03Opiekun.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_03Opiekun.Name = "z_instalator_03Opiekun";
            this.z_instalator_03Opiekun.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_03Opiekun.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_03Opiekun.TabIndex = 14;
            this.z_instalator_03Opiekun.Text = "Licencja";
            this.z_instalator_03Opiekun.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_03Licencja1
            // 
            this.z_Migrator_03Licencja1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_03Licencja1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_03Licencja1.Enabled = false;
            this.z_Migrator_03Licencja1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_03Licencja1.Name = "z_Migrator_03Licencja1";
            this.z_Migrator_03Licencja1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_03Licencja1.TabIndex = 0;
            this.z_Migrator_03Licencja1.Dalej += new System.EventHandler(this.z_Migrator_03Licencja1_Dalej);
            this.z_Migrator_03Licencja1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.z_Migrator_04BackUp1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(942, 444);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "BackUp";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_04BackUp1
            // 
            this.z_Migrator_04BackUp1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_04BackUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_04BackUp1.Enabled = false;
            this.z_Migrator_04BackUp1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_04BackUp1.Name = "z_Migrator_04BackUp1";
            this.z_Migrator_04BackUp1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_04BackUp1.TabIndex = 0;
            this.z_Migrator_04BackUp1.Dalej += new System.EventHandler(this.z_Migrator_04BackUp1_Dalej);
            this.z_Migrator_04BackUp1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.z_Migrator_05WstepnaKonfiguracja1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(942, 444);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "Dodatkowe rzeczy";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_05WstepnaKonfiguracja1
            // 
            this.z_Migrator_05WstepnaKonfiguracja1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_05WstepnaKonfiguracja1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_05WstepnaKonfiguracja1.Enabled = false;
            this.z_Migrator_05WstepnaKonfiguracja1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_05WstepnaKonfiguracja1.Name = "z_Migrator_05WstepnaKonfiguracja1";
            this.z_Migrator_05WstepnaKonfiguracja1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_05WstepnaKonfiguracja1.TabIndex = 0;
            this.z_Migrator_05WstepnaKonfiguracja1.Dalej += new System.EventHandler(this.z_Migrator_05WstepnaKonfiguracja1_Dalej);
            this.z_Migrator_05WstepnaKonfiguracja1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // z_instalator_13Magazyny
            // 
            this.z_instalator_13Magazyny.Controls.Add(this.z_Migrator_06Migracja1);
            this.z_instalator_13Magazyny.Location = new System.Drawing.Point(4, 22);
            this.z_instalator_13Magazyny.Name = "z_instalator_13Magazyny";
            this.z_instalator_13Magazyny.Padding = new System.Windows.Forms.Padding(3);
            this.z_instalator_13Magazyny.Size = new System.Drawing.Size(942, 444);
            this.z_instalator_13Magazyny.TabIndex = 17;
            this.z_instalator_13Magazyny.Text = "Migracja";
            this.z_instalator_13Magazyny.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_06Migracja1
            // 
            this.z_Migrator_06Migracja1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_06Migracja1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_06Migracja1.Enabled = false;
            this.z_Migrator_06Migracja1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_06Migracja1.Name = "z_Migrator_06Migracja1";
            this.z_Migrator_06Migracja1.Serwisant = null;
            this.z_Migrator_06Migracja1.Uzytkownik = null;
            this.z_Migrator_06Migracja1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_06Migracja1.TabIndex = 0;
            this.z_Migrator_06Migracja1.Dalej += new System.EventHandler(this.z_Migrator_06Migracja1_Dalej);
            this.z_Migrator_06Migracja1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.z_Migrator_07DodatkowaKonfiguracja1);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(942, 444);
            this.tabPage15.TabIndex = 11;
            this.tabPage15.Text = "Dodatkowe rzeczy 2";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_07DodatkowaKonfiguracja1
            // 
            this.z_Migrator_07DodatkowaKonfiguracja1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_07DodatkowaKonfiguracja1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_07DodatkowaKonfiguracja1.Enabled = false;
            this.z_Migrator_07DodatkowaKonfiguracja1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_07DodatkowaKonfiguracja1.Name = "z_Migrator_07DodatkowaKonfiguracja1";
            this.z_Migrator_07DodatkowaKonfiguracja1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_07DodatkowaKonfiguracja1.TabIndex = 0;
            this.z_Migrator_07DodatkowaKonfiguracja1.Dalej += new System.EventHandler(this.z_Migrator_07DodatkowaKonfiguracja1_Dalej);
            this.z_Migrator_07DodatkowaKonfiguracja1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.z_Migrator_08Pozegnanie1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(942, 444);
            this.tabPage3.TabIndex = 18;
            this.tabPage3.Text = "Pożegnanie";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // z_Migrator_08Pozegnanie1
            // 
            this.z_Migrator_08Pozegnanie1.BackColor = System.Drawing.Color.White;
            this.z_Migrator_08Pozegnanie1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Migrator_08Pozegnanie1.Enabled = false;
            this.z_Migrator_08Pozegnanie1.Location = new System.Drawing.Point(3, 3);
            this.z_Migrator_08Pozegnanie1.Name = "z_Migrator_08Pozegnanie1";
            this.z_Migrator_08Pozegnanie1.Size = new System.Drawing.Size(936, 438);
            this.z_Migrator_08Pozegnanie1.TabIndex = 0;
            this.z_Migrator_08Pozegnanie1.Dalej += new System.EventHandler(this.z_Migrator_08Pozegnanie1_Dalej);
            this.z_Migrator_08Pozegnanie1.Anuluj += new System.EventHandler(this.z_Migrator_00Powitalny1_Anuluj);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27F));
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
            this.groupControl2.Controls.Add(this.f_op_pozegnanie);
            this.groupControl2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.HasloWiki = "";
            this.groupControl2.Location = new System.Drawing.Point(693, 0);
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(257, 70);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Kończenie";
            this.groupControl2.Zwiniety = false;
            this.groupControl2.ZwinOdwrotneIkony = false;
            this.groupControl2.ZwinRozwin = false;
            // 
            // f_op_pozegnanie
            // 
            this.f_op_pozegnanie.AutoSize = true;
            this.f_op_pozegnanie.Enabled = false;
            this.f_op_pozegnanie.Location = new System.Drawing.Point(5, 21);
            this.f_op_pozegnanie.Name = "f_op_pozegnanie";
            this.f_op_pozegnanie.Size = new System.Drawing.Size(140, 17);
            this.f_op_pozegnanie.TabIndex = 0;
            this.f_op_pozegnanie.Text = "8. Zakończenie procesu";
            this.f_op_pozegnanie.UseVisualStyleBackColor = true;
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
            this.groupControl1.Controls.Add(this.f_op_migracja);
            this.groupControl1.Controls.Add(this.f_op_dodatkowaKonfiguracja);
            this.groupControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.HasloWiki = "";
            this.groupControl1.Location = new System.Drawing.Point(437, 0);
            this.groupControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(256, 70);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Migracja";
            this.groupControl1.Zwiniety = false;
            this.groupControl1.ZwinOdwrotneIkony = false;
            this.groupControl1.ZwinRozwin = false;
            // 
            // f_op_migracja
            // 
            this.f_op_migracja.AutoSize = true;
            this.f_op_migracja.Enabled = false;
            this.f_op_migracja.Location = new System.Drawing.Point(5, 21);
            this.f_op_migracja.Name = "f_op_migracja";
            this.f_op_migracja.Size = new System.Drawing.Size(102, 17);
            this.f_op_migracja.TabIndex = 0;
            this.f_op_migracja.Text = "6. Migracja bazy";
            this.f_op_migracja.UseVisualStyleBackColor = true;
            // 
            // f_op_dodatkowaKonfiguracja
            // 
            this.f_op_dodatkowaKonfiguracja.AutoSize = true;
            this.f_op_dodatkowaKonfiguracja.Enabled = false;
            this.f_op_dodatkowaKonfiguracja.Location = new System.Drawing.Point(25, 36);
            this.f_op_dodatkowaKonfiguracja.Name = "f_op_dodatkowaKonfiguracja";
            this.f_op_dodatkowaKonfiguracja.Size = new System.Drawing.Size(153, 17);
            this.f_op_dodatkowaKonfiguracja.TabIndex = 1;
            this.f_op_dodatkowaKonfiguracja.Text = "7. Dodatkowa konfiguracja";
            this.f_op_dodatkowaKonfiguracja.UseVisualStyleBackColor = true;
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
            this.f_naglowek.Controls.Add(this.f_op_wstepnaKonfiguracja);
            this.f_naglowek.Controls.Add(this.f_op_backUp);
            this.f_naglowek.Controls.Add(this.f_op_licencja);
            this.f_naglowek.Controls.Add(this.f_op_logowanie);
            this.f_naglowek.Controls.Add(this.f_op_nowosci);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "";
            this.f_naglowek.Location = new System.Drawing.Point(0, 0);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Margin = new System.Windows.Forms.Padding(0);
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(437, 70);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Przygotowanie";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // f_op_wstepnaKonfiguracja
            // 
            this.f_op_wstepnaKonfiguracja.AutoSize = true;
            this.f_op_wstepnaKonfiguracja.Enabled = false;
            this.f_op_wstepnaKonfiguracja.Location = new System.Drawing.Point(185, 36);
            this.f_op_wstepnaKonfiguracja.Name = "f_op_wstepnaKonfiguracja";
            this.f_op_wstepnaKonfiguracja.Size = new System.Drawing.Size(141, 17);
            this.f_op_wstepnaKonfiguracja.TabIndex = 0;
            this.f_op_wstepnaKonfiguracja.Text = "5. Wstępna konfiguracja";
            this.f_op_wstepnaKonfiguracja.UseVisualStyleBackColor = true;
            // 
            // f_op_backUp
            // 
            this.f_op_backUp.AutoSize = true;
            this.f_op_backUp.Enabled = false;
            this.f_op_backUp.Location = new System.Drawing.Point(165, 21);
            this.f_op_backUp.Name = "f_op_backUp";
            this.f_op_backUp.Size = new System.Drawing.Size(131, 17);
            this.f_op_backUp.TabIndex = 0;
            this.f_op_backUp.Text = "4. Przygotowanie bazy";
            this.f_op_backUp.UseVisualStyleBackColor = true;
            // 
            // f_op_licencja
            // 
            this.f_op_licencja.AutoSize = true;
            this.f_op_licencja.Enabled = false;
            this.f_op_licencja.Location = new System.Drawing.Point(45, 51);
            this.f_op_licencja.Name = "f_op_licencja";
            this.f_op_licencja.Size = new System.Drawing.Size(112, 17);
            this.f_op_licencja.TabIndex = 2;
            this.f_op_licencja.Text = "3. Warunki licencji";
            this.f_op_licencja.UseVisualStyleBackColor = true;
            // 
            // f_op_logowanie
            // 
            this.f_op_logowanie.AutoSize = true;
            this.f_op_logowanie.Enabled = false;
            this.f_op_logowanie.Location = new System.Drawing.Point(25, 36);
            this.f_op_logowanie.Name = "f_op_logowanie";
            this.f_op_logowanie.Size = new System.Drawing.Size(142, 17);
            this.f_op_logowanie.TabIndex = 1;
            this.f_op_logowanie.Text = "2. Logowanie serwisanta";
            this.f_op_logowanie.UseVisualStyleBackColor = true;
            // 
            // f_op_nowosci
            // 
            this.f_op_nowosci.AutoSize = true;
            this.f_op_nowosci.Enabled = false;
            this.f_op_nowosci.Location = new System.Drawing.Point(5, 21);
            this.f_op_nowosci.Name = "f_op_nowosci";
            this.f_op_nowosci.Size = new System.Drawing.Size(78, 17);
            this.f_op_nowosci.TabIndex = 0;
            this.f_op_nowosci.Text = "1. Nowości";
            this.f_op_nowosci.UseVisualStyleBackColor = true;
            // 
            // Z_Migrator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Migrator";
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
            this.z_instalator_13Magazyny.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.adGrupa groupControl2;
        private adKontrolki.adGrupa groupControl1;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.RadioButton f_op_migracja;
        private System.Windows.Forms.RadioButton f_op_logowanie;
        private System.Windows.Forms.RadioButton f_op_nowosci;
        private System.Windows.Forms.RadioButton f_op_pozegnanie;
        private System.Windows.Forms.RadioButton f_op_licencja;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage z_instalator_02Licencja;
        private System.Windows.Forms.TabPage z_instalator_03Opiekun;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage z_instalator_13Magazyny;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.TabPage tabPage3;
        private Produkcja.Interfejs.Instalator.Z_Migrator_00Powitalny z_Migrator_00Powitalny1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_01ListaZmian z_Migrator_01ListaZmian1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_02Logowanie z_Migrator_02Logowanie1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_03Licencja z_Migrator_03Licencja1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_04BackUp z_Migrator_04BackUp1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_05WstepnaKonfiguracja z_Migrator_05WstepnaKonfiguracja1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_06Migracja z_Migrator_06Migracja1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_07DodatkowaKonfiguracja z_Migrator_07DodatkowaKonfiguracja1;
        private Produkcja.Interfejs.Instalator.Z_Migrator_08Pozegnanie z_Migrator_08Pozegnanie1;
        private System.Windows.Forms.RadioButton f_op_dodatkowaKonfiguracja;
        private System.Windows.Forms.RadioButton f_op_wstepnaKonfiguracja;
        private System.Windows.Forms.RadioButton f_op_backUp;
    }
}
