namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    partial class Z_Parametry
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
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.p_Ogolne1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_Ogolne();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.p_Montazysta1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_Montazysta();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.p_Technolog1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_Technolog();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.p_Kadr1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_Kadr();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.p_Handlowy1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_Handlowy();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.p_Zaopatrzenie1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_Zaopatrzenie();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.p_BibliotekaDokumentow1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_BibliotekaDokumentow();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.p_ParkMaszyn1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_ParkMaszyn();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.p_SystemPowiadomien1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_SystemPowiadomien();
            this.xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
            this.p_Kolektory1 = new Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.P_Kolektory();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.xtraTabPage6.SuspendLayout();
            this.xtraTabPage7.SuspendLayout();
            this.xtraTabPage8.SuspendLayout();
            this.xtraTabPage9.SuspendLayout();
            this.xtraTabPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1140, 668);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // adGrupa1
            // 
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.CaptionImage = global::Produkcja.Properties.Resources.M_UstawieniaM;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa1.Controls.Add(this.xtraTabControl1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "Zakładka ustawienia i parametry";
            this.adGrupa1.Location = new System.Drawing.Point(3, 3);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Padding = new System.Windows.Forms.Padding(4, 5, 0, 0);
            this.adGrupa1.Size = new System.Drawing.Size(1134, 662);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Ustawienia i parametry";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Location = new System.Drawing.Point(6, 34);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1126, 626);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6,
            this.xtraTabPage7,
            this.xtraTabPage8,
            this.xtraTabPage9,
            this.xtraTabPage10});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.p_Ogolne1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.document_text_information_321;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage1.Text = "Parametry\ngłówne";
            // 
            // p_Ogolne1
            // 
            this.p_Ogolne1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Ogolne1.Location = new System.Drawing.Point(0, 0);
            this.p_Ogolne1.Name = "p_Ogolne1";
            this.p_Ogolne1.Size = new System.Drawing.Size(952, 620);
            this.p_Ogolne1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.p_Montazysta1);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.drill;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage2.Text = "Moduł\nKompletacja PLUS";
            // 
            // p_Montazysta1
            // 
            this.p_Montazysta1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Montazysta1.Location = new System.Drawing.Point(0, 0);
            this.p_Montazysta1.Name = "p_Montazysta1";
            this.p_Montazysta1.Size = new System.Drawing.Size(952, 620);
            this.p_Montazysta1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.p_Technolog1);
            this.xtraTabPage3.Image = global::Produkcja.Properties.Resources.hub32;
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage3.Text = "Moduł\nTechnologie PLUS";
            // 
            // p_Technolog1
            // 
            this.p_Technolog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Technolog1.Location = new System.Drawing.Point(0, 0);
            this.p_Technolog1.Name = "p_Technolog1";
            this.p_Technolog1.Size = new System.Drawing.Size(952, 620);
            this.p_Technolog1.TabIndex = 0;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.p_Kadr1);
            this.xtraTabPage4.Image = global::Produkcja.Properties.Resources.Management_Manager32;
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage4.Text = "Moduł\nZarządzanie PLUS";
            // 
            // p_Kadr1
            // 
            this.p_Kadr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Kadr1.Location = new System.Drawing.Point(0, 0);
            this.p_Kadr1.Name = "p_Kadr1";
            this.p_Kadr1.Size = new System.Drawing.Size(952, 620);
            this.p_Kadr1.TabIndex = 0;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.p_Handlowy1);
            this.xtraTabPage5.Image = global::Produkcja.Properties.Resources.Ecommerce_Tag_icon;
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage5.Text = "Moduł\nSprzedaż PLUS";
            // 
            // p_Handlowy1
            // 
            this.p_Handlowy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Handlowy1.Location = new System.Drawing.Point(0, 0);
            this.p_Handlowy1.Name = "p_Handlowy1";
            this.p_Handlowy1.Size = new System.Drawing.Size(952, 620);
            this.p_Handlowy1.TabIndex = 0;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.p_Zaopatrzenie1);
            this.xtraTabPage6.Image = global::Produkcja.Properties.Resources.box32;
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage6.Text = "Moduł\nMagazyny PLUS";
            // 
            // p_Zaopatrzenie1
            // 
            this.p_Zaopatrzenie1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Zaopatrzenie1.Location = new System.Drawing.Point(0, 0);
            this.p_Zaopatrzenie1.Name = "p_Zaopatrzenie1";
            this.p_Zaopatrzenie1.Size = new System.Drawing.Size(952, 620);
            this.p_Zaopatrzenie1.TabIndex = 0;
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.p_BibliotekaDokumentow1);
            this.xtraTabPage7.Image = global::Produkcja.Properties.Resources.Medicine_Wipes32;
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage7.Text = "Moduł\nDokumentacja PLUS";
            // 
            // p_BibliotekaDokumentow1
            // 
            this.p_BibliotekaDokumentow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_BibliotekaDokumentow1.Location = new System.Drawing.Point(0, 0);
            this.p_BibliotekaDokumentow1.Name = "p_BibliotekaDokumentow1";
            this.p_BibliotekaDokumentow1.Size = new System.Drawing.Size(952, 620);
            this.p_BibliotekaDokumentow1.TabIndex = 0;
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.p_ParkMaszyn1);
            this.xtraTabPage8.Image = global::Produkcja.Properties.Resources.document_text_information_321;
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage8.Text = "Moduł\nPark maszyn PLUS";
            // 
            // p_ParkMaszyn1
            // 
            this.p_ParkMaszyn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_ParkMaszyn1.Location = new System.Drawing.Point(0, 0);
            this.p_ParkMaszyn1.Name = "p_ParkMaszyn1";
            this.p_ParkMaszyn1.Size = new System.Drawing.Size(952, 620);
            this.p_ParkMaszyn1.TabIndex = 0;
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Controls.Add(this.p_SystemPowiadomien1);
            this.xtraTabPage9.Image = global::Produkcja.Properties.Resources.document_text_information_321;
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage9.Text = "Moduł\nPowiadomienia PLUS";
            // 
            // p_SystemPowiadomien1
            // 
            this.p_SystemPowiadomien1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_SystemPowiadomien1.Location = new System.Drawing.Point(0, 0);
            this.p_SystemPowiadomien1.Name = "p_SystemPowiadomien1";
            this.p_SystemPowiadomien1.Size = new System.Drawing.Size(952, 620);
            this.p_SystemPowiadomien1.TabIndex = 0;
            // 
            // xtraTabPage10
            // 
            this.xtraTabPage10.Controls.Add(this.p_Kolektory1);
            this.xtraTabPage10.Image = global::Produkcja.Properties.Resources.barcode_scanner32;
            this.xtraTabPage10.Name = "xtraTabPage10";
            this.xtraTabPage10.Size = new System.Drawing.Size(952, 620);
            this.xtraTabPage10.Text = "Moduł\nKolektory PLUS";
            // 
            // p_Kolektory1
            // 
            this.p_Kolektory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Kolektory1.Location = new System.Drawing.Point(0, 0);
            this.p_Kolektory1.Name = "p_Kolektory1";
            this.p_Kolektory1.Size = new System.Drawing.Size(952, 620);
            this.p_Kolektory1.TabIndex = 0;
            // 
            // Z_Parametry
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Parametry";
            this.Size = new System.Drawing.Size(1140, 668);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage6.ResumeLayout(false);
            this.xtraTabPage7.ResumeLayout(false);
            this.xtraTabPage8.ResumeLayout(false);
            this.xtraTabPage9.ResumeLayout(false);
            this.xtraTabPage10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
        private Parametry.P_Ogolne p_Ogolne1;
        private Parametry.P_Montazysta p_Montazysta1;
        private Parametry.P_Technolog p_Technolog1;
        private Parametry.P_Kadr p_Kadr1;
        private Parametry.P_Handlowy p_Handlowy1;
        private Parametry.P_Zaopatrzenie p_Zaopatrzenie1;
        private Parametry.P_BibliotekaDokumentow p_BibliotekaDokumentow1;
        private Parametry.P_ParkMaszyn p_ParkMaszyn1;
        private Parametry.P_SystemPowiadomien p_SystemPowiadomien1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
        private Parametry.P_Kolektory p_Kolektory1;
    }
}
