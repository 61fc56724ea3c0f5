using System.ComponentModel;

namespace Produkcja.Interfejs.Pracownicza
{
	partial class C_Pracownik
	{
		/// <summary> 
		/// Wymagana zmienna projektanta.
		/// </summary>
		private IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			this.f_group_glowny = new adKontrolki.adGrupa();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.c_SRsurowce1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRsurowce();
			this.c_SRmenu1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRmenu();
			this.c_SRwyrobGotowy1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRwyrobGotowy();
			this.c_SRdodatkoweInfo1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRdodatkoweInfo();
			this.c_SRprzyciski1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRprzyciski();
			this.c_SRpostep1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRpostep();
			this.f_ukryjPrzydzialy = new System.Windows.Forms.Button();
			this.c_SRpalety1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRpalety();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.f_nazwa_zlecenia = new System.Windows.Forms.Label();
			this.f_nazwa_zlecenia2 = new System.Windows.Forms.Label();
			this.c_SPomiary1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SPomiary();
			this.c_SRnorma1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRnorma();
			this.f_timer_s = new System.Windows.Forms.Timer(this.components);
			this.f_timer_s2 = new System.Windows.Forms.Timer(this.components);
			this.adSliderPanel1 = new adKontrolki.adSliderPanel();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.f_tab_0 = new System.Windows.Forms.TableLayoutPanel();
			this.c_SRprzydzialy1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRprzydzialy();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.c_SRraporty1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.C_SRraporty();
			this.f_poPokazaniu = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.f_group_glowny)).BeginInit();
			this.f_group_glowny.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.adSliderPanel1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.f_tab_0.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// f_group_glowny
			// 
			this.f_group_glowny.Appearance.BackColor = System.Drawing.Color.White;
			this.f_group_glowny.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_group_glowny.Appearance.Options.UseBackColor = true;
			this.f_group_glowny.Appearance.Options.UseFont = true;
			this.f_group_glowny.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
			this.f_group_glowny.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
			this.f_group_glowny.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_group_glowny.AppearanceCaption.Options.UseBackColor = true;
			this.f_group_glowny.AppearanceCaption.Options.UseFont = true;
			this.f_group_glowny.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
			this.f_group_glowny.CaptionKolor = adKontrolki.ZestawKolorow.Wyszarzony;
			this.f_group_glowny.Controls.Add(this.tableLayoutPanel2);
			this.f_group_glowny.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_group_glowny.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_group_glowny.HasloWiki = "";
			this.f_group_glowny.Location = new System.Drawing.Point(0, 0);
			this.f_group_glowny.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.f_group_glowny.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_group_glowny.Margin = new System.Windows.Forms.Padding(0);
			this.f_group_glowny.Name = "f_group_glowny";
			this.f_group_glowny.Size = new System.Drawing.Size(1592, 714);
			this.f_group_glowny.TabIndex = 40;
			this.f_group_glowny.Text = "Aktualne zadanie";
			this.f_group_glowny.Zwiniety = false;
			this.f_group_glowny.ZwinOdwrotneIkony = false;
			this.f_group_glowny.ZwinRozwin = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 405F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.c_SRsurowce1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.c_SRmenu1, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.c_SRwyrobGotowy1, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.c_SRdodatkoweInfo1, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.c_SRprzyciski1, 2, 5);
			this.tableLayoutPanel2.Controls.Add(this.c_SRpostep1, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.f_ukryjPrzydzialy, 2, 6);
			this.tableLayoutPanel2.Controls.Add(this.c_SRpalety1, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.c_SPomiary1, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.c_SRnorma1, 1, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 7;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1588, 688);
			this.tableLayoutPanel2.TabIndex = 8;
			// 
			// c_SRsurowce1
			// 
			this.c_SRsurowce1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRsurowce1.Location = new System.Drawing.Point(1, 1);
			this.c_SRsurowce1.Margin = new System.Windows.Forms.Padding(1, 1, 2, 1);
			this.c_SRsurowce1.Name = "c_SRsurowce1";
			this.c_SRsurowce1.Przewijaki = true;
			this.tableLayoutPanel2.SetRowSpan(this.c_SRsurowce1, 3);
			this.c_SRsurowce1.Size = new System.Drawing.Size(588, 328);
			this.c_SRsurowce1.TabIndex = 45;
			this.c_SRsurowce1.Dotknieto += new System.EventHandler(this.c_SRsurowce1_Dotknieto);
			// 
			// c_SRmenu1
			// 
			this.c_SRmenu1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRmenu1.Location = new System.Drawing.Point(1182, 0);
			this.c_SRmenu1.Margin = new System.Windows.Forms.Padding(0);
			this.c_SRmenu1.Name = "c_SRmenu1";
			this.c_SRmenu1.Size = new System.Drawing.Size(406, 50);
			this.c_SRmenu1.TabIndex = 47;
			this.c_SRmenu1.Blokada += new System.EventHandler(this.c_SRmenu1_Blokada);
			this.c_SRmenu1.Raporty += new System.EventHandler(this.c_SRmenu1_Raporty);
			this.c_SRmenu1.Odswiez += new System.EventHandler(this.c_SRmenu1_Odswiez);
			this.c_SRmenu1.PrzekazStanowisko += new System.EventHandler(this.c_SRmenu1_PrzekazStanowisko);
			// 
			// c_SRwyrobGotowy1
			// 
			this.c_SRwyrobGotowy1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRwyrobGotowy1.Location = new System.Drawing.Point(1183, 51);
			this.c_SRwyrobGotowy1.Margin = new System.Windows.Forms.Padding(1);
			this.c_SRwyrobGotowy1.Name = "c_SRwyrobGotowy1";
			this.tableLayoutPanel2.SetRowSpan(this.c_SRwyrobGotowy1, 2);
			this.c_SRwyrobGotowy1.Size = new System.Drawing.Size(404, 278);
			this.c_SRwyrobGotowy1.TabIndex = 48;
			// 
			// c_SRdodatkoweInfo1
			// 
			this.c_SRdodatkoweInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRdodatkoweInfo1.Location = new System.Drawing.Point(1183, 331);
			this.c_SRdodatkoweInfo1.Margin = new System.Windows.Forms.Padding(1);
			this.c_SRdodatkoweInfo1.Name = "c_SRdodatkoweInfo1";
			this.tableLayoutPanel2.SetRowSpan(this.c_SRdodatkoweInfo1, 2);
			this.c_SRdodatkoweInfo1.Size = new System.Drawing.Size(404, 247);
			this.c_SRdodatkoweInfo1.TabIndex = 49;
			this.c_SRdodatkoweInfo1.Dotknieto += new System.EventHandler(this.c_SRdodatkoweInfo1_Dotknieto);
			this.c_SRdodatkoweInfo1.PrzyciskZalacznikow += new System.EventHandler(this.c_SRdodatkoweInfo1_PrzyciskZalacznikow);
			// 
			// c_SRprzyciski1
			// 
			this.c_SRprzyciski1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRprzyciski1.Location = new System.Drawing.Point(1182, 579);
			this.c_SRprzyciski1.Margin = new System.Windows.Forms.Padding(0);
			this.c_SRprzyciski1.Name = "c_SRprzyciski1";
			this.c_SRprzyciski1.Size = new System.Drawing.Size(406, 62);
			this.c_SRprzyciski1.TabIndex = 50;
			this.c_SRprzyciski1.Start += new System.EventHandler(this.c_SRprzyciski1_Start);
			this.c_SRprzyciski1.Pauza += new System.EventHandler(this.c_SRprzyciski1_Pauza);
			this.c_SRprzyciski1.Stop += new System.EventHandler(this.c_SRprzyciski1_Stop);
			this.c_SRprzyciski1.Uwolnij += new System.EventHandler(this.c_SRprzyciski1_Uwolnij);
			this.c_SRprzyciski1.Blokada += new System.EventHandler(this.c_SRprzyciski1_Blokada);
			this.c_SRprzyciski1.Anuluj += new System.EventHandler(this.c_SRprzyciski1_Anuluj);
			// 
			// c_SRpostep1
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.c_SRpostep1, 2);
			this.c_SRpostep1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRpostep1.Location = new System.Drawing.Point(1, 641);
			this.c_SRpostep1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.c_SRpostep1.Name = "c_SRpostep1";
			this.c_SRpostep1.Size = new System.Drawing.Size(1180, 47);
			this.c_SRpostep1.TabIndex = 51;
			// 
			// f_ukryjPrzydzialy
			// 
			this.f_ukryjPrzydzialy.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.f_ukryjPrzydzialy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_ukryjPrzydzialy.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.f_ukryjPrzydzialy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.f_ukryjPrzydzialy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_ukryjPrzydzialy.ForeColor = System.Drawing.Color.White;
			this.f_ukryjPrzydzialy.Image = global::Produkcja.Properties.Resources.zwin;
			this.f_ukryjPrzydzialy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.f_ukryjPrzydzialy.Location = new System.Drawing.Point(1185, 644);
			this.f_ukryjPrzydzialy.Name = "f_ukryjPrzydzialy";
			this.f_ukryjPrzydzialy.Size = new System.Drawing.Size(400, 41);
			this.f_ukryjPrzydzialy.TabIndex = 52;
			this.f_ukryjPrzydzialy.Tag = "0";
			this.f_ukryjPrzydzialy.Text = "ukryj listę zadań";
			this.f_ukryjPrzydzialy.UseVisualStyleBackColor = false;
			this.f_ukryjPrzydzialy.Click += new System.EventHandler(this.f_ukryjPrzydzialy_Click);
			// 
			// c_SRpalety1
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.c_SRpalety1, 2);
			this.c_SRpalety1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRpalety1.Location = new System.Drawing.Point(1, 331);
			this.c_SRpalety1.Margin = new System.Windows.Forms.Padding(1);
			this.c_SRpalety1.Name = "c_SRpalety1";
			this.tableLayoutPanel2.SetRowSpan(this.c_SRpalety1, 3);
			this.c_SRpalety1.Size = new System.Drawing.Size(1180, 309);
			this.c_SRpalety1.TabIndex = 53;
			this.c_SRpalety1.Visible = false;
			this.c_SRpalety1.Dotknieto += new System.EventHandler(this.c_SRpalety1_Dotknieto);
			this.c_SRpalety1.ZatrzymajBlokowanie += new System.EventHandler(this.c_SRpalety1_ZatrzymajBlokowanie);
			this.c_SRpalety1.WznowBlokowanie += new System.EventHandler(this.c_SRpalety1_WznowBlokowanie);
			this.c_SRpalety1.DodanoPaleteWyjscia += new System.EventHandler(this.c_SRpalety1_DodanoPaleteWyjscia);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.f_nazwa_zlecenia, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.f_nazwa_zlecenia2, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(591, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(591, 50);
			this.tableLayoutPanel1.TabIndex = 54;
			// 
			// f_nazwa_zlecenia
			// 
			this.f_nazwa_zlecenia.AutoSize = true;
			this.f_nazwa_zlecenia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_nazwa_zlecenia.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_nazwa_zlecenia.Location = new System.Drawing.Point(3, 0);
			this.f_nazwa_zlecenia.Name = "f_nazwa_zlecenia";
			this.f_nazwa_zlecenia.Size = new System.Drawing.Size(585, 23);
			this.f_nazwa_zlecenia.TabIndex = 40;
			this.f_nazwa_zlecenia.Text = "-";
			this.f_nazwa_zlecenia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// f_nazwa_zlecenia2
			// 
			this.f_nazwa_zlecenia2.AutoSize = true;
			this.f_nazwa_zlecenia2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_nazwa_zlecenia2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_nazwa_zlecenia2.Location = new System.Drawing.Point(3, 23);
			this.f_nazwa_zlecenia2.Name = "f_nazwa_zlecenia2";
			this.f_nazwa_zlecenia2.Size = new System.Drawing.Size(585, 27);
			this.f_nazwa_zlecenia2.TabIndex = 40;
			this.f_nazwa_zlecenia2.Text = "-";
			this.f_nazwa_zlecenia2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// c_SPomiary1
			// 
			this.c_SPomiary1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SPomiary1.Location = new System.Drawing.Point(591, 146);
			this.c_SPomiary1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
			this.c_SPomiary1.Name = "c_SPomiary1";
			this.c_SPomiary1.Size = new System.Drawing.Size(590, 183);
			this.c_SPomiary1.TabIndex = 47;
			this.c_SPomiary1.Dotknieto += new System.EventHandler(this.c_SPomiary1_Dotknieto);
			this.c_SPomiary1.PokazanoPomiary += new System.EventHandler(this.c_SPomiary1_PokazanoPomiary);
			this.c_SPomiary1.UkrytoPomiary += new System.EventHandler(this.c_SPomiary1_UkrytoPomiary);
			this.c_SPomiary1.DodajPomiar += new System.EventHandler(this.c_SPomiary1_DodajPomiar);
			this.c_SPomiary1.PodgladPomiar += new System.EventHandler(this.c_SPomiary1_PodgladPomiar);
			// 
			// c_SRnorma1
			// 
			this.c_SRnorma1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRnorma1.Location = new System.Drawing.Point(591, 51);
			this.c_SRnorma1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
			this.c_SRnorma1.Name = "c_SRnorma1";
			this.c_SRnorma1.Przewijaki = true;
			this.c_SRnorma1.Size = new System.Drawing.Size(590, 93);
			this.c_SRnorma1.TabIndex = 46;
			this.c_SRnorma1.Dotknieto += new System.EventHandler(this.c_SRnorma1_Dotknieto);
			// 
			// f_timer_s
			// 
			this.f_timer_s.Interval = 1000;
			this.f_timer_s.Tick += new System.EventHandler(this.f_timer_s_Tick);
			// 
			// f_timer_s2
			// 
			this.f_timer_s2.Interval = 1000;
			this.f_timer_s2.Tick += new System.EventHandler(this.f_timer_s2_Tick);
			// 
			// adSliderPanel1
			// 
			this.adSliderPanel1.Controls.Add(this.tabPage1);
			this.adSliderPanel1.Controls.Add(this.tabPage2);
			this.adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adSliderPanel1.Location = new System.Drawing.Point(0, 0);
			this.adSliderPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.adSliderPanel1.Name = "adSliderPanel1";
			this.adSliderPanel1.SelectedIndex = 0;
			this.adSliderPanel1.Size = new System.Drawing.Size(1600, 900);
			this.adSliderPanel1.TabIndex = 2;
			this.adSliderPanel1.WylaczPrzewijanie = false;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.f_tab_0);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(1592, 874);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// f_tab_0
			// 
			this.f_tab_0.ColumnCount = 1;
			this.f_tab_0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.f_tab_0.Controls.Add(this.f_group_glowny, 0, 0);
			this.f_tab_0.Controls.Add(this.c_SRprzydzialy1, 0, 1);
			this.f_tab_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_tab_0.Location = new System.Drawing.Point(0, 0);
			this.f_tab_0.Name = "f_tab_0";
			this.f_tab_0.RowCount = 2;
			this.f_tab_0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.f_tab_0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.f_tab_0.Size = new System.Drawing.Size(1592, 874);
			this.f_tab_0.TabIndex = 41;
			// 
			// c_SRprzydzialy1
			// 
			this.c_SRprzydzialy1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRprzydzialy1.Enabled = false;
			this.c_SRprzydzialy1.Location = new System.Drawing.Point(0, 715);
			this.c_SRprzydzialy1.MaksymalnaIloscPrzydzialow = 0;
			this.c_SRprzydzialy1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.c_SRprzydzialy1.Name = "c_SRprzydzialy1";
			this.c_SRprzydzialy1.Size = new System.Drawing.Size(1592, 158);
			this.c_SRprzydzialy1.stanowisko = null;
			this.c_SRprzydzialy1.TabIndex = 41;
			this.c_SRprzydzialy1.Koszykowy_Click += new DevExpress.XtraEditors.TileItemClickEventHandler(this.c_SRprzydzialy1_Koszykowy_Click);
			this.c_SRprzydzialy1.Przydzial_Click += new DevExpress.XtraEditors.TileItemClickEventHandler(this.c_SRprzydzialy1_Przydzial_Click);
			this.c_SRprzydzialy1.Faktow_Click += new DevExpress.XtraEditors.TileItemClickEventHandler(this.c_SRprzydzialy1_Faktow_Click);
			this.c_SRprzydzialy1.Zwin_Wybor += new System.EventHandler(this.c_SRprzydzialy1_Zwin_Wybor);
			this.c_SRprzydzialy1.Rozwin_Wybor += new System.EventHandler(this.c_SRprzydzialy1_Rozwin_Wybor);
			this.c_SRprzydzialy1.Dotknieto += new System.EventHandler(this.c_SRprzydzialy1_Dotknieto);
			this.c_SRprzydzialy1.ZatrzymajOdliczanie += new System.EventHandler(this.c_SRprzydzialy1_ZatrzymajOdliczanie);
			this.c_SRprzydzialy1.UruchomOdliczanie += new System.EventHandler(this.c_SRprzydzialy1_UruchomOdliczanie);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.c_SRraporty1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(192, 74);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// c_SRraporty1
			// 
			this.c_SRraporty1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c_SRraporty1.Location = new System.Drawing.Point(0, 0);
			this.c_SRraporty1.Margin = new System.Windows.Forms.Padding(0);
			this.c_SRraporty1.Name = "c_SRraporty1";
			this.c_SRraporty1.Size = new System.Drawing.Size(192, 74);
			this.c_SRraporty1.TabIndex = 0;
			this.c_SRraporty1.Dotknieto += new System.EventHandler(this.c_SRraporty1_Dotknieto_1);
			this.c_SRraporty1.Powrot += new System.EventHandler(this.c_SRraporty1_Powrot_1);
			this.c_SRraporty1.Blokada += new System.EventHandler(this.c_SRraporty1_Blokada);
			// 
			// f_poPokazaniu
			// 
			this.f_poPokazaniu.Interval = 250;
			this.f_poPokazaniu.Tick += new System.EventHandler(this.f_poPokazaniu_Tick);
			// 
			// C_Pracownik
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.adSliderPanel1);
			this.DoubleBuffered = true;
			this.Name = "C_Pracownik";
			this.Size = new System.Drawing.Size(1600, 900);
			this.Resize += new System.EventHandler(this.C_Pracownik_Resize);
			((System.ComponentModel.ISupportInitialize)(this.f_group_glowny)).EndInit();
			this.f_group_glowny.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.adSliderPanel1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.f_tab_0.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private adKontrolki.adGrupa f_group_glowny;
		private System.Windows.Forms.Label f_nazwa_zlecenia;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TableLayoutPanel f_tab_0;
		private System.Windows.Forms.TabPage tabPage2;
		public adKontrolki.adSliderPanel adSliderPanel1;
		public System.Windows.Forms.Timer f_timer_s;
		public System.Windows.Forms.Timer f_timer_s2;
		public System.Windows.Forms.Timer f_poPokazaniu;
		private EkranZadania.C_SRmenu c_SRmenu1;
		public EkranZadania.C_SRraporty c_SRraporty1;
		public EkranZadania.C_SRprzydzialy c_SRprzydzialy1;
		private EkranZadania.C_SRpostep c_SRpostep1;
		private System.Windows.Forms.Button f_ukryjPrzydzialy;
		public EkranZadania.C_SRnorma c_SRnorma1;
		public EkranZadania.C_SRsurowce c_SRsurowce1;
		public EkranZadania.C_SRwyrobGotowy c_SRwyrobGotowy1;
		public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		public EkranZadania.C_SRdodatkoweInfo c_SRdodatkoweInfo1;
		public EkranZadania.C_SRprzyciski c_SRprzyciski1;
		public EkranZadania.C_SRpalety c_SRpalety1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label f_nazwa_zlecenia2;
		private EkranZadania.C_SPomiary c_SPomiary1;
	}
}
