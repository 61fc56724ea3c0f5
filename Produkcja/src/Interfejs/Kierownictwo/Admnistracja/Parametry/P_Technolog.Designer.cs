namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
	partial class P_Technolog
	{
		/// <summary> 
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przeciwnym wypadku.</param>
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
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.adGrupa2 = new adKontrolki.adGrupa();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.f_produkcjaWgNP = new System.Windows.Forms.ComboBox();
			this.adLabel1 = new adKontrolki.GridScheme.adLabel();
			this.f_warianty = new System.Windows.Forms.CheckBox();
			this.f_zReki = new System.Windows.Forms.CheckBox();
			this.adLabel2 = new adKontrolki.GridScheme.adLabel();
			this.adLabel3 = new adKontrolki.GridScheme.adLabel();
			this.f_deaktywacja = new System.Windows.Forms.CheckBox();
			this.adLabel4 = new adKontrolki.GridScheme.adLabel();
			this.adLabel5 = new adKontrolki.GridScheme.adLabel();
			this.f_korygowanie = new System.Windows.Forms.CheckBox();
			this.adLabel7 = new adKontrolki.GridScheme.adLabel();
			this.f_produkcjaPaletowa = new System.Windows.Forms.CheckBox();
			this.f_cechaPaletowa = new System.Windows.Forms.ComboBox();
			this.adLabel8 = new adKontrolki.GridScheme.adLabel();
			this.adLabel6 = new adKontrolki.GridScheme.adLabel();
			this.f_produkcjaPaletowaAdv = new System.Windows.Forms.CheckBox();
			this.adLabel9 = new adKontrolki.GridScheme.adLabel();
			this.adLabel10 = new adKontrolki.GridScheme.adLabel();
			this.f_ZPc = new System.Windows.Forms.ComboBox();
			this.f_ZPcStanowisk = new System.Windows.Forms.ComboBox();
			this.adLabel11 = new adKontrolki.GridScheme.adLabel();
			this.f_rezerwacjaPalet = new System.Windows.Forms.CheckBox();
			this.adLabel12 = new adKontrolki.GridScheme.adLabel();
			this.f_sledzenieSerii = new System.Windows.Forms.CheckBox();
			this.adLabel13 = new adKontrolki.GridScheme.adLabel();
			this.f_usuniecie = new System.Windows.Forms.CheckBox();
			this.adLabel14 = new adKontrolki.GridScheme.adLabel();
			this.f_zdalo = new System.Windows.Forms.TextBox();
			this.f_nieZdalo = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
			this.adGrupa2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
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
			this.tableLayoutPanel2.Size = new System.Drawing.Size(940, 589);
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
			this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Wyszarzony;
			this.adGrupa2.Controls.Add(this.tableLayoutPanel1);
			this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adGrupa2.HasloWiki = "";
			this.adGrupa2.Location = new System.Drawing.Point(3, 3);
			this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.adGrupa2.Name = "adGrupa2";
			this.adGrupa2.Size = new System.Drawing.Size(934, 583);
			this.adGrupa2.TabIndex = 0;
			this.adGrupa2.Text = "Ustawienia modułu technologa";
			this.adGrupa2.Zwiniety = false;
			this.adGrupa2.ZwinOdwrotneIkony = false;
			this.adGrupa2.ZwinRozwin = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 500F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.f_produkcjaWgNP, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.adLabel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.f_warianty, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.f_zReki, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.adLabel2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.adLabel3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.f_deaktywacja, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.adLabel4, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.adLabel5, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.f_korygowanie, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.adLabel7, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.f_produkcjaPaletowa, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.f_cechaPaletowa, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.adLabel8, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.adLabel6, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.f_produkcjaPaletowaAdv, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.adLabel9, 0, 12);
			this.tableLayoutPanel1.Controls.Add(this.adLabel10, 0, 13);
			this.tableLayoutPanel1.Controls.Add(this.f_ZPc, 1, 12);
			this.tableLayoutPanel1.Controls.Add(this.f_ZPcStanowisk, 1, 13);
			this.tableLayoutPanel1.Controls.Add(this.adLabel11, 0, 10);
			this.tableLayoutPanel1.Controls.Add(this.f_rezerwacjaPalet, 1, 10);
			this.tableLayoutPanel1.Controls.Add(this.adLabel12, 0, 11);
			this.tableLayoutPanel1.Controls.Add(this.f_sledzenieSerii, 1, 11);
			this.tableLayoutPanel1.Controls.Add(this.adLabel13, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.f_usuniecie, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.adLabel14, 0, 14);
			this.tableLayoutPanel1.Controls.Add(this.f_zdalo, 1, 14);
			this.tableLayoutPanel1.Controls.Add(this.f_nieZdalo, 2, 14);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 17;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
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
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(930, 557);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// f_produkcjaWgNP
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.f_produkcjaWgNP, 2);
			this.f_produkcjaWgNP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.f_produkcjaWgNP.FormattingEnabled = true;
			this.f_produkcjaWgNP.Location = new System.Drawing.Point(503, 178);
			this.f_produkcjaWgNP.Name = "f_produkcjaWgNP";
			this.f_produkcjaWgNP.Size = new System.Drawing.Size(201, 21);
			this.f_produkcjaWgNP.TabIndex = 3;
			this.f_produkcjaWgNP.SelectedIndexChanged += new System.EventHandler(this.f_produkcjaWgNP_SelectedIndexChanged);
			// 
			// adLabel1
			// 
			this.adLabel1.AutoSize = true;
			this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel1.Location = new System.Drawing.Point(3, 5);
			this.adLabel1.Name = "adLabel1";
			this.adLabel1.Size = new System.Drawing.Size(466, 16);
			this.adLabel1.TabIndex = 0;
			this.adLabel1.Text = "Możliwość tworzenia kilku Norm produkcji do tego samego kompletu (warianty):";
			// 
			// f_warianty
			// 
			this.f_warianty.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_warianty, 2);
			this.f_warianty.Location = new System.Drawing.Point(503, 8);
			this.f_warianty.Name = "f_warianty";
			this.f_warianty.Size = new System.Drawing.Size(178, 17);
			this.f_warianty.TabIndex = 0;
			this.f_warianty.Text = "Warianty (domyślnie wyłączone)";
			this.f_warianty.UseVisualStyleBackColor = true;
			this.f_warianty.CheckedChanged += new System.EventHandler(this.f_warianty_CheckedChanged);
			// 
			// f_zReki
			// 
			this.f_zReki.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_zReki, 2);
			this.f_zReki.Location = new System.Drawing.Point(503, 38);
			this.f_zReki.Name = "f_zReki";
			this.f_zReki.Size = new System.Drawing.Size(245, 17);
			this.f_zReki.TabIndex = 1;
			this.f_zReki.Text = "Powrót do Normy z ręki (domyślnie wyłączone)";
			this.f_zReki.UseVisualStyleBackColor = true;
			this.f_zReki.CheckedChanged += new System.EventHandler(this.f_zReki_CheckedChanged);
			// 
			// adLabel2
			// 
			this.adLabel2.AutoSize = true;
			this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel2.Location = new System.Drawing.Point(3, 35);
			this.adLabel2.Name = "adLabel2";
			this.adLabel2.Size = new System.Drawing.Size(455, 32);
			this.adLabel2.TabIndex = 0;
			this.adLabel2.Text = "Możliwość powrtotu do \"Normy z ręki\" mimo wystawionej Normy produkcji do danego k" +
    "ompletu:";
			// 
			// adLabel3
			// 
			this.adLabel3.AutoSize = true;
			this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel3.Location = new System.Drawing.Point(3, 85);
			this.adLabel3.Name = "adLabel3";
			this.adLabel3.Size = new System.Drawing.Size(239, 16);
			this.adLabel3.TabIndex = 0;
			this.adLabel3.Text = "Możliwość deaktywacji Normy produkcji:\r\n";
			// 
			// f_deaktywacja
			// 
			this.f_deaktywacja.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_deaktywacja, 2);
			this.f_deaktywacja.Location = new System.Drawing.Point(503, 88);
			this.f_deaktywacja.Name = "f_deaktywacja";
			this.f_deaktywacja.Size = new System.Drawing.Size(231, 17);
			this.f_deaktywacja.TabIndex = 2;
			this.f_deaktywacja.Text = "Deaktywacja Normy (domyślnie wyłączone)";
			this.f_deaktywacja.UseVisualStyleBackColor = true;
			this.f_deaktywacja.CheckedChanged += new System.EventHandler(this.f_deaktywacja_CheckedChanged);
			// 
			// adLabel4
			// 
			this.adLabel4.AutoSize = true;
			this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel4.Location = new System.Drawing.Point(3, 175);
			this.adLabel4.Name = "adLabel4";
			this.adLabel4.Size = new System.Drawing.Size(206, 16);
			this.adLabel4.TabIndex = 0;
			this.adLabel4.Text = "Produkcja według Norm produkcji:";
			// 
			// adLabel5
			// 
			this.adLabel5.AutoSize = true;
			this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel5.Location = new System.Drawing.Point(3, 145);
			this.adLabel5.Name = "adLabel5";
			this.adLabel5.Size = new System.Drawing.Size(290, 16);
			this.adLabel5.TabIndex = 0;
			this.adLabel5.Text = "Możliwość korygowania czasów Normy produkcji:\r\n";
			// 
			// f_korygowanie
			// 
			this.f_korygowanie.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_korygowanie, 2);
			this.f_korygowanie.Location = new System.Drawing.Point(503, 148);
			this.f_korygowanie.Name = "f_korygowanie";
			this.f_korygowanie.Size = new System.Drawing.Size(230, 17);
			this.f_korygowanie.TabIndex = 2;
			this.f_korygowanie.Text = "Korygowanie Normy (domyślnie wyłączone)";
			this.f_korygowanie.UseVisualStyleBackColor = true;
			this.f_korygowanie.CheckedChanged += new System.EventHandler(this.f_korygowanie_CheckedChanged);
			// 
			// adLabel7
			// 
			this.adLabel7.AutoSize = true;
			this.adLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel7.ForeColor = System.Drawing.Color.Black;
			this.adLabel7.Location = new System.Drawing.Point(3, 205);
			this.adLabel7.Name = "adLabel7";
			this.adLabel7.Size = new System.Drawing.Size(125, 16);
			this.adLabel7.TabIndex = 4;
			this.adLabel7.Text = "Produkcja paletowa:";
			// 
			// f_produkcjaPaletowa
			// 
			this.f_produkcjaPaletowa.AutoSize = true;
			this.f_produkcjaPaletowa.ForeColor = System.Drawing.Color.Black;
			this.f_produkcjaPaletowa.Location = new System.Drawing.Point(503, 208);
			this.f_produkcjaPaletowa.Name = "f_produkcjaPaletowa";
			this.f_produkcjaPaletowa.Size = new System.Drawing.Size(120, 17);
			this.f_produkcjaPaletowa.TabIndex = 5;
			this.f_produkcjaPaletowa.Text = "Produkcja paletowa";
			this.f_produkcjaPaletowa.UseVisualStyleBackColor = true;
			this.f_produkcjaPaletowa.CheckedChanged += new System.EventHandler(this.f_produkcjaPaletowa_CheckedChanged);
			// 
			// f_cechaPaletowa
			// 
			this.f_cechaPaletowa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_cechaPaletowa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.f_cechaPaletowa.Enabled = false;
			this.f_cechaPaletowa.FormattingEnabled = true;
			this.f_cechaPaletowa.Location = new System.Drawing.Point(503, 238);
			this.f_cechaPaletowa.Name = "f_cechaPaletowa";
			this.f_cechaPaletowa.Size = new System.Drawing.Size(194, 21);
			this.f_cechaPaletowa.TabIndex = 6;
			this.f_cechaPaletowa.SelectedIndexChanged += new System.EventHandler(this.f_cechaPaletowa_SelectedIndexChanged);
			// 
			// adLabel8
			// 
			this.adLabel8.AutoSize = true;
			this.adLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel8.ForeColor = System.Drawing.Color.Black;
			this.adLabel8.Location = new System.Drawing.Point(703, 235);
			this.adLabel8.Name = "adLabel8";
			this.adLabel8.Size = new System.Drawing.Size(220, 16);
			this.adLabel8.TabIndex = 7;
			this.adLabel8.Text = "(cecha towaru elementu śledzonego)";
			// 
			// adLabel6
			// 
			this.adLabel6.AutoSize = true;
			this.adLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel6.ForeColor = System.Drawing.Color.Black;
			this.adLabel6.Location = new System.Drawing.Point(3, 265);
			this.adLabel6.Name = "adLabel6";
			this.adLabel6.Size = new System.Drawing.Size(217, 16);
			this.adLabel6.TabIndex = 4;
			this.adLabel6.Text = "Produkcja paletowa zaawansowana:";
			// 
			// f_produkcjaPaletowaAdv
			// 
			this.f_produkcjaPaletowaAdv.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_produkcjaPaletowaAdv, 2);
			this.f_produkcjaPaletowaAdv.ForeColor = System.Drawing.Color.Black;
			this.f_produkcjaPaletowaAdv.Location = new System.Drawing.Point(503, 268);
			this.f_produkcjaPaletowaAdv.Name = "f_produkcjaPaletowaAdv";
			this.f_produkcjaPaletowaAdv.Size = new System.Drawing.Size(197, 17);
			this.f_produkcjaPaletowaAdv.TabIndex = 5;
			this.f_produkcjaPaletowaAdv.Text = "Produkcja paletowa zaawansowana";
			this.f_produkcjaPaletowaAdv.UseVisualStyleBackColor = true;
			this.f_produkcjaPaletowaAdv.CheckedChanged += new System.EventHandler(this.f_produkcjaPaletowaAdv_CheckedChanged);
			// 
			// adLabel9
			// 
			this.adLabel9.AutoSize = true;
			this.adLabel9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel9.ForeColor = System.Drawing.Color.Black;
			this.adLabel9.Location = new System.Drawing.Point(3, 355);
			this.adLabel9.Name = "adLabel9";
			this.adLabel9.Size = new System.Drawing.Size(114, 16);
			this.adLabel9.TabIndex = 4;
			this.adLabel9.Text = "Zlecenia cykliczne:";
			// 
			// adLabel10
			// 
			this.adLabel10.AutoSize = true;
			this.adLabel10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel10.ForeColor = System.Drawing.Color.Black;
			this.adLabel10.Location = new System.Drawing.Point(3, 385);
			this.adLabel10.Name = "adLabel10";
			this.adLabel10.Size = new System.Drawing.Size(364, 16);
			this.adLabel10.TabIndex = 4;
			this.adLabel10.Text = "Domyślny dostęp Stanowisk Pracownika do zleceń cyklicznych:";
			// 
			// f_ZPc
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.f_ZPc, 2);
			this.f_ZPc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.f_ZPc.FormattingEnabled = true;
			this.f_ZPc.Location = new System.Drawing.Point(503, 358);
			this.f_ZPc.Name = "f_ZPc";
			this.f_ZPc.Size = new System.Drawing.Size(201, 21);
			this.f_ZPc.TabIndex = 3;
			this.f_ZPc.SelectedIndexChanged += new System.EventHandler(this.f_ZPc_SelectedIndexChanged);
			// 
			// f_ZPcStanowisk
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.f_ZPcStanowisk, 2);
			this.f_ZPcStanowisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.f_ZPcStanowisk.FormattingEnabled = true;
			this.f_ZPcStanowisk.Location = new System.Drawing.Point(503, 388);
			this.f_ZPcStanowisk.Name = "f_ZPcStanowisk";
			this.f_ZPcStanowisk.Size = new System.Drawing.Size(201, 21);
			this.f_ZPcStanowisk.TabIndex = 3;
			this.f_ZPcStanowisk.SelectedIndexChanged += new System.EventHandler(this.f_ZPcStanowisk_SelectedIndexChanged);
			// 
			// adLabel11
			// 
			this.adLabel11.AutoSize = true;
			this.adLabel11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel11.ForeColor = System.Drawing.Color.Black;
			this.adLabel11.Location = new System.Drawing.Point(3, 295);
			this.adLabel11.Name = "adLabel11";
			this.adLabel11.Size = new System.Drawing.Size(112, 16);
			this.adLabel11.TabIndex = 4;
			this.adLabel11.Text = "Rezerwacja palet:";
			// 
			// f_rezerwacjaPalet
			// 
			this.f_rezerwacjaPalet.AutoSize = true;
			this.f_rezerwacjaPalet.ForeColor = System.Drawing.Color.Black;
			this.f_rezerwacjaPalet.Location = new System.Drawing.Point(503, 298);
			this.f_rezerwacjaPalet.Name = "f_rezerwacjaPalet";
			this.f_rezerwacjaPalet.Size = new System.Drawing.Size(108, 17);
			this.f_rezerwacjaPalet.TabIndex = 5;
			this.f_rezerwacjaPalet.Text = "Rezerwacja palet";
			this.f_rezerwacjaPalet.UseVisualStyleBackColor = true;
			this.f_rezerwacjaPalet.CheckedChanged += new System.EventHandler(this.f_rezerwacjaPalet_CheckedChanged);
			// 
			// adLabel12
			// 
			this.adLabel12.AutoSize = true;
			this.adLabel12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel12.ForeColor = System.Drawing.Color.Black;
			this.adLabel12.Location = new System.Drawing.Point(3, 325);
			this.adLabel12.Name = "adLabel12";
			this.adLabel12.Size = new System.Drawing.Size(128, 16);
			this.adLabel12.TabIndex = 4;
			this.adLabel12.Text = "Śledzenie serii palet:";
			// 
			// f_sledzenieSerii
			// 
			this.f_sledzenieSerii.AutoSize = true;
			this.f_sledzenieSerii.ForeColor = System.Drawing.Color.Black;
			this.f_sledzenieSerii.Location = new System.Drawing.Point(503, 328);
			this.f_sledzenieSerii.Name = "f_sledzenieSerii";
			this.f_sledzenieSerii.Size = new System.Drawing.Size(93, 17);
			this.f_sledzenieSerii.TabIndex = 5;
			this.f_sledzenieSerii.Text = "Śledzenie serii";
			this.f_sledzenieSerii.UseVisualStyleBackColor = true;
			this.f_sledzenieSerii.CheckedChanged += new System.EventHandler(this.f_sledzenieSerii_CheckedChanged);
			// 
			// adLabel13
			// 
			this.adLabel13.AutoSize = true;
			this.adLabel13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel13.Location = new System.Drawing.Point(3, 115);
			this.adLabel13.Name = "adLabel13";
			this.adLabel13.Size = new System.Drawing.Size(225, 16);
			this.adLabel13.TabIndex = 0;
			this.adLabel13.Text = "Możliwość usunięcia Normy produkcji:\r\n";
			// 
			// f_usuniecie
			// 
			this.f_usuniecie.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.f_usuniecie, 2);
			this.f_usuniecie.Location = new System.Drawing.Point(503, 118);
			this.f_usuniecie.Name = "f_usuniecie";
			this.f_usuniecie.Size = new System.Drawing.Size(216, 17);
			this.f_usuniecie.TabIndex = 2;
			this.f_usuniecie.Text = "Usunięcie Normy (domyślnie wyłączone)";
			this.f_usuniecie.UseVisualStyleBackColor = true;
			this.f_usuniecie.CheckedChanged += new System.EventHandler(this.f_usuniecie_CheckedChanged);
			// 
			// adLabel14
			// 
			this.adLabel14.AutoSize = true;
			this.adLabel14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adLabel14.ForeColor = System.Drawing.Color.Black;
			this.adLabel14.Location = new System.Drawing.Point(3, 415);
			this.adLabel14.Name = "adLabel14";
			this.adLabel14.Size = new System.Drawing.Size(273, 16);
			this.adLabel14.TabIndex = 4;
			this.adLabel14.Text = "Podpisy dla produkcji z wyrobem testowanym:";
			// 
			// f_zdalo
			// 
			this.f_zdalo.Location = new System.Drawing.Point(503, 418);
			this.f_zdalo.Name = "f_zdalo";
			this.f_zdalo.Size = new System.Drawing.Size(150, 20);
			this.f_zdalo.TabIndex = 8;
			this.f_zdalo.TextChanged += new System.EventHandler(this.f_zdalo_TextChanged);
			// 
			// f_nieZdalo
			// 
			this.f_nieZdalo.Location = new System.Drawing.Point(703, 418);
			this.f_nieZdalo.Name = "f_nieZdalo";
			this.f_nieZdalo.Size = new System.Drawing.Size(150, 20);
			this.f_nieZdalo.TabIndex = 8;
			this.f_nieZdalo.TextChanged += new System.EventHandler(this.f_nieZdalo_TextChanged);
			// 
			// P_Technolog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "P_Technolog";
			this.Size = new System.Drawing.Size(940, 589);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
			this.adGrupa2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private adKontrolki.adGrupa adGrupa2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private adKontrolki.GridScheme.adLabel adLabel1;
		private System.Windows.Forms.CheckBox f_warianty;
		private System.Windows.Forms.CheckBox f_zReki;
		private adKontrolki.GridScheme.adLabel adLabel2;
		private adKontrolki.GridScheme.adLabel adLabel3;
		private System.Windows.Forms.CheckBox f_deaktywacja;
		private adKontrolki.GridScheme.adLabel adLabel4;
		private System.Windows.Forms.ComboBox f_produkcjaWgNP;
		private adKontrolki.GridScheme.adLabel adLabel5;
		private System.Windows.Forms.CheckBox f_korygowanie;
		private adKontrolki.GridScheme.adLabel adLabel7;
		private System.Windows.Forms.CheckBox f_produkcjaPaletowa;
		private System.Windows.Forms.ComboBox f_cechaPaletowa;
		private adKontrolki.GridScheme.adLabel adLabel8;
		private adKontrolki.GridScheme.adLabel adLabel6;
		private System.Windows.Forms.CheckBox f_produkcjaPaletowaAdv;
		private adKontrolki.GridScheme.adLabel adLabel9;
		private adKontrolki.GridScheme.adLabel adLabel10;
		private System.Windows.Forms.ComboBox f_ZPc;
		private System.Windows.Forms.ComboBox f_ZPcStanowisk;
		private adKontrolki.GridScheme.adLabel adLabel11;
		private System.Windows.Forms.CheckBox f_rezerwacjaPalet;
		private adKontrolki.GridScheme.adLabel adLabel12;
		private System.Windows.Forms.CheckBox f_sledzenieSerii;
		private adKontrolki.GridScheme.adLabel adLabel13;
		private System.Windows.Forms.CheckBox f_usuniecie;
		private adKontrolki.GridScheme.adLabel adLabel14;
		private System.Windows.Forms.TextBox f_zdalo;
		private System.Windows.Forms.TextBox f_nieZdalo;
	}
}
