namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    partial class Z_Serwis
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

        private void InitializeComponent()
        {
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.z_KontrolaDanych1 = new Z_KontrolaDanych();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.z_SQL1 = new Z_SQL();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.panel1 = new System.Windows.Forms.Panel();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.f_cechaNieWMS = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.f_precyzjaSkladnikow = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.f_sciezkaZalacznikow = new System.Windows.Forms.TextBox();
            this.f_WMS = new System.Windows.Forms.CheckBox();
            this.f_karty = new System.Windows.Forms.CheckBox();
            this.f_szablony = new System.Windows.Forms.CheckBox();
            this.f_ukryjMenuCenniki = new System.Windows.Forms.CheckBox();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.f_ukryjMenuECP = new System.Windows.Forms.CheckBox();
            this.f_ukryjMenuPrzygotowania = new System.Windows.Forms.CheckBox();
            this.f_ukryjMenuZalacznikow = new System.Windows.Forms.CheckBox();
            this.f_ukryjAkordowe = new System.Windows.Forms.CheckBox();
            this.f_ukryjUwolnione = new System.Windows.Forms.CheckBox();
            this.f_ukryjNaZP_ZD = new System.Windows.Forms.CheckBox();
            this.f_ukryjNaZP_Rezerwacji = new System.Windows.Forms.CheckBox();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.f_towarPlaski = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.f_kolejnoscOdpraw = new System.Windows.Forms.CheckBox();
            this.f_blokadaPalet2x = new System.Windows.Forms.CheckBox();
            this.f_menuOdprawPalet = new System.Windows.Forms.CheckBox();
            this.f_testDrukow = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.f_nazyPalet = new System.Windows.Forms.TextBox();
            this.f_odprawy_konto = new System.Windows.Forms.ComboBox();
            this.f_WZbezZK = new System.Windows.Forms.CheckBox();
            this.f_import = new System.Windows.Forms.LinkLabel();
            this.f_export = new System.Windows.Forms.LinkLabel();
            this.f_polaczenie = new Produkcja.Interfejs.Kontrolki.adButton();
            this.f_trybTestowaniaRI = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.f_test_zawieszki = new System.Windows.Forms.Button();
            this.f_WMSrozszczelniony = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_precyzjaSkladnikow)).BeginInit();
            this.xtraTabPage6.SuspendLayout();
            this.xtraTabPage7.SuspendLayout();
            this.SuspendLayout();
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
            this.adGrupa1.CaptionImage = global::Produkcja.Properties.Resources.M_Parametry_M;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.adGrupa1.Controls.Add(this.xtraTabControl1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "Narzędzia serwisowe";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1193, 686);
            this.adGrupa1.TabIndex = 3;
            this.adGrupa1.Text = "Narzędzia serwisowe";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 29);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.Size = new System.Drawing.Size(1189, 655);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage1,
            this.xtraTabPage4});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.z_KontrolaDanych1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1183, 627);
            this.xtraTabPage2.Text = "Testy integralności";
            // 
            // z_KontrolaDanych1
            // 
            this.z_KontrolaDanych1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_KontrolaDanych1.Location = new System.Drawing.Point(0, 0);
            this.z_KontrolaDanych1.Name = "z_KontrolaDanych1";
            this.z_KontrolaDanych1.Size = new System.Drawing.Size(1183, 627);
            this.z_KontrolaDanych1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(1183, 627);
            this.xtraTabPage3.Text = "Migracje";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.z_SQL1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1183, 627);
            this.xtraTabPage1.Text = "SQL";
            // 
            // z_SQL1
            // 
            this.z_SQL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_SQL1.Location = new System.Drawing.Point(0, 0);
            this.z_SQL1.Name = "z_SQL1";
            this.z_SQL1.Size = new System.Drawing.Size(1183, 627);
            this.z_SQL1.TabIndex = 0;
            this.z_SQL1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.z_SQL1_KeyDown);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(1183, 627);
            this.xtraTabPage4.Text = "Inne";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1183, 627);
            this.tableLayoutPanel1.TabIndex = 2;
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
            this.adGrupa2.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.adGrupa2.Controls.Add(this.panel1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 3);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(1177, 621);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Inne";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.adXtraTabControl1);
            this.panel1.Controls.Add(this.f_import);
            this.panel1.Controls.Add(this.f_export);
            this.panel1.Controls.Add(this.f_polaczenie);
            this.panel1.Controls.Add(this.f_trybTestowaniaRI);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.f_test_zawieszki);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1173, 595);
            this.panel1.TabIndex = 8;
            // 
            // adXtraTabControl1
            // 
            this.adXtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.adXtraTabControl1.Location = new System.Drawing.Point(6, 119);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage5;
            this.adXtraTabControl1.Size = new System.Drawing.Size(1164, 473);
            this.adXtraTabControl1.TabIndex = 11;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7});
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.f_cechaNieWMS);
            this.xtraTabPage5.Controls.Add(this.label5);
            this.xtraTabPage5.Controls.Add(this.label4);
            this.xtraTabPage5.Controls.Add(this.f_precyzjaSkladnikow);
            this.xtraTabPage5.Controls.Add(this.label1);
            this.xtraTabPage5.Controls.Add(this.f_sciezkaZalacznikow);
            this.xtraTabPage5.Controls.Add(this.f_WMSrozszczelniony);
            this.xtraTabPage5.Controls.Add(this.f_WMS);
            this.xtraTabPage5.Controls.Add(this.f_karty);
            this.xtraTabPage5.Controls.Add(this.f_szablony);
            this.xtraTabPage5.Controls.Add(this.f_ukryjMenuCenniki);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(1158, 445);
            this.xtraTabPage5.Text = "Laboratorium";
            // 
            // f_cechaNieWMS
            // 
            this.f_cechaNieWMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_cechaNieWMS.Enabled = false;
            this.f_cechaNieWMS.FormattingEnabled = true;
            this.f_cechaNieWMS.Location = new System.Drawing.Point(230, 156);
            this.f_cechaNieWMS.Name = "f_cechaNieWMS";
            this.f_cechaNieWMS.Size = new System.Drawing.Size(189, 21);
            this.f_cechaNieWMS.TabIndex = 10;
            this.f_cechaNieWMS.SelectedIndexChanged += new System.EventHandler(this.f_cechaNieWMS_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(136, 159);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Cecha nie WMS:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Precyzja składników:";
            // 
            // f_precyzjaSkladnikow
            // 
            this.f_precyzjaSkladnikow.Location = new System.Drawing.Point(120, 12);
            this.f_precyzjaSkladnikow.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.f_precyzjaSkladnikow.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.f_precyzjaSkladnikow.Name = "f_precyzjaSkladnikow";
            this.f_precyzjaSkladnikow.Size = new System.Drawing.Size(58, 20);
            this.f_precyzjaSkladnikow.TabIndex = 8;
            this.f_precyzjaSkladnikow.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.f_precyzjaSkladnikow.ValueChanged += new System.EventHandler(this.f_precyzjaSkladnikow_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Ścieżka załączników:";
            // 
            // f_sciezkaZalacznikow
            // 
            this.f_sciezkaZalacznikow.Enabled = false;
            this.f_sciezkaZalacznikow.Location = new System.Drawing.Point(120, 40);
            this.f_sciezkaZalacznikow.Name = "f_sciezkaZalacznikow";
            this.f_sciezkaZalacznikow.Size = new System.Drawing.Size(209, 20);
            this.f_sciezkaZalacznikow.TabIndex = 4;
            this.f_sciezkaZalacznikow.TextChanged += new System.EventHandler(this.f_sciezkaZalacznikow_TextChanged);
            // 
            // f_WMS
            // 
            this.f_WMS.AutoSize = true;
            this.f_WMS.Location = new System.Drawing.Point(6, 158);
            this.f_WMS.Name = "f_WMS";
            this.f_WMS.Size = new System.Drawing.Size(87, 17);
            this.f_WMS.TabIndex = 2;
            this.f_WMS.Text = "Moduł WMS";
            this.f_WMS.UseVisualStyleBackColor = true;
            this.f_WMS.CheckedChanged += new System.EventHandler(this.f_WMS_CheckedChanged);
            // 
            // f_karty
            // 
            this.f_karty.AutoSize = true;
            this.f_karty.Location = new System.Drawing.Point(6, 135);
            this.f_karty.Name = "f_karty";
            this.f_karty.Size = new System.Drawing.Size(104, 17);
            this.f_karty.TabIndex = 2;
            this.f_karty.Text = "Karty pomiarowe";
            this.f_karty.UseVisualStyleBackColor = true;
            this.f_karty.CheckedChanged += new System.EventHandler(this.f_karty_CheckedChanged);
            // 
            // f_szablony
            // 
            this.f_szablony.AutoSize = true;
            this.f_szablony.Location = new System.Drawing.Point(6, 112);
            this.f_szablony.Name = "f_szablony";
            this.f_szablony.Size = new System.Drawing.Size(87, 17);
            this.f_szablony.TabIndex = 2;
            this.f_szablony.Text = "Szablony NP";
            this.f_szablony.UseVisualStyleBackColor = true;
            this.f_szablony.CheckedChanged += new System.EventHandler(this.f_szablony_CheckedChanged);
            // 
            // f_ukryjMenuCenniki
            // 
            this.f_ukryjMenuCenniki.AutoSize = true;
            this.f_ukryjMenuCenniki.Location = new System.Drawing.Point(6, 89);
            this.f_ukryjMenuCenniki.Name = "f_ukryjMenuCenniki";
            this.f_ukryjMenuCenniki.Size = new System.Drawing.Size(128, 17);
            this.f_ukryjMenuCenniki.TabIndex = 2;
            this.f_ukryjMenuCenniki.Text = "Ukryj menu cenników";
            this.f_ukryjMenuCenniki.UseVisualStyleBackColor = true;
            this.f_ukryjMenuCenniki.CheckedChanged += new System.EventHandler(this.f_ukryjMenuCenniki_CheckedChanged);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.f_ukryjMenuECP);
            this.xtraTabPage6.Controls.Add(this.f_ukryjMenuPrzygotowania);
            this.xtraTabPage6.Controls.Add(this.f_ukryjMenuZalacznikow);
            this.xtraTabPage6.Controls.Add(this.f_ukryjAkordowe);
            this.xtraTabPage6.Controls.Add(this.f_ukryjUwolnione);
            this.xtraTabPage6.Controls.Add(this.f_ukryjNaZP_ZD);
            this.xtraTabPage6.Controls.Add(this.f_ukryjNaZP_Rezerwacji);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(1158, 445);
            this.xtraTabPage6.Text = "Ukrywanie";
            // 
            // f_ukryjMenuECP
            // 
            this.f_ukryjMenuECP.AutoSize = true;
            this.f_ukryjMenuECP.Location = new System.Drawing.Point(3, 3);
            this.f_ukryjMenuECP.Name = "f_ukryjMenuECP";
            this.f_ukryjMenuECP.Size = new System.Drawing.Size(103, 17);
            this.f_ukryjMenuECP.TabIndex = 2;
            this.f_ukryjMenuECP.Text = "Ukryj menu ECP";
            this.f_ukryjMenuECP.UseVisualStyleBackColor = true;
            this.f_ukryjMenuECP.CheckedChanged += new System.EventHandler(this.f_ukryjMenuECP_CheckedChanged);
            // 
            // f_ukryjMenuPrzygotowania
            // 
            this.f_ukryjMenuPrzygotowania.AutoSize = true;
            this.f_ukryjMenuPrzygotowania.Location = new System.Drawing.Point(3, 26);
            this.f_ukryjMenuPrzygotowania.Name = "f_ukryjMenuPrzygotowania";
            this.f_ukryjMenuPrzygotowania.Size = new System.Drawing.Size(197, 17);
            this.f_ukryjMenuPrzygotowania.TabIndex = 2;
            this.f_ukryjMenuPrzygotowania.Text = "Ukryj menu Przygotowania produkcji";
            this.f_ukryjMenuPrzygotowania.UseVisualStyleBackColor = true;
            this.f_ukryjMenuPrzygotowania.CheckedChanged += new System.EventHandler(this.f_ukryjMenuPrzygotowania_CheckedChanged);
            // 
            // f_ukryjMenuZalacznikow
            // 
            this.f_ukryjMenuZalacznikow.AutoSize = true;
            this.f_ukryjMenuZalacznikow.Location = new System.Drawing.Point(3, 49);
            this.f_ukryjMenuZalacznikow.Name = "f_ukryjMenuZalacznikow";
            this.f_ukryjMenuZalacznikow.Size = new System.Drawing.Size(132, 17);
            this.f_ukryjMenuZalacznikow.TabIndex = 2;
            this.f_ukryjMenuZalacznikow.Text = "Ukryj menu Załączniki";
            this.f_ukryjMenuZalacznikow.UseVisualStyleBackColor = true;
            this.f_ukryjMenuZalacznikow.CheckedChanged += new System.EventHandler(this.f_ukryjMenuZalacznikow_CheckedChanged);
            // 
            // f_ukryjAkordowe
            // 
            this.f_ukryjAkordowe.AutoSize = true;
            this.f_ukryjAkordowe.Location = new System.Drawing.Point(3, 72);
            this.f_ukryjAkordowe.Name = "f_ukryjAkordowe";
            this.f_ukryjAkordowe.Size = new System.Drawing.Size(176, 17);
            this.f_ukryjAkordowe.TabIndex = 2;
            this.f_ukryjAkordowe.Text = "Ukryj na ZP kolumnę Akordowe";
            this.f_ukryjAkordowe.UseVisualStyleBackColor = true;
            this.f_ukryjAkordowe.CheckedChanged += new System.EventHandler(this.f_ukryjAkordowe_CheckedChanged);
            // 
            // f_ukryjUwolnione
            // 
            this.f_ukryjUwolnione.AutoSize = true;
            this.f_ukryjUwolnione.Location = new System.Drawing.Point(3, 95);
            this.f_ukryjUwolnione.Name = "f_ukryjUwolnione";
            this.f_ukryjUwolnione.Size = new System.Drawing.Size(178, 17);
            this.f_ukryjUwolnione.TabIndex = 2;
            this.f_ukryjUwolnione.Text = "Ukryj na ZP kolumnę Uwolnione";
            this.f_ukryjUwolnione.UseVisualStyleBackColor = true;
            this.f_ukryjUwolnione.CheckedChanged += new System.EventHandler(this.f_ukryjUwolnione_CheckedChanged);
            // 
            // f_ukryjNaZP_ZD
            // 
            this.f_ukryjNaZP_ZD.AutoSize = true;
            this.f_ukryjNaZP_ZD.Location = new System.Drawing.Point(3, 118);
            this.f_ukryjNaZP_ZD.Name = "f_ukryjNaZP_ZD";
            this.f_ukryjNaZP_ZD.Size = new System.Drawing.Size(129, 17);
            this.f_ukryjNaZP_ZD.TabIndex = 2;
            this.f_ukryjNaZP_ZD.Text = "Ukryj na ZP menu ZD";
            this.f_ukryjNaZP_ZD.UseVisualStyleBackColor = true;
            this.f_ukryjNaZP_ZD.CheckedChanged += new System.EventHandler(this.f_ukryjNaZP_ZD_CheckedChanged);
            // 
            // f_ukryjNaZP_Rezerwacji
            // 
            this.f_ukryjNaZP_Rezerwacji.AutoSize = true;
            this.f_ukryjNaZP_Rezerwacji.Location = new System.Drawing.Point(3, 141);
            this.f_ukryjNaZP_Rezerwacji.Name = "f_ukryjNaZP_Rezerwacji";
            this.f_ukryjNaZP_Rezerwacji.Size = new System.Drawing.Size(161, 17);
            this.f_ukryjNaZP_Rezerwacji.TabIndex = 2;
            this.f_ukryjNaZP_Rezerwacji.Text = "Ukryj na ZP menu rezerwacji";
            this.f_ukryjNaZP_Rezerwacji.UseVisualStyleBackColor = true;
            this.f_ukryjNaZP_Rezerwacji.CheckedChanged += new System.EventHandler(this.f_ukryjNaZP_Rezerwacji_CheckedChanged);
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.f_towarPlaski);
            this.xtraTabPage7.Controls.Add(this.checkBox1);
            this.xtraTabPage7.Controls.Add(this.f_kolejnoscOdpraw);
            this.xtraTabPage7.Controls.Add(this.f_blokadaPalet2x);
            this.xtraTabPage7.Controls.Add(this.f_menuOdprawPalet);
            this.xtraTabPage7.Controls.Add(this.f_testDrukow);
            this.xtraTabPage7.Controls.Add(this.label2);
            this.xtraTabPage7.Controls.Add(this.label3);
            this.xtraTabPage7.Controls.Add(this.f_nazyPalet);
            this.xtraTabPage7.Controls.Add(this.f_odprawy_konto);
            this.xtraTabPage7.Controls.Add(this.f_WZbezZK);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(1158, 445);
            this.xtraTabPage7.Text = "Inne";
            // 
            // f_towarPlaski
            // 
            this.f_towarPlaski.AutoSize = true;
            this.f_towarPlaski.Location = new System.Drawing.Point(152, 79);
            this.f_towarPlaski.Name = "f_towarPlaski";
            this.f_towarPlaski.Size = new System.Drawing.Size(146, 17);
            this.f_towarPlaski.TabIndex = 2;
            this.f_towarPlaski.Text = "Towar płaski po nowemu";
            this.f_towarPlaski.UseVisualStyleBackColor = true;
            this.f_towarPlaski.CheckedChanged += new System.EventHandler(this.f_towarPlaski_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 79);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(126, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Akceptuj po nowemu";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // f_kolejnoscOdpraw
            // 
            this.f_kolejnoscOdpraw.AutoSize = true;
            this.f_kolejnoscOdpraw.Location = new System.Drawing.Point(152, 125);
            this.f_kolejnoscOdpraw.Name = "f_kolejnoscOdpraw";
            this.f_kolejnoscOdpraw.Size = new System.Drawing.Size(109, 17);
            this.f_kolejnoscOdpraw.TabIndex = 2;
            this.f_kolejnoscOdpraw.Text = "KolejnoscOdpraw";
            this.f_kolejnoscOdpraw.UseVisualStyleBackColor = true;
            this.f_kolejnoscOdpraw.CheckedChanged += new System.EventHandler(this.f_kolejnoscOdpraw_CheckedChanged);
            // 
            // f_blokadaPalet2x
            // 
            this.f_blokadaPalet2x.AutoSize = true;
            this.f_blokadaPalet2x.Location = new System.Drawing.Point(3, 125);
            this.f_blokadaPalet2x.Name = "f_blokadaPalet2x";
            this.f_blokadaPalet2x.Size = new System.Drawing.Size(143, 17);
            this.f_blokadaPalet2x.TabIndex = 2;
            this.f_blokadaPalet2x.Text = "Blokada odpraw palet 2x";
            this.f_blokadaPalet2x.UseVisualStyleBackColor = true;
            this.f_blokadaPalet2x.CheckedChanged += new System.EventHandler(this.f_blokadaPalet2x_CheckedChanged);
            // 
            // f_menuOdprawPalet
            // 
            this.f_menuOdprawPalet.AutoSize = true;
            this.f_menuOdprawPalet.Location = new System.Drawing.Point(267, 125);
            this.f_menuOdprawPalet.Name = "f_menuOdprawPalet";
            this.f_menuOdprawPalet.Size = new System.Drawing.Size(91, 17);
            this.f_menuOdprawPalet.TabIndex = 2;
            this.f_menuOdprawPalet.Text = "Menu odpraw";
            this.f_menuOdprawPalet.UseVisualStyleBackColor = true;
            this.f_menuOdprawPalet.CheckedChanged += new System.EventHandler(this.f_menuOdprawPalet_CheckedChanged);
            // 
            // f_testDrukow
            // 
            this.f_testDrukow.AutoSize = true;
            this.f_testDrukow.Location = new System.Drawing.Point(6, 3);
            this.f_testDrukow.Name = "f_testDrukow";
            this.f_testDrukow.Size = new System.Drawing.Size(152, 17);
            this.f_testDrukow.TabIndex = 1;
            this.f_testDrukow.Text = "Tryb testowania wydruków";
            this.f_testDrukow.UseVisualStyleBackColor = true;
            this.f_testDrukow.CheckedChanged += new System.EventHandler(this.f_testDrukow_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Jedno konto odpraw:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nazewnictwo palet:";
            // 
            // f_nazyPalet
            // 
            this.f_nazyPalet.Enabled = false;
            this.f_nazyPalet.Location = new System.Drawing.Point(4, 200);
            this.f_nazyPalet.Name = "f_nazyPalet";
            this.f_nazyPalet.Size = new System.Drawing.Size(889, 20);
            this.f_nazyPalet.TabIndex = 4;
            this.f_nazyPalet.TextChanged += new System.EventHandler(this.f_nazyPalet_TextChanged);
            // 
            // f_odprawy_konto
            // 
            this.f_odprawy_konto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_odprawy_konto.FormattingEnabled = true;
            this.f_odprawy_konto.Location = new System.Drawing.Point(116, 142);
            this.f_odprawy_konto.Name = "f_odprawy_konto";
            this.f_odprawy_konto.Size = new System.Drawing.Size(199, 21);
            this.f_odprawy_konto.TabIndex = 6;
            this.f_odprawy_konto.SelectedIndexChanged += new System.EventHandler(this.f_odprawy_konto_SelectedIndexChanged);
            // 
            // f_WZbezZK
            // 
            this.f_WZbezZK.AutoSize = true;
            this.f_WZbezZK.Location = new System.Drawing.Point(364, 125);
            this.f_WZbezZK.Name = "f_WZbezZK";
            this.f_WZbezZK.Size = new System.Drawing.Size(132, 17);
            this.f_WZbezZK.TabIndex = 2;
            this.f_WZbezZK.Text = "Wystawiaj WZ bez ZK";
            this.f_WZbezZK.UseVisualStyleBackColor = true;
            this.f_WZbezZK.CheckedChanged += new System.EventHandler(this.f_WZbezZK_CheckedChanged);
            // 
            // f_import
            // 
            this.f_import.AutoSize = true;
            this.f_import.Location = new System.Drawing.Point(381, 21);
            this.f_import.Name = "f_import";
            this.f_import.Size = new System.Drawing.Size(93, 13);
            this.f_import.TabIndex = 10;
            this.f_import.TabStop = true;
            this.f_import.Text = "Importuj parametry";
            this.f_import.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_import_LinkClicked);
            // 
            // f_export
            // 
            this.f_export.AutoSize = true;
            this.f_export.Location = new System.Drawing.Point(224, 21);
            this.f_export.Name = "f_export";
            this.f_export.Size = new System.Drawing.Size(94, 13);
            this.f_export.TabIndex = 9;
            this.f_export.TabStop = true;
            this.f_export.Text = "Exportuj parametry";
            this.f_export.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_export_LinkClicked);
            // 
            // f_polaczenie
            // 
            this.f_polaczenie.Location = new System.Drawing.Point(3, 3);
            this.f_polaczenie.Name = "f_polaczenie";
            this.f_polaczenie.Size = new System.Drawing.Size(183, 50);
            this.f_polaczenie.TabIndex = 0;
            this.f_polaczenie.Text = "Zmień dane połączeniowe startUP";
            this.f_polaczenie.Click += new System.EventHandler(this.f_polaczenie_Click);
            // 
            // f_trybTestowaniaRI
            // 
            this.f_trybTestowaniaRI.AutoSize = true;
            this.f_trybTestowaniaRI.Location = new System.Drawing.Point(6, 59);
            this.f_trybTestowaniaRI.Name = "f_trybTestowaniaRI";
            this.f_trybTestowaniaRI.Size = new System.Drawing.Size(115, 17);
            this.f_trybTestowaniaRI.TabIndex = 1;
            this.f_trybTestowaniaRI.Text = "Tryb testowania RI";
            this.f_trybTestowaniaRI.UseVisualStyleBackColor = true;
            this.f_trybTestowaniaRI.CheckedChanged += new System.EventHandler(this.f_trybTestowaniaRI_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(184, 82);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(171, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Test ZEBRY";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // f_test_zawieszki
            // 
            this.f_test_zawieszki.Location = new System.Drawing.Point(7, 82);
            this.f_test_zawieszki.Name = "f_test_zawieszki";
            this.f_test_zawieszki.Size = new System.Drawing.Size(171, 23);
            this.f_test_zawieszki.TabIndex = 3;
            this.f_test_zawieszki.Text = "Test zawieszki";
            this.f_test_zawieszki.UseVisualStyleBackColor = true;
            this.f_test_zawieszki.Click += new System.EventHandler(this.f_test_zawieszki_Click);
            // 
            // f_WMSrozszczelniony
            // 
            this.f_WMSrozszczelniony.AutoSize = true;
            this.f_WMSrozszczelniony.Location = new System.Drawing.Point(6, 181);
            this.f_WMSrozszczelniony.Name = "f_WMSrozszczelniony";
            this.f_WMSrozszczelniony.Size = new System.Drawing.Size(158, 17);
            this.f_WMSrozszczelniony.TabIndex = 2;
            this.f_WMSrozszczelniony.Text = "Moduł WMS rozszczelniony";
            this.f_WMSrozszczelniony.UseVisualStyleBackColor = true;
            this.f_WMSrozszczelniony.CheckedChanged += new System.EventHandler(this.f_WMSrozszczellniony_CheckedChanged);
            // 
            // Z_Serwis
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adGrupa1);
            this.Name = "Z_Serwis";
            this.Size = new System.Drawing.Size(1193, 686);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_precyzjaSkladnikow)).EndInit();
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage6.PerformLayout();
            this.xtraTabPage7.ResumeLayout(false);
            this.xtraTabPage7.PerformLayout();
            this.ResumeLayout(false);

        }

        private adKontrolki.adGrupa adGrupa1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private Z_KontrolaDanych z_KontrolaDanych1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Z_SQL z_SQL1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa2;
        private Produkcja.Interfejs.Kontrolki.adButton f_polaczenie;
        private System.Windows.Forms.CheckBox f_trybTestowaniaRI;
        private System.Windows.Forms.CheckBox f_testDrukow;
        private System.Windows.Forms.Button f_test_zawieszki;
        private System.Windows.Forms.CheckBox f_ukryjMenuCenniki;
        private System.Windows.Forms.CheckBox f_ukryjMenuECP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox f_sciezkaZalacznikow;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox f_blokadaPalet2x;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox f_odprawy_konto;
        private System.Windows.Forms.CheckBox f_kolejnoscOdpraw;
        private System.Windows.Forms.CheckBox f_menuOdprawPalet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox f_nazyPalet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown f_precyzjaSkladnikow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel f_import;
        private System.Windows.Forms.LinkLabel f_export;
        private System.Windows.Forms.CheckBox f_WZbezZK;
        private System.Windows.Forms.CheckBox f_ukryjMenuZalacznikow;
        private System.Windows.Forms.CheckBox f_ukryjMenuPrzygotowania;
        private System.Windows.Forms.CheckBox f_ukryjUwolnione;
        private System.Windows.Forms.CheckBox f_ukryjAkordowe;
        private System.Windows.Forms.CheckBox f_ukryjNaZP_ZD;
        private System.Windows.Forms.CheckBox f_ukryjNaZP_Rezerwacji;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private System.Windows.Forms.CheckBox f_szablony;
        private System.Windows.Forms.CheckBox f_karty;
        private System.Windows.Forms.CheckBox f_WMS;
        private System.Windows.Forms.CheckBox f_towarPlaski;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox f_cechaNieWMS;
        private System.Windows.Forms.CheckBox f_WMSrozszczelniony;
    }
}
