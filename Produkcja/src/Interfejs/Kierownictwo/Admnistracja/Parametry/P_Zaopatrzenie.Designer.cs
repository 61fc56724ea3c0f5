namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class P_Zaopatrzenie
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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_ikonaSkladnikow = new System.Windows.Forms.CheckBox();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.f_przygotowaniaSzczegolowe = new System.Windows.Forms.CheckBox();
            this.f_przygotowaniaProste = new System.Windows.Forms.CheckBox();
            this.adLabel5 = new adKontrolki.GridScheme.adLabel();
            this.f_pokazujMM = new System.Windows.Forms.CheckBox();
            this.adLabel6 = new adKontrolki.GridScheme.adLabel();
            this.f_blokadaWydan = new System.Windows.Forms.CheckBox();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.adLabel14 = new adKontrolki.GridScheme.adLabel();
            this.f_magPomocniczy = new System.Windows.Forms.ComboBox();
            this.f_rezerwacja = new System.Windows.Forms.ComboBox();
            this.adLabel26 = new adKontrolki.GridScheme.adLabel();
            this.f_porcjowanieMasowe = new System.Windows.Forms.ComboBox();
            this.f_cechaMasowa = new System.Windows.Forms.ComboBox();
            this.adLabel27 = new adKontrolki.GridScheme.adLabel();
            this.adLabel8 = new adKontrolki.GridScheme.adLabel();
            this.adLabel10 = new adKontrolki.GridScheme.adLabel();
            this.f_ignorujUprawnienia = new System.Windows.Forms.CheckBox();
            this.adLabel9 = new adKontrolki.GridScheme.adLabel();
            this.f_pokazujMasy = new System.Windows.Forms.CheckBox();
            this.adLabel11 = new adKontrolki.GridScheme.adLabel();
            this.f_masoweNeutralne = new System.Windows.Forms.CheckBox();
            this.adLabel12 = new adKontrolki.GridScheme.adLabel();
            this.f_wydanieCzesciowe = new System.Windows.Forms.CheckBox();
            this.adLabel13 = new adKontrolki.GridScheme.adLabel();
            this.f_ograniczeniaHal = new System.Windows.Forms.CheckBox();
            this.f_domyslnePorcjowanieMasowe = new System.Windows.Forms.NumericUpDown();
            this.adLabel28 = new adKontrolki.GridScheme.adLabel();
            this.adLabel29 = new adKontrolki.GridScheme.adLabel();
            this.adLabel30 = new adKontrolki.GridScheme.adLabel();
            this.f_wydaniaNaBrygade = new System.Windows.Forms.CheckBox();
            this.adLabel31 = new adKontrolki.GridScheme.adLabel();
            this.f_podejmowanieZadan = new System.Windows.Forms.ComboBox();
            this.adLabel32 = new adKontrolki.GridScheme.adLabel();
            this.f_zapotrzebowanie = new System.Windows.Forms.CheckBox();
            this.adLabel7 = new adKontrolki.GridScheme.adLabel();
            this.f_elementyMasowe = new System.Windows.Forms.CheckBox();
            this.adLabel33 = new adKontrolki.GridScheme.adLabel();
            this.f_ignorujStanyMasowe = new System.Windows.Forms.CheckBox();
            this.f_autoPrzydzielanie = new System.Windows.Forms.ComboBox();
            this.f_zmiejszWymiar = new System.Windows.Forms.NumericUpDown();
            this.adLabel15 = new adKontrolki.GridScheme.adLabel();
            this.f_wieluBrygadzistow = new System.Windows.Forms.CheckBox();
            this.f_stanowiskaWsp = new System.Windows.Forms.CheckBox();
            this.f_wieluUserow = new System.Windows.Forms.CheckBox();
            this.adLabel16 = new adKontrolki.GridScheme.adLabel();
            this.adLabel17 = new adKontrolki.GridScheme.adLabel();
            this.adLabel18 = new adKontrolki.GridScheme.adLabel();
            this.adLabel19 = new adKontrolki.GridScheme.adLabel();
            this.f_pesel = new System.Windows.Forms.CheckBox();
            this.f_stemple = new System.Windows.Forms.CheckBox();
            this.adLabel20 = new adKontrolki.GridScheme.adLabel();
            this.adLabel21 = new adKontrolki.GridScheme.adLabel();
            this.adLabel22 = new adKontrolki.GridScheme.adLabel();
            this.adLabel23 = new adKontrolki.GridScheme.adLabel();
            this.adLabel24 = new adKontrolki.GridScheme.adLabel();
            this.adLabel25 = new adKontrolki.GridScheme.adLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_wczesniejszyStart = new System.Windows.Forms.CheckBox();
            this.f_rodzajPrzydzielania = new System.Windows.Forms.ComboBox();
            this.f_rodzajProdukcji = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_domyslnePorcjowanieMasowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zmiejszWymiar)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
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
            this.tableLayoutPanel2.Size = new System.Drawing.Size(976, 605);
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
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa2.Controls.Add(this.panel1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 3);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(970, 599);
            this.adGrupa2.TabIndex = 0;
            this.adGrupa2.Text = "Ustawienia modułu zaopatrzenia";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(966, 573);
            this.panel1.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_ikonaSkladnikow, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.adLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_przygotowaniaSzczegolowe, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_przygotowaniaProste, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.adLabel5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.f_pokazujMM, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.adLabel6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_blokadaWydan, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.adLabel2, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.adLabel14, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.f_magPomocniczy, 1, 20);
            this.tableLayoutPanel1.Controls.Add(this.f_rezerwacja, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.adLabel26, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.f_porcjowanieMasowe, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.f_cechaMasowa, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.adLabel27, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.adLabel8, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.adLabel10, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.f_ignorujUprawnienia, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.adLabel9, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.f_pokazujMasy, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.adLabel11, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_masoweNeutralne, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.adLabel12, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.f_wydanieCzesciowe, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.adLabel13, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.f_ograniczeniaHal, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.f_domyslnePorcjowanieMasowe, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.adLabel28, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.adLabel29, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.adLabel30, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_wydaniaNaBrygade, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.adLabel31, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.f_podejmowanieZadan, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.adLabel32, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.f_zapotrzebowanie, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.adLabel7, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.f_elementyMasowe, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.adLabel33, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.f_ignorujStanyMasowe, 1, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 21;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(949, 700);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.ForeColor = System.Drawing.Color.Black;
            this.adLabel1.Location = new System.Drawing.Point(3, 5);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(426, 16);
            this.adLabel1.TabIndex = 1;
            this.adLabel1.Text = "Harmonogram - Ikona dostępności składników kompletów na magazynie:";
            // 
            // f_ikonaSkladnikow
            // 
            this.f_ikonaSkladnikow.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_ikonaSkladnikow, 2);
            this.f_ikonaSkladnikow.ForeColor = System.Drawing.Color.Black;
            this.f_ikonaSkladnikow.Location = new System.Drawing.Point(503, 8);
            this.f_ikonaSkladnikow.Name = "f_ikonaSkladnikow";
            this.f_ikonaSkladnikow.Size = new System.Drawing.Size(280, 17);
            this.f_ikonaSkladnikow.TabIndex = 0;
            this.f_ikonaSkladnikow.Text = "Ikony dostępności składników (domyślnie wyłączone)";
            this.f_ikonaSkladnikow.UseVisualStyleBackColor = true;
            this.f_ikonaSkladnikow.CheckedChanged += new System.EventHandler(this.f_ikonaSkladnikow_CheckedChanged);
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.ForeColor = System.Drawing.Color.Black;
            this.adLabel3.Location = new System.Drawing.Point(3, 35);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new System.Drawing.Size(252, 16);
            this.adLabel3.TabIndex = 1;
            this.adLabel3.Text = "Przygotowania magazynowe szczegółowe:";
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.ForeColor = System.Drawing.Color.Black;
            this.adLabel4.Location = new System.Drawing.Point(3, 65);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Size = new System.Drawing.Size(215, 16);
            this.adLabel4.TabIndex = 1;
            this.adLabel4.Text = "Przygotowania magazynowe proste:";
            // 
            // f_przygotowaniaSzczegolowe
            // 
            this.f_przygotowaniaSzczegolowe.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_przygotowaniaSzczegolowe, 2);
            this.f_przygotowaniaSzczegolowe.ForeColor = System.Drawing.Color.Black;
            this.f_przygotowaniaSzczegolowe.Location = new System.Drawing.Point(503, 38);
            this.f_przygotowaniaSzczegolowe.Name = "f_przygotowaniaSzczegolowe";
            this.f_przygotowaniaSzczegolowe.Size = new System.Drawing.Size(161, 17);
            this.f_przygotowaniaSzczegolowe.TabIndex = 1;
            this.f_przygotowaniaSzczegolowe.Text = "Przygotowania szczegółowe";
            this.f_przygotowaniaSzczegolowe.UseVisualStyleBackColor = true;
            this.f_przygotowaniaSzczegolowe.CheckedChanged += new System.EventHandler(this.f_przygotowaniaSzczegolowe_CheckedChanged);
            // 
            // f_przygotowaniaProste
            // 
            this.f_przygotowaniaProste.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_przygotowaniaProste, 2);
            this.f_przygotowaniaProste.ForeColor = System.Drawing.Color.Black;
            this.f_przygotowaniaProste.Location = new System.Drawing.Point(503, 68);
            this.f_przygotowaniaProste.Name = "f_przygotowaniaProste";
            this.f_przygotowaniaProste.Size = new System.Drawing.Size(127, 17);
            this.f_przygotowaniaProste.TabIndex = 2;
            this.f_przygotowaniaProste.Text = "Przygotowania proste";
            this.f_przygotowaniaProste.UseVisualStyleBackColor = true;
            this.f_przygotowaniaProste.CheckedChanged += new System.EventHandler(this.f_przygotowaniaProste_CheckedChanged);
            // 
            // adLabel5
            // 
            this.adLabel5.AutoSize = true;
            this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel5.ForeColor = System.Drawing.Color.Black;
            this.adLabel5.Location = new System.Drawing.Point(3, 125);
            this.adLabel5.Name = "adLabel5";
            this.adLabel5.Size = new System.Drawing.Size(238, 16);
            this.adLabel5.TabIndex = 1;
            this.adLabel5.Text = "Pokazuj dokumenty MM podczas wydań:";
            // 
            // f_pokazujMM
            // 
            this.f_pokazujMM.AutoSize = true;
            this.f_pokazujMM.ForeColor = System.Drawing.Color.Black;
            this.f_pokazujMM.Location = new System.Drawing.Point(503, 128);
            this.f_pokazujMM.Name = "f_pokazujMM";
            this.f_pokazujMM.Size = new System.Drawing.Size(85, 17);
            this.f_pokazujMM.TabIndex = 3;
            this.f_pokazujMM.Text = "Pokazuj MM";
            this.f_pokazujMM.UseVisualStyleBackColor = true;
            this.f_pokazujMM.CheckedChanged += new System.EventHandler(this.f_pokazujMM_CheckedChanged);
            // 
            // adLabel6
            // 
            this.adLabel6.AutoSize = true;
            this.adLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel6.ForeColor = System.Drawing.Color.Black;
            this.adLabel6.Location = new System.Drawing.Point(3, 155);
            this.adLabel6.Name = "adLabel6";
            this.adLabel6.Size = new System.Drawing.Size(428, 16);
            this.adLabel6.TabIndex = 1;
            this.adLabel6.Text = "Blokada zmiany stanowiska dla Przydziałów z już istniejącymi wydaniami:";
            // 
            // f_blokadaWydan
            // 
            this.f_blokadaWydan.AutoSize = true;
            this.f_blokadaWydan.ForeColor = System.Drawing.Color.Black;
            this.f_blokadaWydan.Location = new System.Drawing.Point(503, 158);
            this.f_blokadaWydan.Name = "f_blokadaWydan";
            this.f_blokadaWydan.Size = new System.Drawing.Size(185, 17);
            this.f_blokadaWydan.TabIndex = 3;
            this.f_blokadaWydan.Text = "Blokada Przydziałów z wydaniami";
            this.f_blokadaWydan.UseVisualStyleBackColor = true;
            this.f_blokadaWydan.CheckedChanged += new System.EventHandler(this.f_blokadaWydan_CheckedChanged);
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.ForeColor = System.Drawing.Color.Black;
            this.adLabel2.Location = new System.Drawing.Point(3, 595);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Size = new System.Drawing.Size(133, 16);
            this.adLabel2.TabIndex = 1;
            this.adLabel2.Text = "Magazyn pomocniczy:";
            this.adLabel2.Visible = false;
            // 
            // adLabel14
            // 
            this.adLabel14.AutoSize = true;
            this.adLabel14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel14.Location = new System.Drawing.Point(3, 505);
            this.adLabel14.Name = "adLabel14";
            this.adLabel14.Size = new System.Drawing.Size(331, 16);
            this.adLabel14.TabIndex = 0;
            this.adLabel14.Text = "Rezrerwacja zapotrzebowania na stanie magazynowym:";
            // 
            // f_magPomocniczy
            // 
            this.f_magPomocniczy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magPomocniczy.FormattingEnabled = true;
            this.f_magPomocniczy.Location = new System.Drawing.Point(503, 598);
            this.f_magPomocniczy.Name = "f_magPomocniczy";
            this.f_magPomocniczy.Size = new System.Drawing.Size(189, 21);
            this.f_magPomocniczy.TabIndex = 4;
            this.f_magPomocniczy.Visible = false;
            this.f_magPomocniczy.SelectedIndexChanged += new System.EventHandler(this.f_magPomocniczy_SelectedIndexChanged);
            // 
            // f_rezerwacja
            // 
            this.f_rezerwacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rezerwacja.FormattingEnabled = true;
            this.f_rezerwacja.Location = new System.Drawing.Point(503, 508);
            this.f_rezerwacja.Name = "f_rezerwacja";
            this.f_rezerwacja.Size = new System.Drawing.Size(189, 21);
            this.f_rezerwacja.TabIndex = 4;
            this.f_rezerwacja.SelectedIndexChanged += new System.EventHandler(this.f_rezerwacja_SelectedIndexChanged);
            // 
            // adLabel26
            // 
            this.adLabel26.AutoSize = true;
            this.adLabel26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel26.ForeColor = System.Drawing.Color.Black;
            this.adLabel26.Location = new System.Drawing.Point(3, 355);
            this.adLabel26.Name = "adLabel26";
            this.adLabel26.Size = new System.Drawing.Size(208, 16);
            this.adLabel26.TabIndex = 2;
            this.adLabel26.Text = "Pole własne porcjowanie masowe:";
            // 
            // f_porcjowanieMasowe
            // 
            this.f_porcjowanieMasowe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_porcjowanieMasowe.DropDownWidth = 350;
            this.f_porcjowanieMasowe.FormattingEnabled = true;
            this.f_porcjowanieMasowe.Location = new System.Drawing.Point(503, 358);
            this.f_porcjowanieMasowe.Name = "f_porcjowanieMasowe";
            this.f_porcjowanieMasowe.Size = new System.Drawing.Size(189, 21);
            this.f_porcjowanieMasowe.TabIndex = 3;
            this.f_porcjowanieMasowe.SelectedIndexChanged += new System.EventHandler(this.f_porcjowanieMasowe_SelectedIndexChanged);
            // 
            // f_cechaMasowa
            // 
            this.f_cechaMasowa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_cechaMasowa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_cechaMasowa.Enabled = false;
            this.f_cechaMasowa.FormattingEnabled = true;
            this.f_cechaMasowa.Location = new System.Drawing.Point(503, 218);
            this.f_cechaMasowa.Name = "f_cechaMasowa";
            this.f_cechaMasowa.Size = new System.Drawing.Size(189, 21);
            this.f_cechaMasowa.TabIndex = 5;
            this.f_cechaMasowa.SelectedIndexChanged += new System.EventHandler(this.f_cechaMasowa_SelectedIndexChanged);
            // 
            // adLabel27
            // 
            this.adLabel27.AutoSize = true;
            this.adLabel27.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel27.ForeColor = System.Drawing.Color.Black;
            this.adLabel27.Location = new System.Drawing.Point(698, 355);
            this.adLabel27.Name = "adLabel27";
            this.adLabel27.Size = new System.Drawing.Size(168, 16);
            this.adLabel27.TabIndex = 2;
            this.adLabel27.Text = "(pole porcjowanie masowe)";
            // 
            // adLabel8
            // 
            this.adLabel8.AutoSize = true;
            this.adLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel8.ForeColor = System.Drawing.Color.Black;
            this.adLabel8.Location = new System.Drawing.Point(698, 215);
            this.adLabel8.Name = "adLabel8";
            this.adLabel8.Size = new System.Drawing.Size(218, 16);
            this.adLabel8.TabIndex = 1;
            this.adLabel8.Text = "(cecha towaru elementu masowego)";
            // 
            // adLabel10
            // 
            this.adLabel10.AutoSize = true;
            this.adLabel10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel10.ForeColor = System.Drawing.Color.Black;
            this.adLabel10.Location = new System.Drawing.Point(3, 415);
            this.adLabel10.Name = "adLabel10";
            this.adLabel10.Size = new System.Drawing.Size(331, 16);
            this.adLabel10.TabIndex = 1;
            this.adLabel10.Text = "Ignoruj uprawnienia przy wystawianiu dokumentów MM:";
            // 
            // f_ignorujUprawnienia
            // 
            this.f_ignorujUprawnienia.AutoSize = true;
            this.f_ignorujUprawnienia.ForeColor = System.Drawing.Color.Black;
            this.f_ignorujUprawnienia.Location = new System.Drawing.Point(503, 418);
            this.f_ignorujUprawnienia.Name = "f_ignorujUprawnienia";
            this.f_ignorujUprawnienia.Size = new System.Drawing.Size(118, 17);
            this.f_ignorujUprawnienia.TabIndex = 3;
            this.f_ignorujUprawnienia.Text = "Ignoruj uprawnienia";
            this.f_ignorujUprawnienia.UseVisualStyleBackColor = true;
            this.f_ignorujUprawnienia.CheckedChanged += new System.EventHandler(this.f_ignorujUprawnienia_CheckedChanged);
            // 
            // adLabel9
            // 
            this.adLabel9.AutoSize = true;
            this.adLabel9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel9.ForeColor = System.Drawing.Color.Black;
            this.adLabel9.Location = new System.Drawing.Point(3, 385);
            this.adLabel9.Name = "adLabel9";
            this.adLabel9.Size = new System.Drawing.Size(158, 16);
            this.adLabel9.TabIndex = 1;
            this.adLabel9.Text = "Pokazuj masy elementów:";
            // 
            // f_pokazujMasy
            // 
            this.f_pokazujMasy.AutoSize = true;
            this.f_pokazujMasy.ForeColor = System.Drawing.Color.Black;
            this.f_pokazujMasy.Location = new System.Drawing.Point(503, 388);
            this.f_pokazujMasy.Name = "f_pokazujMasy";
            this.f_pokazujMasy.Size = new System.Drawing.Size(91, 17);
            this.f_pokazujMasy.TabIndex = 3;
            this.f_pokazujMasy.Text = "Pokazuj masy";
            this.f_pokazujMasy.UseVisualStyleBackColor = true;
            this.f_pokazujMasy.CheckedChanged += new System.EventHandler(this.f_pokazujMasy_CheckedChanged);
            // 
            // adLabel11
            // 
            this.adLabel11.AutoSize = true;
            this.adLabel11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel11.ForeColor = System.Drawing.Color.Black;
            this.adLabel11.Location = new System.Drawing.Point(3, 275);
            this.adLabel11.Name = "adLabel11";
            this.adLabel11.Size = new System.Drawing.Size(491, 32);
            this.adLabel11.TabIndex = 1;
            this.adLabel11.Text = "Traktuj nieokreślone elementy masowe na stanowiskach jako (tak-wykorzystywane, ni" +
    "e-niepotrzebne):";
            // 
            // f_masoweNeutralne
            // 
            this.f_masoweNeutralne.AutoSize = true;
            this.f_masoweNeutralne.ForeColor = System.Drawing.Color.Black;
            this.f_masoweNeutralne.Location = new System.Drawing.Point(503, 278);
            this.f_masoweNeutralne.Name = "f_masoweNeutralne";
            this.f_masoweNeutralne.Size = new System.Drawing.Size(174, 17);
            this.f_masoweNeutralne.TabIndex = 3;
            this.f_masoweNeutralne.Text = "Elementy masowe nieokreślone";
            this.f_masoweNeutralne.UseVisualStyleBackColor = true;
            this.f_masoweNeutralne.CheckedChanged += new System.EventHandler(this.f_masoweNeutralne_CheckedChanged);
            // 
            // adLabel12
            // 
            this.adLabel12.AutoSize = true;
            this.adLabel12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel12.ForeColor = System.Drawing.Color.Black;
            this.adLabel12.Location = new System.Drawing.Point(3, 445);
            this.adLabel12.Name = "adLabel12";
            this.adLabel12.Size = new System.Drawing.Size(198, 16);
            this.adLabel12.TabIndex = 1;
            this.adLabel12.Text = "Możliwość wydania częściowego:";
            // 
            // f_wydanieCzesciowe
            // 
            this.f_wydanieCzesciowe.AutoSize = true;
            this.f_wydanieCzesciowe.ForeColor = System.Drawing.Color.Black;
            this.f_wydanieCzesciowe.Location = new System.Drawing.Point(503, 448);
            this.f_wydanieCzesciowe.Name = "f_wydanieCzesciowe";
            this.f_wydanieCzesciowe.Size = new System.Drawing.Size(121, 17);
            this.f_wydanieCzesciowe.TabIndex = 3;
            this.f_wydanieCzesciowe.Text = "Wydanie częściowe";
            this.f_wydanieCzesciowe.UseVisualStyleBackColor = true;
            this.f_wydanieCzesciowe.CheckedChanged += new System.EventHandler(this.f_wydanieCzesciowe_CheckedChanged);
            // 
            // adLabel13
            // 
            this.adLabel13.AutoSize = true;
            this.adLabel13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel13.ForeColor = System.Drawing.Color.Black;
            this.adLabel13.Location = new System.Drawing.Point(3, 475);
            this.adLabel13.Name = "adLabel13";
            this.adLabel13.Size = new System.Drawing.Size(247, 16);
            this.adLabel13.TabIndex = 1;
            this.adLabel13.Text = "Znieś ograniczenia hal dla Magazynierów:";
            // 
            // f_ograniczeniaHal
            // 
            this.f_ograniczeniaHal.AutoSize = true;
            this.f_ograniczeniaHal.ForeColor = System.Drawing.Color.Black;
            this.f_ograniczeniaHal.Location = new System.Drawing.Point(503, 478);
            this.f_ograniczeniaHal.Name = "f_ograniczeniaHal";
            this.f_ograniczeniaHal.Size = new System.Drawing.Size(115, 17);
            this.f_ograniczeniaHal.TabIndex = 3;
            this.f_ograniczeniaHal.Text = "Znieś ograniczenia";
            this.f_ograniczeniaHal.UseVisualStyleBackColor = true;
            this.f_ograniczeniaHal.CheckedChanged += new System.EventHandler(this.f_ograniczeniaHal_CheckedChanged);
            // 
            // f_domyslnePorcjowanieMasowe
            // 
            this.f_domyslnePorcjowanieMasowe.DecimalPlaces = 3;
            this.f_domyslnePorcjowanieMasowe.Location = new System.Drawing.Point(503, 328);
            this.f_domyslnePorcjowanieMasowe.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.f_domyslnePorcjowanieMasowe.Name = "f_domyslnePorcjowanieMasowe";
            this.f_domyslnePorcjowanieMasowe.Size = new System.Drawing.Size(75, 20);
            this.f_domyslnePorcjowanieMasowe.TabIndex = 9;
            this.f_domyslnePorcjowanieMasowe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_domyslnePorcjowanieMasowe.ValueChanged += new System.EventHandler(this.f_domyslnePorcjowanieMasowe_ValueChanged);
            // 
            // adLabel28
            // 
            this.adLabel28.AutoSize = true;
            this.adLabel28.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel28.ForeColor = System.Drawing.Color.Black;
            this.adLabel28.Location = new System.Drawing.Point(3, 325);
            this.adLabel28.Name = "adLabel28";
            this.adLabel28.Size = new System.Drawing.Size(194, 16);
            this.adLabel28.TabIndex = 2;
            this.adLabel28.Text = "Domyślne porcjowanie masowe:";
            // 
            // adLabel29
            // 
            this.adLabel29.AutoSize = true;
            this.adLabel29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel29.ForeColor = System.Drawing.Color.Black;
            this.adLabel29.Location = new System.Drawing.Point(698, 325);
            this.adLabel29.Name = "adLabel29";
            this.adLabel29.Size = new System.Drawing.Size(248, 16);
            this.adLabel29.TabIndex = 2;
            this.adLabel29.Text = "(domyślne porcjowanie masowe - 0-brak)";
            // 
            // adLabel30
            // 
            this.adLabel30.AutoSize = true;
            this.adLabel30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel30.ForeColor = System.Drawing.Color.Black;
            this.adLabel30.Location = new System.Drawing.Point(3, 95);
            this.adLabel30.Name = "adLabel30";
            this.adLabel30.Size = new System.Drawing.Size(322, 16);
            this.adLabel30.TabIndex = 1;
            this.adLabel30.Text = "Przygotowanie produkcji na Przydziałach na Brygadzie:";
            // 
            // f_wydaniaNaBrygade
            // 
            this.f_wydaniaNaBrygade.AutoSize = true;
            this.f_wydaniaNaBrygade.ForeColor = System.Drawing.Color.Black;
            this.f_wydaniaNaBrygade.Location = new System.Drawing.Point(503, 98);
            this.f_wydaniaNaBrygade.Name = "f_wydaniaNaBrygade";
            this.f_wydaniaNaBrygade.Size = new System.Drawing.Size(124, 17);
            this.f_wydaniaNaBrygade.TabIndex = 2;
            this.f_wydaniaNaBrygade.Text = "Wydania na brygadę";
            this.f_wydaniaNaBrygade.UseVisualStyleBackColor = true;
            this.f_wydaniaNaBrygade.CheckedChanged += new System.EventHandler(this.f_wydaniaNaBrygade_CheckedChanged);
            // 
            // adLabel31
            // 
            this.adLabel31.AutoSize = true;
            this.adLabel31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel31.Location = new System.Drawing.Point(3, 565);
            this.adLabel31.Name = "adLabel31";
            this.adLabel31.Size = new System.Drawing.Size(258, 16);
            this.adLabel31.TabIndex = 0;
            this.adLabel31.Text = "Sposób podejmowania zadań na Brygadzie:";
            // 
            // f_podejmowanieZadan
            // 
            this.f_podejmowanieZadan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_podejmowanieZadan.FormattingEnabled = true;
            this.f_podejmowanieZadan.Location = new System.Drawing.Point(503, 568);
            this.f_podejmowanieZadan.Name = "f_podejmowanieZadan";
            this.f_podejmowanieZadan.Size = new System.Drawing.Size(189, 21);
            this.f_podejmowanieZadan.TabIndex = 4;
            this.f_podejmowanieZadan.SelectedIndexChanged += new System.EventHandler(this.f_podejmowanieZadan_SelectedIndexChanged);
            // 
            // adLabel32
            // 
            this.adLabel32.AutoSize = true;
            this.adLabel32.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel32.ForeColor = System.Drawing.Color.Black;
            this.adLabel32.Location = new System.Drawing.Point(3, 535);
            this.adLabel32.Name = "adLabel32";
            this.adLabel32.Size = new System.Drawing.Size(335, 16);
            this.adLabel32.TabIndex = 1;
            this.adLabel32.Text = "Pokazuj zapotrzebowanie wybranych zleceń w kreatorze:";
            // 
            // f_zapotrzebowanie
            // 
            this.f_zapotrzebowanie.AutoSize = true;
            this.f_zapotrzebowanie.ForeColor = System.Drawing.Color.Black;
            this.f_zapotrzebowanie.Location = new System.Drawing.Point(503, 538);
            this.f_zapotrzebowanie.Name = "f_zapotrzebowanie";
            this.f_zapotrzebowanie.Size = new System.Drawing.Size(145, 17);
            this.f_zapotrzebowanie.TabIndex = 3;
            this.f_zapotrzebowanie.Text = "Łączne zapotrzebowanie";
            this.f_zapotrzebowanie.UseVisualStyleBackColor = true;
            this.f_zapotrzebowanie.CheckedChanged += new System.EventHandler(this.f_zapotrzebowanie_CheckedChanged);
            // 
            // adLabel7
            // 
            this.adLabel7.AutoSize = true;
            this.adLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel7.ForeColor = System.Drawing.Color.Black;
            this.adLabel7.Location = new System.Drawing.Point(3, 185);
            this.adLabel7.Name = "adLabel7";
            this.adLabel7.Size = new System.Drawing.Size(117, 16);
            this.adLabel7.TabIndex = 1;
            this.adLabel7.Text = "Elementy masowe:";
            // 
            // f_elementyMasowe
            // 
            this.f_elementyMasowe.AutoSize = true;
            this.f_elementyMasowe.ForeColor = System.Drawing.Color.Black;
            this.f_elementyMasowe.Location = new System.Drawing.Point(503, 188);
            this.f_elementyMasowe.Name = "f_elementyMasowe";
            this.f_elementyMasowe.Size = new System.Drawing.Size(111, 17);
            this.f_elementyMasowe.TabIndex = 3;
            this.f_elementyMasowe.Text = "Elementy masowe";
            this.f_elementyMasowe.UseVisualStyleBackColor = true;
            this.f_elementyMasowe.CheckedChanged += new System.EventHandler(this.f_elementyMasowe_CheckedChanged);
            // 
            // adLabel33
            // 
            this.adLabel33.AutoSize = true;
            this.adLabel33.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel33.ForeColor = System.Drawing.Color.Black;
            this.adLabel33.Location = new System.Drawing.Point(3, 245);
            this.adLabel33.Name = "adLabel33";
            this.adLabel33.Size = new System.Drawing.Size(291, 16);
            this.adLabel33.TabIndex = 1;
            this.adLabel33.Text = "Ignoruj stan magazynowy elementów masowych:";
            // 
            // f_ignorujStanyMasowe
            // 
            this.f_ignorujStanyMasowe.AutoSize = true;
            this.f_ignorujStanyMasowe.ForeColor = System.Drawing.Color.Black;
            this.f_ignorujStanyMasowe.Location = new System.Drawing.Point(503, 248);
            this.f_ignorujStanyMasowe.Name = "f_ignorujStanyMasowe";
            this.f_ignorujStanyMasowe.Size = new System.Drawing.Size(128, 17);
            this.f_ignorujStanyMasowe.TabIndex = 3;
            this.f_ignorujStanyMasowe.Text = "Ignoruj stany masowe";
            this.f_ignorujStanyMasowe.UseVisualStyleBackColor = true;
            this.f_ignorujStanyMasowe.CheckedChanged += new System.EventHandler(this.f_ignorujStanyMasowe_CheckedChanged);
            // 
            // f_autoPrzydzielanie
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_autoPrzydzielanie, 2);
            this.f_autoPrzydzielanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_autoPrzydzielanie.FormattingEnabled = true;
            this.f_autoPrzydzielanie.Location = new System.Drawing.Point(503, 178);
            this.f_autoPrzydzielanie.Name = "f_autoPrzydzielanie";
            this.f_autoPrzydzielanie.Size = new System.Drawing.Size(218, 21);
            this.f_autoPrzydzielanie.TabIndex = 4;
            // 
            // f_zmiejszWymiar
            // 
            this.f_zmiejszWymiar.Location = new System.Drawing.Point(503, 148);
            this.f_zmiejszWymiar.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.f_zmiejszWymiar.Name = "f_zmiejszWymiar";
            this.f_zmiejszWymiar.Size = new System.Drawing.Size(75, 20);
            this.f_zmiejszWymiar.TabIndex = 3;
            // 
            // adLabel15
            // 
            this.adLabel15.AutoSize = true;
            this.adLabel15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel15.Location = new System.Drawing.Point(3, 55);
            this.adLabel15.Name = "adLabel15";
            this.adLabel15.Size = new System.Drawing.Size(477, 16);
            this.adLabel15.TabIndex = 0;
            this.adLabel15.Text = "Możliwość przydzielenia kilku Kierowników i Brygadzistów na jednym Stanowisku: ";
            // 
            // f_wieluBrygadzistow
            // 
            this.f_wieluBrygadzistow.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_wieluBrygadzistow, 2);
            this.f_wieluBrygadzistow.Location = new System.Drawing.Point(503, 88);
            this.f_wieluBrygadzistow.Name = "f_wieluBrygadzistow";
            this.f_wieluBrygadzistow.Size = new System.Drawing.Size(190, 17);
            this.f_wieluBrygadzistow.TabIndex = 2;
            this.f_wieluBrygadzistow.Text = "Brygadzista na kilku Stanowiskach";
            this.f_wieluBrygadzistow.UseVisualStyleBackColor = true;
            // 
            // f_stanowiskaWsp
            // 
            this.f_stanowiskaWsp.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_stanowiskaWsp, 2);
            this.f_stanowiskaWsp.Location = new System.Drawing.Point(503, 268);
            this.f_stanowiskaWsp.Name = "f_stanowiskaWsp";
            this.f_stanowiskaWsp.Size = new System.Drawing.Size(152, 17);
            this.f_stanowiskaWsp.TabIndex = 2;
            this.f_stanowiskaWsp.Text = "Stanowiska współdzielone";
            this.f_stanowiskaWsp.UseVisualStyleBackColor = true;
            // 
            // f_wieluUserow
            // 
            this.f_wieluUserow.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_wieluUserow, 2);
            this.f_wieluUserow.Location = new System.Drawing.Point(503, 58);
            this.f_wieluUserow.Name = "f_wieluUserow";
            this.f_wieluUserow.Size = new System.Drawing.Size(183, 17);
            this.f_wieluUserow.TabIndex = 1;
            this.f_wieluUserow.Text = "Wielu Użytkowników Stanowiska";
            this.f_wieluUserow.UseVisualStyleBackColor = true;
            // 
            // adLabel16
            // 
            this.adLabel16.AutoSize = true;
            this.adLabel16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel16.Location = new System.Drawing.Point(584, 145);
            this.adLabel16.Name = "adLabel16";
            this.adLabel16.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.adLabel16.Size = new System.Drawing.Size(74, 21);
            this.adLabel16.TabIndex = 0;
            this.adLabel16.Text = "w minutach";
            // 
            // adLabel17
            // 
            this.adLabel17.AutoSize = true;
            this.adLabel17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel17.Location = new System.Drawing.Point(3, 145);
            this.adLabel17.Name = "adLabel17";
            this.adLabel17.Size = new System.Drawing.Size(435, 16);
            this.adLabel17.TabIndex = 0;
            this.adLabel17.Text = "Zmniejszenie dziennego wymiaru godzin pracy Pracowników na raportach:";
            // 
            // adLabel18
            // 
            this.adLabel18.AutoSize = true;
            this.adLabel18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel18.Location = new System.Drawing.Point(3, 115);
            this.adLabel18.Name = "adLabel18";
            this.adLabel18.Size = new System.Drawing.Size(292, 16);
            this.adLabel18.TabIndex = 0;
            this.adLabel18.Text = "Kontrola poprawności numeru PESEL Pracownika:";
            // 
            // adLabel19
            // 
            this.adLabel19.AutoSize = true;
            this.adLabel19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel19.Location = new System.Drawing.Point(3, 205);
            this.adLabel19.Name = "adLabel19";
            this.adLabel19.Size = new System.Drawing.Size(342, 16);
            this.adLabel19.TabIndex = 0;
            this.adLabel19.Text = "Tryb automatycznego przydzielania Przydziałów produkcji:";
            // 
            // f_pesel
            // 
            this.f_pesel.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_pesel, 2);
            this.f_pesel.Location = new System.Drawing.Point(503, 118);
            this.f_pesel.Name = "f_pesel";
            this.f_pesel.Size = new System.Drawing.Size(102, 17);
            this.f_pesel.TabIndex = 2;
            this.f_pesel.Text = "Kontrola PESEL";
            this.f_pesel.UseVisualStyleBackColor = true;
            // 
            // f_stemple
            // 
            this.f_stemple.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_stemple, 2);
            this.f_stemple.Location = new System.Drawing.Point(503, 238);
            this.f_stemple.Name = "f_stemple";
            this.f_stemple.Size = new System.Drawing.Size(115, 17);
            this.f_stemple.TabIndex = 2;
            this.f_stemple.Text = "Śledzenie logowań";
            this.f_stemple.UseVisualStyleBackColor = true;
            // 
            // adLabel20
            // 
            this.adLabel20.AutoSize = true;
            this.adLabel20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel20.Location = new System.Drawing.Point(3, 265);
            this.adLabel20.Name = "adLabel20";
            this.adLabel20.Size = new System.Drawing.Size(163, 16);
            this.adLabel20.TabIndex = 0;
            this.adLabel20.Text = "Stanowiska wspołdzielone:";
            // 
            // adLabel21
            // 
            this.adLabel21.AutoSize = true;
            this.adLabel21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel21.Location = new System.Drawing.Point(3, 295);
            this.adLabel21.Name = "adLabel21";
            this.adLabel21.Size = new System.Drawing.Size(168, 16);
            this.adLabel21.TabIndex = 0;
            this.adLabel21.Text = "Tryb aktywacji Przydziałów:";
            // 
            // adLabel22
            // 
            this.adLabel22.AutoSize = true;
            this.adLabel22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel22.Location = new System.Drawing.Point(3, 235);
            this.adLabel22.Name = "adLabel22";
            this.adLabel22.Size = new System.Drawing.Size(120, 16);
            this.adLabel22.TabIndex = 0;
            this.adLabel22.Text = "Śledzenie logowań:";
            // 
            // adLabel23
            // 
            this.adLabel23.AutoSize = true;
            this.adLabel23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel23.Location = new System.Drawing.Point(3, 85);
            this.adLabel23.Name = "adLabel23";
            this.adLabel23.Size = new System.Drawing.Size(424, 16);
            this.adLabel23.TabIndex = 0;
            this.adLabel23.Text = "Możliwość przydzielenia Brygadzisty na kilku Stanowiskach jednocześnie:";
            // 
            // adLabel24
            // 
            this.adLabel24.AutoSize = true;
            this.adLabel24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel24.Location = new System.Drawing.Point(3, 5);
            this.adLabel24.Name = "adLabel24";
            this.adLabel24.Size = new System.Drawing.Size(493, 32);
            this.adLabel24.TabIndex = 0;
            this.adLabel24.Text = "Możliwość zmiany daty startu przez Pracownika za poświadczeniem jego Kierownika l" +
    "ub Brygadzisty:\r\n";
            // 
            // adLabel25
            // 
            this.adLabel25.AutoSize = true;
            this.adLabel25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel25.Location = new System.Drawing.Point(3, 175);
            this.adLabel25.Name = "adLabel25";
            this.adLabel25.Size = new System.Drawing.Size(485, 16);
            this.adLabel25.TabIndex = 0;
            this.adLabel25.Text = "Automatyczne przydzielanie Przydziałów produkcji po akceptacji Zlecenia produkcji" +
    ":";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.adLabel24, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_wczesniejszyStart, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.adLabel15, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.adLabel23, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_wieluUserow, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_wieluBrygadzistow, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.adLabel18, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_pesel, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.adLabel17, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.f_zmiejszWymiar, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.adLabel16, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.adLabel25, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.adLabel19, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_autoPrzydzielanie, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.f_rodzajPrzydzielania, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.adLabel22, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.f_stemple, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.adLabel20, 0, 9);
            this.tableLayoutPanel3.Controls.Add(this.f_stanowiskaWsp, 1, 9);
            this.tableLayoutPanel3.Controls.Add(this.adLabel21, 0, 10);
            this.tableLayoutPanel3.Controls.Add(this.f_rodzajProdukcji, 1, 10);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 12;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(961, 564);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // f_wczesniejszyStart
            // 
            this.f_wczesniejszyStart.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_wczesniejszyStart, 2);
            this.f_wczesniejszyStart.Location = new System.Drawing.Point(503, 8);
            this.f_wczesniejszyStart.Name = "f_wczesniejszyStart";
            this.f_wczesniejszyStart.Size = new System.Drawing.Size(218, 17);
            this.f_wczesniejszyStart.TabIndex = 0;
            this.f_wczesniejszyStart.Text = "Zmiana daty startu (domyślnie włączone)";
            this.f_wczesniejszyStart.UseVisualStyleBackColor = true;
            // 
            // f_rodzajPrzydzielania
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_rodzajPrzydzielania, 2);
            this.f_rodzajPrzydzielania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzajPrzydzielania.FormattingEnabled = true;
            this.f_rodzajPrzydzielania.Location = new System.Drawing.Point(503, 208);
            this.f_rodzajPrzydzielania.Name = "f_rodzajPrzydzielania";
            this.f_rodzajPrzydzielania.Size = new System.Drawing.Size(218, 21);
            this.f_rodzajPrzydzielania.TabIndex = 5;
            // 
            // f_rodzajProdukcji
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_rodzajProdukcji, 2);
            this.f_rodzajProdukcji.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzajProdukcji.FormattingEnabled = true;
            this.f_rodzajProdukcji.Location = new System.Drawing.Point(503, 298);
            this.f_rodzajProdukcji.Name = "f_rodzajProdukcji";
            this.f_rodzajProdukcji.Size = new System.Drawing.Size(218, 21);
            this.f_rodzajProdukcji.TabIndex = 4;
            // 
            // P_Zaopatrzenie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "P_Zaopatrzenie";
            this.Size = new System.Drawing.Size(976, 605);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_domyslnePorcjowanieMasowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zmiejszWymiar)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private System.Windows.Forms.CheckBox f_ikonaSkladnikow;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private System.Windows.Forms.ComboBox f_magPomocniczy;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private System.Windows.Forms.CheckBox f_przygotowaniaSzczegolowe;
        private System.Windows.Forms.CheckBox f_przygotowaniaProste;
        private adKontrolki.GridScheme.adLabel adLabel5;
        private System.Windows.Forms.CheckBox f_pokazujMM;
        private adKontrolki.GridScheme.adLabel adLabel6;
        private System.Windows.Forms.CheckBox f_blokadaWydan;
        private adKontrolki.GridScheme.adLabel adLabel7;
        private System.Windows.Forms.CheckBox f_elementyMasowe;
        private System.Windows.Forms.ComboBox f_cechaMasowa;
        private adKontrolki.GridScheme.adLabel adLabel8;
        private adKontrolki.GridScheme.adLabel adLabel9;
        private System.Windows.Forms.CheckBox f_pokazujMasy;
        private adKontrolki.GridScheme.adLabel adLabel10;
        private System.Windows.Forms.CheckBox f_ignorujUprawnienia;
        private adKontrolki.GridScheme.adLabel adLabel11;
        private System.Windows.Forms.CheckBox f_masoweNeutralne;
        private adKontrolki.GridScheme.adLabel adLabel12;
        private System.Windows.Forms.CheckBox f_wydanieCzesciowe;
        private adKontrolki.GridScheme.adLabel adLabel13;
        private System.Windows.Forms.CheckBox f_ograniczeniaHal;
        private adKontrolki.GridScheme.adLabel adLabel14;
        private System.Windows.Forms.ComboBox f_rezerwacja;
        private System.Windows.Forms.ComboBox f_autoPrzydzielanie;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.GridScheme.adLabel adLabel24;
        private System.Windows.Forms.CheckBox f_wczesniejszyStart;
        private adKontrolki.GridScheme.adLabel adLabel15;
        private adKontrolki.GridScheme.adLabel adLabel23;
        private System.Windows.Forms.CheckBox f_wieluUserow;
        private System.Windows.Forms.CheckBox f_wieluBrygadzistow;
        private adKontrolki.GridScheme.adLabel adLabel18;
        private System.Windows.Forms.CheckBox f_pesel;
        private adKontrolki.GridScheme.adLabel adLabel17;
        private System.Windows.Forms.NumericUpDown f_zmiejszWymiar;
        private adKontrolki.GridScheme.adLabel adLabel16;
        private adKontrolki.GridScheme.adLabel adLabel25;
        private adKontrolki.GridScheme.adLabel adLabel19;
        private System.Windows.Forms.ComboBox f_rodzajPrzydzielania;
        private adKontrolki.GridScheme.adLabel adLabel22;
        private System.Windows.Forms.CheckBox f_stemple;
        private adKontrolki.GridScheme.adLabel adLabel20;
        private System.Windows.Forms.CheckBox f_stanowiskaWsp;
        private adKontrolki.GridScheme.adLabel adLabel21;
        private System.Windows.Forms.ComboBox f_rodzajProdukcji;
        private adKontrolki.GridScheme.adLabel adLabel26;
        private System.Windows.Forms.ComboBox f_porcjowanieMasowe;
        private adKontrolki.GridScheme.adLabel adLabel27;
        private adKontrolki.GridScheme.adLabel adLabel28;
        private adKontrolki.GridScheme.adLabel adLabel29;
        private System.Windows.Forms.NumericUpDown f_domyslnePorcjowanieMasowe;
        private adKontrolki.GridScheme.adLabel adLabel30;
        private System.Windows.Forms.CheckBox f_wydaniaNaBrygade;
        private adKontrolki.GridScheme.adLabel adLabel31;
        private System.Windows.Forms.ComboBox f_podejmowanieZadan;
        private System.Windows.Forms.Panel panel1;
        private adKontrolki.GridScheme.adLabel adLabel32;
        private System.Windows.Forms.CheckBox f_zapotrzebowanie;
        private adKontrolki.GridScheme.adLabel adLabel33;
        private System.Windows.Forms.CheckBox f_ignorujStanyMasowe;
    }
}
