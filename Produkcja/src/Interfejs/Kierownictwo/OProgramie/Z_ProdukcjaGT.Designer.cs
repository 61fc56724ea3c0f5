namespace Produkcja.Interfejs.Kierownictwo.OProgramie
{
    partial class Z_ProdukcjaGT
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
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.adLabel9 = new adKontrolki.GridScheme.adLabel();
            this.f_wersja = new adKontrolki.GridScheme.adLabel();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.adLabel10 = new adKontrolki.GridScheme.adLabel();
            this.adLabel13 = new adKontrolki.GridScheme.adLabel();
            this.f_licencja = new adKontrolki.GridScheme.adLabel();
            this.adLabel12 = new adKontrolki.GridScheme.adLabel();
            this.f_licencjaDo = new adKontrolki.GridScheme.adLabel();
            this.adLabel14 = new adKontrolki.GridScheme.adLabel();
            this.adLabel17 = new adKontrolki.GridScheme.adLabel();
            this.adLabel18 = new adKontrolki.GridScheme.adLabel();
            this.adLabel19 = new adKontrolki.GridScheme.adLabel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.f_modulTechnolog = new adKontrolki.GridScheme.adLabel();
            this.f_modulZaopatrzenie = new adKontrolki.GridScheme.adLabel();
            this.f_modulKadry = new adKontrolki.GridScheme.adLabel();
            this.f_modulHandlowiec = new adKontrolki.GridScheme.adLabel();
            this.f_dodajLicencje = new adKontrolki.GridScheme.adLinkLabel();
            this.adLabel15 = new adKontrolki.GridScheme.adLabel();
            this.adLabel16 = new adKontrolki.GridScheme.adLabel();
            this.f_opiekun = new adKontrolki.GridScheme.adLabel();
            this.adLabel6 = new adKontrolki.GridScheme.adLabel();
            this.adLabel7 = new adKontrolki.GridScheme.adLabel();
            this.adLabel8 = new adKontrolki.GridScheme.adLabel();
            this.f_opiekun_email = new System.Windows.Forms.LinkLabel();
            this.f_opiekun_tel = new adKontrolki.GridScheme.adLabel();
            this.f_opiekun_www = new System.Windows.Forms.LinkLabel();
            this.f_podmiot = new adKontrolki.GridScheme.adLabel();
            this.adLabel20 = new adKontrolki.GridScheme.adLabel();
            this.adLabel21 = new adKontrolki.GridScheme.adLabel();
            this.adLabel22 = new adKontrolki.GridScheme.adLabel();
            this.f_podmiot_tel = new adKontrolki.GridScheme.adLabel();
            this.f_podmiot_www = new System.Windows.Forms.LinkLabel();
            this.f_podmiot_nip = new adKontrolki.GridScheme.adLabel();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.f_modulBibliotekaDokumentow = new adKontrolki.GridScheme.adLabel();
            this.adLabel5 = new adKontrolki.GridScheme.adLabel();
            this.f_modulMontazysta = new adKontrolki.GridScheme.adLabel();
            this.adLabel11 = new adKontrolki.GridScheme.adLabel();
            this.adLabel23 = new adKontrolki.GridScheme.adLabel();
            this.f_modulSystemPowiadomien = new adKontrolki.GridScheme.adLabel();
            this.f_modulParkMaszyn = new adKontrolki.GridScheme.adLabel();
            this.adPomoc1 = new adKontrolki.adPomoc();
            this.adPomoc2 = new adKontrolki.adPomoc();
            this.adPomoc3 = new adKontrolki.adPomoc();
            this.adPomoc4 = new adKontrolki.adPomoc();
            this.adPomoc5 = new adKontrolki.adPomoc();
            this.adPomoc6 = new adKontrolki.adPomoc();
            this.adPomoc8 = new adKontrolki.adPomoc();
            this.adLabel24 = new adKontrolki.GridScheme.adLabel();
            this.adPomoc7 = new adKontrolki.adPomoc();
            this.adPomoc9 = new adKontrolki.adPomoc();
            this.adLabel25 = new adKontrolki.GridScheme.adLabel();
            this.f_modulKolektory = new adKontrolki.GridScheme.adLabel();
            this.adLabel26 = new adKontrolki.GridScheme.adLabel();
            this.f_baza = new adKontrolki.GridScheme.adLabel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.listaZmian1 = new ListaZmian();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.listaZmian301 = new ListaZmian30();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.listaZmian201 = new ListaZmian20();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.listaZmian101 = new ListaZmian10();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.listaZmian002 = new ListaZmian00();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 286F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1000, 597);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa3.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point(3, 3);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size(994, 280);
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "Informacje podstawowe i kontakt";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.adLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adLabel9, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.f_wersja, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.adLabel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel10, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel13, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_licencja, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.adLabel12, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_licencjaDo, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.adLabel14, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.adLabel17, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel18, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.adLabel19, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.adLabel3, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.f_modulTechnolog, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_modulZaopatrzenie, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_modulKadry, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_modulHandlowiec, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.f_dodajLicencje, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel15, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.adLabel16, 4, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_opiekun, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.adLabel6, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.adLabel7, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.adLabel8, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_opiekun_email, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.f_opiekun_tel, 5, 9);
            this.tableLayoutPanel1.Controls.Add(this.f_opiekun_www, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_podmiot, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.adLabel20, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.adLabel21, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.adLabel22, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_podmiot_tel, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.f_podmiot_www, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.f_podmiot_nip, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.adLabel4, 7, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_modulBibliotekaDokumentow, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.adLabel5, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_modulMontazysta, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel11, 7, 4);
            this.tableLayoutPanel1.Controls.Add(this.adLabel23, 7, 5);
            this.tableLayoutPanel1.Controls.Add(this.f_modulSystemPowiadomien, 8, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_modulParkMaszyn, 8, 5);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc2, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc3, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc4, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc5, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc6, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc8, 6, 5);
            this.tableLayoutPanel1.Controls.Add(this.adLabel24, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc7, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.adPomoc9, 6, 6);
            this.tableLayoutPanel1.Controls.Add(this.adLabel25, 7, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_modulKolektory, 8, 6);
            this.tableLayoutPanel1.Controls.Add(this.adLabel26, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.f_baza, 1, 11);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(990, 254);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(3, 6);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(126, 16);
            this.adLabel1.TabIndex = 0;
            this.adLabel1.Text = "Wersja programu:";
            // 
            // adLabel9
            // 
            this.adLabel9.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.adLabel9, 3);
            this.adLabel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.adLabel9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel9.Location = new System.Drawing.Point(3, 240);
            this.adLabel9.Name = "adLabel9";
            this.adLabel9.Size = new System.Drawing.Size(452, 14);
            this.adLabel9.TabIndex = 1;
            this.adLabel9.Text = "Produkcja GT, Copyright © 2015-2023 Syvazo S.A.";
            // 
            // f_wersja
            // 
            this.f_wersja.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_wersja, 2);
            this.f_wersja.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wersja.Location = new System.Drawing.Point(164, 6);
            this.f_wersja.Name = "f_wersja";
            this.f_wersja.Size = new System.Drawing.Size(157, 16);
            this.f_wersja.TabIndex = 0;
            this.f_wersja.Text = "1.04.00 z dnia 12.12.2012";
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new System.Drawing.Point(3, 24);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Size = new System.Drawing.Size(124, 16);
            this.adLabel2.TabIndex = 0;
            this.adLabel2.Text = "Wersja dostępna:";
            // 
            // adLabel10
            // 
            this.adLabel10.AutoSize = true;
            this.adLabel10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel10.Location = new System.Drawing.Point(164, 24);
            this.adLabel10.Name = "adLabel10";
            this.adLabel10.Size = new System.Drawing.Size(13, 16);
            this.adLabel10.TabIndex = 0;
            this.adLabel10.Text = "-";
            this.adLabel10.Click += new System.EventHandler(this.adLabel10_Click);
            // 
            // adLabel13
            // 
            this.adLabel13.AutoSize = true;
            this.adLabel13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel13.Location = new System.Drawing.Point(3, 47);
            this.adLabel13.Name = "adLabel13";
            this.adLabel13.Size = new System.Drawing.Size(65, 16);
            this.adLabel13.TabIndex = 4;
            this.adLabel13.Text = "Licencja:";
            // 
            // f_licencja
            // 
            this.f_licencja.AutoSize = true;
            this.f_licencja.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_licencja.Location = new System.Drawing.Point(164, 47);
            this.f_licencja.Name = "f_licencja";
            this.f_licencja.Size = new System.Drawing.Size(29, 16);
            this.f_licencja.TabIndex = 4;
            this.f_licencja.Text = "ZZZ";
            // 
            // adLabel12
            // 
            this.adLabel12.AutoSize = true;
            this.adLabel12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel12.Location = new System.Drawing.Point(3, 70);
            this.adLabel12.Name = "adLabel12";
            this.adLabel12.Size = new System.Drawing.Size(154, 16);
            this.adLabel12.TabIndex = 4;
            this.adLabel12.Text = "Abonament ważny do:";
            // 
            // f_licencjaDo
            // 
            this.f_licencjaDo.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_licencjaDo, 2);
            this.f_licencjaDo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_licencjaDo.Location = new System.Drawing.Point(164, 70);
            this.f_licencjaDo.Name = "f_licencjaDo";
            this.f_licencjaDo.Size = new System.Drawing.Size(72, 16);
            this.f_licencjaDo.TabIndex = 4;
            this.f_licencjaDo.Text = "01.01.2000";
            // 
            // adLabel14
            // 
            this.adLabel14.AutoSize = true;
            this.adLabel14.Enabled = false;
            this.adLabel14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel14.Location = new System.Drawing.Point(486, 6);
            this.adLabel14.Name = "adLabel14";
            this.adLabel14.Size = new System.Drawing.Size(60, 16);
            this.adLabel14.TabIndex = 4;
            this.adLabel14.Text = "Moduły:";
            // 
            // adLabel17
            // 
            this.adLabel17.AutoSize = true;
            this.adLabel17.Enabled = false;
            this.adLabel17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel17.Location = new System.Drawing.Point(486, 24);
            this.adLabel17.Name = "adLabel17";
            this.adLabel17.Size = new System.Drawing.Size(115, 16);
            this.adLabel17.TabIndex = 4;
            this.adLabel17.Text = "-Technologie PLUS";
            this.adLabel17.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // adLabel18
            // 
            this.adLabel18.AutoSize = true;
            this.adLabel18.Enabled = false;
            this.adLabel18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel18.Location = new System.Drawing.Point(486, 47);
            this.adLabel18.Name = "adLabel18";
            this.adLabel18.Size = new System.Drawing.Size(102, 16);
            this.adLabel18.TabIndex = 4;
            this.adLabel18.Text = "-Magazyny PLUS";
            // 
            // adLabel19
            // 
            this.adLabel19.AutoSize = true;
            this.adLabel19.Enabled = false;
            this.adLabel19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel19.Location = new System.Drawing.Point(486, 70);
            this.adLabel19.Name = "adLabel19";
            this.adLabel19.Size = new System.Drawing.Size(115, 16);
            this.adLabel19.TabIndex = 4;
            this.adLabel19.Text = "-Zarządzanie PLUS";
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Enabled = false;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(486, 93);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new System.Drawing.Size(99, 16);
            this.adLabel3.TabIndex = 4;
            this.adLabel3.Text = "-Sprzedaż PLUS";
            // 
            // f_modulTechnolog
            // 
            this.f_modulTechnolog.AutoSize = true;
            this.f_modulTechnolog.Enabled = false;
            this.f_modulTechnolog.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulTechnolog.Location = new System.Drawing.Point(636, 24);
            this.f_modulTechnolog.Name = "f_modulTechnolog";
            this.f_modulTechnolog.Size = new System.Drawing.Size(33, 16);
            this.f_modulTechnolog.TabIndex = 4;
            this.f_modulTechnolog.Text = "brak";
            this.f_modulTechnolog.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulZaopatrzenie
            // 
            this.f_modulZaopatrzenie.AutoSize = true;
            this.f_modulZaopatrzenie.Enabled = false;
            this.f_modulZaopatrzenie.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulZaopatrzenie.Location = new System.Drawing.Point(636, 47);
            this.f_modulZaopatrzenie.Name = "f_modulZaopatrzenie";
            this.f_modulZaopatrzenie.Size = new System.Drawing.Size(33, 16);
            this.f_modulZaopatrzenie.TabIndex = 4;
            this.f_modulZaopatrzenie.Text = "brak";
            this.f_modulZaopatrzenie.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulKadry
            // 
            this.f_modulKadry.AutoSize = true;
            this.f_modulKadry.Enabled = false;
            this.f_modulKadry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulKadry.Location = new System.Drawing.Point(636, 70);
            this.f_modulKadry.Name = "f_modulKadry";
            this.f_modulKadry.Size = new System.Drawing.Size(33, 16);
            this.f_modulKadry.TabIndex = 4;
            this.f_modulKadry.Text = "brak";
            this.f_modulKadry.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulHandlowiec
            // 
            this.f_modulHandlowiec.AutoSize = true;
            this.f_modulHandlowiec.Enabled = false;
            this.f_modulHandlowiec.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulHandlowiec.Location = new System.Drawing.Point(636, 93);
            this.f_modulHandlowiec.Name = "f_modulHandlowiec";
            this.f_modulHandlowiec.Size = new System.Drawing.Size(33, 16);
            this.f_modulHandlowiec.TabIndex = 4;
            this.f_modulHandlowiec.Text = "brak";
            this.f_modulHandlowiec.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_dodajLicencje
            // 
            this.f_dodajLicencje.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.f_dodajLicencje.AutoSize = true;
            this.f_dodajLicencje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dodajLicencje.Enabled = false;
            this.f_dodajLicencje.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dodajLicencje.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_dodajLicencje.Location = new System.Drawing.Point(249, 24);
            this.f_dodajLicencje.Name = "f_dodajLicencje";
            this.f_dodajLicencje.Size = new System.Drawing.Size(206, 23);
            this.f_dodajLicencje.TabIndex = 5;
            this.f_dodajLicencje.TabStop = true;
            this.f_dodajLicencje.Text = "Dodaj licencję";
            this.f_dodajLicencje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.f_dodajLicencje.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.f_dodajLicencje_LinkClicked);
            // 
            // adLabel15
            // 
            this.adLabel15.AutoSize = true;
            this.adLabel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.adLabel15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel15.Location = new System.Drawing.Point(3, 123);
            this.adLabel15.Name = "adLabel15";
            this.adLabel15.Size = new System.Drawing.Size(155, 16);
            this.adLabel15.TabIndex = 0;
            this.adLabel15.Text = "Podmiot:";
            // 
            // adLabel16
            // 
            this.adLabel16.AutoSize = true;
            this.adLabel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.adLabel16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel16.Location = new System.Drawing.Point(486, 123);
            this.adLabel16.Name = "adLabel16";
            this.adLabel16.Size = new System.Drawing.Size(144, 16);
            this.adLabel16.TabIndex = 0;
            this.adLabel16.Text = "Opiekun:";
            this.adLabel16.Click += new System.EventHandler(this.adLabel16_Click);
            // 
            // f_opiekun
            // 
            this.f_opiekun.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_opiekun, 5);
            this.f_opiekun.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_opiekun.Location = new System.Drawing.Point(486, 139);
            this.f_opiekun.Name = "f_opiekun";
            this.f_opiekun.Size = new System.Drawing.Size(298, 18);
            this.f_opiekun.TabIndex = 0;
            this.f_opiekun.Text = "Syvazo S.A. Przykładowa 1, 00-000 Miasto";
            // 
            // adLabel6
            // 
            this.adLabel6.AutoSize = true;
            this.adLabel6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel6.Location = new System.Drawing.Point(486, 157);
            this.adLabel6.Name = "adLabel6";
            this.adLabel6.Size = new System.Drawing.Size(44, 16);
            this.adLabel6.TabIndex = 0;
            this.adLabel6.Text = "Email:";
            // 
            // adLabel7
            // 
            this.adLabel7.AutoSize = true;
            this.adLabel7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel7.Location = new System.Drawing.Point(486, 175);
            this.adLabel7.Name = "adLabel7";
            this.adLabel7.Size = new System.Drawing.Size(56, 16);
            this.adLabel7.TabIndex = 0;
            this.adLabel7.Text = "Telefon:";
            // 
            // adLabel8
            // 
            this.adLabel8.AutoSize = true;
            this.adLabel8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel8.Location = new System.Drawing.Point(486, 193);
            this.adLabel8.Name = "adLabel8";
            this.adLabel8.Size = new System.Drawing.Size(49, 16);
            this.adLabel8.TabIndex = 1;
            this.adLabel8.Text = "WWW:";
            // 
            // f_opiekun_email
            // 
            this.f_opiekun_email.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_opiekun_email, 4);
            this.f_opiekun_email.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_opiekun_email.Location = new System.Drawing.Point(636, 157);
            this.f_opiekun_email.Name = "f_opiekun_email";
            this.f_opiekun_email.Size = new System.Drawing.Size(105, 16);
            this.f_opiekun_email.TabIndex = 2;
            this.f_opiekun_email.TabStop = true;
            this.f_opiekun_email.Text = "biuro@syvazo.example";
            this.f_opiekun_email.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // f_opiekun_tel
            // 
            this.f_opiekun_tel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_opiekun_tel, 4);
            this.f_opiekun_tel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_opiekun_tel.Location = new System.Drawing.Point(636, 175);
            this.f_opiekun_tel.Name = "f_opiekun_tel";
            this.f_opiekun_tel.Size = new System.Drawing.Size(83, 16);
            this.f_opiekun_tel.TabIndex = 3;
            this.f_opiekun_tel.Text = "00 000 00 000";
            // 
            // f_opiekun_www
            // 
            this.f_opiekun_www.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_opiekun_www, 4);
            this.f_opiekun_www.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_opiekun_www.Location = new System.Drawing.Point(636, 193);
            this.f_opiekun_www.Name = "f_opiekun_www";
            this.f_opiekun_www.Size = new System.Drawing.Size(146, 16);
            this.f_opiekun_www.TabIndex = 2;
            this.f_opiekun_www.TabStop = true;
            this.f_opiekun_www.Text = "https://www.syvazo.example/";
            this.f_opiekun_www.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // f_podmiot
            // 
            this.f_podmiot.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_podmiot, 3);
            this.f_podmiot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podmiot.Location = new System.Drawing.Point(3, 139);
            this.f_podmiot.Name = "f_podmiot";
            this.f_podmiot.Size = new System.Drawing.Size(298, 18);
            this.f_podmiot.TabIndex = 0;
            this.f_podmiot.Text = "Syvazo S.A. Przykładowa 1, 00-000 Miasto";
            // 
            // adLabel20
            // 
            this.adLabel20.AutoSize = true;
            this.adLabel20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel20.Location = new System.Drawing.Point(3, 157);
            this.adLabel20.Name = "adLabel20";
            this.adLabel20.Size = new System.Drawing.Size(32, 16);
            this.adLabel20.TabIndex = 0;
            this.adLabel20.Text = "NIP:";
            // 
            // adLabel21
            // 
            this.adLabel21.AutoSize = true;
            this.adLabel21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel21.Location = new System.Drawing.Point(3, 175);
            this.adLabel21.Name = "adLabel21";
            this.adLabel21.Size = new System.Drawing.Size(56, 16);
            this.adLabel21.TabIndex = 0;
            this.adLabel21.Text = "Telefon:";
            // 
            // adLabel22
            // 
            this.adLabel22.AutoSize = true;
            this.adLabel22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel22.Location = new System.Drawing.Point(3, 193);
            this.adLabel22.Name = "adLabel22";
            this.adLabel22.Size = new System.Drawing.Size(49, 16);
            this.adLabel22.TabIndex = 1;
            this.adLabel22.Text = "WWW:";
            // 
            // f_podmiot_tel
            // 
            this.f_podmiot_tel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_podmiot_tel, 2);
            this.f_podmiot_tel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podmiot_tel.Location = new System.Drawing.Point(164, 175);
            this.f_podmiot_tel.Name = "f_podmiot_tel";
            this.f_podmiot_tel.Size = new System.Drawing.Size(83, 16);
            this.f_podmiot_tel.TabIndex = 3;
            this.f_podmiot_tel.Text = "00 000 00 000";
            // 
            // f_podmiot_www
            // 
            this.f_podmiot_www.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_podmiot_www, 2);
            this.f_podmiot_www.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podmiot_www.Location = new System.Drawing.Point(164, 193);
            this.f_podmiot_www.Name = "f_podmiot_www";
            this.f_podmiot_www.Size = new System.Drawing.Size(146, 16);
            this.f_podmiot_www.TabIndex = 2;
            this.f_podmiot_www.TabStop = true;
            this.f_podmiot_www.Text = "https://www.syvazo.example/";
            this.f_podmiot_www.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // f_podmiot_nip
            // 
            this.f_podmiot_nip.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_podmiot_nip, 2);
            this.f_podmiot_nip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podmiot_nip.Location = new System.Drawing.Point(164, 157);
            this.f_podmiot_nip.Name = "f_podmiot_nip";
            this.f_podmiot_nip.Size = new System.Drawing.Size(83, 16);
            this.f_podmiot_nip.TabIndex = 3;
            this.f_podmiot_nip.Text = "00 000 00 000";
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Enabled = false;
            this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new System.Drawing.Point(751, 47);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Size = new System.Drawing.Size(127, 16);
            this.adLabel4.TabIndex = 4;
            this.adLabel4.Text = "-Dokumentacja PLUS";
            this.adLabel4.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulBibliotekaDokumentow
            // 
            this.f_modulBibliotekaDokumentow.AutoSize = true;
            this.f_modulBibliotekaDokumentow.Enabled = false;
            this.f_modulBibliotekaDokumentow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulBibliotekaDokumentow.Location = new System.Drawing.Point(901, 47);
            this.f_modulBibliotekaDokumentow.Name = "f_modulBibliotekaDokumentow";
            this.f_modulBibliotekaDokumentow.Size = new System.Drawing.Size(33, 16);
            this.f_modulBibliotekaDokumentow.TabIndex = 4;
            this.f_modulBibliotekaDokumentow.Text = "brak";
            this.f_modulBibliotekaDokumentow.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // adLabel5
            // 
            this.adLabel5.AutoSize = true;
            this.adLabel5.Enabled = false;
            this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel5.Location = new System.Drawing.Point(751, 24);
            this.adLabel5.Name = "adLabel5";
            this.adLabel5.Size = new System.Drawing.Size(116, 16);
            this.adLabel5.TabIndex = 4;
            this.adLabel5.Text = "-Kompletacja PLUS";
            this.adLabel5.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulMontazysta
            // 
            this.f_modulMontazysta.AutoSize = true;
            this.f_modulMontazysta.Enabled = false;
            this.f_modulMontazysta.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulMontazysta.Location = new System.Drawing.Point(901, 24);
            this.f_modulMontazysta.Name = "f_modulMontazysta";
            this.f_modulMontazysta.Size = new System.Drawing.Size(33, 16);
            this.f_modulMontazysta.TabIndex = 4;
            this.f_modulMontazysta.Text = "brak";
            this.f_modulMontazysta.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // adLabel11
            // 
            this.adLabel11.AutoSize = true;
            this.adLabel11.Enabled = false;
            this.adLabel11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel11.Location = new System.Drawing.Point(751, 70);
            this.adLabel11.Name = "adLabel11";
            this.adLabel11.Size = new System.Drawing.Size(132, 16);
            this.adLabel11.TabIndex = 4;
            this.adLabel11.Text = "-Powiadomienia PLUS";
            this.adLabel11.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // adLabel23
            // 
            this.adLabel23.AutoSize = true;
            this.adLabel23.Enabled = false;
            this.adLabel23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel23.Location = new System.Drawing.Point(751, 93);
            this.adLabel23.Name = "adLabel23";
            this.adLabel23.Size = new System.Drawing.Size(118, 16);
            this.adLabel23.TabIndex = 4;
            this.adLabel23.Text = "-Park maszyn PLUS";
            this.adLabel23.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulSystemPowiadomien
            // 
            this.f_modulSystemPowiadomien.AutoSize = true;
            this.f_modulSystemPowiadomien.Enabled = false;
            this.f_modulSystemPowiadomien.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulSystemPowiadomien.Location = new System.Drawing.Point(901, 70);
            this.f_modulSystemPowiadomien.Name = "f_modulSystemPowiadomien";
            this.f_modulSystemPowiadomien.Size = new System.Drawing.Size(33, 16);
            this.f_modulSystemPowiadomien.TabIndex = 4;
            this.f_modulSystemPowiadomien.Text = "brak";
            this.f_modulSystemPowiadomien.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulParkMaszyn
            // 
            this.f_modulParkMaszyn.AutoSize = true;
            this.f_modulParkMaszyn.Enabled = false;
            this.f_modulParkMaszyn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulParkMaszyn.Location = new System.Drawing.Point(901, 93);
            this.f_modulParkMaszyn.Name = "f_modulParkMaszyn";
            this.f_modulParkMaszyn.Size = new System.Drawing.Size(33, 16);
            this.f_modulParkMaszyn.TabIndex = 4;
            this.f_modulParkMaszyn.Text = "brak";
            this.f_modulParkMaszyn.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // adPomoc1
            // 
            this.adPomoc1.HasloWiki = "Technologie_PLUS";
            this.adPomoc1.Location = new System.Drawing.Point(458, 24);
            this.adPomoc1.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc1.Name = "adPomoc1";
            this.adPomoc1.Size = new System.Drawing.Size(23, 23);
            this.adPomoc1.TabIndex = 6;
            // 
            // adPomoc2
            // 
            this.adPomoc2.HasloWiki = "Magazyny_PLUS";
            this.adPomoc2.Location = new System.Drawing.Point(458, 47);
            this.adPomoc2.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc2.Name = "adPomoc2";
            this.adPomoc2.Size = new System.Drawing.Size(23, 23);
            this.adPomoc2.TabIndex = 6;
            // 
            // adPomoc3
            // 
            this.adPomoc3.HasloWiki = "Zarządzanie_PLUS";
            this.adPomoc3.Location = new System.Drawing.Point(458, 70);
            this.adPomoc3.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc3.Name = "adPomoc3";
            this.adPomoc3.Size = new System.Drawing.Size(23, 23);
            this.adPomoc3.TabIndex = 6;
            // 
            // adPomoc4
            // 
            this.adPomoc4.HasloWiki = "Sprzedaż_PLUS";
            this.adPomoc4.Location = new System.Drawing.Point(458, 93);
            this.adPomoc4.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc4.Name = "adPomoc4";
            this.adPomoc4.Size = new System.Drawing.Size(23, 23);
            this.adPomoc4.TabIndex = 6;
            // 
            // adPomoc5
            // 
            this.adPomoc5.HasloWiki = "Kompletacja_PLUS";
            this.adPomoc5.Location = new System.Drawing.Point(723, 24);
            this.adPomoc5.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc5.Name = "adPomoc5";
            this.adPomoc5.Size = new System.Drawing.Size(23, 23);
            this.adPomoc5.TabIndex = 6;
            // 
            // adPomoc6
            // 
            this.adPomoc6.HasloWiki = "Dokumentacja_PLUS";
            this.adPomoc6.Location = new System.Drawing.Point(723, 47);
            this.adPomoc6.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc6.Name = "adPomoc6";
            this.adPomoc6.Size = new System.Drawing.Size(23, 23);
            this.adPomoc6.TabIndex = 6;
            // 
            // adPomoc8
            // 
            this.adPomoc8.HasloWiki = "Park_maszyn_PLUS";
            this.adPomoc8.Location = new System.Drawing.Point(723, 93);
            this.adPomoc8.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc8.Name = "adPomoc8";
            this.adPomoc8.Size = new System.Drawing.Size(23, 23);
            this.adPomoc8.TabIndex = 6;
            // 
            // adLabel24
            // 
            this.adLabel24.AutoSize = true;
            this.adLabel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.adLabel24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel24.ForeColor = System.Drawing.Color.DarkGray;
            this.adLabel24.Location = new System.Drawing.Point(249, 47);
            this.adLabel24.Name = "adLabel24";
            this.adLabel24.Size = new System.Drawing.Size(206, 13);
            this.adLabel24.TabIndex = 0;
            this.adLabel24.Text = "(tylko serwisant)";
            this.adLabel24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // adPomoc7
            // 
            this.adPomoc7.HasloWiki = "Powiadomienia_PLUS";
            this.adPomoc7.Location = new System.Drawing.Point(723, 70);
            this.adPomoc7.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc7.Name = "adPomoc7";
            this.adPomoc7.Size = new System.Drawing.Size(23, 23);
            this.adPomoc7.TabIndex = 6;
            // 
            // adPomoc9
            // 
            this.adPomoc9.HasloWiki = "Kolektory_PLUS";
            this.adPomoc9.Location = new System.Drawing.Point(723, 116);
            this.adPomoc9.Margin = new System.Windows.Forms.Padding(0);
            this.adPomoc9.Name = "adPomoc9";
            this.adPomoc9.Size = new System.Drawing.Size(23, 23);
            this.adPomoc9.TabIndex = 6;
            // 
            // adLabel25
            // 
            this.adLabel25.AutoSize = true;
            this.adLabel25.Enabled = false;
            this.adLabel25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel25.Location = new System.Drawing.Point(751, 116);
            this.adLabel25.Name = "adLabel25";
            this.adLabel25.Size = new System.Drawing.Size(98, 16);
            this.adLabel25.TabIndex = 4;
            this.adLabel25.Text = "-Kolektory PLUS";
            this.adLabel25.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // f_modulKolektory
            // 
            this.f_modulKolektory.AutoSize = true;
            this.f_modulKolektory.Enabled = false;
            this.f_modulKolektory.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_modulKolektory.Location = new System.Drawing.Point(901, 116);
            this.f_modulKolektory.Name = "f_modulKolektory";
            this.f_modulKolektory.Size = new System.Drawing.Size(33, 16);
            this.f_modulKolektory.TabIndex = 4;
            this.f_modulKolektory.Text = "brak";
            this.f_modulKolektory.Click += new System.EventHandler(this.adLabel17_Click);
            // 
            // adLabel26
            // 
            this.adLabel26.AutoSize = true;
            this.adLabel26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel26.Location = new System.Drawing.Point(3, 211);
            this.adLabel26.Name = "adLabel26";
            this.adLabel26.Size = new System.Drawing.Size(84, 16);
            this.adLabel26.TabIndex = 1;
            this.adLabel26.Text = "Baza danych:";
            // 
            // f_baza
            // 
            this.f_baza.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_baza, 8);
            this.f_baza.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_baza.Location = new System.Drawing.Point(164, 211);
            this.f_baza.Name = "f_baza";
            this.f_baza.Size = new System.Drawing.Size(83, 16);
            this.f_baza.TabIndex = 3;
            this.f_baza.Text = "00 000 00 000";
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa2.Controls.Add(this.adXtraTabControl1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 289);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(994, 305);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Lista zmian";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // adXtraTabControl1
            // 
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Location = new System.Drawing.Point(2, 24);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.adXtraTabControl1.Size = new System.Drawing.Size(990, 279);
            this.adXtraTabControl1.TabIndex = 0;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.listaZmian1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(984, 251);
            this.xtraTabPage1.Text = "Ostatnie zmiany";
            // 
            // listaZmian1
            // 
            this.listaZmian1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listaZmian1.Location = new System.Drawing.Point(0, 0);
            this.listaZmian1.Name = "listaZmian1";
            this.listaZmian1.Size = new System.Drawing.Size(984, 251);
            this.listaZmian1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.listaZmian301);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(984, 251);
            this.xtraTabPage2.Text = "Wersja 1.30-1.39";
            // 
            // listaZmian301
            // 
            this.listaZmian301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listaZmian301.Location = new System.Drawing.Point(0, 0);
            this.listaZmian301.Name = "listaZmian301";
            this.listaZmian301.Size = new System.Drawing.Size(984, 251);
            this.listaZmian301.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.listaZmian201);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(984, 251);
            this.xtraTabPage3.Text = "Wersja 1.20-1.29";
            // 
            // listaZmian201
            // 
            this.listaZmian201.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listaZmian201.Location = new System.Drawing.Point(0, 0);
            this.listaZmian201.Name = "listaZmian201";
            this.listaZmian201.Size = new System.Drawing.Size(984, 251);
            this.listaZmian201.TabIndex = 0;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.listaZmian101);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(984, 251);
            this.xtraTabPage4.Text = "Wersja 1.10-1.19";
            // 
            // listaZmian101
            // 
            this.listaZmian101.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listaZmian101.Location = new System.Drawing.Point(0, 0);
            this.listaZmian101.Name = "listaZmian101";
            this.listaZmian101.Size = new System.Drawing.Size(984, 251);
            this.listaZmian101.TabIndex = 0;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.listaZmian002);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(984, 251);
            this.xtraTabPage5.Text = "Wersja 1.00-1.09";
            // 
            // listaZmian002
            // 
            this.listaZmian002.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listaZmian002.Location = new System.Drawing.Point(0, 0);
            this.listaZmian002.Name = "listaZmian002";
            this.listaZmian002.Size = new System.Drawing.Size(984, 251);
            this.listaZmian002.TabIndex = 0;
            // 
            // Z_ProdukcjaGT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Z_ProdukcjaGT";
            this.Size = new System.Drawing.Size(1000, 597);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adGrupa adGrupa3;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private adKontrolki.GridScheme.adLabel f_wersja;
        private adKontrolki.GridScheme.adLabel adLabel9;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private adKontrolki.GridScheme.adLabel adLabel8;
        private adKontrolki.GridScheme.adLabel f_opiekun;
        private adKontrolki.GridScheme.adLabel adLabel7;
        private adKontrolki.GridScheme.adLabel adLabel6;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.GridScheme.adLabel adLabel10;
        private System.Windows.Forms.LinkLabel f_opiekun_email;
        private System.Windows.Forms.LinkLabel f_opiekun_www;
        private adKontrolki.GridScheme.adLabel f_opiekun_tel;
        private adKontrolki.GridScheme.adLabel adLabel12;
        private adKontrolki.GridScheme.adLabel adLabel13;
        private adKontrolki.GridScheme.adLabel adLabel14;
        private adKontrolki.GridScheme.adLabel f_licencja;
        private adKontrolki.GridScheme.adLabel f_licencjaDo;
        private adKontrolki.GridScheme.adLabel adLabel17;
        private adKontrolki.GridScheme.adLabel adLabel18;
        private adKontrolki.GridScheme.adLabel adLabel19;
        private adKontrolki.GridScheme.adLabel f_modulTechnolog;
        private adKontrolki.GridScheme.adLabel f_modulZaopatrzenie;
        private adKontrolki.GridScheme.adLabel f_modulKadry;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel f_modulHandlowiec;
        private adKontrolki.GridScheme.adLinkLabel f_dodajLicencje;
        private adKontrolki.GridScheme.adLabel adLabel15;
        private adKontrolki.GridScheme.adLabel adLabel16;
        private adKontrolki.GridScheme.adLabel f_podmiot;
        private adKontrolki.GridScheme.adLabel adLabel20;
        private adKontrolki.GridScheme.adLabel adLabel21;
        private adKontrolki.GridScheme.adLabel adLabel22;
        private adKontrolki.GridScheme.adLabel f_podmiot_tel;
        private System.Windows.Forms.LinkLabel f_podmiot_www;
        private adKontrolki.GridScheme.adLabel f_podmiot_nip;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private adKontrolki.GridScheme.adLabel f_modulBibliotekaDokumentow;
        private adKontrolki.GridScheme.adLabel adLabel5;
        private adKontrolki.GridScheme.adLabel f_modulMontazysta;
        private adKontrolki.GridScheme.adLabel adLabel11;
        private adKontrolki.GridScheme.adLabel adLabel23;
        private adKontrolki.GridScheme.adLabel f_modulSystemPowiadomien;
        private adKontrolki.GridScheme.adLabel f_modulParkMaszyn;
        private adKontrolki.adPomoc adPomoc1;
        private adKontrolki.adPomoc adPomoc2;
        private adKontrolki.adPomoc adPomoc3;
        private adKontrolki.adPomoc adPomoc4;
        private adKontrolki.adPomoc adPomoc5;
        private adKontrolki.adPomoc adPomoc6;
        private adKontrolki.adPomoc adPomoc7;
        private adKontrolki.adPomoc adPomoc8;
        private adKontrolki.GridScheme.adLabel adLabel24;
        private adKontrolki.adPomoc adPomoc9;
        private adKontrolki.GridScheme.adLabel adLabel25;
        private adKontrolki.GridScheme.adLabel f_modulKolektory;
        private adKontrolki.GridScheme.adLabel adLabel26;
        private adKontrolki.GridScheme.adLabel f_baza;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private ListaZmian listaZmian1;
        private ListaZmian30 listaZmian301;
        private ListaZmian20 listaZmian201;
        private ListaZmian10 listaZmian101;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private ListaZmian00 listaZmian002;
    }
}
