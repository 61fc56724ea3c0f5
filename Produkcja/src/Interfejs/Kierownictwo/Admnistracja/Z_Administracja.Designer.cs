namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    partial class Z_Administracja
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            z_Uzytkownicy1 = new Produkcja.Interfejs.Kierownictwo.Uzytkownicy.Z_Uzytkownicy();
            xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            z_Pracownicy1 = new Produkcja.Interfejs.Kierownictwo.Pracownicy.Z_Pracownicy();
            xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            z_StacjeRobocze1 = new Produkcja.Interfejs.Kierownictwo.StacjeRobocze.Z_StacjeRobocze();
            xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            z_Przerwy1 = new Produkcja.Interfejs.Kierownictwo.Przerwy.Z_Przerwy();
            xtraTabPage12 = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            z_HarmonogramFirmy1 = new Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy.Z_HarmonogramFirmy();
            xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            z_Modularze1 = new Produkcja.Interfejs.Kierownictwo.Uzytkownicy.Z_Modularze();
            xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
            z_Uprawnienia1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Z_Uprawnienia();
            xtraTabPage11 = new DevExpress.XtraTab.XtraTabPage();
            z_Stemple1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Z_Stemple();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            z_Serwisanci1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Z_Serwisanci();
            xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            z_Serwis1 = new Produkcja.Interfejs.Kierownictwo.Serwisanci.Z_Serwis();
            xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            z_Ustawienia1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Z_Parametry();
            adGrupa1 = new adKontrolki.adGrupa();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            z_NotatkiPracownika1 = new Produkcja.Interfejs.Kierownictwo.SlownikiProste.Z_NotatkiPracownika();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            xtraTabPage6.SuspendLayout();
            xtraTabPage4.SuspendLayout();
            xtraTabPage5.SuspendLayout();
            xtraTabPage12.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            xtraTabPage7.SuspendLayout();
            xtraTabPage10.SuspendLayout();
            xtraTabPage11.SuspendLayout();
            xtraTabPage3.SuspendLayout();
            xtraTabPage8.SuspendLayout();
            xtraTabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)adGrupa1).BeginInit();
            adGrupa1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(2, 29);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage2;
            xtraTabControl1.Size = new System.Drawing.Size(1140, 564);
            xtraTabControl1.TabIndex = 0;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage6, xtraTabPage4, xtraTabPage5, xtraTabPage12, xtraTabPage1, xtraTabPage2, xtraTabPage7, xtraTabPage10, xtraTabPage11, xtraTabPage3, xtraTabPage8, xtraTabPage9 });
            xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(z_Uzytkownicy1);
            xtraTabPage2.Image = Produkcja.Properties.Resources.M_UzytkownicyMD;
            xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage2.Text = "Użytkownicy";
            // 
            // z_Uzytkownicy1
            // 
            z_Uzytkownicy1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Uzytkownicy1.Location = new System.Drawing.Point(0, 0);
            z_Uzytkownicy1.Name = "z_Uzytkownicy1";
            z_Uzytkownicy1.Size = new System.Drawing.Size(1134, 524);
            z_Uzytkownicy1.TabIndex = 0;
            z_Uzytkownicy1.TylkoPodstawowi = false;
            // 
            // xtraTabPage6
            // 
            xtraTabPage6.Controls.Add(z_Pracownicy1);
            xtraTabPage6.Image = Produkcja.Properties.Resources.M_PracownicyMD;
            xtraTabPage6.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage6.Name = "xtraTabPage6";
            xtraTabPage6.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage6.Text = "Pracownicy";
            // 
            // z_Pracownicy1
            // 
            z_Pracownicy1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Pracownicy1.Location = new System.Drawing.Point(0, 0);
            z_Pracownicy1.Name = "z_Pracownicy1";
            z_Pracownicy1.Size = new System.Drawing.Size(1134, 524);
            z_Pracownicy1.TabIndex = 0;
            z_Pracownicy1.WidokPodstawowy = false;
            // 
            // xtraTabPage4
            // 
            xtraTabPage4.Controls.Add(z_StacjeRobocze1);
            xtraTabPage4.Image = Produkcja.Properties.Resources.M_StacjeRoboczeMD;
            xtraTabPage4.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage4.Name = "xtraTabPage4";
            xtraTabPage4.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage4.Text = "Stacje robocze";
            // 
            // z_StacjeRobocze1
            // 
            z_StacjeRobocze1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_StacjeRobocze1.Location = new System.Drawing.Point(0, 0);
            z_StacjeRobocze1.Name = "z_StacjeRobocze1";
            z_StacjeRobocze1.Size = new System.Drawing.Size(1134, 524);
            z_StacjeRobocze1.TabIndex = 0;
            // 
            // xtraTabPage5
            // 
            xtraTabPage5.Controls.Add(z_Przerwy1);
            xtraTabPage5.Image = Produkcja.Properties.Resources.M_PrzerwyMD;
            xtraTabPage5.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage5.Name = "xtraTabPage5";
            xtraTabPage5.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage5.Text = "Przerwy";
            // 
            // z_Przerwy1
            // 
            z_Przerwy1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Przerwy1.Location = new System.Drawing.Point(0, 0);
            z_Przerwy1.Name = "z_Przerwy1";
            z_Przerwy1.Size = new System.Drawing.Size(1134, 524);
            z_Przerwy1.TabIndex = 0;
            // 
            // xtraTabPage12
            // 
            xtraTabPage12.Controls.Add(z_NotatkiPracownika1);
            xtraTabPage12.Image = Produkcja.Properties.Resources.M_HarmonogramFirmyMD1;
            xtraTabPage12.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage12.Name = "xtraTabPage12";
            xtraTabPage12.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage12.Text = "Notatki pracownika";
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(z_HarmonogramFirmy1);
            xtraTabPage1.Image = Produkcja.Properties.Resources.M_HarmonogramFirmyMD;
            xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage1.Text = "Harmonogramy firmy";
            // 
            // z_HarmonogramFirmy1
            // 
            z_HarmonogramFirmy1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_HarmonogramFirmy1.Location = new System.Drawing.Point(0, 0);
            z_HarmonogramFirmy1.Name = "z_HarmonogramFirmy1";
            z_HarmonogramFirmy1.Size = new System.Drawing.Size(1134, 524);
            z_HarmonogramFirmy1.TabIndex = 0;
            // 
            // xtraTabPage7
            // 
            xtraTabPage7.Controls.Add(z_Modularze1);
            xtraTabPage7.Image = Produkcja.Properties.Resources.M_ModularzeMD;
            xtraTabPage7.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage7.Name = "xtraTabPage7";
            xtraTabPage7.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage7.Text = "Dostęp do modułów";
            // 
            // z_Modularze1
            // 
            z_Modularze1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Modularze1.Location = new System.Drawing.Point(0, 0);
            z_Modularze1.Name = "z_Modularze1";
            z_Modularze1.Size = new System.Drawing.Size(1134, 524);
            z_Modularze1.TabIndex = 0;
            // 
            // xtraTabPage10
            // 
            xtraTabPage10.Controls.Add(z_Uprawnienia1);
            xtraTabPage10.Image = Produkcja.Properties.Resources.M_DostepyMD;
            xtraTabPage10.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage10.Name = "xtraTabPage10";
            xtraTabPage10.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage10.Text = "Uprawnienia i dostępy";
            // 
            // z_Uprawnienia1
            // 
            z_Uprawnienia1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Uprawnienia1.Location = new System.Drawing.Point(0, 0);
            z_Uprawnienia1.Name = "z_Uprawnienia1";
            z_Uprawnienia1.Size = new System.Drawing.Size(1134, 524);
            z_Uprawnienia1.TabIndex = 0;
            // 
            // xtraTabPage11
            // 
            xtraTabPage11.Controls.Add(z_Stemple1);
            xtraTabPage11.Image = Produkcja.Properties.Resources.M_EwidencjaCzasowMD;
            xtraTabPage11.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage11.Name = "xtraTabPage11";
            xtraTabPage11.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage11.Text = "Stemple";
            // 
            // z_Stemple1
            // 
            z_Stemple1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Stemple1.Location = new System.Drawing.Point(0, 0);
            z_Stemple1.Name = "z_Stemple1";
            z_Stemple1.Size = new System.Drawing.Size(1134, 524);
            z_Stemple1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Controls.Add(z_Serwisanci1);
            xtraTabPage3.Image = Produkcja.Properties.Resources.M_SerwisanciMD;
            xtraTabPage3.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage3.Text = "Serwisanci";
            // 
            // z_Serwisanci1
            // 
            z_Serwisanci1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Serwisanci1.Location = new System.Drawing.Point(0, 0);
            z_Serwisanci1.Name = "z_Serwisanci1";
            z_Serwisanci1.Size = new System.Drawing.Size(1134, 524);
            z_Serwisanci1.TabIndex = 0;
            z_Serwisanci1.TylkoSerwisanci = false;
            // 
            // xtraTabPage8
            // 
            xtraTabPage8.Controls.Add(z_Serwis1);
            xtraTabPage8.Image = Produkcja.Properties.Resources.M_kontrolaMD;
            xtraTabPage8.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage8.Name = "xtraTabPage8";
            xtraTabPage8.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage8.Text = "Narzędzia serwisowe";
            // 
            // z_Serwis1
            // 
            z_Serwis1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Serwis1.Location = new System.Drawing.Point(0, 0);
            z_Serwis1.Name = "z_Serwis1";
            z_Serwis1.Size = new System.Drawing.Size(1134, 524);
            z_Serwis1.TabIndex = 0;
            // 
            // xtraTabPage9
            // 
            xtraTabPage9.Controls.Add(z_Ustawienia1);
            xtraTabPage9.Image = Produkcja.Properties.Resources.M_UstawieniaMD;
            xtraTabPage9.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            xtraTabPage9.Name = "xtraTabPage9";
            xtraTabPage9.Size = new System.Drawing.Size(1134, 524);
            xtraTabPage9.Text = "Ustawienia i parametry";
            // 
            // z_Ustawienia1
            // 
            z_Ustawienia1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_Ustawienia1.Location = new System.Drawing.Point(0, 0);
            z_Ustawienia1.Name = "z_Ustawienia1";
            z_Ustawienia1.Size = new System.Drawing.Size(1134, 524);
            z_Ustawienia1.TabIndex = 0;
            // 
            // adGrupa1
            // 
            adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            adGrupa1.Appearance.Options.UseBackColor = true;
            adGrupa1.Appearance.Options.UseFont = true;
            adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            adGrupa1.AppearanceCaption.Options.UseFont = true;
            adGrupa1.CaptionImage = Properties.Resources.M_Parametry_M;
            adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            adGrupa1.Controls.Add(xtraTabControl1);
            adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            adGrupa1.HasloWiki = "Zakładka_administracja";
            adGrupa1.Location = new System.Drawing.Point(3, 3);
            adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            adGrupa1.Name = "adGrupa1";
            adGrupa1.Size = new System.Drawing.Size(1144, 595);
            adGrupa1.TabIndex = 2;
            adGrupa1.Text = "Administracja";
            adGrupa1.Zwiniety = false;
            adGrupa1.ZwinOdwrotneIkony = false;
            adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(adGrupa1, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1150, 601);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // z_NotatkiPracownika1
            // 
            z_NotatkiPracownika1.Dock = System.Windows.Forms.DockStyle.Fill;
            z_NotatkiPracownika1.Location = new System.Drawing.Point(0, 0);
            z_NotatkiPracownika1.Name = "z_NotatkiPracownika1";
            z_NotatkiPracownika1.Size = new System.Drawing.Size(1134, 524);
            z_NotatkiPracownika1.TabIndex = 0;
            // 
            // Z_Administracja
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(tableLayoutPanel1);
            Name = "Z_Administracja";
            Size = new System.Drawing.Size(1150, 601);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage2.ResumeLayout(false);
            xtraTabPage6.ResumeLayout(false);
            xtraTabPage4.ResumeLayout(false);
            xtraTabPage5.ResumeLayout(false);
            xtraTabPage12.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage7.ResumeLayout(false);
            xtraTabPage10.ResumeLayout(false);
            xtraTabPage11.ResumeLayout(false);
            xtraTabPage3.ResumeLayout(false);
            xtraTabPage8.ResumeLayout(false);
            xtraTabPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)adGrupa1).EndInit();
            adGrupa1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy.Z_HarmonogramFirmy z_HarmonogramFirmy1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private Produkcja.Interfejs.Kierownictwo.Uzytkownicy.Z_Uzytkownicy z_Uzytkownicy1;
        private Produkcja.Interfejs.Kierownictwo.StacjeRobocze.Z_StacjeRobocze z_StacjeRobocze1;
        private Produkcja.Interfejs.Kierownictwo.Przerwy.Z_Przerwy z_Przerwy1;
        private Z_Serwisanci z_Serwisanci1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private Produkcja.Interfejs.Kierownictwo.Pracownicy.Z_Pracownicy z_Pracownicy1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private Produkcja.Interfejs.Kierownictwo.Uzytkownicy.Z_Modularze z_Modularze1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private Z_Parametry z_Ustawienia1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private Z_Uprawnienia z_Uprawnienia1;
        private Produkcja.Interfejs.Kierownictwo.Serwisanci.Z_Serwis z_Serwis1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
        private Z_Stemple z_Stemple1;

        DevExpress.XtraTab.XtraTabPage xtraTabPage12;
        private Produkcja.Interfejs.Kierownictwo.SlownikiProste.Z_NotatkiPracownika z_NotatkiPracownika1;
    }
}
