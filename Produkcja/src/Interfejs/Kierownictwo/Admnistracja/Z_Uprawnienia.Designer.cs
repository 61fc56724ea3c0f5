namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    partial class Z_Uprawnienia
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            adGrupa1 = new adKontrolki.adGrupa();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            p_DostepDoRaportow1 = new Uprawnienia.P_DostepDoRaportow();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            p_DostepyKierownikow1 = new Uprawnienia.P_DostepyKierownikow();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            p_DostepDoWynikówProdukcji1 = new Uprawnienia.P_DostepyBrygadzistow();
            xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            p_DostepyMagazynierow1 = new Uprawnienia.P_DostepyMagazynierow();
            xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            p_DostepDoECP1 = new Uprawnienia.P_DostepDoECP();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)adGrupa1).BeginInit();
            adGrupa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            xtraTabPage3.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            xtraTabPage4.SuspendLayout();
            xtraTabPage5.SuspendLayout();
            SuspendLayout();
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
            tableLayoutPanel1.Size = new System.Drawing.Size(1158, 625);
            tableLayoutPanel1.TabIndex = 1;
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
            adGrupa1.CaptionImage = Properties.Resources.M_DostepyM;
            adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            adGrupa1.Controls.Add(xtraTabControl1);
            adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            adGrupa1.HasloWiki = "";
            adGrupa1.Location = new System.Drawing.Point(3, 3);
            adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            adGrupa1.Name = "adGrupa1";
            adGrupa1.Padding = new System.Windows.Forms.Padding(4, 5, 0, 0);
            adGrupa1.Size = new System.Drawing.Size(1152, 619);
            adGrupa1.TabIndex = 1;
            adGrupa1.Text = "Uprawnienia i dostępy";
            adGrupa1.Zwiniety = false;
            adGrupa1.ZwinOdwrotneIkony = false;
            adGrupa1.ZwinRozwin = false;
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            xtraTabControl1.Location = new System.Drawing.Point(6, 34);
            xtraTabControl1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new System.Drawing.Size(1144, 583);
            xtraTabControl1.TabIndex = 0;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage3, xtraTabPage2, xtraTabPage4, xtraTabPage5 });
            xtraTabControl1.SelectedPageChanged += xtraTabControl1_SelectedPageChanged;
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(p_DostepDoRaportow1);
            xtraTabPage1.Image = Properties.Resources.document_text_information_321;
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(958, 577);
            xtraTabPage1.Text = "Dostęp\ndo Raportów";
            // 
            // p_DostepDoRaportow1
            // 
            p_DostepDoRaportow1.Dock = System.Windows.Forms.DockStyle.Fill;
            p_DostepDoRaportow1.Location = new System.Drawing.Point(0, 0);
            p_DostepDoRaportow1.Name = "p_DostepDoRaportow1";
            p_DostepDoRaportow1.Size = new System.Drawing.Size(958, 577);
            p_DostepDoRaportow1.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            xtraTabPage3.Controls.Add(p_DostepyKierownikow1);
            xtraTabPage3.Image = Properties.Resources.document_text_information_321;
            xtraTabPage3.Name = "xtraTabPage3";
            xtraTabPage3.Size = new System.Drawing.Size(958, 577);
            xtraTabPage3.Text = "Dostępy Kierowników";
            // 
            // p_DostepyKierownikow1
            // 
            p_DostepyKierownikow1.Dock = System.Windows.Forms.DockStyle.Fill;
            p_DostepyKierownikow1.Location = new System.Drawing.Point(0, 0);
            p_DostepyKierownikow1.Name = "p_DostepyKierownikow1";
            p_DostepyKierownikow1.Size = new System.Drawing.Size(958, 577);
            p_DostepyKierownikow1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(p_DostepDoWynikówProdukcji1);
            xtraTabPage2.Image = Properties.Resources.document_text_information_321;
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Size = new System.Drawing.Size(958, 577);
            xtraTabPage2.Text = "Dostępy Brygadzistów";
            // 
            // p_DostepDoWynikówProdukcji1
            // 
            p_DostepDoWynikówProdukcji1.Dock = System.Windows.Forms.DockStyle.Fill;
            p_DostepDoWynikówProdukcji1.Location = new System.Drawing.Point(0, 0);
            p_DostepDoWynikówProdukcji1.Name = "p_DostepDoWynikówProdukcji1";
            p_DostepDoWynikówProdukcji1.Size = new System.Drawing.Size(958, 577);
            p_DostepDoWynikówProdukcji1.TabIndex = 0;
            // 
            // xtraTabPage4
            // 
            xtraTabPage4.Controls.Add(p_DostepyMagazynierow1);
            xtraTabPage4.Image = Properties.Resources.document_text_information_321;
            xtraTabPage4.Name = "xtraTabPage4";
            xtraTabPage4.Size = new System.Drawing.Size(958, 577);
            xtraTabPage4.Text = "Dostępy Magazynierów";
            // 
            // p_DostepyMagazynierow1
            // 
            p_DostepyMagazynierow1.Dock = System.Windows.Forms.DockStyle.Fill;
            p_DostepyMagazynierow1.Location = new System.Drawing.Point(0, 0);
            p_DostepyMagazynierow1.Name = "p_DostepyMagazynierow1";
            p_DostepyMagazynierow1.Size = new System.Drawing.Size(958, 577);
            p_DostepyMagazynierow1.TabIndex = 0;
            // 
            // xtraTabPage5
            // 
            xtraTabPage5.Controls.Add(p_DostepDoECP1);
            xtraTabPage5.Image = Properties.Resources.document_text_information_32;
            xtraTabPage5.Name = "xtraTabPage5";
            xtraTabPage5.Size = new System.Drawing.Size(958, 577);
            xtraTabPage5.Text = "Dostęp do ECP";
            // 
            // p_DostepDoECP1
            // 
            p_DostepDoECP1.Dock = System.Windows.Forms.DockStyle.Fill;
            p_DostepDoECP1.Location = new System.Drawing.Point(0, 0);
            p_DostepDoECP1.Name = "p_DostepDoECP1";
            p_DostepDoECP1.Size = new System.Drawing.Size(958, 577);
            p_DostepDoECP1.TabIndex = 0;
            // 
            // Z_Uprawnienia
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            Name = "Z_Uprawnienia";
            Size = new System.Drawing.Size(1158, 625);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)adGrupa1).EndInit();
            adGrupa1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            xtraTabPage3.ResumeLayout(false);
            xtraTabPage2.ResumeLayout(false);
            xtraTabPage4.ResumeLayout(false);
            xtraTabPage5.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Uprawnienia.P_DostepDoRaportow p_DostepDoRaportow1;
        private Uprawnienia.P_DostepyBrygadzistow p_DostepDoWynikówProdukcji1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private Uprawnienia.P_DostepyKierownikow p_DostepyKierownikow1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private Uprawnienia.P_DostepyMagazynierow p_DostepyMagazynierow1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private Uprawnienia.P_DostepDoECP p_DostepDoECP1;
    }
}
