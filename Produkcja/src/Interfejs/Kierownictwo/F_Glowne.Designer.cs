using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Admnistracja;
using Produkcja.Interfejs.Kierownictwo.Asortyment;
using Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow;
using Produkcja.Interfejs.Kierownictwo.Cenniki;
using Produkcja.Interfejs.Kierownictwo.EwidencjaCzasu;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using Produkcja.Interfejs.Kierownictwo.OProgramie;
using Produkcja.Interfejs.Kierownictwo.Pracownicy;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Raporty;
using Produkcja.Interfejs.Kierownictwo.StacjeRobocze;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using Produkcja.Interfejs.Kierownictwo.Uzytkownicy;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_Glowne : Form
    {
        /// <summary>
        /// Builds the window layout. All 17 tab pages start disabled, so a page stays unreachable
        /// until other code enables it. The lock panel starts hidden. Resize and FormClosed each
        /// get two handlers, which run in the order they are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(F_Glowne));
            timer1 = new System.Windows.Forms.Timer(components);
            f_glowne_tab = new System.Windows.Forms.TableLayoutPanel();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            f_dane_polaczenia = new adKontrolki.GridScheme.adLabel();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            f_tlo = new DevExpress.XtraEditors.PanelControl();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            f_Ra = new DevExpress.XtraTab.XtraTabPage();
            z_Raporty1 = new Raporty.Z_Raporty();
            f_Uz = new DevExpress.XtraTab.XtraTabPage();
            z_Uzytkownicy1 = new Uzytkownicy.Z_Uzytkownicy();
            f_Pr = new DevExpress.XtraTab.XtraTabPage();
            z_Pracownicy1 = new Pracownicy.Z_Pracownicy();
            f_St = new DevExpress.XtraTab.XtraTabPage();
            z_Stanowiska1 = new Stanowiska.Z_Stanowiska();
            f_Sr = new DevExpress.XtraTab.XtraTabPage();
            z_StacjeRobocze1 = new StacjeRobocze.Z_StacjeRobocze();
            f_Np = new DevExpress.XtraTab.XtraTabPage();
            z_NormyProdukcji1 = new NormyProdukcji.Z_NormyProdukcji();
            f_Zp = new DevExpress.XtraTab.XtraTabPage();
            z_ZleceniaProdukcji1 = new ZleceniaProdukcji.Z_ZleceniaProdukcji();
            f_Ap = new DevExpress.XtraTab.XtraTabPage();
            z_AkceptacjaProdukcji1 = new AkcpetacjaProdukcji.Z_AkceptacjaProdukcji();
            f_Aso = new DevExpress.XtraTab.XtraTabPage();
            z_Asortyment1 = new Asortyment.Z_Asortyment();
            f_Cen = new DevExpress.XtraTab.XtraTabPage();
            z_Cenniki1 = new Cenniki.Z_Cenniki();
            f_Adm = new DevExpress.XtraTab.XtraTabPage();
            z_Administracja1 = new Admnistracja.Z_Administracja();
            f_Pod = new DevExpress.XtraTab.XtraTabPage();
            z_PodgladFirmy1 = new Dashboard.Z_PodgladFirmy();
            f_Opr = new DevExpress.XtraTab.XtraTabPage();
            z_OProgramie1 = new OProgramie.Z_OProgramie();
            f_ECP = new DevExpress.XtraTab.XtraTabPage();
            z_EwidencjaCzasu1 = new EwidencjaCzasu.Z_EwidencjaCzasu();
            f_PrPr = new DevExpress.XtraTab.XtraTabPage();
            z_PrzygotowaniaProdukcji1 = new PrzygotowaniaProdukcji.Z_PrzygotowaniaProdukcji();
            f_BiDo = new DevExpress.XtraTab.XtraTabPage();
            z_BibliotekaPlikow1 = new BilbliotekaPlikow.Z_BibliotekaPlikow();
            f_Ha30 = new DevExpress.XtraTab.XtraTabPage();
            z_Harmonogram301 = new Harmonogram30.Z_Harmonogram30();
            menuBoczne1 = new MenuBoczne();
            m_pasek = new DevExpress.XtraEditors.PanelControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            menuPrzyciskow1 = new MenuPrzyciskow();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            m_panelDolny = new DevExpress.XtraEditors.PanelControl();
            m_pin = new System.Windows.Forms.PictureBox();
            m_skrot = new System.Windows.Forms.PictureBox();
            f_nazwisko_poziom = new DevExpress.XtraEditors.LabelControl();
            f_imie_poziom = new DevExpress.XtraEditors.LabelControl();
            f_nazwisko_pion = new adKontrolki.adOrientedTextLabel();
            f_imie_pion = new adKontrolki.adOrientedTextLabel();
            f_zablokuj = new PozycjaMenu();
            f_przeloguj = new PozycjaMenu();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            f_menu_logo = new System.Windows.Forms.PictureBox();
            f_menu_wersja_napis = new DevExpress.XtraEditors.LabelControl();
            f_menu_licencja = new DevExpress.XtraEditors.LabelControl();
            f_menu_wersja = new DevExpress.XtraEditors.LabelControl();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            panel1 = new System.Windows.Forms.Panel();
            f_pin = new System.Windows.Forms.PictureBox();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            label1 = new System.Windows.Forms.Label();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            f_haslo = new System.Windows.Forms.TextBox();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            label4 = new System.Windows.Forms.Label();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            f_panel_blokady = new System.Windows.Forms.Panel();
            blokada1 = new BlokadaEkranu();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            textBox1 = new System.Windows.Forms.TextBox();
            f_stoper1s = new System.Windows.Forms.Timer(components);
            f_glowne_tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)f_tlo).BeginInit();
            f_tlo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            f_Ra.SuspendLayout();
            f_Uz.SuspendLayout();
            f_Pr.SuspendLayout();
            f_St.SuspendLayout();
            f_Sr.SuspendLayout();
            f_Np.SuspendLayout();
            f_Zp.SuspendLayout();
            f_Ap.SuspendLayout();
            f_Aso.SuspendLayout();
            f_Cen.SuspendLayout();
            f_Adm.SuspendLayout();
            f_Pod.SuspendLayout();
            f_Opr.SuspendLayout();
            f_ECP.SuspendLayout();
            f_PrPr.SuspendLayout();
            f_BiDo.SuspendLayout();
            f_Ha30.SuspendLayout();
            menuBoczne1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_pasek).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)menuPrzyciskow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_panelDolny).BeginInit();
            m_panelDolny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_pin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_skrot).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)f_menu_logo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)f_pin).BeginInit();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            f_panel_blokady.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            SuspendLayout();
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // f_glowne_tab
            // 
            f_glowne_tab.BackColor = System.Drawing.Color.Silver;
            f_glowne_tab.ColumnCount = 2;
            f_glowne_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            f_glowne_tab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            f_glowne_tab.Controls.Add(panelControl1, 0, 1);
            f_glowne_tab.Controls.Add(f_tlo, 1, 0);
            f_glowne_tab.Location = new System.Drawing.Point(228, 24);
            f_glowne_tab.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            f_glowne_tab.Name = "f_glowne_tab";
            f_glowne_tab.RowCount = 2;
            f_glowne_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            f_glowne_tab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            f_glowne_tab.Size = new System.Drawing.Size(702, 592);
            f_glowne_tab.TabIndex = 0;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BackColor = System.Drawing.Color.Silver;
            panelControl1.Appearance.BackColor2 = System.Drawing.Color.White;
            panelControl1.Appearance.Options.UseBackColor = true;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            f_glowne_tab.SetColumnSpan(panelControl1, 2);
            panelControl1.Controls.Add(f_dane_polaczenia);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(pictureBox1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(0, 568);
            panelControl1.Margin = new System.Windows.Forms.Padding(0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(702, 24);
            panelControl1.TabIndex = 2;
            // 
            // f_dane_polaczenia
            // 
            f_dane_polaczenia.AutoSize = true;
            f_dane_polaczenia.BackColor = System.Drawing.Color.Transparent;
            f_dane_polaczenia.Dock = System.Windows.Forms.DockStyle.Left;
            f_dane_polaczenia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_dane_polaczenia.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            f_dane_polaczenia.Location = new System.Drawing.Point(0, 0);
            f_dane_polaczenia.Name = "f_dane_polaczenia";
            f_dane_polaczenia.Padding = new System.Windows.Forms.Padding(60, 4, 0, 0);
            f_dane_polaczenia.Size = new System.Drawing.Size(71, 17);
            f_dane_polaczenia.TabIndex = 2;
            f_dane_polaczenia.Text = ".";
            // 
            // labelControl3
            // 
            labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 238);
            labelControl3.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            labelControl3.Location = new System.Drawing.Point(612, 9);
            labelControl3.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(85, 13);
            labelControl3.TabIndex = 1;
            labelControl3.Text = "Programy dla firm";
            labelControl3.Click += new System.EventHandler(labelControl3_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox1.Image = Resources.logo_maleM;
            pictureBox1.Location = new System.Drawing.Point(500, 0);
            pictureBox1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Padding = new System.Windows.Forms.Padding(0, 3, 3, 0);
            pictureBox1.Size = new System.Drawing.Size(109, 21);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new System.EventHandler(pictureBox1_Click);
            // 
            // f_tlo
            // 
            f_tlo.Appearance.BackColor = System.Drawing.Color.Maroon;
            f_tlo.Appearance.BackColor2 = System.Drawing.Color.Red;
            f_tlo.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            f_tlo.Appearance.Options.UseBackColor = true;
            f_tlo.Controls.Add(xtraTabControl1);
            f_tlo.Dock = System.Windows.Forms.DockStyle.Fill;
            f_tlo.Location = new System.Drawing.Point(60, 0);
            f_tlo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            f_tlo.LookAndFeel.UseDefaultLookAndFeel = false;
            f_tlo.Margin = new System.Windows.Forms.Padding(0);
            f_tlo.Name = "f_tlo";
            f_tlo.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            f_tlo.Size = new System.Drawing.Size(642, 568);
            f_tlo.TabIndex = 3;
            f_tlo.TabIndexChanged += new System.EventHandler(f_tlo_TabIndexChanged);
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            xtraTabControl1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            xtraTabControl1.Appearance.Options.UseBackColor = true;
            xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 15.75F);
            xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(6, 6);
            xtraTabControl1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = f_Ra;
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            xtraTabControl1.Size = new System.Drawing.Size(633, 559);
            xtraTabControl1.TabIndex = 1;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { f_Ra, f_Uz, f_Pr, f_St, f_Sr, f_Np, f_Zp, f_Ap, f_Aso, f_Cen, f_Adm, f_Pod, f_Opr, f_ECP, f_PrPr, f_BiDo, f_Ha30 });
            xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(xtraTabControl1_SelectedPageChanging);
            xtraTabControl1.Click += new System.EventHandler(xtraTabControl1_Click);
            xtraTabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(xtraTabControl1_KeyDown);
            // 
            // f_Ra
            // 
            f_Ra.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_Ra.Appearance.Header.Options.UseFont = true;
            f_Ra.Controls.Add(z_Raporty1);
            f_Ra.Name = "f_Ra";
            f_Ra.PageEnabled = false;
            f_Ra.Size = new System.Drawing.Size(627, 519);
            f_Ra.Text = "Raporty";
            // 
            // z_Raporty1
            // 
            z_Raporty1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Raporty1.Location = new System.Drawing.Point(0, 0);
            z_Raporty1.Name = "z_Raporty1";
            z_Raporty1.Size = new System.Drawing.Size(627, 519);
            z_Raporty1.TabIndex = 0;
            // 
            // f_Uz
            // 
            f_Uz.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_Uz.Appearance.Header.Options.UseFont = true;
            f_Uz.Controls.Add(z_Uzytkownicy1);
            f_Uz.Name = "f_Uz";
            f_Uz.PageEnabled = false;
            f_Uz.Size = new System.Drawing.Size(627, 519);
            f_Uz.Text = "Użytkownicy";
            // 
            // z_Uzytkownicy1
            // 
            z_Uzytkownicy1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Uzytkownicy1.Location = new System.Drawing.Point(0, 0);
            z_Uzytkownicy1.Name = "z_Uzytkownicy1";
            z_Uzytkownicy1.Size = new System.Drawing.Size(627, 519);
            z_Uzytkownicy1.TabIndex = 0;
            z_Uzytkownicy1.TylkoPodstawowi = false;
            // 
            // f_Pr
            // 
            f_Pr.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_Pr.Appearance.Header.Options.UseFont = true;
            f_Pr.Controls.Add(z_Pracownicy1);
            f_Pr.Name = "f_Pr";
            f_Pr.PageEnabled = false;
            f_Pr.Size = new System.Drawing.Size(627, 519);
            f_Pr.Text = "Pracownicy";
            // 
            // z_Pracownicy1
            // 
            z_Pracownicy1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Pracownicy1.Location = new System.Drawing.Point(0, 0);
            z_Pracownicy1.Name = "z_Pracownicy1";
            z_Pracownicy1.Size = new System.Drawing.Size(627, 519);
            z_Pracownicy1.TabIndex = 0;
            z_Pracownicy1.WidokPodstawowy = false;
            // 
            // f_St
            // 
            f_St.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_St.Appearance.Header.Options.UseFont = true;
            f_St.Controls.Add(z_Stanowiska1);
            f_St.Name = "f_St";
            f_St.PageEnabled = false;
            f_St.Size = new System.Drawing.Size(627, 519);
            f_St.Text = "Stanowiska";
            // 
            // z_Stanowiska1
            // 
            z_Stanowiska1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Stanowiska1.Location = new System.Drawing.Point(0, 0);
            z_Stanowiska1.Name = "z_Stanowiska1";
            z_Stanowiska1.Size = new System.Drawing.Size(627, 519);
            z_Stanowiska1.TabIndex = 0;
            // 
            // f_Sr
            // 
            f_Sr.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_Sr.Appearance.Header.Options.UseFont = true;
            f_Sr.Controls.Add(z_StacjeRobocze1);
            f_Sr.Name = "f_Sr";
            f_Sr.PageEnabled = false;
            f_Sr.Size = new System.Drawing.Size(627, 519);
            f_Sr.Text = "Stacje robocze";
            // 
            // z_StacjeRobocze1
            // 
            z_StacjeRobocze1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_StacjeRobocze1.Location = new System.Drawing.Point(0, 0);
            z_StacjeRobocze1.Name = "z_StacjeRobocze1";
            z_StacjeRobocze1.Size = new System.Drawing.Size(627, 519);
            z_StacjeRobocze1.TabIndex = 0;
            // 
            // f_Np
            // 
            f_Np.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_Np.Appearance.Header.Options.UseFont = true;
            f_Np.Controls.Add(z_NormyProdukcji1);
            f_Np.Name = "f_Np";
            f_Np.PageEnabled = false;
            f_Np.Size = new System.Drawing.Size(627, 519);
            f_Np.Text = "Normy produkcji";
            // 
            // z_NormyProdukcji1
            // 
            z_NormyProdukcji1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_NormyProdukcji1.Location = new System.Drawing.Point(0, 0);
            z_NormyProdukcji1.Name = "z_NormyProdukcji1";
            z_NormyProdukcji1.Size = new System.Drawing.Size(627, 519);
            z_NormyProdukcji1.TabIndex = 0;
            // 
            // f_Zp
            // 
            f_Zp.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_Zp.Appearance.Header.Options.UseFont = true;
            f_Zp.Controls.Add(z_ZleceniaProdukcji1);
            f_Zp.Name = "f_Zp";
            f_Zp.PageEnabled = false;
            f_Zp.Size = new System.Drawing.Size(627, 519);
            f_Zp.Text = "Zlecenia produkcji";
            // 
            // z_ZleceniaProdukcji1
            // 
            z_ZleceniaProdukcji1._TrybNavireo = false;
            z_ZleceniaProdukcji1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_ZleceniaProdukcji1.Location = new System.Drawing.Point(0, 0);
            z_ZleceniaProdukcji1.Name = "z_ZleceniaProdukcji1";
            z_ZleceniaProdukcji1.Size = new System.Drawing.Size(627, 519);
            z_ZleceniaProdukcji1.TabIndex = 0;
            // 
            // f_Ap
            // 
            f_Ap.Controls.Add(z_AkceptacjaProdukcji1);
            f_Ap.Name = "f_Ap";
            f_Ap.PageEnabled = false;
            f_Ap.Size = new System.Drawing.Size(627, 519);
            f_Ap.Text = "Wyniki produkcji";
            // 
            // z_AkceptacjaProdukcji1
            // 
            z_AkceptacjaProdukcji1._TrybNavireo = false;
            z_AkceptacjaProdukcji1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_AkceptacjaProdukcji1.Location = new System.Drawing.Point(0, 0);
            z_AkceptacjaProdukcji1.Name = "z_AkceptacjaProdukcji1";
            z_AkceptacjaProdukcji1.Size = new System.Drawing.Size(627, 519);
            z_AkceptacjaProdukcji1.TabIndex = 0;
            // 
            // f_Aso
            // 
            f_Aso.Controls.Add(z_Asortyment1);
            f_Aso.Name = "f_Aso";
            f_Aso.PageEnabled = false;
            f_Aso.Size = new System.Drawing.Size(627, 519);
            f_Aso.Text = "Asortyment";
            // 
            // z_Asortyment1
            // 
            z_Asortyment1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Asortyment1.Location = new System.Drawing.Point(0, 0);
            z_Asortyment1.Name = "z_Asortyment1";
            z_Asortyment1.Size = new System.Drawing.Size(627, 519);
            z_Asortyment1.TabIndex = 0;
            // 
            // f_Cen
            // 
            f_Cen.Controls.Add(z_Cenniki1);
            f_Cen.Name = "f_Cen";
            f_Cen.PageEnabled = false;
            f_Cen.Size = new System.Drawing.Size(627, 519);
            f_Cen.Text = "Cenniki";
            // 
            // z_Cenniki1
            // 
            z_Cenniki1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Cenniki1.Location = new System.Drawing.Point(0, 0);
            z_Cenniki1.Name = "z_Cenniki1";
            z_Cenniki1.Size = new System.Drawing.Size(627, 519);
            z_Cenniki1.TabIndex = 0;
            // 
            // f_Adm
            // 
            f_Adm.Controls.Add(z_Administracja1);
            f_Adm.Name = "f_Adm";
            f_Adm.PageEnabled = false;
            f_Adm.Size = new System.Drawing.Size(627, 519);
            f_Adm.Text = "Administracja";
            // 
            // z_Administracja1
            // 
            z_Administracja1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Administracja1.Location = new System.Drawing.Point(0, 0);
            z_Administracja1.Name = "z_Administracja1";
            z_Administracja1.Size = new System.Drawing.Size(627, 519);
            z_Administracja1.TabIndex = 0;
            // 
            // f_Pod
            // 
            f_Pod.Controls.Add(z_PodgladFirmy1);
            f_Pod.Name = "f_Pod";
            f_Pod.PageEnabled = false;
            f_Pod.Size = new System.Drawing.Size(627, 519);
            f_Pod.Text = "Podgląd firmy";
            // 
            // z_PodgladFirmy1
            // 
            z_PodgladFirmy1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_PodgladFirmy1.Location = new System.Drawing.Point(0, 0);
            z_PodgladFirmy1.Name = "z_PodgladFirmy1";
            z_PodgladFirmy1.Size = new System.Drawing.Size(627, 519);
            z_PodgladFirmy1.TabIndex = 0;
            // 
            // f_Opr
            // 
            f_Opr.Controls.Add(z_OProgramie1);
            f_Opr.Name = "f_Opr";
            f_Opr.PageEnabled = false;
            f_Opr.Size = new System.Drawing.Size(627, 519);
            f_Opr.Text = "O programie";
            // 
            // z_OProgramie1
            // 
            z_OProgramie1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_OProgramie1.Location = new System.Drawing.Point(0, 0);
            z_OProgramie1.Name = "z_OProgramie1";
            z_OProgramie1.Size = new System.Drawing.Size(627, 519);
            z_OProgramie1.TabIndex = 0;
            // 
            // f_ECP
            // 
            f_ECP.Controls.Add(z_EwidencjaCzasu1);
            f_ECP.Name = "f_ECP";
            f_ECP.PageEnabled = false;
            f_ECP.Size = new System.Drawing.Size(627, 519);
            f_ECP.Text = "Ewidencja czasu pracy";
            // 
            // z_EwidencjaCzasu1
            // 
            z_EwidencjaCzasu1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_EwidencjaCzasu1.Location = new System.Drawing.Point(0, 0);
            z_EwidencjaCzasu1.Name = "z_EwidencjaCzasu1";
            z_EwidencjaCzasu1.Size = new System.Drawing.Size(627, 519);
            z_EwidencjaCzasu1.TabIndex = 0;
            // 
            // f_PrPr
            // 
            f_PrPr.Controls.Add(z_PrzygotowaniaProdukcji1);
            f_PrPr.Name = "f_PrPr";
            f_PrPr.PageEnabled = false;
            f_PrPr.Size = new System.Drawing.Size(627, 519);
            f_PrPr.Text = "Przygotowania produkcji";
            // 
            // z_PrzygotowaniaProdukcji1
            // 
            z_PrzygotowaniaProdukcji1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_PrzygotowaniaProdukcji1.Location = new System.Drawing.Point(0, 0);
            z_PrzygotowaniaProdukcji1.Name = "z_PrzygotowaniaProdukcji1";
            z_PrzygotowaniaProdukcji1.Size = new System.Drawing.Size(627, 519);
            z_PrzygotowaniaProdukcji1.TabIndex = 0;
            // 
            // f_BiDo
            // 
            f_BiDo.Controls.Add(z_BibliotekaPlikow1);
            f_BiDo.Name = "f_BiDo";
            f_BiDo.PageEnabled = false;
            f_BiDo.Size = new System.Drawing.Size(627, 519);
            f_BiDo.Text = "Biblioteka dokumentów";
            // 
            // z_BibliotekaPlikow1
            // 
            z_BibliotekaPlikow1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_BibliotekaPlikow1.Location = new System.Drawing.Point(0, 0);
            z_BibliotekaPlikow1.Name = "z_BibliotekaPlikow1";
            z_BibliotekaPlikow1.Size = new System.Drawing.Size(627, 519);
            z_BibliotekaPlikow1.TabIndex = 0;
            // 
            // f_Ha30
            // 
            f_Ha30.Controls.Add(z_Harmonogram301);
            f_Ha30.Name = "f_Ha30";
            f_Ha30.PageEnabled = false;
            f_Ha30.Size = new System.Drawing.Size(627, 519);
            f_Ha30.Text = "Harmonogram 3.0";
            f_Ha30.Leave += new System.EventHandler(f_Ha30_Leave);
            // 
            // z_Harmonogram301
            // 
            z_Harmonogram301._TrybNavireo = false;
            z_Harmonogram301.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Harmonogram301.Location = new System.Drawing.Point(0, 0);
            z_Harmonogram301.Name = "z_Harmonogram301";
            z_Harmonogram301.Size = new System.Drawing.Size(627, 519);
            z_Harmonogram301.TabIndex = 0;
            // 
            // menuBoczne1
            // 
            menuBoczne1.Chowaj = true;
            menuBoczne1.Controls.Add(m_pasek);
            menuBoczne1.Controls.Add(tableLayoutPanel2);
            menuBoczne1.Kolorystyka = KolorystykaMenu.Brygadzisci;
            menuBoczne1.Location = new System.Drawing.Point(0, 0);
            menuBoczne1.Name = "menuBoczne1";
            menuBoczne1.Size = new System.Drawing.Size(210, 533);
            menuBoczne1.TabIndex = 6;
            menuBoczne1.Zdokowane = false;
            menuBoczne1.Resize += new System.EventHandler(menuBoczne1_Resize);
            // 
            // m_pasek
            // 
            m_pasek.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            m_pasek.Appearance.BackColor2 = System.Drawing.Color.FromArgb(64, 0, 0);
            m_pasek.Appearance.Options.UseBackColor = true;
            m_pasek.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            m_pasek.Dock = System.Windows.Forms.DockStyle.Right;
            m_pasek.Location = new System.Drawing.Point(200, 0);
            m_pasek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            m_pasek.LookAndFeel.UseDefaultLookAndFeel = false;
            m_pasek.Name = "m_pasek";
            m_pasek.Size = new System.Drawing.Size(10, 533);
            m_pasek.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(menuPrzyciskow1, 0, 2);
            tableLayoutPanel2.Controls.Add(labelControl2, 0, 3);
            tableLayoutPanel2.Controls.Add(m_panelDolny, 0, 4);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel2.Controls.Add(panel1, 0, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 5;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(200, 533);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // menuPrzyciskow1
            // 
            menuPrzyciskow1.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            menuPrzyciskow1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            menuPrzyciskow1.Appearance.Options.UseBackColor = true;
            menuPrzyciskow1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            menuPrzyciskow1.Dock = System.Windows.Forms.DockStyle.Fill;
            menuPrzyciskow1.KolorystykaMenu = KolorystykaMenu.Brygadzisci;
            menuPrzyciskow1.Location = new System.Drawing.Point(0, 84);
            menuPrzyciskow1.Margin = new System.Windows.Forms.Padding(0);
            menuPrzyciskow1.MenuBoczne = menuBoczne1;
            menuPrzyciskow1.Name = "menuPrzyciskow1";
            menuPrzyciskow1.Size = new System.Drawing.Size(200, 275);
            menuPrzyciskow1.TabIndex = 0;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            labelControl2.Appearance.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            labelControl2.Appearance.BorderColor = System.Drawing.Color.DimGray;
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl2.LineVisible = true;
            labelControl2.Location = new System.Drawing.Point(0, 359);
            labelControl2.Margin = new System.Windows.Forms.Padding(0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(200, 24);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "  Użytkownik ";
            // 
            // m_panelDolny
            // 
            m_panelDolny.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            m_panelDolny.Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
            m_panelDolny.Appearance.Options.UseBackColor = true;
            m_panelDolny.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            m_panelDolny.Controls.Add(m_pin);
            m_panelDolny.Controls.Add(m_skrot);
            m_panelDolny.Controls.Add(f_nazwisko_poziom);
            m_panelDolny.Controls.Add(f_imie_poziom);
            m_panelDolny.Controls.Add(f_nazwisko_pion);
            m_panelDolny.Controls.Add(f_imie_pion);
            m_panelDolny.Controls.Add(f_zablokuj);
            m_panelDolny.Controls.Add(f_przeloguj);
            m_panelDolny.Dock = System.Windows.Forms.DockStyle.Fill;
            m_panelDolny.Location = new System.Drawing.Point(0, 383);
            m_panelDolny.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            m_panelDolny.LookAndFeel.UseDefaultLookAndFeel = false;
            m_panelDolny.Margin = new System.Windows.Forms.Padding(0);
            m_panelDolny.Name = "m_panelDolny";
            m_panelDolny.Size = new System.Drawing.Size(200, 150);
            m_panelDolny.TabIndex = 2;
            // 
            // m_pin
            // 
            m_pin.BackColor = System.Drawing.Color.Maroon;
            m_pin.Cursor = System.Windows.Forms.Cursors.Hand;
            m_pin.Image = Resources.M_Pin;
            m_pin.Location = new System.Drawing.Point(150, 50);
            m_pin.Name = "m_pin";
            m_pin.Size = new System.Drawing.Size(50, 50);
            m_pin.TabIndex = 15;
            m_pin.TabStop = false;
            m_pin.Tag = "Zapisz skrót logowania";
            m_pin.Visible = false;
            m_pin.Click += new System.EventHandler(m_pin_Click);
            m_pin.MouseEnter += new System.EventHandler(m_pin_MouseEnter);
            m_pin.MouseLeave += new System.EventHandler(m_pin_MouseLeave);
            // 
            // m_skrot
            // 
            m_skrot.BackColor = System.Drawing.Color.Maroon;
            m_skrot.Cursor = System.Windows.Forms.Cursors.Hand;
            m_skrot.Image = Resources.M_Link;
            m_skrot.Location = new System.Drawing.Point(150, 0);
            m_skrot.Name = "m_skrot";
            m_skrot.Size = new System.Drawing.Size(50, 50);
            m_skrot.TabIndex = 15;
            m_skrot.TabStop = false;
            m_skrot.Tag = "Zapisz skrót logowania";
            m_skrot.Visible = false;
            m_skrot.Click += new System.EventHandler(m_skrot_Click);
            m_skrot.MouseEnter += new System.EventHandler(m_skrot_MouseEnter);
            m_skrot.MouseLeave += new System.EventHandler(m_skrot_MouseLeave);
            // 
            // f_nazwisko_poziom
            // 
            f_nazwisko_poziom.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_nazwisko_poziom.Appearance.ForeColor = System.Drawing.Color.White;
            f_nazwisko_poziom.Location = new System.Drawing.Point(4, 23);
            f_nazwisko_poziom.Name = "f_nazwisko_poziom";
            f_nazwisko_poziom.Size = new System.Drawing.Size(119, 23);
            f_nazwisko_poziom.TabIndex = 13;
            f_nazwisko_poziom.Text = "Nowak2222";
            f_nazwisko_poziom.Visible = false;
            // 
            // f_imie_poziom
            // 
            f_imie_poziom.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_imie_poziom.Appearance.ForeColor = System.Drawing.Color.White;
            f_imie_poziom.Location = new System.Drawing.Point(4, 0);
            f_imie_poziom.Name = "f_imie_poziom";
            f_imie_poziom.Size = new System.Drawing.Size(58, 23);
            f_imie_poziom.TabIndex = 13;
            f_imie_poziom.Text = "Jan";
            f_imie_poziom.Visible = false;
            // 
            // f_nazwisko_pion
            // 
            f_nazwisko_pion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            f_nazwisko_pion.BackColor = System.Drawing.Color.Transparent;
            f_nazwisko_pion.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_nazwisko_pion.ForeColor = System.Drawing.Color.White;
            f_nazwisko_pion.Location = new System.Drawing.Point(25, 0);
            f_nazwisko_pion.Name = "f_nazwisko_pion";
            f_nazwisko_pion.RotationAngle = 270D;
            f_nazwisko_pion.Size = new System.Drawing.Size(25, 150);
            f_nazwisko_pion.TabIndex = 12;
            f_nazwisko_pion.Text = "Nowak";
            f_nazwisko_pion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            f_nazwisko_pion.TextDirection = adKontrolki.adOrientedTextLabel.Direction.RightLeft;
            f_nazwisko_pion.TextOrientation = adKontrolki.adOrientedTextLabel.Orientation.Rotated;
            // 
            // f_imie_pion
            // 
            f_imie_pion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            f_imie_pion.BackColor = System.Drawing.Color.Transparent;
            f_imie_pion.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_imie_pion.ForeColor = System.Drawing.Color.White;
            f_imie_pion.Location = new System.Drawing.Point(0, 0);
            f_imie_pion.Name = "f_imie_pion";
            f_imie_pion.RotationAngle = 270D;
            f_imie_pion.Size = new System.Drawing.Size(25, 150);
            f_imie_pion.TabIndex = 12;
            f_imie_pion.Text = "Jan";
            f_imie_pion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            f_imie_pion.TextDirection = adKontrolki.adOrientedTextLabel.Direction.RightLeft;
            f_imie_pion.TextOrientation = adKontrolki.adOrientedTextLabel.Orientation.Rotated;
            // 
            // f_zablokuj
            // 
            f_zablokuj.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            f_zablokuj.Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
            f_zablokuj.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 0, 0);
            f_zablokuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            f_zablokuj.Appearance.ForeColor = System.Drawing.Color.White;
            f_zablokuj.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            f_zablokuj.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            f_zablokuj.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            f_zablokuj.Cursor = System.Windows.Forms.Cursors.Hand;
            f_zablokuj.Ikonka = Resources.M_Zablokuj;
            f_zablokuj.IkonkaH = Resources.M_Zablokuj_H1;
            f_zablokuj.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            f_zablokuj.KolorystykaMenu = KolorystykaMenu.Kierownictwo;
            f_zablokuj.Location = new System.Drawing.Point(0, 50);
            f_zablokuj.Name = "f_zablokuj";
            f_zablokuj.Padding = new System.Windows.Forms.Padding(52, 0, 3, 0);
            f_zablokuj.Size = new System.Drawing.Size(200, 50);
            f_zablokuj.TabIndex = 1;
            f_zablokuj.Text = "Zablokuj";
            f_zablokuj.Visible = false;
            f_zablokuj.Wybrany = false;
            f_zablokuj.Click += new System.EventHandler(f_zablokuj_Click);
            f_zablokuj.MouseDown += new System.Windows.Forms.MouseEventHandler(f_zablokuj_MouseDown);
            f_zablokuj.MouseUp += new System.Windows.Forms.MouseEventHandler(f_zablokuj_MouseUp);
            // 
            // f_przeloguj
            // 
            f_przeloguj.Appearance.BackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            f_przeloguj.Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 0, 0);
            f_przeloguj.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 0, 0);
            f_przeloguj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            f_przeloguj.Appearance.ForeColor = System.Drawing.Color.White;
            f_przeloguj.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            f_przeloguj.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            f_przeloguj.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            f_przeloguj.Cursor = System.Windows.Forms.Cursors.Hand;
            f_przeloguj.Ikonka = Resources.M_Przeloguj;
            f_przeloguj.IkonkaH = Resources.M_Przeloguj_H1;
            f_przeloguj.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            f_przeloguj.KolorystykaMenu = KolorystykaMenu.Kierownictwo;
            f_przeloguj.Location = new System.Drawing.Point(0, 100);
            f_przeloguj.Name = "f_przeloguj";
            f_przeloguj.Padding = new System.Windows.Forms.Padding(52, 0, 3, 0);
            f_przeloguj.Size = new System.Drawing.Size(200, 50);
            f_przeloguj.TabIndex = 14;
            f_przeloguj.Text = "Zmień użytkownika";
            f_przeloguj.Visible = false;
            f_przeloguj.Wybrany = false;
            f_przeloguj.Click += new System.EventHandler(f_przeloguj_Click);
            f_przeloguj.MouseDown += new System.Windows.Forms.MouseEventHandler(f_przeloguj_MouseDown);
            f_przeloguj.MouseUp += new System.Windows.Forms.MouseEventHandler(f_przeloguj_MouseUp);
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            tableLayoutPanel3.ColumnCount = 4;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            tableLayoutPanel3.Controls.Add(f_menu_logo, 0, 0);
            tableLayoutPanel3.Controls.Add(f_menu_wersja_napis, 1, 1);
            tableLayoutPanel3.Controls.Add(f_menu_licencja, 2, 1);
            tableLayoutPanel3.Controls.Add(f_menu_wersja, 3, 1);
            tableLayoutPanel3.Controls.Add(pictureBox2, 1, 0);
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            tableLayoutPanel3.Size = new System.Drawing.Size(200, 60);
            tableLayoutPanel3.TabIndex = 3;
            // 
            // f_menu_logo
            // 
            f_menu_logo.Dock = System.Windows.Forms.DockStyle.Fill;
            f_menu_logo.Image = Resources.pgt80;
            f_menu_logo.Location = new System.Drawing.Point(2, 7);
            f_menu_logo.Margin = new System.Windows.Forms.Padding(2, 7, 1, 7);
            f_menu_logo.Name = "f_menu_logo";
            f_menu_logo.Padding = new System.Windows.Forms.Padding(0, 10, 20, 10);
            tableLayoutPanel3.SetRowSpan(f_menu_logo, 2);
            f_menu_logo.Size = new System.Drawing.Size(47, 46);
            f_menu_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            f_menu_logo.TabIndex = 0;
            f_menu_logo.TabStop = false;
            // 
            // f_menu_wersja_napis
            // 
            f_menu_wersja_napis.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_menu_wersja_napis.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            f_menu_wersja_napis.Dock = System.Windows.Forms.DockStyle.Right;
            f_menu_wersja_napis.Location = new System.Drawing.Point(56, 37);
            f_menu_wersja_napis.Margin = new System.Windows.Forms.Padding(0);
            f_menu_wersja_napis.Name = "f_menu_wersja_napis";
            f_menu_wersja_napis.Size = new System.Drawing.Size(54, 19);
            f_menu_wersja_napis.TabIndex = 28;
            f_menu_wersja_napis.Text = "Wersja:";
            // 
            // f_menu_licencja
            // 
            f_menu_licencja.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_menu_licencja.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            f_menu_licencja.Dock = System.Windows.Forms.DockStyle.Right;
            f_menu_licencja.Location = new System.Drawing.Point(117, 37);
            f_menu_licencja.Margin = new System.Windows.Forms.Padding(0);
            f_menu_licencja.Name = "f_menu_licencja";
            f_menu_licencja.Size = new System.Drawing.Size(25, 19);
            f_menu_licencja.TabIndex = 28;
            f_menu_licencja.Text = "Lite";
            // 
            // f_menu_wersja
            // 
            f_menu_wersja.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_menu_wersja.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            f_menu_wersja.Dock = System.Windows.Forms.DockStyle.Right;
            f_menu_wersja.Location = new System.Drawing.Point(155, 40);
            f_menu_wersja.Margin = new System.Windows.Forms.Padding(0, 3, 2, 0);
            f_menu_wersja.Name = "f_menu_wersja";
            f_menu_wersja.Size = new System.Drawing.Size(43, 16);
            f_menu_wersja.TabIndex = 28;
            f_menu_wersja.Text = "2.22.22";
            f_menu_wersja.Click += new System.EventHandler(f_menu_wersja_Click);
            // 
            // pictureBox2
            // 
            tableLayoutPanel3.SetColumnSpan(pictureBox2, 3);
            pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox2.Image = Resources.pgt500B;
            pictureBox2.Location = new System.Drawing.Point(50, 18);
            pictureBox2.Margin = new System.Windows.Forms.Padding(0, 18, 1, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(149, 19);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 29;
            pictureBox2.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(8, 184, 247);
            panel1.Controls.Add(f_pin);
            panel1.Controls.Add(labelControl1);
            panel1.Location = new System.Drawing.Point(0, 60);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(200, 24);
            panel1.TabIndex = 4;
            // 
            // f_pin
            // 
            f_pin.BackColor = System.Drawing.Color.Transparent;
            f_pin.Image = Resources.pin1;
            f_pin.Location = new System.Drawing.Point(176, 0);
            f_pin.Margin = new System.Windows.Forms.Padding(0);
            f_pin.Name = "f_pin";
            f_pin.Size = new System.Drawing.Size(24, 24);
            f_pin.TabIndex = 2;
            f_pin.TabStop = false;
            f_pin.Click += new System.EventHandler(f_pin_Click);
            // 
            // labelControl1
            // 
            labelControl1.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            labelControl1.Appearance.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            labelControl1.Appearance.BorderColor = System.Drawing.Color.DimGray;
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            labelControl1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            labelControl1.LineVisible = true;
            labelControl1.Location = new System.Drawing.Point(0, 0);
            labelControl1.Margin = new System.Windows.Forms.Padding(0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(200, 24);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "     Moduły    ";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(3, 283);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(963, 60);
            label1.TabIndex = 9;
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.BackColor = System.Drawing.Color.White;
            tableLayoutPanel5.ColumnCount = 2;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.73209F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.26791F));
            tableLayoutPanel5.Controls.Add(f_haslo, 0, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 346);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel5.Size = new System.Drawing.Size(963, 135);
            tableLayoutPanel5.TabIndex = 10;
            // 
            // f_haslo
            // 
            f_haslo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            f_haslo.Dock = System.Windows.Forms.DockStyle.Right;
            f_haslo.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            f_haslo.Location = new System.Drawing.Point(312, 33);
            f_haslo.Margin = new System.Windows.Forms.Padding(3, 33, 3, 3);
            f_haslo.Name = "f_haslo";
            f_haslo.PasswordChar = '*';
            f_haslo.Size = new System.Drawing.Size(318, 40);
            f_haslo.TabIndex = 25;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 1;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Controls.Add(label4, 0, 1);
            tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = System.Windows.Forms.DockStyle.Fill;
            label4.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(3, 20);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(194, 80);
            label4.TabIndex = 9;
            label4.Text = "Hasło:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.73209F));
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.26791F));
            tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel7.TabIndex = 0;
            // 
            // f_panel_blokady
            // 
            f_panel_blokady.Controls.Add(blokada1);
            f_panel_blokady.Location = new System.Drawing.Point(933, 6);
            f_panel_blokady.Name = "f_panel_blokady";
            f_panel_blokady.Size = new System.Drawing.Size(1000, 700);
            f_panel_blokady.TabIndex = 7;
            f_panel_blokady.Visible = false;
            // 
            // blokada1
            // 
            blokada1.Dock = System.Windows.Forms.DockStyle.Fill;
            blokada1.Location = new System.Drawing.Point(0, 0);
            blokada1.Name = "blokada1";
            blokada1.Size = new System.Drawing.Size(1000, 700);
            blokada1.TabIndex = 0;
            blokada1.Zalogowano += new System.EventHandler(blokada1_Zalogowano);
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.BackColor = System.Drawing.Color.Silver;
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(label2, 0, 1);
            tableLayoutPanel4.Controls.Add(tableLayoutPanel8, 0, 2);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(15, 108);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 283F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            tableLayoutPanel4.Size = new System.Drawing.Size(969, 484);
            tableLayoutPanel4.TabIndex = 8;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(3, 283);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(963, 60);
            label2.TabIndex = 9;
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.BackColor = System.Drawing.Color.White;
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.73209F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.26791F));
            tableLayoutPanel8.Controls.Add(textBox1, 0, 0);
            tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(3, 346);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 1;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel8.Size = new System.Drawing.Size(963, 135);
            tableLayoutPanel8.TabIndex = 10;
            // 
            // textBox1
            // 
            textBox1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            textBox1.Dock = System.Windows.Forms.DockStyle.Right;
            textBox1.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            textBox1.Location = new System.Drawing.Point(312, 33);
            textBox1.Margin = new System.Windows.Forms.Padding(3, 33, 3, 3);
            textBox1.Name = "textBox1";
            textBox1.PasswordChar = '*';
            textBox1.Size = new System.Drawing.Size(318, 40);
            textBox1.TabIndex = 25;
            // 
            // f_stoper1s
            // 
            f_stoper1s.Enabled = true;
            f_stoper1s.Interval = 1000;
            f_stoper1s.Tick += new System.EventHandler(f_stoper1s_Tick);
            // 
            // F_Glowne
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(82, 82, 82);
            ClientSize = new System.Drawing.Size(1272, 689);
            Controls.Add(f_panel_blokady);
            Controls.Add(menuBoczne1);
            Controls.Add(f_glowne_tab);
            DoubleBuffered = true;
            Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            Name = "F_Glowne";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Produkcja GT";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(F_Glowne_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(F_Glowne_FormClosed);
            Load += new System.EventHandler(F_Glowne_Load);
            Shown += new System.EventHandler(F_Glowne_Shown);
            Resize += new System.EventHandler(F_Glowne_Resize);
            MouseMove += new System.Windows.Forms.MouseEventHandler(F_Glowne_MouseMove);
            KeyDown += new System.Windows.Forms.KeyEventHandler(F_Glowne_KeyDown);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(F_Glowne_FormClosed1);
            Resize += new System.EventHandler(F_Glowne_Resize1);
            f_glowne_tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)f_tlo).EndInit();
            f_tlo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            f_Ra.ResumeLayout(false);
            f_Uz.ResumeLayout(false);
            f_Pr.ResumeLayout(false);
            f_St.ResumeLayout(false);
            f_Sr.ResumeLayout(false);
            f_Np.ResumeLayout(false);
            f_Zp.ResumeLayout(false);
            f_Ap.ResumeLayout(false);
            f_Aso.ResumeLayout(false);
            f_Cen.ResumeLayout(false);
            f_Adm.ResumeLayout(false);
            f_Pod.ResumeLayout(false);
            f_Opr.ResumeLayout(false);
            f_ECP.ResumeLayout(false);
            f_PrPr.ResumeLayout(false);
            f_BiDo.ResumeLayout(false);
            f_Ha30.ResumeLayout(false);
            menuBoczne1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)m_pasek).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)menuPrzyciskow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_panelDolny).EndInit();
            m_panelDolny.ResumeLayout(false);
            m_panelDolny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_pin).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_skrot).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)f_menu_logo).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)f_pin).EndInit();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            f_panel_blokady.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel8.ResumeLayout(false);
            tableLayoutPanel8.PerformLayout();
            ResumeLayout(false);
        }
    }
}
