using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Produkcja;
using Produkcja.Properties;


namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class P_Ogolne : UserControl
    {
        void InitializeComponent()
        {
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panel2 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.adLabel5 = new adKontrolki.GridScheme.adLabel();
            this.f_rodzajePrzydzialow = new ComboBox();
            this.f_rodzielczoscNormy = new ComboBox();
            this.adLabel6 = new adKontrolki.GridScheme.adLabel();
            this.adLabel9 = new adKontrolki.GridScheme.adLabel();
            this.adLabel10 = new adKontrolki.GridScheme.adLabel();
            this.f_zarzadzanieOdpadami = new CheckBox();
            this.adLabel11 = new adKontrolki.GridScheme.adLabel();
            this.f_przenosUwagi = new CheckBox();
            this.adLabel13 = new adKontrolki.GridScheme.adLabel();
            this.adLabel41 = new adKontrolki.GridScheme.adLabel();
            this.f_przyczynyZniszczen = new CheckBox();
            this.adLabel43 = new adKontrolki.GridScheme.adLabel();
            this.f_symbolHamonogram = new CheckBox();
            this.adLabel44 = new adKontrolki.GridScheme.adLabel();
            this.f_masaHarmonogram = new CheckBox();
            this.adLabel46 = new adKontrolki.GridScheme.adLabel();
            this.f_zmianaBrygady = new CheckBox();
            this.f_trybyZP = new ComboBox();
            this.adLabel49 = new adKontrolki.GridScheme.adLabel();
            this.adLabel50 = new adKontrolki.GridScheme.adLabel();
            this.f_korygowanieWP = new ComboBox();
            this.adLabel59 = new adKontrolki.GridScheme.adLabel();
            this.adLabel60 = new adKontrolki.GridScheme.adLabel();
            this.f_koszykiUwolnione = new CheckBox();
            this.f_koszykiGdzie = new ComboBox();
            this.adLabel63 = new adKontrolki.GridScheme.adLabel();
            this.adLabel64 = new adKontrolki.GridScheme.adLabel();
            this.f_zmianaIlosci = new CheckBox();
            this.f_iloscGotowaHarmonogramu = new CheckBox();
            this.adLabel65 = new adKontrolki.GridScheme.adLabel();
            this.f_resztkowe = new CheckBox();
            this.adLabel69 = new adKontrolki.GridScheme.adLabel();
            this.f_pokazujMontaz = new CheckBox();
            this.adLabel71 = new adKontrolki.GridScheme.adLabel();
            this.f_przeladujHarmonogram = new CheckBox();
            this.adLabel75 = new adKontrolki.GridScheme.adLabel();
            this.f_rfid = new CheckBox();
            this.adLabel76 = new adKontrolki.GridScheme.adLabel();
            this.f_autoWyloguj = new NumericUpDown();
            this.adLabel77 = new adKontrolki.GridScheme.adLabel();
            this.adLabel79 = new adKontrolki.GridScheme.adLabel();
            this.f_skalowanieHarmonogramu = new NumericUpDown();
            this.adLabel80 = new adKontrolki.GridScheme.adLabel();
            this.f_zarzadzanieTerminami = new ComboBox();
            this.adLabel81 = new adKontrolki.GridScheme.adLabel();
            this.f_terminPozycji = new CheckBox();
            this.adLabel83 = new adKontrolki.GridScheme.adLabel();
            this.adLabel84 = new adKontrolki.GridScheme.adLabel();
            this.f_kolejkowyRozszczelniony = new CheckBox();
            this.f_kolejkowyBezautostartow = new CheckBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panel1 = new Panel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.f_opcjaAnulowaniaPrzydzialu = new CheckBox();
            this.adLabel21 = new adKontrolki.GridScheme.adLabel();
            this.f_dlugoscPrzerw = new NumericUpDown();
            this.adLabel20 = new adKontrolki.GridScheme.adLabel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.adLabel8 = new adKontrolki.GridScheme.adLabel();
            this.adLabel7 = new adKontrolki.GridScheme.adLabel();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.f_iloscPrzeskokow = new NumericUpDown();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_iloscPrzeskokowAkordowych = new NumericUpDown();
            this.f_ograniczenieIlosci = new CheckBox();
            this.adLabel18 = new adKontrolki.GridScheme.adLabel();
            this.adLabel17 = new adKontrolki.GridScheme.adLabel();
            this.f_ukryjPrzydzialy = new CheckBox();
            this.f_pomijajPrzydzialyUwolnione = new CheckBox();
            this.adLabel19 = new adKontrolki.GridScheme.adLabel();
            this.f_pomijajPrzydzialy = new CheckBox();
            this.f_kontrolaIlosci = new ComboBox();
            this.adLabel15 = new adKontrolki.GridScheme.adLabel();
            this.f_uklInterfejsu = new ComboBox();
            this.adLabel14 = new adKontrolki.GridScheme.adLabel();
            this.adLabel12 = new adKontrolki.GridScheme.adLabel();
            this.f_produkcjaNaRaty = new ComboBox();
            this.adLabel16 = new adKontrolki.GridScheme.adLabel();
            this.adLabel22 = new adKontrolki.GridScheme.adLabel();
            this.f_opcjaZmianyCzasow = new ComboBox();
            this.adLabel23 = new adKontrolki.GridScheme.adLabel();
            this.f_zakaz0 = new CheckBox();
            this.f_odfiltrujPracownikow = new ComboBox();
            this.adLabel31 = new adKontrolki.GridScheme.adLabel();
            this.f_iloscKoszykowa = new NumericUpDown();
            this.adLabel32 = new adKontrolki.GridScheme.adLabel();
            this.adLabel34 = new adKontrolki.GridScheme.adLabel();
            this.f_blokadaPar = new CheckBox();
            this.adLabel35 = new adKontrolki.GridScheme.adLabel();
            this.f_tabletowy = new CheckBox();
            this.adLabel36 = new adKontrolki.GridScheme.adLabel();
            this.f_rodzajKafelkow = new ComboBox();
            this.adLabel39 = new adKontrolki.GridScheme.adLabel();
            this.f_stopBezStartu = new CheckBox();
            this.adLabel38 = new adKontrolki.GridScheme.adLabel();
            this.f_czasWylogowania = new NumericUpDown();
            this.f_ignorujUprawnienia = new CheckBox();
            this.adLabel37 = new adKontrolki.GridScheme.adLabel();
            this.adLabel33 = new adKontrolki.GridScheme.adLabel();
            this.adLabel40 = new adKontrolki.GridScheme.adLabel();
            this.f_sortowanieKafelkow = new ComboBox();
            this.adLabel42 = new adKontrolki.GridScheme.adLabel();
            this.f_kontrolaSparowania = new CheckBox();
            this.adLabel45 = new adKontrolki.GridScheme.adLabel();
            this.f_autoryzacjaCzesciowa = new CheckBox();
            this.adLabel47 = new adKontrolki.GridScheme.adLabel();
            this.f_skokWP = new NumericUpDown();
            this.adLabel48 = new adKontrolki.GridScheme.adLabel();
            this.adLabel62 = new adKontrolki.GridScheme.adLabel();
            this.adLabel66 = new adKontrolki.GridScheme.adLabel();
            this.f_kontrolaZadanKh = new ComboBox();
            this.adLabel67 = new adKontrolki.GridScheme.adLabel();
            this.f_IloscZadanNaKafelkach = new CheckBox();
            this.adLabel68 = new adKontrolki.GridScheme.adLabel();
            this.f_klawiaturaEkranowa = new CheckBox();
            this.adLabel70 = new adKontrolki.GridScheme.adLabel();
            this.f_zadaniaNaBrygadzie = new CheckBox();
            this.adLabel72 = new adKontrolki.GridScheme.adLabel();
            this.f_powiadomienia = new ComboBox();
            this.adLabel74 = new adKontrolki.GridScheme.adLabel();
            this.f_uwagiTowarow = new CheckBox();
            this.adLabel78 = new adKontrolki.GridScheme.adLabel();
            this.checkBox1 = new CheckBox();
            this.adLabel82 = new adKontrolki.GridScheme.adLabel();
            this.f_przewijaki = new CheckBox();
            this.adLabel61 = new adKontrolki.GridScheme.adLabel();
            this.f_bezBrakow = new CheckBox();
            this.adLabel85 = new adKontrolki.GridScheme.adLabel();
            this.f_zoltaKlodka = new CheckBox();
            this.adLabel88 = new adKontrolki.GridScheme.adLabel();
            this.f_symboleNaKafelkach = new CheckBox();
            this.f_daneZKnaKafelkach = new ComboBox();
            this.adLabel89 = new adKontrolki.GridScheme.adLabel();
            this.f_podswietlajKafelki = new ComboBox();
            this.adLabel90 = new adKontrolki.GridScheme.adLabel();
            this.f_produkcjaNaRatyTestowa = new ComboBox();
            this.adLabel91 = new adKontrolki.GridScheme.adLabel();
            this.f_opcjaAnulowaniaPrzydzialukolejkowego = new CheckBox();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.adLabel51 = new adKontrolki.GridScheme.adLabel();
            this.adLabel52 = new adKontrolki.GridScheme.adLabel();
            this.adLabel53 = new adKontrolki.GridScheme.adLabel();
            this.adLabel54 = new adKontrolki.GridScheme.adLabel();
            this.adLabel55 = new adKontrolki.GridScheme.adLabel();
            this.adLabel56 = new adKontrolki.GridScheme.adLabel();
            this.adLabel58 = new adKontrolki.GridScheme.adLabel();
            this.f_flagaTZikona = new PictureBox();
            this.f_flagaTZ = new ComboBox();
            this.f_flagaWT = new ComboBox();
            this.f_flagaWY = new ComboBox();
            this.f_flagaZA = new ComboBox();
            this.f_flagaAN = new ComboBox();
            this.f_flagaWTikona = new PictureBox();
            this.f_flagaWYikona = new PictureBox();
            this.f_flagaZAikona = new PictureBox();
            this.f_flagaANikona = new PictureBox();
            this.f_flagiNienadpisuj = new CheckBox();
            this.f_flagiKonto = new ComboBox();
            this.adLabel73 = new adKontrolki.GridScheme.adLabel();
            this.f_bezSfery = new CheckBox();
            this.adLabel57 = new adKontrolki.GridScheme.adLabel();
            this.f_flagiRoznicowe = new CheckBox();
            this.adLabel86 = new adKontrolki.GridScheme.adLabel();
            this.f_flagaDO = new ComboBox();
            this.f_flagaDOikona = new PictureBox();
            this.adLabel87 = new adKontrolki.GridScheme.adLabel();
            this.f_edycjaDokumentowZP = new CheckBox();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.f_halaDodaj = new DevExpress.XtraEditors.SimpleButton();
            this.f_lokalizacjaDodaj = new DevExpress.XtraEditors.SimpleButton();
            this.f_hale = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adLabel24 = new adKontrolki.GridScheme.adLabel();
            this.f_blokada = new Button();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.adLabel25 = new adKontrolki.GridScheme.adLabel();
            this.adLabel26 = new adKontrolki.GridScheme.adLabel();
            this.adLabel27 = new adKontrolki.GridScheme.adLabel();
            this.f_zmiana1 = new TextBox();
            this.f_zmiana1Od = new TextBox();
            this.f_zmiana1Do = new TextBox();
            this.adLabel28 = new adKontrolki.GridScheme.adLabel();
            this.adLabel29 = new adKontrolki.GridScheme.adLabel();
            this.adLabel30 = new adKontrolki.GridScheme.adLabel();
            this.f_zmiana2 = new TextBox();
            this.f_zmiana3 = new TextBox();
            this.f_zmiana4 = new TextBox();
            this.f_zmiana2Do = new TextBox();
            this.f_zmiana3Do = new TextBox();
            this.f_zmiana4Do = new TextBox();
            this.f_zmianowki = new CheckBox();
            this.f_iloscZmian = new NumericUpDown();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.adGrupa2).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_autoWyloguj).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_skalowanieHarmonogramu).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_dlugoscPrzerw).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscPrzeskokow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscPrzeskokowAkordowych).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscKoszykowa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_czasWylogowania).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_skokWP).BeginInit();
            this.xtraTabPage5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaTZikona).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaWTikona).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaWYikona).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaZAikona).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaANikona).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaDOikona).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_hale).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscZmian).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(795, 562);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa2.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = Color.FromArgb(192, 64, 0);
            this.adGrupa2.AppearanceCaption.BackColor2 = Color.FromArgb(255, 128, 0);
            this.adGrupa2.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.adGrupa2.Controls.Add(this.xtraTabControl1);
            this.adGrupa2.Cursor = Cursors.Arrow;
            this.adGrupa2.Dock = DockStyle.Fill;
            this.adGrupa2.HasloWiki = "Zakładka parametry główne";
            this.adGrupa2.Location = new Point(3, 3);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new Size(789, 556);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Parametry główne";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(2, 24);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new Size(785, 530);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2, this.xtraTabPage5, this.xtraTabPage3, this.xtraTabPage4 });
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.PageClient.BackColor = Color.FromArgb(224, 224, 224);
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.panel2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(779, 502);
            this.xtraTabPage1.Text = "Ogólne";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = Color.FromArgb(224, 224, 224);
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(779, 502);
            this.panel2.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(224, 224, 224);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 477F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adLabel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_rodzajePrzydzialow, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_rodzielczoscNormy, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.adLabel6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.adLabel9, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_zarzadzanieOdpadami, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.adLabel11, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.f_przenosUwagi, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.adLabel13, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.adLabel41, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_przyczynyZniszczen, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.adLabel43, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.f_symbolHamonogram, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.adLabel44, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_masaHarmonogram, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.adLabel46, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.f_zmianaBrygady, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.f_trybyZP, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.adLabel49, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.adLabel50, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.f_korygowanieWP, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.adLabel59, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.adLabel60, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.f_koszykiUwolnione, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.f_koszykiGdzie, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.adLabel63, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.adLabel64, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.f_zmianaIlosci, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.f_iloscGotowaHarmonogramu, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.adLabel65, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_resztkowe, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.adLabel69, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.f_pokazujMontaz, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.adLabel71, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.f_przeladujHarmonogram, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.adLabel75, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.f_rfid, 1, 20);
            this.tableLayoutPanel1.Controls.Add(this.adLabel76, 0, 21);
            this.tableLayoutPanel1.Controls.Add(this.f_autoWyloguj, 1, 21);
            this.tableLayoutPanel1.Controls.Add(this.adLabel77, 2, 21);
            this.tableLayoutPanel1.Controls.Add(this.adLabel79, 0, 22);
            this.tableLayoutPanel1.Controls.Add(this.f_skalowanieHarmonogramu, 1, 22);
            this.tableLayoutPanel1.Controls.Add(this.adLabel80, 2, 22);
            this.tableLayoutPanel1.Controls.Add(this.f_zarzadzanieTerminami, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.adLabel81, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.f_terminPozycji, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.adLabel83, 0, 23);
            this.tableLayoutPanel1.Controls.Add(this.adLabel84, 0, 24);
            this.tableLayoutPanel1.Controls.Add(this.f_kolejkowyRozszczelniony, 1, 23);
            this.tableLayoutPanel1.Controls.Add(this.f_kolejkowyBezautostartow, 1, 24);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 27;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(762, 782);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // adLabel5
            // 
            this.adLabel5.AutoSize = true;
            this.adLabel5.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel5.Location = new Point(3, 5);
            this.adLabel5.Name = "adLabel5";
            this.adLabel5.Size = new Size(448, 32);
            this.adLabel5.TabIndex = 0;
            this.adLabel5.Text = "Ilość kompletów (w szt.) przypadających na Normę produkcji - rozdzielczość Normy" +
    " produkcji:";
            // 
            // f_rodzajePrzydzialow
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_rodzajePrzydzialow, 2);
            this.f_rodzajePrzydzialow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_rodzajePrzydzialow.DropDownWidth = 350;
            this.f_rodzajePrzydzialow.FormattingEnabled = true;
            this.f_rodzajePrzydzialow.Location = new Point(480, 58);
            this.f_rodzajePrzydzialow.Name = "f_rodzajePrzydzialow";
            this.f_rodzajePrzydzialow.Size = new Size(200, 21);
            this.f_rodzajePrzydzialow.TabIndex = 1;
            this.f_rodzajePrzydzialow.SelectedIndexChanged += new EventHandler(this.f_rodzajePrzydzialow_SelectedIndexChanged);
            // 
            // f_rodzielczoscNormy
            // 
            this.f_rodzielczoscNormy.Dock = DockStyle.Fill;
            this.f_rodzielczoscNormy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_rodzielczoscNormy.FormattingEnabled = true;
            this.f_rodzielczoscNormy.Location = new Point(480, 8);
            this.f_rodzielczoscNormy.Name = "f_rodzielczoscNormy";
            this.f_rodzielczoscNormy.Size = new Size(98, 21);
            this.f_rodzielczoscNormy.TabIndex = 0;
            this.f_rodzielczoscNormy.SelectedIndexChanged += new EventHandler(this.f_rodzielczoscNormy_SelectedIndexChanged);
            // 
            // adLabel6
            // 
            this.adLabel6.AutoSize = true;
            this.adLabel6.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel6.Location = new Point(584, 5);
            this.adLabel6.Name = "adLabel6";
            this.adLabel6.Size = new Size(168, 48);
            this.adLabel6.TabIndex = 0;
            this.adLabel6.Text = "(domyślnie 100 - zmiana wartości tylko w kontrolowanych warunkach)";
            // 
            // adLabel9
            // 
            this.adLabel9.AutoSize = true;
            this.adLabel9.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel9.Location = new Point(3, 55);
            this.adLabel9.Name = "adLabel9";
            this.adLabel9.Size = new Size(131, 16);
            this.adLabel9.TabIndex = 0;
            this.adLabel9.Text = "Rodzaje Przydziałów:";
            // 
            // adLabel10
            // 
            this.adLabel10.AutoSize = true;
            this.adLabel10.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel10.Location = new Point(3, 85);
            this.adLabel10.Name = "adLabel10";
            this.adLabel10.Size = new Size(310, 16);
            this.adLabel10.TabIndex = 0;
            this.adLabel10.Text = "Zarządzanie elementami uszkodzonymi na produkcji:";
            // 
            // f_zarzadzanieOdpadami
            // 
            this.f_zarzadzanieOdpadami.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_zarzadzanieOdpadami, 2);
            this.f_zarzadzanieOdpadami.Location = new Point(480, 88);
            this.f_zarzadzanieOdpadami.Name = "f_zarzadzanieOdpadami";
            this.f_zarzadzanieOdpadami.Size = new Size(209, 17);
            this.f_zarzadzanieOdpadami.TabIndex = 2;
            this.f_zarzadzanieOdpadami.Text = "Zarządzanie elementami uszkodzonymi";
            this.f_zarzadzanieOdpadami.UseVisualStyleBackColor = true;
            this.f_zarzadzanieOdpadami.CheckedChanged += new EventHandler(this.f_zarzadzanieOdpadami_CheckedChanged);
            // 
            // adLabel11
            // 
            this.adLabel11.AutoSize = true;
            this.adLabel11.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel11.Location = new Point(3, 145);
            this.adLabel11.Name = "adLabel11";
            this.adLabel11.Size = new Size(384, 16);
            this.adLabel11.TabIndex = 0;
            this.adLabel11.Text = "Przenoś uwagi z Pozycji zlecenia produkcji na Przydział produkcji:";
            // 
            // f_przenosUwagi
            // 
            this.f_przenosUwagi.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_przenosUwagi, 2);
            this.f_przenosUwagi.Location = new Point(480, 148);
            this.f_przenosUwagi.Name = "f_przenosUwagi";
            this.f_przenosUwagi.Size = new Size(95, 17);
            this.f_przenosUwagi.TabIndex = 3;
            this.f_przenosUwagi.Text = "Przenoś uwagi";
            this.f_przenosUwagi.UseVisualStyleBackColor = true;
            this.f_przenosUwagi.CheckedChanged += new EventHandler(this.f_przenosUwagi_CheckedChanged);
            // 
            // adLabel13
            // 
            this.adLabel13.AutoSize = true;
            this.adLabel13.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel13.Location = new Point(3, 205);
            this.adLabel13.Name = "adLabel13";
            this.adLabel13.Size = new Size(171, 16);
            this.adLabel13.TabIndex = 0;
            this.adLabel13.Text = "Tryby Zleceń produkcyjnych:";
            // 
            // adLabel41
            // 
            this.adLabel41.AutoSize = true;
            this.adLabel41.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel41.Location = new Point(3, 115);
            this.adLabel41.Name = "adLabel41";
            this.adLabel41.Size = new Size(407, 16);
            this.adLabel41.TabIndex = 0;
            this.adLabel41.Text = "Wymuś wprowadzanie uwagi na pozycjach elementów uszkodzonych:";
            // 
            // f_przyczynyZniszczen
            // 
            this.f_przyczynyZniszczen.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_przyczynyZniszczen, 2);
            this.f_przyczynyZniszczen.Location = new Point(480, 118);
            this.f_przyczynyZniszczen.Name = "f_przyczynyZniszczen";
            this.f_przyczynyZniszczen.Size = new Size(159, 17);
            this.f_przyczynyZniszczen.TabIndex = 2;
            this.f_przyczynyZniszczen.Text = "Wymuś przyczyny zniszczeń";
            this.f_przyczynyZniszczen.UseVisualStyleBackColor = true;
            this.f_przyczynyZniszczen.CheckedChanged += new EventHandler(this.f_przyczynyZniszczen_CheckedChanged);
            // 
            // adLabel43
            // 
            this.adLabel43.AutoSize = true;
            this.adLabel43.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel43.Location = new Point(3, 265);
            this.adLabel43.Name = "adLabel43";
            this.adLabel43.Size = new Size(306, 16);
            this.adLabel43.TabIndex = 0;
            this.adLabel43.Text = "Pokaż symbol wyrobu na Harmonogramie produkcji:";
            // 
            // f_symbolHamonogram
            // 
            this.f_symbolHamonogram.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_symbolHamonogram, 2);
            this.f_symbolHamonogram.Location = new Point(480, 268);
            this.f_symbolHamonogram.Name = "f_symbolHamonogram";
            this.f_symbolHamonogram.Size = new Size(156, 17);
            this.f_symbolHamonogram.TabIndex = 4;
            this.f_symbolHamonogram.Text = "Symbole na harmonogramie";
            this.f_symbolHamonogram.UseVisualStyleBackColor = true;
            this.f_symbolHamonogram.CheckedChanged += new EventHandler(this.f_symbolHamonogram_CheckedChanged);
            // 
            // adLabel44
            // 
            this.adLabel44.AutoSize = true;
            this.adLabel44.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel44.Location = new Point(3, 295);
            this.adLabel44.Name = "adLabel44";
            this.adLabel44.Size = new Size(297, 16);
            this.adLabel44.TabIndex = 0;
            this.adLabel44.Text = "Pokaż masę wyrobu na Harmonogramie produkcji:";
            // 
            // f_masaHarmonogram
            // 
            this.f_masaHarmonogram.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_masaHarmonogram, 2);
            this.f_masaHarmonogram.Location = new Point(480, 298);
            this.f_masaHarmonogram.Name = "f_masaHarmonogram";
            this.f_masaHarmonogram.Size = new Size(142, 17);
            this.f_masaHarmonogram.TabIndex = 4;
            this.f_masaHarmonogram.Text = "Masa na harmonogramie";
            this.f_masaHarmonogram.UseVisualStyleBackColor = true;
            this.f_masaHarmonogram.CheckedChanged += new EventHandler(this.f_masaHarmonogram_CheckedChanged);
            // 
            // adLabel46
            // 
            this.adLabel46.AutoSize = true;
            this.adLabel46.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel46.Location = new Point(3, 325);
            this.adLabel46.Name = "adLabel46";
            this.adLabel46.Size = new Size(291, 16);
            this.adLabel46.TabIndex = 0;
            this.adLabel46.Text = "Opcja zmiany brygady na Zleceniu produkcyjnym:";
            // 
            // f_zmianaBrygady
            // 
            this.f_zmianaBrygady.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_zmianaBrygady, 2);
            this.f_zmianaBrygady.Location = new Point(480, 328);
            this.f_zmianaBrygady.Name = "f_zmianaBrygady";
            this.f_zmianaBrygady.Size = new Size(101, 17);
            this.f_zmianaBrygady.TabIndex = 4;
            this.f_zmianaBrygady.Text = "Zmiana brygady";
            this.f_zmianaBrygady.UseVisualStyleBackColor = true;
            this.f_zmianaBrygady.CheckedChanged += new EventHandler(this.f_zmianaBrygady_CheckedChanged);
            // 
            // f_trybyZP
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_trybyZP, 2);
            this.f_trybyZP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_trybyZP.DropDownWidth = 350;
            this.f_trybyZP.FormattingEnabled = true;
            this.f_trybyZP.Location = new Point(480, 208);
            this.f_trybyZP.Name = "f_trybyZP";
            this.f_trybyZP.Size = new Size(200, 21);
            this.f_trybyZP.TabIndex = 1;
            this.f_trybyZP.SelectedIndexChanged += new EventHandler(this.f_trybyZP_SelectedIndexChanged);
            // 
            // adLabel49
            // 
            this.adLabel49.AutoSize = true;
            this.adLabel49.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel49.Location = new Point(3, 385);
            this.adLabel49.Name = "adLabel49";
            this.adLabel49.Size = new Size(430, 32);
            this.adLabel49.TabIndex = 0;
            this.adLabel49.Text = "Opcja wykrywania na Harmonogramie zmian w terminach przydzielonych Przydziałów:";
            // 
            // adLabel50
            // 
            this.adLabel50.AutoSize = true;
            this.adLabel50.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel50.Location = new Point(3, 425);
            this.adLabel50.Name = "adLabel50";
            this.adLabel50.Size = new Size(258, 16);
            this.adLabel50.TabIndex = 0;
            this.adLabel50.Text = "Możliwość korygowania Wyników produkcji:";
            // 
            // f_korygowanieWP
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_korygowanieWP, 2);
            this.f_korygowanieWP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_korygowanieWP.DropDownWidth = 350;
            this.f_korygowanieWP.FormattingEnabled = true;
            this.f_korygowanieWP.Location = new Point(480, 428);
            this.f_korygowanieWP.Name = "f_korygowanieWP";
            this.f_korygowanieWP.Size = new Size(200, 21);
            this.f_korygowanieWP.TabIndex = 1;
            this.f_korygowanieWP.SelectedIndexChanged += new EventHandler(this.f_korygowanieWP_SelectedIndexChanged);
            // 
            // adLabel59
            // 
            this.adLabel59.AutoSize = true;
            this.adLabel59.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel59.Location = new Point(3, 455);
            this.adLabel59.Name = "adLabel59";
            this.adLabel59.Size = new Size(391, 16);
            this.adLabel59.TabIndex = 0;
            this.adLabel59.Text = "Miejsce Przydziału w kolejce zadań po podjęciu z koszyka brygady:";
            // 
            // adLabel60
            // 
            this.adLabel60.AutoSize = true;
            this.adLabel60.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel60.Location = new Point(3, 485);
            this.adLabel60.Name = "adLabel60";
            this.adLabel60.Size = new Size(314, 16);
            this.adLabel60.TabIndex = 0;
            this.adLabel60.Text = "Uwolnij automatycznie podjęte Przydziały koszykowe:";
            // 
            // f_koszykiUwolnione
            // 
            this.f_koszykiUwolnione.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_koszykiUwolnione, 2);
            this.f_koszykiUwolnione.Location = new Point(480, 488);
            this.f_koszykiUwolnione.Name = "f_koszykiUwolnione";
            this.f_koszykiUwolnione.Size = new Size(183, 17);
            this.f_koszykiUwolnione.TabIndex = 4;
            this.f_koszykiUwolnione.Text = "Uwolnione Przydziały koszykowe";
            this.f_koszykiUwolnione.UseVisualStyleBackColor = true;
            this.f_koszykiUwolnione.CheckedChanged += new EventHandler(this.f_koszykiUwolnione_CheckedChanged);
            // 
            // f_koszykiGdzie
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_koszykiGdzie, 2);
            this.f_koszykiGdzie.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_koszykiGdzie.DropDownWidth = 350;
            this.f_koszykiGdzie.FormattingEnabled = true;
            this.f_koszykiGdzie.Location = new Point(480, 458);
            this.f_koszykiGdzie.Name = "f_koszykiGdzie";
            this.f_koszykiGdzie.Size = new Size(200, 21);
            this.f_koszykiGdzie.TabIndex = 1;
            this.f_koszykiGdzie.SelectedIndexChanged += new EventHandler(this.f_koszykiGdzie_SelectedIndexChanged);
            // 
            // adLabel63
            // 
            this.adLabel63.AutoSize = true;
            this.adLabel63.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel63.Location = new Point(3, 515);
            this.adLabel63.Name = "adLabel63";
            this.adLabel63.Size = new Size(317, 16);
            this.adLabel63.TabIndex = 0;
            this.adLabel63.Text = "Opcja zmiany zleconej ilości na pozycji aktywnego ZP:";
            // 
            // adLabel64
            // 
            this.adLabel64.AutoSize = true;
            this.adLabel64.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel64.Location = new Point(3, 545);
            this.adLabel64.Name = "adLabel64";
            this.adLabel64.Size = new Size(361, 16);
            this.adLabel64.TabIndex = 0;
            this.adLabel64.Text = "Postęp harmonogramu z ilości gotowej (produkcja paletowa):";
            // 
            // f_zmianaIlosci
            // 
            this.f_zmianaIlosci.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_zmianaIlosci, 2);
            this.f_zmianaIlosci.Location = new Point(480, 518);
            this.f_zmianaIlosci.Name = "f_zmianaIlosci";
            this.f_zmianaIlosci.Size = new Size(119, 17);
            this.f_zmianaIlosci.TabIndex = 4;
            this.f_zmianaIlosci.Text = "Zmiana ilości na ZP";
            this.f_zmianaIlosci.UseVisualStyleBackColor = true;
            this.f_zmianaIlosci.CheckedChanged += new EventHandler(this.f_zmianaIlosci_CheckedChanged);
            // 
            // f_iloscGotowaHarmonogramu
            // 
            this.f_iloscGotowaHarmonogramu.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_iloscGotowaHarmonogramu, 2);
            this.f_iloscGotowaHarmonogramu.Location = new Point(480, 548);
            this.f_iloscGotowaHarmonogramu.Name = "f_iloscGotowaHarmonogramu";
            this.f_iloscGotowaHarmonogramu.Size = new Size(217, 17);
            this.f_iloscGotowaHarmonogramu.TabIndex = 4;
            this.f_iloscGotowaHarmonogramu.Text = "Ilość gotowa jako postęp harmonogramu";
            this.f_iloscGotowaHarmonogramu.UseVisualStyleBackColor = true;
            this.f_iloscGotowaHarmonogramu.CheckedChanged += new EventHandler(this.f_iloscGotowaHarmonogramu_CheckedChanged);
            // 
            // adLabel65
            // 
            this.adLabel65.AutoSize = true;
            this.adLabel65.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel65.Location = new Point(3, 175);
            this.adLabel65.Name = "adLabel65";
            this.adLabel65.Size = new Size(298, 16);
            this.adLabel65.TabIndex = 0;
            this.adLabel65.Text = "Zarządzaj resztkowymi elementami uszkodzonymi:";
            // 
            // f_resztkowe
            // 
            this.f_resztkowe.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_resztkowe, 2);
            this.f_resztkowe.Location = new Point(480, 178);
            this.f_resztkowe.Name = "f_resztkowe";
            this.f_resztkowe.Size = new Size(180, 17);
            this.f_resztkowe.TabIndex = 3;
            this.f_resztkowe.Text = "Elementy uszkodzone resztkowe";
            this.f_resztkowe.UseVisualStyleBackColor = true;
            this.f_resztkowe.CheckedChanged += new EventHandler(this.f_resztkowe_CheckedChanged);
            // 
            // adLabel69
            // 
            this.adLabel69.AutoSize = true;
            this.adLabel69.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel69.Location = new Point(3, 575);
            this.adLabel69.Name = "adLabel69";
            this.adLabel69.Size = new Size(453, 16);
            this.adLabel69.TabIndex = 0;
            this.adLabel69.Text = "Wyświetlaj dokumenty RW i PW podczas ręcznej akceptacji Wyniku produkcji:";
            // 
            // f_pokazujMontaz
            // 
            this.f_pokazujMontaz.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_pokazujMontaz, 2);
            this.f_pokazujMontaz.Location = new Point(480, 578);
            this.f_pokazujMontaz.Name = "f_pokazujMontaz";
            this.f_pokazujMontaz.Size = new Size(112, 17);
            this.f_pokazujMontaz.TabIndex = 4;
            this.f_pokazujMontaz.Text = "Pokazuj RW i PW";
            this.f_pokazujMontaz.UseVisualStyleBackColor = true;
            this.f_pokazujMontaz.CheckedChanged += new EventHandler(this.f_pokazujMontaz_CheckedChanged);
            // 
            // adLabel71
            // 
            this.adLabel71.AutoSize = true;
            this.adLabel71.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel71.Location = new Point(3, 235);
            this.adLabel71.Name = "adLabel71";
            this.adLabel71.Size = new Size(291, 16);
            this.adLabel71.TabIndex = 0;
            this.adLabel71.Text = "Zawsze po wejściu przeładuj cały harmonogram:";
            // 
            // f_przeladujHarmonogram
            // 
            this.f_przeladujHarmonogram.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_przeladujHarmonogram, 2);
            this.f_przeladujHarmonogram.Location = new Point(480, 238);
            this.f_przeladujHarmonogram.Name = "f_przeladujHarmonogram";
            this.f_przeladujHarmonogram.Size = new Size(170, 17);
            this.f_przeladujHarmonogram.TabIndex = 4;
            this.f_przeladujHarmonogram.Text = "Przeładowanie harmonogramu";
            this.f_przeladujHarmonogram.UseVisualStyleBackColor = true;
            this.f_przeladujHarmonogram.CheckedChanged += new EventHandler(this.f_przeladujHarmonogram_CheckedChanged);
            // 
            // adLabel75
            // 
            this.adLabel75.AutoSize = true;
            this.adLabel75.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel75.Location = new Point(3, 605);
            this.adLabel75.Name = "adLabel75";
            this.adLabel75.Size = new Size(168, 16);
            this.adLabel75.TabIndex = 0;
            this.adLabel75.Text = "Korzystaj z urządzenia NFC:";
            // 
            // f_rfid
            // 
            this.f_rfid.AutoSize = true;
            this.f_rfid.Location = new Point(480, 608);
            this.f_rfid.Name = "f_rfid";
            this.f_rfid.Size = new Size(47, 17);
            this.f_rfid.TabIndex = 4;
            this.f_rfid.Text = "NFC";
            this.f_rfid.UseVisualStyleBackColor = true;
            this.f_rfid.CheckedChanged += new EventHandler(this.f_rfid_CheckedChanged);
            // 
            // adLabel76
            // 
            this.adLabel76.AutoSize = true;
            this.adLabel76.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel76.Location = new Point(3, 635);
            this.adLabel76.Name = "adLabel76";
            this.adLabel76.Size = new Size(245, 16);
            this.adLabel76.TabIndex = 0;
            this.adLabel76.Text = "Automatyczne wylogowanie Użytkownika:";
            // 
            // f_autoWyloguj
            // 
            this.f_autoWyloguj.Location = new Point(480, 638);
            this.f_autoWyloguj.Maximum = new decimal(new int[] { 480, 0, 0, 0 });
            this.f_autoWyloguj.Name = "f_autoWyloguj";
            this.f_autoWyloguj.Size = new Size(98, 20);
            this.f_autoWyloguj.TabIndex = 5;
            this.f_autoWyloguj.TextAlign = HorizontalAlignment.Right;
            this.f_autoWyloguj.ValueChanged += new EventHandler(this.f_autoWyloguj_ValueChanged);
            // 
            // adLabel77
            // 
            this.adLabel77.AutoSize = true;
            this.adLabel77.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel77.Location = new Point(584, 635);
            this.adLabel77.Name = "adLabel77";
            this.adLabel77.Size = new Size(96, 16);
            this.adLabel77.TabIndex = 0;
            this.adLabel77.Text = "minut (0-nigdy)";
            // 
            // adLabel79
            // 
            this.adLabel79.AutoSize = true;
            this.adLabel79.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel79.Location = new Point(3, 665);
            this.adLabel79.Name = "adLabel79";
            this.adLabel79.Size = new Size(453, 16);
            this.adLabel79.TabIndex = 0;
            this.adLabel79.Text = "Skalowanie przydziałów na harmonogramie na podstawie czasów wykonania:";
            // 
            // f_skalowanieHarmonogramu
            // 
            this.f_skalowanieHarmonogramu.Location = new Point(480, 668);
            this.f_skalowanieHarmonogramu.Maximum = new decimal(new int[] { 480, 0, 0, 0 });
            this.f_skalowanieHarmonogramu.Name = "f_skalowanieHarmonogramu";
            this.f_skalowanieHarmonogramu.Size = new Size(98, 20);
            this.f_skalowanieHarmonogramu.TabIndex = 5;
            this.f_skalowanieHarmonogramu.TextAlign = HorizontalAlignment.Right;
            this.f_skalowanieHarmonogramu.ValueChanged += new EventHandler(this.f_skalowanieHarmonogramu_ValueChanged);
            // 
            // adLabel80
            // 
            this.adLabel80.AutoSize = true;
            this.adLabel80.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel80.Location = new Point(584, 665);
            this.adLabel80.Name = "adLabel80";
            this.adLabel80.Size = new Size(174, 16);
            this.adLabel80.TabIndex = 0;
            this.adLabel80.Text = "minut/skala*14px (0-wyłącz)";
            // 
            // f_zarzadzanieTerminami
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_zarzadzanieTerminami, 2);
            this.f_zarzadzanieTerminami.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_zarzadzanieTerminami.DropDownWidth = 350;
            this.f_zarzadzanieTerminami.FormattingEnabled = true;
            this.f_zarzadzanieTerminami.Location = new Point(480, 388);
            this.f_zarzadzanieTerminami.Name = "f_zarzadzanieTerminami";
            this.f_zarzadzanieTerminami.Size = new Size(200, 21);
            this.f_zarzadzanieTerminami.TabIndex = 1;
            this.f_zarzadzanieTerminami.SelectedIndexChanged += new EventHandler(this.f_zarzadzanieTerminami_SelectedIndexChanged);
            // 
            // adLabel81
            // 
            this.adLabel81.AutoSize = true;
            this.adLabel81.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel81.Location = new Point(3, 355);
            this.adLabel81.Name = "adLabel81";
            this.adLabel81.Size = new Size(357, 16);
            this.adLabel81.TabIndex = 0;
            this.adLabel81.Text = "Opcja sterowania terminem wykonania per Pozycja Zlecenia:";
            // 
            // f_terminPozycji
            // 
            this.f_terminPozycji.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_terminPozycji, 2);
            this.f_terminPozycji.Location = new Point(480, 358);
            this.f_terminPozycji.Name = "f_terminPozycji";
            this.f_terminPozycji.Size = new Size(151, 17);
            this.f_terminPozycji.TabIndex = 4;
            this.f_terminPozycji.Text = "Termin na Pozycji zlecenia";
            this.f_terminPozycji.UseVisualStyleBackColor = true;
            this.f_terminPozycji.CheckedChanged += new EventHandler(this.f_terminPozycji_CheckedChanged);
            // 
            // adLabel83
            // 
            this.adLabel83.AutoSize = true;
            this.adLabel83.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel83.Location = new Point(3, 695);
            this.adLabel83.Name = "adLabel83";
            this.adLabel83.Size = new Size(185, 16);
            this.adLabel83.TabIndex = 0;
            this.adLabel83.Text = "Tryb kolejkowy rozszczelniony:";
            // 
            // adLabel84
            // 
            this.adLabel84.AutoSize = true;
            this.adLabel84.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel84.Location = new Point(3, 725);
            this.adLabel84.Name = "adLabel84";
            this.adLabel84.Size = new Size(195, 16);
            this.adLabel84.TabIndex = 0;
            this.adLabel84.Text = "Tryb kolejkowy bez autostartów:";
            // 
            // f_kolejkowyRozszczelniony
            // 
            this.f_kolejkowyRozszczelniony.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_kolejkowyRozszczelniony, 2);
            this.f_kolejkowyRozszczelniony.Location = new Point(480, 698);
            this.f_kolejkowyRozszczelniony.Name = "f_kolejkowyRozszczelniony";
            this.f_kolejkowyRozszczelniony.Size = new Size(99, 17);
            this.f_kolejkowyRozszczelniony.TabIndex = 4;
            this.f_kolejkowyRozszczelniony.Text = "Rozszczelniony";
            this.f_kolejkowyRozszczelniony.UseVisualStyleBackColor = true;
            this.f_kolejkowyRozszczelniony.CheckedChanged += new EventHandler(this.f_kolejkowyRozszczelniony_CheckedChanged);
            // 
            // f_kolejkowyBezautostartow
            // 
            this.f_kolejkowyBezautostartow.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_kolejkowyBezautostartow, 2);
            this.f_kolejkowyBezautostartow.Location = new Point(480, 728);
            this.f_kolejkowyBezautostartow.Name = "f_kolejkowyBezautostartow";
            this.f_kolejkowyBezautostartow.Size = new Size(102, 17);
            this.f_kolejkowyBezautostartow.TabIndex = 4;
            this.f_kolejkowyBezautostartow.Text = "Bez autostartów";
            this.f_kolejkowyBezautostartow.UseVisualStyleBackColor = true;
            this.f_kolejkowyBezautostartow.CheckedChanged += new EventHandler(this.f_kolejkowyBezautostartow_CheckedChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Appearance.PageClient.BackColor = Color.FromArgb(224, 224, 224);
            this.xtraTabPage2.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage2.Controls.Add(this.panel1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(779, 502);
            this.xtraTabPage2.Text = "Wyniki produkcji i część pracownicza";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = Color.FromArgb(224, 224, 224);
            this.panel1.Controls.Add(this.tableLayoutPanel3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(779, 502);
            this.panel1.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = Color.FromArgb(224, 224, 224);
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 477F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.adLabel2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_opcjaAnulowaniaPrzydzialu, 1, 14);
            this.tableLayoutPanel3.Controls.Add(this.adLabel21, 0, 14);
            this.tableLayoutPanel3.Controls.Add(this.f_dlugoscPrzerw, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.adLabel20, 0, 13);
            this.tableLayoutPanel3.Controls.Add(this.adLabel3, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.adLabel8, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.adLabel7, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.adLabel4, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_iloscPrzeskokow, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.adLabel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_iloscPrzeskokowAkordowych, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_ograniczenieIlosci, 1, 11);
            this.tableLayoutPanel3.Controls.Add(this.adLabel18, 0, 11);
            this.tableLayoutPanel3.Controls.Add(this.adLabel17, 0, 9);
            this.tableLayoutPanel3.Controls.Add(this.f_ukryjPrzydzialy, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.f_pomijajPrzydzialyUwolnione, 1, 10);
            this.tableLayoutPanel3.Controls.Add(this.adLabel19, 0, 10);
            this.tableLayoutPanel3.Controls.Add(this.f_pomijajPrzydzialy, 1, 9);
            this.tableLayoutPanel3.Controls.Add(this.f_kontrolaIlosci, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.adLabel15, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_uklInterfejsu, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.adLabel14, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.adLabel12, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_produkcjaNaRaty, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.adLabel16, 0, 8);
            this.tableLayoutPanel3.Controls.Add(this.adLabel22, 0, 12);
            this.tableLayoutPanel3.Controls.Add(this.f_opcjaZmianyCzasow, 1, 12);
            this.tableLayoutPanel3.Controls.Add(this.adLabel23, 0, 16);
            this.tableLayoutPanel3.Controls.Add(this.f_zakaz0, 1, 16);
            this.tableLayoutPanel3.Controls.Add(this.f_odfiltrujPracownikow, 1, 13);
            this.tableLayoutPanel3.Controls.Add(this.adLabel31, 0, 17);
            this.tableLayoutPanel3.Controls.Add(this.f_iloscKoszykowa, 1, 17);
            this.tableLayoutPanel3.Controls.Add(this.adLabel32, 2, 17);
            this.tableLayoutPanel3.Controls.Add(this.adLabel34, 0, 18);
            this.tableLayoutPanel3.Controls.Add(this.f_blokadaPar, 1, 18);
            this.tableLayoutPanel3.Controls.Add(this.adLabel35, 0, 19);
            this.tableLayoutPanel3.Controls.Add(this.f_tabletowy, 1, 19);
            this.tableLayoutPanel3.Controls.Add(this.adLabel36, 0, 20);
            this.tableLayoutPanel3.Controls.Add(this.f_rodzajKafelkow, 1, 20);
            this.tableLayoutPanel3.Controls.Add(this.adLabel39, 0, 24);
            this.tableLayoutPanel3.Controls.Add(this.f_stopBezStartu, 1, 24);
            this.tableLayoutPanel3.Controls.Add(this.adLabel38, 2, 23);
            this.tableLayoutPanel3.Controls.Add(this.f_czasWylogowania, 1, 23);
            this.tableLayoutPanel3.Controls.Add(this.f_ignorujUprawnienia, 1, 22);
            this.tableLayoutPanel3.Controls.Add(this.adLabel37, 0, 23);
            this.tableLayoutPanel3.Controls.Add(this.adLabel33, 0, 22);
            this.tableLayoutPanel3.Controls.Add(this.adLabel40, 0, 21);
            this.tableLayoutPanel3.Controls.Add(this.f_sortowanieKafelkow, 1, 21);
            this.tableLayoutPanel3.Controls.Add(this.adLabel42, 0, 25);
            this.tableLayoutPanel3.Controls.Add(this.f_kontrolaSparowania, 1, 25);
            this.tableLayoutPanel3.Controls.Add(this.adLabel45, 0, 26);
            this.tableLayoutPanel3.Controls.Add(this.f_autoryzacjaCzesciowa, 1, 26);
            this.tableLayoutPanel3.Controls.Add(this.adLabel47, 0, 27);
            this.tableLayoutPanel3.Controls.Add(this.f_skokWP, 1, 27);
            this.tableLayoutPanel3.Controls.Add(this.adLabel48, 2, 27);
            this.tableLayoutPanel3.Controls.Add(this.adLabel62, 0, 30);
            this.tableLayoutPanel3.Controls.Add(this.adLabel66, 0, 32);
            this.tableLayoutPanel3.Controls.Add(this.f_kontrolaZadanKh, 1, 32);
            this.tableLayoutPanel3.Controls.Add(this.adLabel67, 0, 31);
            this.tableLayoutPanel3.Controls.Add(this.f_IloscZadanNaKafelkach, 1, 31);
            this.tableLayoutPanel3.Controls.Add(this.adLabel68, 0, 33);
            this.tableLayoutPanel3.Controls.Add(this.f_klawiaturaEkranowa, 1, 33);
            this.tableLayoutPanel3.Controls.Add(this.adLabel70, 0, 34);
            this.tableLayoutPanel3.Controls.Add(this.f_zadaniaNaBrygadzie, 1, 34);
            this.tableLayoutPanel3.Controls.Add(this.adLabel72, 0, 35);
            this.tableLayoutPanel3.Controls.Add(this.f_powiadomienia, 1, 35);
            this.tableLayoutPanel3.Controls.Add(this.adLabel74, 0, 36);
            this.tableLayoutPanel3.Controls.Add(this.f_uwagiTowarow, 1, 36);
            this.tableLayoutPanel3.Controls.Add(this.adLabel78, 0, 37);
            this.tableLayoutPanel3.Controls.Add(this.checkBox1, 1, 37);
            this.tableLayoutPanel3.Controls.Add(this.adLabel82, 0, 38);
            this.tableLayoutPanel3.Controls.Add(this.f_przewijaki, 1, 38);
            this.tableLayoutPanel3.Controls.Add(this.adLabel61, 0, 28);
            this.tableLayoutPanel3.Controls.Add(this.f_bezBrakow, 1, 28);
            this.tableLayoutPanel3.Controls.Add(this.adLabel85, 0, 29);
            this.tableLayoutPanel3.Controls.Add(this.f_zoltaKlodka, 1, 29);
            this.tableLayoutPanel3.Controls.Add(this.adLabel88, 0, 39);
            this.tableLayoutPanel3.Controls.Add(this.f_symboleNaKafelkach, 1, 39);
            this.tableLayoutPanel3.Controls.Add(this.f_daneZKnaKafelkach, 1, 30);
            this.tableLayoutPanel3.Controls.Add(this.adLabel89, 0, 40);
            this.tableLayoutPanel3.Controls.Add(this.f_podswietlajKafelki, 1, 40);
            this.tableLayoutPanel3.Controls.Add(this.adLabel90, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.f_produkcjaNaRatyTestowa, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.adLabel91, 0, 15);
            this.tableLayoutPanel3.Controls.Add(this.f_opcjaAnulowaniaPrzydzialukolejkowego, 1, 15);
            this.tableLayoutPanel3.Dock = DockStyle.Top;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 41;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new Size(762, 1350);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new Point(3, 5);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Size = new Size(469, 32);
            this.adLabel2.TabIndex = 0;
            this.adLabel2.Text = "Maksymalna długość interwału (w minutach) podczas pracy Pracownika, z której nie" +
    " musi być rozliczony (0-wyłączone śledzenie przerw):\r\n";
            // 
            // f_opcjaAnulowaniaPrzydzialu
            // 
            this.f_opcjaAnulowaniaPrzydzialu.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_opcjaAnulowaniaPrzydzialu, 2);
            this.f_opcjaAnulowaniaPrzydzialu.Location = new Point(480, 458);
            this.f_opcjaAnulowaniaPrzydzialu.Name = "f_opcjaAnulowaniaPrzydzialu";
            this.f_opcjaAnulowaniaPrzydzialu.Size = new Size(140, 17);
            this.f_opcjaAnulowaniaPrzydzialu.TabIndex = 12;
            this.f_opcjaAnulowaniaPrzydzialu.Text = "Opcja anulowania startu";
            this.f_opcjaAnulowaniaPrzydzialu.UseVisualStyleBackColor = true;
            this.f_opcjaAnulowaniaPrzydzialu.CheckedChanged += new EventHandler(this.f_opcjaAnulowaniaPrzydzialu_CheckedChanged);
            // 
            // adLabel21
            // 
            this.adLabel21.AutoSize = true;
            this.adLabel21.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel21.Location = new Point(3, 455);
            this.adLabel21.Name = "adLabel21";
            this.adLabel21.Size = new Size(288, 16);
            this.adLabel21.TabIndex = 0;
            this.adLabel21.Text = "Opcja anulowania startu Przydziału akordowego:";
            // 
            // f_dlugoscPrzerw
            // 
            this.f_dlugoscPrzerw.Location = new Point(480, 8);
            this.f_dlugoscPrzerw.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.f_dlugoscPrzerw.Name = "f_dlugoscPrzerw";
            this.f_dlugoscPrzerw.Size = new Size(75, 20);
            this.f_dlugoscPrzerw.TabIndex = 0;
            this.f_dlugoscPrzerw.TextAlign = HorizontalAlignment.Right;
            this.f_dlugoscPrzerw.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_dlugoscPrzerw.ValueChanged += new EventHandler(this.f_dlugoscPrzerw_ValueChanged);
            // 
            // adLabel20
            // 
            this.adLabel20.AutoSize = true;
            this.adLabel20.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel20.Location = new Point(3, 425);
            this.adLabel20.Name = "adLabel20";
            this.adLabel20.Size = new Size(245, 16);
            this.adLabel20.TabIndex = 0;
            this.adLabel20.Text = "Odfiltruj pracowników na Stacji roboczej:";
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new Point(584, 5);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new Size(107, 16);
            this.adLabel3.TabIndex = 0;
            this.adLabel3.Text = "(domyślnie 5min)";
            // 
            // adLabel8
            // 
            this.adLabel8.AutoSize = true;
            this.adLabel8.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel8.Location = new Point(584, 85);
            this.adLabel8.Name = "adLabel8";
            this.adLabel8.Size = new Size(86, 16);
            this.adLabel8.TabIndex = 0;
            this.adLabel8.Text = "(domyślnie 2)";
            // 
            // adLabel7
            // 
            this.adLabel7.AutoSize = true;
            this.adLabel7.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel7.Location = new Point(3, 85);
            this.adLabel7.Name = "adLabel7";
            this.adLabel7.Size = new Size(374, 16);
            this.adLabel7.TabIndex = 0;
            this.adLabel7.Text = "Ilość przeskoków przydziałów zleceń akordowych u Pracownika:";
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new Point(584, 55);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Size = new Size(175, 30);
            this.adLabel4.TabIndex = 0;
            this.adLabel4.Text = "(domyślnie w Demo/Lite 1, w PRO 2)";
            // 
            // f_iloscPrzeskokow
            // 
            this.f_iloscPrzeskokow.Location = new Point(480, 58);
            this.f_iloscPrzeskokow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_iloscPrzeskokow.Name = "f_iloscPrzeskokow";
            this.f_iloscPrzeskokow.Size = new Size(75, 20);
            this.f_iloscPrzeskokow.TabIndex = 1;
            this.f_iloscPrzeskokow.TextAlign = HorizontalAlignment.Right;
            this.f_iloscPrzeskokow.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_iloscPrzeskokow.ValueChanged += new EventHandler(this.f_iloscPrzeskokow_ValueChanged);
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new Point(3, 55);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new Size(302, 16);
            this.adLabel1.TabIndex = 0;
            this.adLabel1.Text = "Ilość przeskoków przydziałów zleceń u Pracownika:";
            // 
            // f_iloscPrzeskokowAkordowych
            // 
            this.f_iloscPrzeskokowAkordowych.Location = new Point(480, 88);
            this.f_iloscPrzeskokowAkordowych.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_iloscPrzeskokowAkordowych.Name = "f_iloscPrzeskokowAkordowych";
            this.f_iloscPrzeskokowAkordowych.Size = new Size(75, 20);
            this.f_iloscPrzeskokowAkordowych.TabIndex = 2;
            this.f_iloscPrzeskokowAkordowych.TextAlign = HorizontalAlignment.Right;
            this.f_iloscPrzeskokowAkordowych.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_iloscPrzeskokowAkordowych.ValueChanged += new EventHandler(this.f_iloscPrzeskokowAkordowych_ValueChanged);
            // 
            // f_ograniczenieIlosci
            // 
            this.f_ograniczenieIlosci.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_ograniczenieIlosci, 2);
            this.f_ograniczenieIlosci.Location = new Point(480, 348);
            this.f_ograniczenieIlosci.Name = "f_ograniczenieIlosci";
            this.f_ograniczenieIlosci.Size = new Size(91, 17);
            this.f_ograniczenieIlosci.TabIndex = 9;
            this.f_ograniczenieIlosci.Text = "Kontrola ilości";
            this.f_ograniczenieIlosci.UseVisualStyleBackColor = true;
            this.f_ograniczenieIlosci.CheckedChanged += new EventHandler(this.f_ograniczenieIlosci_CheckedChanged);
            // 
            // adLabel18
            // 
            this.adLabel18.AutoSize = true;
            this.adLabel18.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel18.Location = new Point(3, 345);
            this.adLabel18.Name = "adLabel18";
            this.adLabel18.Size = new Size(452, 16);
            this.adLabel18.TabIndex = 0;
            this.adLabel18.Text = "Ogranicz ilość na Wyniku produkcji do ilości dostępnych składników kompletu:";
            // 
            // adLabel17
            // 
            this.adLabel17.AutoSize = true;
            this.adLabel17.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel17.Location = new Point(3, 265);
            this.adLabel17.Name = "adLabel17";
            this.adLabel17.Size = new Size(429, 32);
            this.adLabel17.TabIndex = 0;
            this.adLabel17.Text = "Pomijaj w numeracji przeskoków Przydziały, których Pracownik nie może wystartowa" +
    "ć:";
            // 
            // f_ukryjPrzydzialy
            // 
            this.f_ukryjPrzydzialy.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_ukryjPrzydzialy, 2);
            this.f_ukryjPrzydzialy.Location = new Point(480, 238);
            this.f_ukryjPrzydzialy.Name = "f_ukryjPrzydzialy";
            this.f_ukryjPrzydzialy.Size = new Size(100, 17);
            this.f_ukryjPrzydzialy.TabIndex = 6;
            this.f_ukryjPrzydzialy.Text = "Ukryj przydziały";
            this.f_ukryjPrzydzialy.UseVisualStyleBackColor = true;
            this.f_ukryjPrzydzialy.CheckedChanged += new EventHandler(this.f_ukryjPrzydzialy_CheckedChanged);
            // 
            // f_pomijajPrzydzialyUwolnione
            // 
            this.f_pomijajPrzydzialyUwolnione.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_pomijajPrzydzialyUwolnione, 2);
            this.f_pomijajPrzydzialyUwolnione.Location = new Point(480, 318);
            this.f_pomijajPrzydzialyUwolnione.Name = "f_pomijajPrzydzialyUwolnione";
            this.f_pomijajPrzydzialyUwolnione.Size = new Size(160, 17);
            this.f_pomijajPrzydzialyUwolnione.TabIndex = 8;
            this.f_pomijajPrzydzialyUwolnione.Text = "Pomijaj przydziały uwolnione";
            this.f_pomijajPrzydzialyUwolnione.UseVisualStyleBackColor = true;
            this.f_pomijajPrzydzialyUwolnione.CheckedChanged += new EventHandler(this.f_pomijajPrzydzialyUwolnione_CheckedChanged);
            // 
            // adLabel19
            // 
            this.adLabel19.AutoSize = true;
            this.adLabel19.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel19.Location = new Point(3, 315);
            this.adLabel19.Name = "adLabel19";
            this.adLabel19.Size = new Size(375, 16);
            this.adLabel19.TabIndex = 0;
            this.adLabel19.Text = "Pomijaj w numeracji przeskoków Przydziały uwolnione z kolejki:";
            // 
            // f_pomijajPrzydzialy
            // 
            this.f_pomijajPrzydzialy.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_pomijajPrzydzialy, 2);
            this.f_pomijajPrzydzialy.Location = new Point(480, 268);
            this.f_pomijajPrzydzialy.Name = "f_pomijajPrzydzialy";
            this.f_pomijajPrzydzialy.Size = new Size(109, 17);
            this.f_pomijajPrzydzialy.TabIndex = 7;
            this.f_pomijajPrzydzialy.Text = "Pomijaj przydziały";
            this.f_pomijajPrzydzialy.UseVisualStyleBackColor = true;
            this.f_pomijajPrzydzialy.CheckedChanged += new EventHandler(this.f_pomijajPrzydzialy_CheckedChanged);
            // 
            // f_kontrolaIlosci
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_kontrolaIlosci, 2);
            this.f_kontrolaIlosci.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_kontrolaIlosci.FormattingEnabled = true;
            this.f_kontrolaIlosci.Location = new Point(480, 208);
            this.f_kontrolaIlosci.Name = "f_kontrolaIlosci";
            this.f_kontrolaIlosci.Size = new Size(200, 21);
            this.f_kontrolaIlosci.TabIndex = 5;
            this.f_kontrolaIlosci.SelectedIndexChanged += new EventHandler(this.f_kontrolaIlosci_SelectedIndexChanged);
            // 
            // adLabel15
            // 
            this.adLabel15.AutoSize = true;
            this.adLabel15.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel15.Location = new Point(3, 205);
            this.adLabel15.Name = "adLabel15";
            this.adLabel15.Size = new Size(211, 16);
            this.adLabel15.TabIndex = 0;
            this.adLabel15.Text = "Kontrola ilości na Wyniku produkcji:";
            // 
            // f_uklInterfejsu
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_uklInterfejsu, 2);
            this.f_uklInterfejsu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_uklInterfejsu.FormattingEnabled = true;
            this.f_uklInterfejsu.Location = new Point(480, 178);
            this.f_uklInterfejsu.Name = "f_uklInterfejsu";
            this.f_uklInterfejsu.Size = new Size(200, 21);
            this.f_uklInterfejsu.TabIndex = 4;
            this.f_uklInterfejsu.SelectedIndexChanged += new EventHandler(this.f_uklInterfejsu_SelectedIndexChanged);
            // 
            // adLabel14
            // 
            this.adLabel14.AutoSize = true;
            this.adLabel14.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel14.Location = new Point(3, 175);
            this.adLabel14.Name = "adLabel14";
            this.adLabel14.Size = new Size(190, 16);
            this.adLabel14.TabIndex = 0;
            this.adLabel14.Text = "Układ interfejsu stacji roboczej:";
            // 
            // adLabel12
            // 
            this.adLabel12.AutoSize = true;
            this.adLabel12.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel12.Location = new Point(3, 115);
            this.adLabel12.Name = "adLabel12";
            this.adLabel12.Size = new Size(334, 16);
            this.adLabel12.TabIndex = 0;
            this.adLabel12.Text = "Możliwość zakończenia Przydziału produkcji w częściach:\r\n";
            // 
            // f_produkcjaNaRaty
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_produkcjaNaRaty, 2);
            this.f_produkcjaNaRaty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_produkcjaNaRaty.DropDownWidth = 350;
            this.f_produkcjaNaRaty.FormattingEnabled = true;
            this.f_produkcjaNaRaty.Location = new Point(480, 118);
            this.f_produkcjaNaRaty.Name = "f_produkcjaNaRaty";
            this.f_produkcjaNaRaty.Size = new Size(200, 21);
            this.f_produkcjaNaRaty.TabIndex = 3;
            this.f_produkcjaNaRaty.SelectedIndexChanged += new EventHandler(this.f_produkcjaNaRaty_SelectedIndexChanged);
            // 
            // adLabel16
            // 
            this.adLabel16.AutoSize = true;
            this.adLabel16.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel16.Location = new Point(3, 235);
            this.adLabel16.Name = "adLabel16";
            this.adLabel16.Size = new Size(449, 16);
            this.adLabel16.TabIndex = 0;
            this.adLabel16.Text = "Domyślnie ukryj niedostępne Przydziały Pracownikom na Stacjach roboczych:";
            // 
            // adLabel22
            // 
            this.adLabel22.AutoSize = true;
            this.adLabel22.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel22.Location = new Point(3, 375);
            this.adLabel22.Name = "adLabel22";
            this.adLabel22.Size = new Size(427, 32);
            this.adLabel22.TabIndex = 0;
            this.adLabel22.Text = "Opcja zmiany daty startu i zakończenia przy zamykaniu Wyniku produkcji Przydział" +
    "u akordowego:";
            // 
            // f_opcjaZmianyCzasow
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_opcjaZmianyCzasow, 2);
            this.f_opcjaZmianyCzasow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_opcjaZmianyCzasow.DropDownWidth = 350;
            this.f_opcjaZmianyCzasow.FormattingEnabled = true;
            this.f_opcjaZmianyCzasow.Location = new Point(480, 378);
            this.f_opcjaZmianyCzasow.Name = "f_opcjaZmianyCzasow";
            this.f_opcjaZmianyCzasow.Size = new Size(200, 21);
            this.f_opcjaZmianyCzasow.TabIndex = 10;
            this.f_opcjaZmianyCzasow.SelectedIndexChanged += new EventHandler(this.f_opcjaZmianyCzasow_SelectedIndexChanged);
            // 
            // adLabel23
            // 
            this.adLabel23.AutoSize = true;
            this.adLabel23.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel23.Location = new Point(3, 515);
            this.adLabel23.Name = "adLabel23";
            this.adLabel23.Size = new Size(357, 16);
            this.adLabel23.TabIndex = 0;
            this.adLabel23.Text = "Zakaz zakończenia Przydziału akordowego z wynikiem 0 szt.:";
            // 
            // f_zakaz0
            // 
            this.f_zakaz0.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_zakaz0, 2);
            this.f_zakaz0.Location = new Point(480, 518);
            this.f_zakaz0.Name = "f_zakaz0";
            this.f_zakaz0.Size = new Size(120, 17);
            this.f_zakaz0.TabIndex = 13;
            this.f_zakaz0.Text = "Zakaz wyniku 0 szt.";
            this.f_zakaz0.UseVisualStyleBackColor = true;
            this.f_zakaz0.CheckedChanged += new EventHandler(this.f_zakaz0_CheckedChanged);
            // 
            // f_odfiltrujPracownikow
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_odfiltrujPracownikow, 2);
            this.f_odfiltrujPracownikow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_odfiltrujPracownikow.DropDownWidth = 350;
            this.f_odfiltrujPracownikow.FormattingEnabled = true;
            this.f_odfiltrujPracownikow.Location = new Point(480, 428);
            this.f_odfiltrujPracownikow.Name = "f_odfiltrujPracownikow";
            this.f_odfiltrujPracownikow.Size = new Size(200, 21);
            this.f_odfiltrujPracownikow.TabIndex = 10;
            this.f_odfiltrujPracownikow.SelectedIndexChanged += new EventHandler(this.f_odfiltrujPracownikow_SelectedIndexChanged);
            // 
            // adLabel31
            // 
            this.adLabel31.AutoSize = true;
            this.adLabel31.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel31.Location = new Point(3, 545);
            this.adLabel31.Name = "adLabel31";
            this.adLabel31.Size = new Size(340, 16);
            this.adLabel31.TabIndex = 0;
            this.adLabel31.Text = "Zakres wyboru Przydziału na Brygadzie przez Pracownika:";
            // 
            // f_iloscKoszykowa
            // 
            this.f_iloscKoszykowa.Location = new Point(480, 548);
            this.f_iloscKoszykowa.Name = "f_iloscKoszykowa";
            this.f_iloscKoszykowa.Size = new Size(75, 20);
            this.f_iloscKoszykowa.TabIndex = 14;
            this.f_iloscKoszykowa.TextAlign = HorizontalAlignment.Right;
            this.f_iloscKoszykowa.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_iloscKoszykowa.ValueChanged += new EventHandler(this.f_iloscKoszykowa_ValueChanged);
            // 
            // adLabel32
            // 
            this.adLabel32.AutoSize = true;
            this.adLabel32.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel32.Location = new Point(584, 545);
            this.adLabel32.Name = "adLabel32";
            this.adLabel32.Size = new Size(125, 30);
            this.adLabel32.TabIndex = 0;
            this.adLabel32.Text = "(domyślnie 0, 0-bez ograniczeń)";
            // 
            // adLabel34
            // 
            this.adLabel34.AutoSize = true;
            this.adLabel34.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel34.Location = new Point(3, 575);
            this.adLabel34.Name = "adLabel34";
            this.adLabel34.Size = new Size(448, 32);
            this.adLabel34.TabIndex = 0;
            this.adLabel34.Text = "Blokada możliwości zmiany Stanowiska Przydziału, gdy ten wykonywany jest przez p" +
    "arę:";
            // 
            // f_blokadaPar
            // 
            this.f_blokadaPar.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_blokadaPar, 2);
            this.f_blokadaPar.Location = new Point(480, 578);
            this.f_blokadaPar.Name = "f_blokadaPar";
            this.f_blokadaPar.Size = new Size(78, 17);
            this.f_blokadaPar.TabIndex = 9;
            this.f_blokadaPar.Text = "Blokuj pary";
            this.f_blokadaPar.UseVisualStyleBackColor = true;
            this.f_blokadaPar.CheckedChanged += new EventHandler(this.f_blokadaPar_CheckedChanged);
            // 
            // adLabel35
            // 
            this.adLabel35.AutoSize = true;
            this.adLabel35.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel35.Location = new Point(3, 625);
            this.adLabel35.Name = "adLabel35";
            this.adLabel35.Size = new Size(205, 16);
            this.adLabel35.TabIndex = 0;
            this.adLabel35.Text = "Tryb tabletowy na Stacji roboczej:";
            // 
            // f_tabletowy
            // 
            this.f_tabletowy.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_tabletowy, 2);
            this.f_tabletowy.Location = new Point(480, 628);
            this.f_tabletowy.Name = "f_tabletowy";
            this.f_tabletowy.Size = new Size(95, 17);
            this.f_tabletowy.TabIndex = 9;
            this.f_tabletowy.Text = "Tryb tabletowy";
            this.f_tabletowy.UseVisualStyleBackColor = true;
            this.f_tabletowy.CheckedChanged += new EventHandler(this.f_tabletowy_CheckedChanged);
            // 
            // adLabel36
            // 
            this.adLabel36.AutoSize = true;
            this.adLabel36.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel36.Location = new Point(3, 655);
            this.adLabel36.Name = "adLabel36";
            this.adLabel36.Size = new Size(278, 16);
            this.adLabel36.TabIndex = 0;
            this.adLabel36.Text = "Nazwy pracowników wyświetlane na kafelkach:";
            // 
            // f_rodzajKafelkow
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_rodzajKafelkow, 2);
            this.f_rodzajKafelkow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_rodzajKafelkow.DropDownWidth = 350;
            this.f_rodzajKafelkow.FormattingEnabled = true;
            this.f_rodzajKafelkow.Location = new Point(480, 658);
            this.f_rodzajKafelkow.Name = "f_rodzajKafelkow";
            this.f_rodzajKafelkow.Size = new Size(200, 21);
            this.f_rodzajKafelkow.TabIndex = 10;
            this.f_rodzajKafelkow.SelectedIndexChanged += new EventHandler(this.f_rodzajKafelkow_SelectedIndexChanged);
            // 
            // adLabel39
            // 
            this.adLabel39.AutoSize = true;
            this.adLabel39.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel39.Location = new Point(3, 775);
            this.adLabel39.Name = "adLabel39";
            this.adLabel39.Size = new Size(406, 16);
            this.adLabel39.TabIndex = 0;
            this.adLabel39.Text = "Opcja od razu zakończenia przydziału akordowego przez Pracownika:";
            // 
            // f_stopBezStartu
            // 
            this.f_stopBezStartu.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_stopBezStartu, 2);
            this.f_stopBezStartu.Location = new Point(480, 778);
            this.f_stopBezStartu.Name = "f_stopBezStartu";
            this.f_stopBezStartu.Size = new Size(97, 17);
            this.f_stopBezStartu.TabIndex = 9;
            this.f_stopBezStartu.Text = "Stop bez startu";
            this.f_stopBezStartu.UseVisualStyleBackColor = true;
            this.f_stopBezStartu.CheckedChanged += new EventHandler(this.f_stopBezStartu_CheckedChanged);
            // 
            // adLabel38
            // 
            this.adLabel38.AutoSize = true;
            this.adLabel38.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel38.Location = new Point(584, 745);
            this.adLabel38.Name = "adLabel38";
            this.adLabel38.Size = new Size(137, 16);
            this.adLabel38.TabIndex = 0;
            this.adLabel38.Text = "(domyślnie 60 sekund)";
            // 
            // f_czasWylogowania
            // 
            this.f_czasWylogowania.Location = new Point(480, 748);
            this.f_czasWylogowania.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.f_czasWylogowania.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.f_czasWylogowania.Name = "f_czasWylogowania";
            this.f_czasWylogowania.Size = new Size(75, 20);
            this.f_czasWylogowania.TabIndex = 14;
            this.f_czasWylogowania.TextAlign = HorizontalAlignment.Right;
            this.f_czasWylogowania.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.f_czasWylogowania.ValueChanged += new EventHandler(this.f_czasWylogowania_ValueChanged);
            // 
            // f_ignorujUprawnienia
            // 
            this.f_ignorujUprawnienia.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_ignorujUprawnienia, 2);
            this.f_ignorujUprawnienia.Location = new Point(480, 718);
            this.f_ignorujUprawnienia.Name = "f_ignorujUprawnienia";
            this.f_ignorujUprawnienia.Size = new Size(118, 17);
            this.f_ignorujUprawnienia.TabIndex = 9;
            this.f_ignorujUprawnienia.Text = "Ignoruj uprawnienia";
            this.f_ignorujUprawnienia.UseVisualStyleBackColor = true;
            this.f_ignorujUprawnienia.CheckedChanged += new EventHandler(this.f_ignorujUprawnienia_CheckedChanged);
            // 
            // adLabel37
            // 
            this.adLabel37.AutoSize = true;
            this.adLabel37.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel37.Location = new Point(3, 745);
            this.adLabel37.Name = "adLabel37";
            this.adLabel37.Size = new Size(317, 16);
            this.adLabel37.TabIndex = 0;
            this.adLabel37.Text = "Czas wylogowania Pracownika przy braku aktywności:";
            // 
            // adLabel33
            // 
            this.adLabel33.AutoSize = true;
            this.adLabel33.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel33.Location = new Point(3, 715);
            this.adLabel33.Name = "adLabel33";
            this.adLabel33.Size = new Size(345, 16);
            this.adLabel33.TabIndex = 0;
            this.adLabel33.Text = "Ignoruj uprawnienia przy montażu oraz akceptacji ręcznej:";
            // 
            // adLabel40
            // 
            this.adLabel40.AutoSize = true;
            this.adLabel40.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel40.Location = new Point(3, 685);
            this.adLabel40.Name = "adLabel40";
            this.adLabel40.Size = new Size(232, 16);
            this.adLabel40.TabIndex = 0;
            this.adLabel40.Text = "Sortowanie pracowników na kafelkach:";
            // 
            // f_sortowanieKafelkow
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_sortowanieKafelkow, 2);
            this.f_sortowanieKafelkow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_sortowanieKafelkow.DropDownWidth = 350;
            this.f_sortowanieKafelkow.FormattingEnabled = true;
            this.f_sortowanieKafelkow.Location = new Point(480, 688);
            this.f_sortowanieKafelkow.Name = "f_sortowanieKafelkow";
            this.f_sortowanieKafelkow.Size = new Size(200, 21);
            this.f_sortowanieKafelkow.TabIndex = 10;
            this.f_sortowanieKafelkow.SelectedIndexChanged += new EventHandler(this.f_sortowanieKafelkow_SelectedIndexChanged);
            // 
            // adLabel42
            // 
            this.adLabel42.AutoSize = true;
            this.adLabel42.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel42.Location = new Point(3, 805);
            this.adLabel42.Name = "adLabel42";
            this.adLabel42.Size = new Size(240, 16);
            this.adLabel42.TabIndex = 0;
            this.adLabel42.Text = "Kontrola startu sparowanego przydziału:";
            // 
            // f_kontrolaSparowania
            // 
            this.f_kontrolaSparowania.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_kontrolaSparowania, 2);
            this.f_kontrolaSparowania.Location = new Point(480, 808);
            this.f_kontrolaSparowania.Name = "f_kontrolaSparowania";
            this.f_kontrolaSparowania.Size = new Size(151, 17);
            this.f_kontrolaSparowania.TabIndex = 9;
            this.f_kontrolaSparowania.Text = "Kontrola startu sparowania";
            this.f_kontrolaSparowania.UseVisualStyleBackColor = true;
            this.f_kontrolaSparowania.CheckedChanged += new EventHandler(this.f_kontrolaSparowania_CheckedChanged);
            // 
            // adLabel45
            // 
            this.adLabel45.AutoSize = true;
            this.adLabel45.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel45.Location = new Point(3, 835);
            this.adLabel45.Name = "adLabel45";
            this.adLabel45.Size = new Size(292, 16);
            this.adLabel45.TabIndex = 0;
            this.adLabel45.Text = "Autoryzacja przy kończeniu Przydziału częściowo:";
            // 
            // f_autoryzacjaCzesciowa
            // 
            this.f_autoryzacjaCzesciowa.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_autoryzacjaCzesciowa, 2);
            this.f_autoryzacjaCzesciowa.Location = new Point(480, 838);
            this.f_autoryzacjaCzesciowa.Name = "f_autoryzacjaCzesciowa";
            this.f_autoryzacjaCzesciowa.Size = new Size(134, 17);
            this.f_autoryzacjaCzesciowa.TabIndex = 9;
            this.f_autoryzacjaCzesciowa.Text = "Autoryzacja częściowa";
            this.f_autoryzacjaCzesciowa.UseVisualStyleBackColor = true;
            this.f_autoryzacjaCzesciowa.CheckedChanged += new EventHandler(this.f_autoryzacjaCzesciowa_CheckedChanged);
            // 
            // adLabel47
            // 
            this.adLabel47.AutoSize = true;
            this.adLabel47.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel47.Location = new Point(3, 865);
            this.adLabel47.Name = "adLabel47";
            this.adLabel47.Size = new Size(275, 16);
            this.adLabel47.TabIndex = 0;
            this.adLabel47.Text = "Wielkość przeskoku na ilości Wyniku produkcji:";
            // 
            // f_skokWP
            // 
            this.f_skokWP.DecimalPlaces = 3;
            this.f_skokWP.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.f_skokWP.Location = new Point(480, 868);
            this.f_skokWP.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.f_skokWP.Name = "f_skokWP";
            this.f_skokWP.Size = new Size(75, 20);
            this.f_skokWP.TabIndex = 14;
            this.f_skokWP.TextAlign = HorizontalAlignment.Right;
            this.f_skokWP.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_skokWP.ValueChanged += new EventHandler(this.f_skokWP_ValueChanged);
            // 
            // adLabel48
            // 
            this.adLabel48.AutoSize = true;
            this.adLabel48.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel48.Location = new Point(584, 865);
            this.adLabel48.Name = "adLabel48";
            this.adLabel48.Size = new Size(86, 16);
            this.adLabel48.TabIndex = 0;
            this.adLabel48.Text = "(domyślnie 1)";
            // 
            // adLabel62
            // 
            this.adLabel62.AutoSize = true;
            this.adLabel62.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel62.Location = new Point(3, 955);
            this.adLabel62.Name = "adLabel62";
            this.adLabel62.Size = new Size(278, 16);
            this.adLabel62.TabIndex = 0;
            this.adLabel62.Text = "Pokaż dane ZK na kafelkach zadań Pracownika:";
            // 
            // adLabel66
            // 
            this.adLabel66.AutoSize = true;
            this.adLabel66.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel66.Location = new Point(3, 1015);
            this.adLabel66.Name = "adLabel66";
            this.adLabel66.Size = new Size(281, 16);
            this.adLabel66.TabIndex = 0;
            this.adLabel66.Text = "Kontrola wykonywania zadań dla kontrahentów:";
            // 
            // f_kontrolaZadanKh
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_kontrolaZadanKh, 2);
            this.f_kontrolaZadanKh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_kontrolaZadanKh.DropDownWidth = 350;
            this.f_kontrolaZadanKh.FormattingEnabled = true;
            this.f_kontrolaZadanKh.Location = new Point(480, 1018);
            this.f_kontrolaZadanKh.Name = "f_kontrolaZadanKh";
            this.f_kontrolaZadanKh.Size = new Size(200, 21);
            this.f_kontrolaZadanKh.TabIndex = 10;
            this.f_kontrolaZadanKh.SelectedIndexChanged += new EventHandler(this.f_kontrolaZadanKh_SelectedIndexChanged);
            // 
            // adLabel67
            // 
            this.adLabel67.AutoSize = true;
            this.adLabel67.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel67.Location = new Point(3, 985);
            this.adLabel67.Name = "adLabel67";
            this.adLabel67.Size = new Size(250, 16);
            this.adLabel67.TabIndex = 0;
            this.adLabel67.Text = "Pokaż ilość zadań na kafelkach Stanowisk:";
            // 
            // f_IloscZadanNaKafelkach
            // 
            this.f_IloscZadanNaKafelkach.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_IloscZadanNaKafelkach, 2);
            this.f_IloscZadanNaKafelkach.Location = new Point(480, 988);
            this.f_IloscZadanNaKafelkach.Name = "f_IloscZadanNaKafelkach";
            this.f_IloscZadanNaKafelkach.Size = new Size(145, 17);
            this.f_IloscZadanNaKafelkach.TabIndex = 9;
            this.f_IloscZadanNaKafelkach.Text = "Ilość zadań na kafelkach";
            this.f_IloscZadanNaKafelkach.UseVisualStyleBackColor = true;
            this.f_IloscZadanNaKafelkach.CheckedChanged += new EventHandler(this.f_IloscZadanNaKafelkach_CheckedChanged);
            // 
            // adLabel68
            // 
            this.adLabel68.AutoSize = true;
            this.adLabel68.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel68.Location = new Point(3, 1045);
            this.adLabel68.Name = "adLabel68";
            this.adLabel68.Size = new Size(177, 16);
            this.adLabel68.TabIndex = 0;
            this.adLabel68.Text = "Wyłącz klawiaturę ekranową:";
            // 
            // f_klawiaturaEkranowa
            // 
            this.f_klawiaturaEkranowa.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_klawiaturaEkranowa, 2);
            this.f_klawiaturaEkranowa.Location = new Point(480, 1048);
            this.f_klawiaturaEkranowa.Name = "f_klawiaturaEkranowa";
            this.f_klawiaturaEkranowa.Size = new Size(164, 17);
            this.f_klawiaturaEkranowa.TabIndex = 9;
            this.f_klawiaturaEkranowa.Text = "Wyłącz klawiaturę ekranową";
            this.f_klawiaturaEkranowa.UseVisualStyleBackColor = true;
            this.f_klawiaturaEkranowa.CheckedChanged += new EventHandler(this.f_klawiaturaEkranowa_CheckedChanged);
            // 
            // adLabel70
            // 
            this.adLabel70.AutoSize = true;
            this.adLabel70.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel70.Location = new Point(3, 1075);
            this.adLabel70.Name = "adLabel70";
            this.adLabel70.Size = new Size(336, 16);
            this.adLabel70.TabIndex = 0;
            this.adLabel70.Text = "Wyświetlaj zadania na brygadzie w dalszej części kolejki:";
            // 
            // f_zadaniaNaBrygadzie
            // 
            this.f_zadaniaNaBrygadzie.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_zadaniaNaBrygadzie, 2);
            this.f_zadaniaNaBrygadzie.Location = new Point(480, 1078);
            this.f_zadaniaNaBrygadzie.Name = "f_zadaniaNaBrygadzie";
            this.f_zadaniaNaBrygadzie.Size = new Size(212, 17);
            this.f_zadaniaNaBrygadzie.TabIndex = 9;
            this.f_zadaniaNaBrygadzie.Text = "Zadania na brygadzie na kolejce zadań";
            this.f_zadaniaNaBrygadzie.UseVisualStyleBackColor = true;
            this.f_zadaniaNaBrygadzie.CheckedChanged += new EventHandler(this.f_zadaniaNaBrygadzie_CheckedChanged);
            // 
            // adLabel72
            // 
            this.adLabel72.AutoSize = true;
            this.adLabel72.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel72.Location = new Point(3, 1105);
            this.adLabel72.Name = "adLabel72";
            this.adLabel72.Size = new Size(337, 16);
            this.adLabel72.TabIndex = 0;
            this.adLabel72.Text = "Powiadomienia o anulowanych Zleceniach produkcyjnych:";
            // 
            // f_powiadomienia
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_powiadomienia, 2);
            this.f_powiadomienia.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_powiadomienia.DropDownWidth = 350;
            this.f_powiadomienia.FormattingEnabled = true;
            this.f_powiadomienia.Location = new Point(480, 1108);
            this.f_powiadomienia.Name = "f_powiadomienia";
            this.f_powiadomienia.Size = new Size(200, 21);
            this.f_powiadomienia.TabIndex = 10;
            this.f_powiadomienia.SelectedIndexChanged += new EventHandler(this.f_powiadomienia_SelectedIndexChanged);
            // 
            // adLabel74
            // 
            this.adLabel74.AutoSize = true;
            this.adLabel74.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel74.Location = new Point(3, 1135);
            this.adLabel74.Name = "adLabel74";
            this.adLabel74.Size = new Size(265, 16);
            this.adLabel74.TabIndex = 0;
            this.adLabel74.Text = "Informuj pracownika o uwagach na towarze:";
            // 
            // f_uwagiTowarow
            // 
            this.f_uwagiTowarow.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_uwagiTowarow, 2);
            this.f_uwagiTowarow.Location = new Point(480, 1138);
            this.f_uwagiTowarow.Name = "f_uwagiTowarow";
            this.f_uwagiTowarow.Size = new Size(154, 17);
            this.f_uwagiTowarow.TabIndex = 9;
            this.f_uwagiTowarow.Text = "Informuj o uwagach towaru";
            this.f_uwagiTowarow.UseVisualStyleBackColor = true;
            this.f_uwagiTowarow.CheckedChanged += new EventHandler(this.f_uwagiTowarow_CheckedChanged);
            // 
            // adLabel78
            // 
            this.adLabel78.AutoSize = true;
            this.adLabel78.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel78.Location = new Point(3, 1165);
            this.adLabel78.Name = "adLabel78";
            this.adLabel78.Size = new Size(363, 16);
            this.adLabel78.TabIndex = 0;
            this.adLabel78.Text = "Ukryj informacje o czasach wykonania na Stacjach roboczych:";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.checkBox1, 2);
            this.checkBox1.Location = new Point(480, 1168);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(134, 17);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "Ukryj czasy wykonania";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // adLabel82
            // 
            this.adLabel82.AutoSize = true;
            this.adLabel82.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel82.Location = new Point(3, 1195);
            this.adLabel82.Name = "adLabel82";
            this.adLabel82.Size = new Size(211, 16);
            this.adLabel82.TabIndex = 0;
            this.adLabel82.Text = "Ukryj przewijaki na Stacji roboczej:";
            // 
            // f_przewijaki
            // 
            this.f_przewijaki.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_przewijaki, 2);
            this.f_przewijaki.Location = new Point(480, 1198);
            this.f_przewijaki.Name = "f_przewijaki";
            this.f_przewijaki.Size = new Size(99, 17);
            this.f_przewijaki.TabIndex = 9;
            this.f_przewijaki.Text = "Ukryj przewijaki";
            this.f_przewijaki.UseVisualStyleBackColor = true;
            this.f_przewijaki.CheckedChanged += new EventHandler(this.f_przewijaki_CheckedChanged);
            // 
            // adLabel61
            // 
            this.adLabel61.AutoSize = true;
            this.adLabel61.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel61.Location = new Point(3, 895);
            this.adLabel61.Name = "adLabel61";
            this.adLabel61.Size = new Size(297, 16);
            this.adLabel61.TabIndex = 0;
            this.adLabel61.Text = "Nie wyświetlaj informacji o brakach surowcowych:";
            // 
            // f_bezBrakow
            // 
            this.f_bezBrakow.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_bezBrakow, 2);
            this.f_bezBrakow.Location = new Point(480, 898);
            this.f_bezBrakow.Name = "f_bezBrakow";
            this.f_bezBrakow.Size = new Size(132, 17);
            this.f_bezBrakow.TabIndex = 9;
            this.f_bezBrakow.Text = "Nie informuj o brakach";
            this.f_bezBrakow.UseVisualStyleBackColor = true;
            this.f_bezBrakow.CheckedChanged += new EventHandler(this.f_bezBrakow_CheckedChanged);
            // 
            // adLabel85
            // 
            this.adLabel85.AutoSize = true;
            this.adLabel85.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel85.Location = new Point(3, 925);
            this.adLabel85.Name = "adLabel85";
            this.adLabel85.Size = new Size(358, 16);
            this.adLabel85.TabIndex = 0;
            this.adLabel85.Text = "Nie wyświetlaj informacji o żółtej kłódce trybu kaskadowego:";
            // 
            // f_zoltaKlodka
            // 
            this.f_zoltaKlodka.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_zoltaKlodka, 2);
            this.f_zoltaKlodka.Location = new Point(480, 928);
            this.f_zoltaKlodka.Name = "f_zoltaKlodka";
            this.f_zoltaKlodka.Size = new Size(156, 17);
            this.f_zoltaKlodka.TabIndex = 9;
            this.f_zoltaKlodka.Text = "Nie informuj o żółtej kłódce";
            this.f_zoltaKlodka.UseVisualStyleBackColor = true;
            this.f_zoltaKlodka.CheckedChanged += new EventHandler(this.f_zoltaKlodka_CheckedChanged);
            // 
            // adLabel88
            // 
            this.adLabel88.AutoSize = true;
            this.adLabel88.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel88.Location = new Point(3, 1225);
            this.adLabel88.Name = "adLabel88";
            this.adLabel88.Size = new Size(396, 16);
            this.adLabel88.TabIndex = 0;
            this.adLabel88.Text = "Symbole towarów zamiast nazwy na kafelkach zadań pracowników:";
            // 
            // f_symboleNaKafelkach
            // 
            this.f_symboleNaKafelkach.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_symboleNaKafelkach, 2);
            this.f_symboleNaKafelkach.Location = new Point(480, 1228);
            this.f_symboleNaKafelkach.Name = "f_symboleNaKafelkach";
            this.f_symboleNaKafelkach.Size = new Size(131, 17);
            this.f_symboleNaKafelkach.TabIndex = 9;
            this.f_symboleNaKafelkach.Text = "Symbol zamiast nazwy";
            this.f_symboleNaKafelkach.UseVisualStyleBackColor = true;
            this.f_symboleNaKafelkach.CheckedChanged += new EventHandler(this.f_symboleNaKafelkach_CheckedChanged);
            // 
            // f_daneZKnaKafelkach
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_daneZKnaKafelkach, 2);
            this.f_daneZKnaKafelkach.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_daneZKnaKafelkach.DropDownWidth = 350;
            this.f_daneZKnaKafelkach.FormattingEnabled = true;
            this.f_daneZKnaKafelkach.Location = new Point(480, 958);
            this.f_daneZKnaKafelkach.Name = "f_daneZKnaKafelkach";
            this.f_daneZKnaKafelkach.Size = new Size(200, 21);
            this.f_daneZKnaKafelkach.TabIndex = 10;
            this.f_daneZKnaKafelkach.SelectedIndexChanged += new EventHandler(this.f_daneZKnaKafelkach_SelectedIndexChanged);
            // 
            // adLabel89
            // 
            this.adLabel89.AutoSize = true;
            this.adLabel89.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel89.Location = new Point(3, 1255);
            this.adLabel89.Name = "adLabel89";
            this.adLabel89.Size = new Size(391, 16);
            this.adLabel89.TabIndex = 0;
            this.adLabel89.Text = "Podświetlanie podobnych zadań w kolejce do aktualnie trwających:";
            // 
            // f_podswietlajKafelki
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_podswietlajKafelki, 2);
            this.f_podswietlajKafelki.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_podswietlajKafelki.DropDownWidth = 350;
            this.f_podswietlajKafelki.FormattingEnabled = true;
            this.f_podswietlajKafelki.Location = new Point(480, 1258);
            this.f_podswietlajKafelki.Name = "f_podswietlajKafelki";
            this.f_podswietlajKafelki.Size = new Size(200, 21);
            this.f_podswietlajKafelki.TabIndex = 10;
            this.f_podswietlajKafelki.SelectedIndexChanged += new EventHandler(this.f_podswietlajKafelki_SelectedIndexChanged);
            // 
            // adLabel90
            // 
            this.adLabel90.AutoSize = true;
            this.adLabel90.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel90.Location = new Point(3, 145);
            this.adLabel90.Name = "adLabel90";
            this.adLabel90.Size = new Size(396, 16);
            this.adLabel90.TabIndex = 0;
            this.adLabel90.Text = "Sposób traktowania zakończenia Przydziału testowego w częściach:";
            // 
            // f_produkcjaNaRatyTestowa
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.f_produkcjaNaRatyTestowa, 2);
            this.f_produkcjaNaRatyTestowa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_produkcjaNaRatyTestowa.DropDownWidth = 350;
            this.f_produkcjaNaRatyTestowa.FormattingEnabled = true;
            this.f_produkcjaNaRatyTestowa.Location = new Point(480, 148);
            this.f_produkcjaNaRatyTestowa.Name = "f_produkcjaNaRatyTestowa";
            this.f_produkcjaNaRatyTestowa.Size = new Size(200, 21);
            this.f_produkcjaNaRatyTestowa.TabIndex = 3;
            this.f_produkcjaNaRatyTestowa.SelectedIndexChanged += new EventHandler(this.f_produkcjaNaRatyTestowa_SelectedIndexChanged);
            // 
            // adLabel91
            // 
            this.adLabel91.AutoSize = true;
            this.adLabel91.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel91.Location = new Point(3, 485);
            this.adLabel91.Name = "adLabel91";
            this.adLabel91.Size = new Size(289, 16);
            this.adLabel91.TabIndex = 0;
            this.adLabel91.Text = "Opcja anulowania startu Przydziału kolejkowego:";
            // 
            // f_opcjaAnulowaniaPrzydzialukolejkowego
            // 
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.f_opcjaAnulowaniaPrzydzialukolejkowego, 2);
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.Location = new Point(480, 488);
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.Name = "f_opcjaAnulowaniaPrzydzialukolejkowego";
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.Size = new Size(140, 17);
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.TabIndex = 12;
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.Text = "Opcja anulowania startu";
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.UseVisualStyleBackColor = true;
            this.f_opcjaAnulowaniaPrzydzialukolejkowego.CheckedChanged += new EventHandler(this.f_opcjaAnulowaniaPrzydzialukolejkowego_CheckedChanged);
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.tableLayoutPanel6);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new Size(779, 502);
            this.xtraTabPage5.Text = "Zlecenia produkcji";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = Color.FromArgb(224, 224, 224);
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 477F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 114F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.adLabel51, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.adLabel52, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.adLabel53, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.adLabel54, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.adLabel55, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.adLabel56, 0, 6);
            this.tableLayoutPanel6.Controls.Add(this.adLabel58, 0, 9);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaTZikona, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaTZ, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaWT, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaWY, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaZA, 1, 5);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaAN, 1, 6);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaWTikona, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaWYikona, 2, 4);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaZAikona, 2, 5);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaANikona, 2, 6);
            this.tableLayoutPanel6.Controls.Add(this.f_flagiNienadpisuj, 1, 9);
            this.tableLayoutPanel6.Controls.Add(this.f_flagiKonto, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.adLabel73, 0, 10);
            this.tableLayoutPanel6.Controls.Add(this.f_bezSfery, 1, 10);
            this.tableLayoutPanel6.Controls.Add(this.adLabel57, 0, 8);
            this.tableLayoutPanel6.Controls.Add(this.f_flagiRoznicowe, 1, 8);
            this.tableLayoutPanel6.Controls.Add(this.adLabel86, 0, 7);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaDO, 1, 7);
            this.tableLayoutPanel6.Controls.Add(this.f_flagaDOikona, 2, 7);
            this.tableLayoutPanel6.Controls.Add(this.adLabel87, 0, 11);
            this.tableLayoutPanel6.Controls.Add(this.f_edycjaDokumentowZP, 1, 11);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 13;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new Size(779, 502);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // adLabel51
            // 
            this.adLabel51.AutoSize = true;
            this.adLabel51.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel51.Location = new Point(3, 5);
            this.adLabel51.Name = "adLabel51";
            this.adLabel51.Size = new Size(428, 16);
            this.adLabel51.TabIndex = 1;
            this.adLabel51.Text = "Konto użytkownika z uprawnieniami do ustawiania flag na Zamówieniach:";
            // 
            // adLabel52
            // 
            this.adLabel52.AutoSize = true;
            this.adLabel52.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel52.Location = new Point(3, 35);
            this.adLabel52.Name = "adLabel52";
            this.adLabel52.Size = new Size(381, 16);
            this.adLabel52.TabIndex = 1;
            this.adLabel52.Text = "Ustaw flagę na ZK dla Zleceń produkcji o statusie Tylko zapisane:";
            // 
            // adLabel53
            // 
            this.adLabel53.AutoSize = true;
            this.adLabel53.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel53.Location = new Point(3, 65);
            this.adLabel53.Name = "adLabel53";
            this.adLabel53.Size = new Size(337, 16);
            this.adLabel53.TabIndex = 1;
            this.adLabel53.Text = "Ustaw flagę na ZK dla Zleceń produkcji o statusie W toku:";
            // 
            // adLabel54
            // 
            this.adLabel54.AutoSize = true;
            this.adLabel54.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel54.Location = new Point(3, 95);
            this.adLabel54.Name = "adLabel54";
            this.adLabel54.Size = new Size(369, 16);
            this.adLabel54.TabIndex = 1;
            this.adLabel54.Text = "Ustaw flagę na ZK dla Zleceń produkcji o statusie Wycofywane:";
            // 
            // adLabel55
            // 
            this.adLabel55.AutoSize = true;
            this.adLabel55.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel55.Location = new Point(3, 125);
            this.adLabel55.Name = "adLabel55";
            this.adLabel55.Size = new Size(364, 16);
            this.adLabel55.TabIndex = 1;
            this.adLabel55.Text = "Ustaw flagę na ZK dla Zleceń produkcji o statusie Zakończone:";
            // 
            // adLabel56
            // 
            this.adLabel56.AutoSize = true;
            this.adLabel56.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel56.Location = new Point(3, 155);
            this.adLabel56.Name = "adLabel56";
            this.adLabel56.Size = new Size(360, 16);
            this.adLabel56.TabIndex = 1;
            this.adLabel56.Text = "Ustaw flagę na ZK dla Zleceń produkcji o statusie Anulowane:";
            // 
            // adLabel58
            // 
            this.adLabel58.AutoSize = true;
            this.adLabel58.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel58.Location = new Point(3, 245);
            this.adLabel58.Name = "adLabel58";
            this.adLabel58.Size = new Size(402, 16);
            this.adLabel58.TabIndex = 1;
            this.adLabel58.Text = "Nie nadpisuj flagi ZK gdy już ma jakąś ustawioną (nieautomatyczną):";
            // 
            // f_flagaTZikona
            // 
            this.f_flagaTZikona.Location = new Point(592, 41);
            this.f_flagaTZikona.Margin = new Padding(1, 6, 1, 1);
            this.f_flagaTZikona.Name = "f_flagaTZikona";
            this.f_flagaTZikona.Size = new Size(23, 23);
            this.f_flagaTZikona.TabIndex = 2;
            this.f_flagaTZikona.TabStop = false;
            // 
            // f_flagaTZ
            // 
            this.f_flagaTZ.Dock = DockStyle.Fill;
            this.f_flagaTZ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flagaTZ.FormattingEnabled = true;
            this.f_flagaTZ.Location = new Point(478, 38);
            this.f_flagaTZ.Margin = new Padding(1, 3, 1, 3);
            this.f_flagaTZ.Name = "f_flagaTZ";
            this.f_flagaTZ.Size = new Size(112, 21);
            this.f_flagaTZ.TabIndex = 3;
            this.f_flagaTZ.SelectedIndexChanged += new EventHandler(this.f_flagaTZ_SelectedIndexChanged);
            // 
            // f_flagaWT
            // 
            this.f_flagaWT.Dock = DockStyle.Fill;
            this.f_flagaWT.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flagaWT.FormattingEnabled = true;
            this.f_flagaWT.Location = new Point(478, 68);
            this.f_flagaWT.Margin = new Padding(1, 3, 1, 3);
            this.f_flagaWT.Name = "f_flagaWT";
            this.f_flagaWT.Size = new Size(112, 21);
            this.f_flagaWT.TabIndex = 3;
            this.f_flagaWT.SelectedIndexChanged += new EventHandler(this.f_flagaWT_SelectedIndexChanged);
            // 
            // f_flagaWY
            // 
            this.f_flagaWY.Dock = DockStyle.Fill;
            this.f_flagaWY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flagaWY.FormattingEnabled = true;
            this.f_flagaWY.Location = new Point(478, 98);
            this.f_flagaWY.Margin = new Padding(1, 3, 1, 3);
            this.f_flagaWY.Name = "f_flagaWY";
            this.f_flagaWY.Size = new Size(112, 21);
            this.f_flagaWY.TabIndex = 3;
            this.f_flagaWY.SelectedIndexChanged += new EventHandler(this.f_flagaWY_SelectedIndexChanged);
            // 
            // f_flagaZA
            // 
            this.f_flagaZA.Dock = DockStyle.Fill;
            this.f_flagaZA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flagaZA.FormattingEnabled = true;
            this.f_flagaZA.Location = new Point(478, 128);
            this.f_flagaZA.Margin = new Padding(1, 3, 1, 3);
            this.f_flagaZA.Name = "f_flagaZA";
            this.f_flagaZA.Size = new Size(112, 21);
            this.f_flagaZA.TabIndex = 3;
            this.f_flagaZA.SelectedIndexChanged += new EventHandler(this.f_flagaZA_SelectedIndexChanged);
            // 
            // f_flagaAN
            // 
            this.f_flagaAN.Dock = DockStyle.Fill;
            this.f_flagaAN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flagaAN.FormattingEnabled = true;
            this.f_flagaAN.Location = new Point(478, 158);
            this.f_flagaAN.Margin = new Padding(1, 3, 1, 3);
            this.f_flagaAN.Name = "f_flagaAN";
            this.f_flagaAN.Size = new Size(112, 21);
            this.f_flagaAN.TabIndex = 3;
            this.f_flagaAN.SelectedIndexChanged += new EventHandler(this.f_flagaAN_SelectedIndexChanged);
            // 
            // f_flagaWTikona
            // 
            this.f_flagaWTikona.Location = new Point(592, 71);
            this.f_flagaWTikona.Margin = new Padding(1, 6, 1, 1);
            this.f_flagaWTikona.Name = "f_flagaWTikona";
            this.f_flagaWTikona.Size = new Size(23, 23);
            this.f_flagaWTikona.TabIndex = 2;
            this.f_flagaWTikona.TabStop = false;
            // 
            // f_flagaWYikona
            // 
            this.f_flagaWYikona.Location = new Point(592, 101);
            this.f_flagaWYikona.Margin = new Padding(1, 6, 1, 1);
            this.f_flagaWYikona.Name = "f_flagaWYikona";
            this.f_flagaWYikona.Size = new Size(23, 23);
            this.f_flagaWYikona.TabIndex = 2;
            this.f_flagaWYikona.TabStop = false;
            // 
            // f_flagaZAikona
            // 
            this.f_flagaZAikona.Location = new Point(592, 131);
            this.f_flagaZAikona.Margin = new Padding(1, 6, 1, 1);
            this.f_flagaZAikona.Name = "f_flagaZAikona";
            this.f_flagaZAikona.Size = new Size(23, 23);
            this.f_flagaZAikona.TabIndex = 2;
            this.f_flagaZAikona.TabStop = false;
            // 
            // f_flagaANikona
            // 
            this.f_flagaANikona.Location = new Point(592, 161);
            this.f_flagaANikona.Margin = new Padding(1, 6, 1, 1);
            this.f_flagaANikona.Name = "f_flagaANikona";
            this.f_flagaANikona.Size = new Size(23, 23);
            this.f_flagaANikona.TabIndex = 2;
            this.f_flagaANikona.TabStop = false;
            // 
            // f_flagiNienadpisuj
            // 
            this.f_flagiNienadpisuj.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.f_flagiNienadpisuj, 3);
            this.f_flagiNienadpisuj.Location = new Point(480, 248);
            this.f_flagiNienadpisuj.Name = "f_flagiNienadpisuj";
            this.f_flagiNienadpisuj.Size = new Size(138, 17);
            this.f_flagiNienadpisuj.TabIndex = 5;
            this.f_flagiNienadpisuj.Text = "Nie nadpisuj innych flag";
            this.f_flagiNienadpisuj.UseVisualStyleBackColor = true;
            this.f_flagiNienadpisuj.CheckedChanged += new EventHandler(this.f_flagiNienadpisuj_CheckedChanged);
            // 
            // f_flagiKonto
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.f_flagiKonto, 3);
            this.f_flagiKonto.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flagiKonto.FormattingEnabled = true;
            this.f_flagiKonto.Location = new Point(480, 8);
            this.f_flagiKonto.Name = "f_flagiKonto";
            this.f_flagiKonto.Size = new Size(199, 21);
            this.f_flagiKonto.TabIndex = 6;
            this.f_flagiKonto.SelectedIndexChanged += new EventHandler(this.f_flagiKonto_SelectedIndexChanged);
            // 
            // adLabel73
            // 
            this.adLabel73.AutoSize = true;
            this.adLabel73.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel73.Location = new Point(3, 275);
            this.adLabel73.Name = "adLabel73";
            this.adLabel73.Size = new Size(288, 16);
            this.adLabel73.TabIndex = 1;
            this.adLabel73.Text = "Ustawianie flagi przy pomocy SQL zamiast Sfery:";
            // 
            // f_bezSfery
            // 
            this.f_bezSfery.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.f_bezSfery, 3);
            this.f_bezSfery.Location = new Point(480, 278);
            this.f_bezSfery.Name = "f_bezSfery";
            this.f_bezSfery.Size = new Size(135, 17);
            this.f_bezSfery.TabIndex = 5;
            this.f_bezSfery.Text = "Ustawiaj flagi bez Sfery";
            this.f_bezSfery.UseVisualStyleBackColor = true;
            this.f_bezSfery.CheckedChanged += new EventHandler(this.f_bezSfery_CheckedChanged);
            // 
            // adLabel57
            // 
            this.adLabel57.AutoSize = true;
            this.adLabel57.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel57.Location = new Point(3, 215);
            this.adLabel57.Name = "adLabel57";
            this.adLabel57.Size = new Size(224, 16);
            this.adLabel57.TabIndex = 1;
            this.adLabel57.Text = "Ustaw flagę także na ZK różnicowych:";
            // 
            // f_flagiRoznicowe
            // 
            this.f_flagiRoznicowe.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.f_flagiRoznicowe, 3);
            this.f_flagiRoznicowe.Location = new Point(480, 218);
            this.f_flagiRoznicowe.Name = "f_flagiRoznicowe";
            this.f_flagiRoznicowe.Size = new Size(142, 17);
            this.f_flagiRoznicowe.TabIndex = 5;
            this.f_flagiRoznicowe.Text = "Flagi na ZK różnicowych";
            this.f_flagiRoznicowe.UseVisualStyleBackColor = true;
            this.f_flagiRoznicowe.CheckedChanged += new EventHandler(this.f_flagiRoznicowe_CheckedChanged);
            // 
            // adLabel86
            // 
            this.adLabel86.AutoSize = true;
            this.adLabel86.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel86.Location = new Point(3, 185);
            this.adLabel86.Name = "adLabel86";
            this.adLabel86.Size = new Size(286, 16);
            this.adLabel86.TabIndex = 1;
            this.adLabel86.Text = "Flaga ZK dopuszcozna do produkcji (kreator ZP):";
            // 
            // f_flagaDO
            // 
            this.f_flagaDO.Dock = DockStyle.Fill;
            this.f_flagaDO.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flagaDO.FormattingEnabled = true;
            this.f_flagaDO.Location = new Point(478, 188);
            this.f_flagaDO.Margin = new Padding(1, 3, 1, 3);
            this.f_flagaDO.Name = "f_flagaDO";
            this.f_flagaDO.Size = new Size(112, 21);
            this.f_flagaDO.TabIndex = 3;
            this.f_flagaDO.SelectedIndexChanged += new EventHandler(this.f_flagaDO_SelectedIndexChanged);
            // 
            // f_flagaDOikona
            // 
            this.f_flagaDOikona.Location = new Point(592, 191);
            this.f_flagaDOikona.Margin = new Padding(1, 6, 1, 1);
            this.f_flagaDOikona.Name = "f_flagaDOikona";
            this.f_flagaDOikona.Size = new Size(23, 23);
            this.f_flagaDOikona.TabIndex = 2;
            this.f_flagaDOikona.TabStop = false;
            // 
            // adLabel87
            // 
            this.adLabel87.AutoSize = true;
            this.adLabel87.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel87.Location = new Point(3, 305);
            this.adLabel87.Name = "adLabel87";
            this.adLabel87.Size = new Size(469, 16);
            this.adLabel87.TabIndex = 1;
            this.adLabel87.Text = "Mozliwość dodawania powiązanych dokumentów do aktywnych Zleceń produkcji:";
            // 
            // f_edycjaDokumentowZP
            // 
            this.f_edycjaDokumentowZP.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.f_edycjaDokumentowZP, 3);
            this.f_edycjaDokumentowZP.Location = new Point(480, 308);
            this.f_edycjaDokumentowZP.Name = "f_edycjaDokumentowZP";
            this.f_edycjaDokumentowZP.Size = new Size(156, 17);
            this.f_edycjaDokumentowZP.TabIndex = 5;
            this.f_edycjaDokumentowZP.Text = "powiązywanie dokumentów";
            this.f_edycjaDokumentowZP.UseVisualStyleBackColor = true;
            this.f_edycjaDokumentowZP.CheckedChanged += new EventHandler(this.f_edycjaDokumentowZP_CheckedChanged);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.tableLayoutPanel4);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new Size(779, 502);
            this.xtraTabPage3.Text = "Lokalizacje i hale";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = Color.FromArgb(224, 224, 224);
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel10, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.f_hale, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.adLabel24, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_blokada, 1, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.tableLayoutPanel4.Size = new Size(779, 502);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.BackColor = Color.Transparent;
            this.tableLayoutPanel10.ColumnCount = 3;
            this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel10, 2);
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
            this.tableLayoutPanel10.Controls.Add(this.f_halaDodaj, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.f_lokalizacjaDodaj, 1, 0);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Location = new Point(3, 450);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            this.tableLayoutPanel10.Size = new Size(773, 49);
            this.tableLayoutPanel10.TabIndex = 6;
            // 
            // f_halaDodaj
            // 
            this.f_halaDodaj.Appearance.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_halaDodaj.Appearance.Options.UseFont = true;
            this.f_halaDodaj.Appearance.Options.UseTextOptions = true;
            this.f_halaDodaj.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.f_halaDodaj.Dock = DockStyle.Right;
            this.f_halaDodaj.Enabled = false;
            this.f_halaDodaj.Image = Resources.Add24;
            this.f_halaDodaj.Location = new Point(546, 3);
            this.f_halaDodaj.Name = "f_halaDodaj";
            this.f_halaDodaj.Size = new Size(224, 43);
            this.f_halaDodaj.TabIndex = 1;
            this.f_halaDodaj.Text = "&Dodaj halę";
            this.f_halaDodaj.Click += new EventHandler(this.f_halaDodaj_Click);
            // 
            // f_lokalizacjaDodaj
            // 
            this.f_lokalizacjaDodaj.Appearance.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_lokalizacjaDodaj.Appearance.Options.UseFont = true;
            this.f_lokalizacjaDodaj.Appearance.Options.UseTextOptions = true;
            this.f_lokalizacjaDodaj.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.f_lokalizacjaDodaj.Dock = DockStyle.Right;
            this.f_lokalizacjaDodaj.Enabled = false;
            this.f_lokalizacjaDodaj.Image = Resources.Add24;
            this.f_lokalizacjaDodaj.Location = new Point(316, 3);
            this.f_lokalizacjaDodaj.Name = "f_lokalizacjaDodaj";
            this.f_lokalizacjaDodaj.Size = new Size(224, 43);
            this.f_lokalizacjaDodaj.TabIndex = 0;
            this.f_lokalizacjaDodaj.Text = "&Dodaj lokalizację";
            this.f_lokalizacjaDodaj.Click += new EventHandler(this.f_lokalizacjaDodaj_Click);
            // 
            // f_hale
            // 
            this.f_hale.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            this.f_hale.Appearance.EvenRow.BackColor2 = Color.FromArgb(250, 250, 250);
            this.f_hale.Appearance.EvenRow.Options.UseBackColor = true;
            this.f_hale.Appearance.FocusedRow.BackColor = Color.FromArgb(199, 224, 250);
            this.f_hale.Appearance.FocusedRow.BackColor2 = Color.FromArgb(199, 224, 250);
            this.f_hale.Appearance.FocusedRow.Options.UseBackColor = true;
            this.f_hale.Appearance.HorzLine.BackColor = Color.FromArgb(157, 185, 200);
            this.f_hale.Appearance.HorzLine.BackColor2 = Color.FromArgb(157, 185, 200);
            this.f_hale.Appearance.HorzLine.Options.UseBackColor = true;
            this.f_hale.Appearance.OddRow.BackColor = Color.White;
            this.f_hale.Appearance.OddRow.BackColor2 = Color.White;
            this.f_hale.Appearance.OddRow.Options.UseBackColor = true;
            this.f_hale.Appearance.VertLine.BackColor = Color.FromArgb(157, 185, 200);
            this.f_hale.Appearance.VertLine.BackColor2 = Color.FromArgb(157, 185, 200);
            this.f_hale.Appearance.VertLine.Options.UseBackColor = true;
            this.f_hale.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumn1, this.treeListColumn2, this.treeListColumn3, this.treeListColumn4, this.treeListColumn5, this.treeListColumn6 });
            this.tableLayoutPanel4.SetColumnSpan(this.f_hale, 2);
            this.f_hale.Dock = DockStyle.Fill;
            this.f_hale.Enabled = false;
            this.f_hale.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_hale.Location = new Point(2, 37);
            this.f_hale.Margin = new Padding(2);
            this.f_hale.Name = "f_hale";
            this.f_hale.OptionsBehavior.Editable = false;
            this.f_hale.OptionsView.EnableAppearanceEvenRow = true;
            this.f_hale.OptionsView.EnableAppearanceOddRow = true;
            this.f_hale.Size = new Size(775, 408);
            this.f_hale.TabIndex = 2;
            this.f_hale.DoubleClick += new EventHandler(this.f_hale_DoubleClick);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Symbol";
            this.treeListColumn1.FieldName = "Symbol";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 66;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Nazwa";
            this.treeListColumn2.FieldName = "Nazwa";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 139;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Magazyn wejścia";
            this.treeListColumn3.FieldName = "Magazyn wejścia";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 138;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Magazyn wyjścia";
            this.treeListColumn4.FieldName = "Magazyn wyjścia";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 138;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "Magazyn rezerwacji w toku";
            this.treeListColumn5.FieldName = "Magazyn rezerwacji w toku";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 138;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Magazyn pomocniczy";
            this.treeListColumn6.FieldName = "Magazyn pomocniczy";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            this.treeListColumn6.Width = 138;
            // 
            // adLabel24
            // 
            this.adLabel24.AutoSize = true;
            this.adLabel24.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel24.Location = new Point(3, 5);
            this.adLabel24.Name = "adLabel24";
            this.adLabel24.Size = new Size(229, 16);
            this.adLabel24.TabIndex = 0;
            this.adLabel24.Text = "Struktura lokalizacji, hal i magazynów:";
            // 
            // f_blokada
            // 
            this.f_blokada.Dock = DockStyle.Fill;
            this.f_blokada.FlatStyle = FlatStyle.Flat;
            this.f_blokada.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.f_blokada.ForeColor = Color.Maroon;
            this.f_blokada.Location = new Point(530, 6);
            this.f_blokada.Margin = new Padding(1);
            this.f_blokada.Name = "f_blokada";
            this.f_blokada.Size = new Size(248, 28);
            this.f_blokada.TabIndex = 1;
            this.f_blokada.Text = "Odblokuj edycję Hal";
            this.f_blokada.UseVisualStyleBackColor = true;
            this.f_blokada.Click += new EventHandler(this.f_blokada_Click);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.tableLayoutPanel5);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new Size(779, 502);
            this.xtraTabPage4.Text = "Zmiany";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.BackColor = Color.FromArgb(224, 224, 224);
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.adLabel25, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.adLabel26, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.adLabel27, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana1, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana1Od, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana1Do, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.adLabel28, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.adLabel29, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.adLabel30, 0, 6);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana2, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana3, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana4, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana2Do, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana3Do, 3, 5);
            this.tableLayoutPanel5.Controls.Add(this.f_zmiana4Do, 3, 6);
            this.tableLayoutPanel5.Controls.Add(this.f_zmianowki, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.f_iloscZmian, 1, 2);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 8;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new Size(779, 502);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // adLabel25
            // 
            this.adLabel25.AutoSize = true;
            this.adLabel25.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel25.Location = new Point(3, 5);
            this.adLabel25.Name = "adLabel25";
            this.adLabel25.Size = new Size(133, 16);
            this.adLabel25.TabIndex = 1;
            this.adLabel25.Text = "Zmiany Pracowników:";
            // 
            // adLabel26
            // 
            this.adLabel26.AutoSize = true;
            this.adLabel26.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel26.Location = new Point(3, 35);
            this.adLabel26.Name = "adLabel26";
            this.adLabel26.Size = new Size(77, 16);
            this.adLabel26.TabIndex = 1;
            this.adLabel26.Text = "Ilość zmian:";
            // 
            // adLabel27
            // 
            this.adLabel27.AutoSize = true;
            this.adLabel27.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel27.Location = new Point(3, 65);
            this.adLabel27.Name = "adLabel27";
            this.adLabel27.Size = new Size(70, 16);
            this.adLabel27.TabIndex = 1;
            this.adLabel27.Text = "Zmiana 1.:";
            // 
            // f_zmiana1
            // 
            this.f_zmiana1.Dock = DockStyle.Fill;
            this.f_zmiana1.Enabled = false;
            this.f_zmiana1.Location = new Point(253, 68);
            this.f_zmiana1.Name = "f_zmiana1";
            this.f_zmiana1.Size = new Size(194, 20);
            this.f_zmiana1.TabIndex = 2;
            this.f_zmiana1.TextChanged += new EventHandler(this.f_zmiana1_TextChanged);
            // 
            // f_zmiana1Od
            // 
            this.f_zmiana1Od.Dock = DockStyle.Fill;
            this.f_zmiana1Od.Enabled = false;
            this.f_zmiana1Od.Location = new Point(453, 68);
            this.f_zmiana1Od.Name = "f_zmiana1Od";
            this.f_zmiana1Od.Size = new Size(69, 20);
            this.f_zmiana1Od.TabIndex = 3;
            this.f_zmiana1Od.TextAlign = HorizontalAlignment.Right;
            this.f_zmiana1Od.TextChanged += new EventHandler(this.f_zmiana1Od_TextChanged);
            // 
            // f_zmiana1Do
            // 
            this.f_zmiana1Do.Dock = DockStyle.Fill;
            this.f_zmiana1Do.Enabled = false;
            this.f_zmiana1Do.Location = new Point(528, 68);
            this.f_zmiana1Do.Name = "f_zmiana1Do";
            this.f_zmiana1Do.Size = new Size(69, 20);
            this.f_zmiana1Do.TabIndex = 4;
            this.f_zmiana1Do.TextAlign = HorizontalAlignment.Right;
            this.f_zmiana1Do.TextChanged += new EventHandler(this.f_zmiana1Do_TextChanged);
            // 
            // adLabel28
            // 
            this.adLabel28.AutoSize = true;
            this.adLabel28.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel28.Location = new Point(3, 95);
            this.adLabel28.Name = "adLabel28";
            this.adLabel28.Size = new Size(70, 16);
            this.adLabel28.TabIndex = 1;
            this.adLabel28.Text = "Zmiana 2.:";
            // 
            // adLabel29
            // 
            this.adLabel29.AutoSize = true;
            this.adLabel29.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel29.Location = new Point(3, 125);
            this.adLabel29.Name = "adLabel29";
            this.adLabel29.Size = new Size(70, 16);
            this.adLabel29.TabIndex = 1;
            this.adLabel29.Text = "Zmiana 3.:";
            // 
            // adLabel30
            // 
            this.adLabel30.AutoSize = true;
            this.adLabel30.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.adLabel30.Location = new Point(3, 155);
            this.adLabel30.Name = "adLabel30";
            this.adLabel30.Size = new Size(70, 16);
            this.adLabel30.TabIndex = 1;
            this.adLabel30.Text = "Zmiana 4.:";
            // 
            // f_zmiana2
            // 
            this.f_zmiana2.Dock = DockStyle.Fill;
            this.f_zmiana2.Enabled = false;
            this.f_zmiana2.Location = new Point(253, 98);
            this.f_zmiana2.Name = "f_zmiana2";
            this.f_zmiana2.Size = new Size(194, 20);
            this.f_zmiana2.TabIndex = 5;
            this.f_zmiana2.TextChanged += new EventHandler(this.f_zmiana2_TextChanged);
            // 
            // f_zmiana3
            // 
            this.f_zmiana3.Dock = DockStyle.Fill;
            this.f_zmiana3.Enabled = false;
            this.f_zmiana3.Location = new Point(253, 128);
            this.f_zmiana3.Name = "f_zmiana3";
            this.f_zmiana3.Size = new Size(194, 20);
            this.f_zmiana3.TabIndex = 7;
            this.f_zmiana3.TextChanged += new EventHandler(this.f_zmiana3_TextChanged);
            // 
            // f_zmiana4
            // 
            this.f_zmiana4.Dock = DockStyle.Fill;
            this.f_zmiana4.Enabled = false;
            this.f_zmiana4.Location = new Point(253, 158);
            this.f_zmiana4.Name = "f_zmiana4";
            this.f_zmiana4.Size = new Size(194, 20);
            this.f_zmiana4.TabIndex = 9;
            this.f_zmiana4.TextChanged += new EventHandler(this.f_zmiana4_TextChanged);
            // 
            // f_zmiana2Do
            // 
            this.f_zmiana2Do.Dock = DockStyle.Fill;
            this.f_zmiana2Do.Enabled = false;
            this.f_zmiana2Do.Location = new Point(528, 98);
            this.f_zmiana2Do.Name = "f_zmiana2Do";
            this.f_zmiana2Do.Size = new Size(69, 20);
            this.f_zmiana2Do.TabIndex = 6;
            this.f_zmiana2Do.TextAlign = HorizontalAlignment.Right;
            this.f_zmiana2Do.TextChanged += new EventHandler(this.f_zmiana2Do_TextChanged);
            // 
            // f_zmiana3Do
            // 
            this.f_zmiana3Do.Dock = DockStyle.Fill;
            this.f_zmiana3Do.Enabled = false;
            this.f_zmiana3Do.Location = new Point(528, 128);
            this.f_zmiana3Do.Name = "f_zmiana3Do";
            this.f_zmiana3Do.Size = new Size(69, 20);
            this.f_zmiana3Do.TabIndex = 8;
            this.f_zmiana3Do.TextAlign = HorizontalAlignment.Right;
            this.f_zmiana3Do.TextChanged += new EventHandler(this.f_zmiana3Do_TextChanged);
            // 
            // f_zmiana4Do
            // 
            this.f_zmiana4Do.Dock = DockStyle.Fill;
            this.f_zmiana4Do.Enabled = false;
            this.f_zmiana4Do.Location = new Point(528, 158);
            this.f_zmiana4Do.Name = "f_zmiana4Do";
            this.f_zmiana4Do.Size = new Size(69, 20);
            this.f_zmiana4Do.TabIndex = 10;
            this.f_zmiana4Do.TextAlign = HorizontalAlignment.Right;
            this.f_zmiana4Do.TextChanged += new EventHandler(this.f_zmiana4Do_TextChanged);
            // 
            // f_zmianowki
            // 
            this.f_zmianowki.AutoSize = true;
            this.tableLayoutPanel5.SetColumnSpan(this.f_zmianowki, 2);
            this.f_zmianowki.Location = new Point(253, 8);
            this.f_zmianowki.Name = "f_zmianowki";
            this.f_zmianowki.Size = new Size(77, 17);
            this.f_zmianowki.TabIndex = 0;
            this.f_zmianowki.Text = "Zmianówki";
            this.f_zmianowki.UseVisualStyleBackColor = true;
            this.f_zmianowki.CheckedChanged += new EventHandler(this.f_zmianowki_CheckedChanged);
            // 
            // f_iloscZmian
            // 
            this.f_iloscZmian.Enabled = false;
            this.f_iloscZmian.Location = new Point(253, 38);
            this.f_iloscZmian.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.f_iloscZmian.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_iloscZmian.Name = "f_iloscZmian";
            this.f_iloscZmian.Size = new Size(75, 20);
            this.f_iloscZmian.TabIndex = 1;
            this.f_iloscZmian.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.f_iloscZmian.ValueChanged += new EventHandler(this.f_iloscZmian_ValueChanged);
            // 
            // P_Ogolne
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Name = "P_Ogolne";
            this.Size = new Size(795, 562);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.adGrupa2).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_autoWyloguj).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_skalowanieHarmonogramu).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_dlugoscPrzerw).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscPrzeskokow).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscPrzeskokowAkordowych).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscKoszykowa).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_czasWylogowania).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_skokWP).EndInit();
            this.xtraTabPage5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaTZikona).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaWTikona).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaWYikona).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaZAikona).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaANikona).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.f_flagaDOikona).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.f_hale).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.f_iloscZmian).EndInit();
            this.ResumeLayout(false);
        }
    }
}
