namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    partial class F_HistoriaOdpraw
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_HistoriaOdpraw));
            System.Windows.Forms.DataGridViewCellStyle gridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_email = new DevExpress.XtraEditors.SimpleButton();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.adGridScheme2 = new adKontrolki.GridScheme.adGridScheme();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.f_dokumenty = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adGrupa5 = new adKontrolki.adGrupa();
            this.f_podglad = new System.Windows.Forms.WebBrowser();
            this.f_odprawy = new adKontrolki.GridScheme.adGridScheme();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme2.GridView)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).BeginInit();
            this.adGrupa4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_dokumenty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa5)).BeginInit();
            this.adGrupa5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_odprawy.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(984, 661);
            this.adGrupa1.TabIndex = 2;
            this.adGrupa1.Text = "Historia odpraw";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_odprawy, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(980, 635);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa2.Controls.Add(this.adXtraTabControl1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(0, 190);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(980, 445);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Dane odprawy";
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
            this.adXtraTabControl1.Size = new System.Drawing.Size(976, 419);
            this.adXtraTabControl1.TabIndex = 0;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_Asortyment_MD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(970, 379);
            this.xtraTabPage1.Text = "Palety";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.f_email, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(970, 379);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // f_email
            // 
            this.f_email.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.f_email.Appearance.Options.UseFont = true;
            this.f_email.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_email.Image = global::Produkcja.Properties.Resources.mail_2;
            this.f_email.Location = new System.Drawing.Point(743, 332);
            this.f_email.Name = "f_email";
            this.f_email.Size = new System.Drawing.Size(224, 44);
            this.f_email.TabIndex = 18;
            this.f_email.Text = "&Wyślij emaila";
            this.f_email.Click += new System.EventHandler(this.f_email_Click);
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa3.Controls.Add(this.adGridScheme2);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point(0, 0);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size(970, 329);
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "Palety";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // adGridScheme2
            // 
            this.adGridScheme2.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme2.DodatkoweFiltry = false;
            // 
            // adFiltr1
            // 
            this.adGridScheme2.Filtr1.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme2.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr1.MultiWybor = false;
            this.adGridScheme2.Filtr1.Name = "adFiltr1";
            this.adGridScheme2.Filtr1.Napis = "filtr1";
            this.adGridScheme2.Filtr1.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr1.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr1.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr1.TabIndex = 1;
            this.adGridScheme2.Filtr1.WartoscDefault = null;
            // 
            // adFiltr10
            // 
            this.adGridScheme2.Filtr10.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr10.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr10.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr10.Location = new System.Drawing.Point(196, 3);
            this.adGridScheme2.Filtr10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr10.MultiWybor = false;
            this.adGridScheme2.Filtr10.Name = "adFiltr10";
            this.adGridScheme2.Filtr10.Napis = "filtr10";
            this.adGridScheme2.Filtr10.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr10.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adGridScheme2.Filtr10.TabIndex = 10;
            this.adGridScheme2.Filtr10.Visible = false;
            this.adGridScheme2.Filtr10.WartoscDefault = null;
            // 
            // adFiltr2
            // 
            this.adGridScheme2.Filtr2.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr2.Location = new System.Drawing.Point(49, 3);
            this.adGridScheme2.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr2.MultiWybor = false;
            this.adGridScheme2.Filtr2.Name = "adFiltr2";
            this.adGridScheme2.Filtr2.Napis = "filtr2";
            this.adGridScheme2.Filtr2.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr2.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr2.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr2.TabIndex = 2;
            this.adGridScheme2.Filtr2.WartoscDefault = null;
            // 
            // adFiltr3
            // 
            this.adGridScheme2.Filtr3.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr3.Location = new System.Drawing.Point(98, 3);
            this.adGridScheme2.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr3.MultiWybor = false;
            this.adGridScheme2.Filtr3.Name = "adFiltr3";
            this.adGridScheme2.Filtr3.Napis = "filtr3";
            this.adGridScheme2.Filtr3.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr3.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr3.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr3.TabIndex = 3;
            this.adGridScheme2.Filtr3.WartoscDefault = null;
            // 
            // adFiltr4
            // 
            this.adGridScheme2.Filtr4.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr4.Location = new System.Drawing.Point(147, 3);
            this.adGridScheme2.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr4.MultiWybor = false;
            this.adGridScheme2.Filtr4.Name = "adFiltr4";
            this.adGridScheme2.Filtr4.Napis = "filtr4";
            this.adGridScheme2.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr4.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr4.TabIndex = 4;
            this.adGridScheme2.Filtr4.WartoscDefault = null;
            // 
            // adFiltr5
            // 
            this.adGridScheme2.Filtr5.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr5.Location = new System.Drawing.Point(196, 3);
            this.adGridScheme2.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr5.MultiWybor = false;
            this.adGridScheme2.Filtr5.Name = "adFiltr5";
            this.adGridScheme2.Filtr5.Napis = "filtr5";
            this.adGridScheme2.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr5.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr5.TabIndex = 5;
            this.adGridScheme2.Filtr5.WartoscDefault = null;
            // 
            // adFiltr6
            // 
            this.adGridScheme2.Filtr6.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr6.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr6.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr6.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme2.Filtr6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr6.MultiWybor = false;
            this.adGridScheme2.Filtr6.Name = "adFiltr6";
            this.adGridScheme2.Filtr6.Napis = "filtr6";
            this.adGridScheme2.Filtr6.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr6.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr6.TabIndex = 6;
            this.adGridScheme2.Filtr6.Visible = false;
            this.adGridScheme2.Filtr6.WartoscDefault = null;
            // 
            // adFiltr7
            // 
            this.adGridScheme2.Filtr7.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr7.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr7.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr7.Location = new System.Drawing.Point(49, 3);
            this.adGridScheme2.Filtr7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr7.MultiWybor = false;
            this.adGridScheme2.Filtr7.Name = "adFiltr7";
            this.adGridScheme2.Filtr7.Napis = "filtr7";
            this.adGridScheme2.Filtr7.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr7.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr7.TabIndex = 7;
            this.adGridScheme2.Filtr7.Visible = false;
            this.adGridScheme2.Filtr7.WartoscDefault = null;
            // 
            // adFiltr8
            // 
            this.adGridScheme2.Filtr8.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr8.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr8.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr8.Location = new System.Drawing.Point(98, 3);
            this.adGridScheme2.Filtr8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr8.MultiWybor = false;
            this.adGridScheme2.Filtr8.Name = "adFiltr8";
            this.adGridScheme2.Filtr8.Napis = "filtr8";
            this.adGridScheme2.Filtr8.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr8.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr8.TabIndex = 8;
            this.adGridScheme2.Filtr8.Visible = false;
            this.adGridScheme2.Filtr8.WartoscDefault = null;
            // 
            // adFiltr9
            // 
            this.adGridScheme2.Filtr9.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.Filtr9.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.Filtr9.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.Filtr9.Location = new System.Drawing.Point(147, 3);
            this.adGridScheme2.Filtr9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.Filtr9.MultiWybor = false;
            this.adGridScheme2.Filtr9.Name = "adFiltr9";
            this.adGridScheme2.Filtr9.Napis = "filtr9";
            this.adGridScheme2.Filtr9.NapisDefault = "(dowolna)";
            this.adGridScheme2.Filtr9.NapisWartości = "(dowolna)";
            this.adGridScheme2.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adGridScheme2.Filtr9.TabIndex = 9;
            this.adGridScheme2.Filtr9.Visible = false;
            this.adGridScheme2.Filtr9.WartoscDefault = null;
            // 
            // adFiltrDaty1
            // 
            this.adGridScheme2.FiltrDaty1.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme2.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty1.MultiWybor = false;
            this.adGridScheme2.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme2.FiltrDaty1.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty1.TabIndex = 11;
            this.adGridScheme2.FiltrDaty1.Visible = false;
            this.adGridScheme2.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty2
            // 
            this.adGridScheme2.FiltrDaty2.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
            this.adGridScheme2.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty2.MultiWybor = false;
            this.adGridScheme2.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme2.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty2.TabIndex = 12;
            this.adGridScheme2.FiltrDaty2.Visible = false;
            this.adGridScheme2.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty3
            // 
            this.adGridScheme2.FiltrDaty3.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
            this.adGridScheme2.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty3.MultiWybor = false;
            this.adGridScheme2.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme2.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty3.TabIndex = 13;
            this.adGridScheme2.FiltrDaty3.Visible = false;
            this.adGridScheme2.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty4
            // 
            this.adGridScheme2.FiltrDaty4.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty4.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty4.Location = new System.Drawing.Point(234, 3);
            this.adGridScheme2.FiltrDaty4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty4.MultiWybor = false;
            this.adGridScheme2.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme2.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty4.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty4.TabIndex = 14;
            this.adGridScheme2.FiltrDaty4.Visible = false;
            this.adGridScheme2.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty5
            // 
            this.adGridScheme2.FiltrDaty5.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty5.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty5.Location = new System.Drawing.Point(312, 3);
            this.adGridScheme2.FiltrDaty5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty5.MultiWybor = false;
            this.adGridScheme2.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme2.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty5.TabIndex = 15;
            this.adGridScheme2.FiltrDaty5.Visible = false;
            this.adGridScheme2.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            this.adGridScheme2.FiltryWczytane = false;
            this.adGridScheme2.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme2.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme2.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGridScheme2.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme2.GridButton.GridControl = this.adGridScheme2.GridControl;
            this.adGridScheme2.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme2.GridButton.Image")));
            this.adGridScheme2.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme2.GridButton.Name = "adGridButton1";
            this.adGridScheme2.GridButton.Size = new System.Drawing.Size(42, 1);
            this.adGridScheme2.GridButton.TabIndex = 0;
            this.adGridScheme2.GridButton.Text = " ";
            this.adGridScheme2.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme2.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme2.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme2.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme2.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme2.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adGridScheme2.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme2.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme2.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme2.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme2.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme2.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme2.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme2.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.adGridScheme2.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.adGridScheme2.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.adGridScheme2.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme2.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme2.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme2.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme2.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme2.GridView.GridControl = this.adGridScheme2.GridControl;
            this.adGridScheme2.GridView.Name = "gridView2";
            this.adGridScheme2.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme2.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme2.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme2.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme2.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme2.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme2.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme2.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme2.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme2.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme2.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme2.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme2.GridView.PaintStyleName = "Skin";
            this.adGridScheme2.HasloWiki = null;
            this.adGridScheme2.Licznik = false;
            this.adGridScheme2.Location = new System.Drawing.Point(2, 24);
            this.adGridScheme2.Name = "adGridScheme2";
            this.adGridScheme2.NapisFiltrów = "Elementy";
            // 
            // adSave1
            // 
            this.adGridScheme2.Save.Dock = System.Windows.Forms.DockStyle.Right;
            this.adGridScheme2.Save.Grid = null;
            this.adGridScheme2.Save.Location = new System.Drawing.Point(54, 0);
            this.adGridScheme2.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme2.Save.Name = "adSave1";
            this.adGridScheme2.Save.Size = new System.Drawing.Size(23, 25);
            this.adGridScheme2.Save.TabIndex = 16;
            this.adGridScheme2.Save.Visible = false;
            this.adGridScheme2.Size = new System.Drawing.Size(966, 303);
            this.adGridScheme2.TabIndex = 0;
            this.adGridScheme2.UkryjBelke = true;
            this.adGridScheme2.ZamienFiltry = false;
            this.adGridScheme2.ZaladujListe += new System.EventHandler(this.adGridScheme2_ZaladujListe);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tableLayoutPanel9);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(970, 379);
            this.xtraTabPage2.Text = "Dokumenty";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.adGrupa4, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.adGrupa5, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.9916F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.9984F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.009998599F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(970, 379);
            this.tableLayoutPanel9.TabIndex = 1;
            // 
            // adGrupa4
            // 
            this.adGrupa4.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.adGrupa4.AppearanceCaption.BackColor2 = System.Drawing.Color.MediumSlateBlue;
            this.adGrupa4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa4.CaptionKolor = adKontrolki.ZestawKolorow.Granatowy_Technolodzy;
            this.adGrupa4.Controls.Add(this.f_dokumenty);
            this.adGrupa4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new System.Drawing.Point(0, 227);
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new System.Drawing.Size(970, 151);
            this.adGrupa4.TabIndex = 1;
            this.adGrupa4.Text = "Powiązane dokumenty";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = false;
            this.adGrupa4.ZwinRozwin = false;
            // 
            // f_dokumenty
            // 
            this.f_dokumenty.AllowUserToAddRows = false;
            this.f_dokumenty.AllowUserToDeleteRows = false;
            this.f_dokumenty.AllowUserToResizeRows = false;
            this.f_dokumenty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_dokumenty.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_dokumenty.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.f_dokumenty.ColumnHeadersHeight = 25;
            this.f_dokumenty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_dokumenty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12});
            gridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            gridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            gridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            gridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_dokumenty.DefaultCellStyle = gridViewCellStyle3;
            this.f_dokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dokumenty.Location = new System.Drawing.Point(2, 24);
            this.f_dokumenty.Name = "f_dokumenty";
            this.f_dokumenty.RowHeadersWidth = 18;
            this.f_dokumenty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_dokumenty.Size = new System.Drawing.Size(966, 125);
            this.f_dokumenty.TabIndex = 8;
            this.f_dokumenty.SelectionChanged += new System.EventHandler(this.f_dokumenty_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Dokument";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            gridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = gridViewCellStyle4;
            this.dataGridViewTextBoxColumn9.FillWeight = 50F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Data wystawienia";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.FillWeight = 50F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Numer pełny";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Wystawił";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            gridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            gridViewCellStyle5.NullValue = null;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = gridViewCellStyle5;
            this.dataGridViewTextBoxColumn12.HeaderText = "Kontrahent";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // adGrupa5
            // 
            this.adGrupa5.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa5.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa5.Appearance.Options.UseBackColor = true;
            this.adGrupa5.Appearance.Options.UseFont = true;
            this.adGrupa5.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.adGrupa5.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.adGrupa5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.adGrupa5.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa5.AppearanceCaption.Options.UseFont = true;
            this.adGrupa5.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa5.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa5.Controls.Add(this.f_podglad);
            this.adGrupa5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa5.HasloWiki = "";
            this.adGrupa5.Location = new System.Drawing.Point(0, 0);
            this.adGrupa5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa5.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa5.Name = "adGrupa5";
            this.adGrupa5.Size = new System.Drawing.Size(970, 227);
            this.adGrupa5.TabIndex = 1;
            this.adGrupa5.Text = "Podgląd dokumentu";
            this.adGrupa5.Zwiniety = false;
            this.adGrupa5.ZwinOdwrotneIkony = false;
            this.adGrupa5.ZwinRozwin = false;
            // 
            // f_podglad
            // 
            this.f_podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad.Location = new System.Drawing.Point(2, 24);
            this.f_podglad.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.f_podglad.MinimumSize = new System.Drawing.Size(20, 20);
            this.f_podglad.Name = "f_podglad";
            this.f_podglad.Size = new System.Drawing.Size(966, 201);
            this.f_podglad.TabIndex = 2;
            // 
            // f_odprawy
            // 
            this.f_odprawy.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_odprawy.DodatkoweFiltry = false;
            // 
            // adFiltr1
            // 
            this.f_odprawy.Filtr1.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr1.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr1.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.f_odprawy.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr1.MultiWybor = false;
            this.f_odprawy.Filtr1.Name = "adFiltr1";
            this.f_odprawy.Filtr1.Napis = "filtr1";
            this.f_odprawy.Filtr1.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr1.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr1.Size = new System.Drawing.Size(49, 14);
            this.f_odprawy.Filtr1.TabIndex = 1;
            this.f_odprawy.Filtr1.Visible = false;
            this.f_odprawy.Filtr1.WartoscDefault = null;
            // 
            // adFiltr10
            // 
            this.f_odprawy.Filtr10.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr10.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr10.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr10.Location = new System.Drawing.Point(196, 3);
            this.f_odprawy.Filtr10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr10.MultiWybor = false;
            this.f_odprawy.Filtr10.Name = "adFiltr10";
            this.f_odprawy.Filtr10.Napis = "filtr10";
            this.f_odprawy.Filtr10.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr10.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.f_odprawy.Filtr10.TabIndex = 10;
            this.f_odprawy.Filtr10.Visible = false;
            this.f_odprawy.Filtr10.WartoscDefault = null;
            // 
            // adFiltr2
            // 
            this.f_odprawy.Filtr2.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr2.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr2.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr2.Location = new System.Drawing.Point(49, 3);
            this.f_odprawy.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr2.MultiWybor = false;
            this.f_odprawy.Filtr2.Name = "adFiltr2";
            this.f_odprawy.Filtr2.Napis = "filtr2";
            this.f_odprawy.Filtr2.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr2.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr2.Size = new System.Drawing.Size(49, 14);
            this.f_odprawy.Filtr2.TabIndex = 2;
            this.f_odprawy.Filtr2.Visible = false;
            this.f_odprawy.Filtr2.WartoscDefault = null;
            // 
            // adFiltr3
            // 
            this.f_odprawy.Filtr3.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr3.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr3.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr3.Location = new System.Drawing.Point(98, 3);
            this.f_odprawy.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr3.MultiWybor = false;
            this.f_odprawy.Filtr3.Name = "adFiltr3";
            this.f_odprawy.Filtr3.Napis = "filtr3";
            this.f_odprawy.Filtr3.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr3.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.f_odprawy.Filtr3.TabIndex = 3;
            this.f_odprawy.Filtr3.Visible = false;
            this.f_odprawy.Filtr3.WartoscDefault = null;
            // 
            // adFiltr4
            // 
            this.f_odprawy.Filtr4.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr4.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr4.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr4.Location = new System.Drawing.Point(147, 3);
            this.f_odprawy.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr4.MultiWybor = false;
            this.f_odprawy.Filtr4.Name = "adFiltr4";
            this.f_odprawy.Filtr4.Napis = "filtr4";
            this.f_odprawy.Filtr4.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr4.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.f_odprawy.Filtr4.TabIndex = 4;
            this.f_odprawy.Filtr4.Visible = false;
            this.f_odprawy.Filtr4.WartoscDefault = null;
            // 
            // adFiltr5
            // 
            this.f_odprawy.Filtr5.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr5.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr5.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr5.Location = new System.Drawing.Point(196, 3);
            this.f_odprawy.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr5.MultiWybor = false;
            this.f_odprawy.Filtr5.Name = "adFiltr5";
            this.f_odprawy.Filtr5.Napis = "filtr5";
            this.f_odprawy.Filtr5.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr5.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.f_odprawy.Filtr5.TabIndex = 5;
            this.f_odprawy.Filtr5.Visible = false;
            this.f_odprawy.Filtr5.WartoscDefault = null;
            // 
            // adFiltr6
            // 
            this.f_odprawy.Filtr6.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr6.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr6.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr6.Location = new System.Drawing.Point(0, 3);
            this.f_odprawy.Filtr6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr6.MultiWybor = false;
            this.f_odprawy.Filtr6.Name = "adFiltr6";
            this.f_odprawy.Filtr6.Napis = "filtr6";
            this.f_odprawy.Filtr6.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr6.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.f_odprawy.Filtr6.TabIndex = 6;
            this.f_odprawy.Filtr6.Visible = false;
            this.f_odprawy.Filtr6.WartoscDefault = null;
            // 
            // adFiltr7
            // 
            this.f_odprawy.Filtr7.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr7.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr7.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr7.Location = new System.Drawing.Point(49, 3);
            this.f_odprawy.Filtr7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr7.MultiWybor = false;
            this.f_odprawy.Filtr7.Name = "adFiltr7";
            this.f_odprawy.Filtr7.Napis = "filtr7";
            this.f_odprawy.Filtr7.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr7.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.f_odprawy.Filtr7.TabIndex = 7;
            this.f_odprawy.Filtr7.Visible = false;
            this.f_odprawy.Filtr7.WartoscDefault = null;
            // 
            // adFiltr8
            // 
            this.f_odprawy.Filtr8.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr8.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr8.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr8.Location = new System.Drawing.Point(98, 3);
            this.f_odprawy.Filtr8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr8.MultiWybor = false;
            this.f_odprawy.Filtr8.Name = "adFiltr8";
            this.f_odprawy.Filtr8.Napis = "filtr8";
            this.f_odprawy.Filtr8.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr8.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.f_odprawy.Filtr8.TabIndex = 8;
            this.f_odprawy.Filtr8.Visible = false;
            this.f_odprawy.Filtr8.WartoscDefault = null;
            // 
            // adFiltr9
            // 
            this.f_odprawy.Filtr9.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.Filtr9.BackColor = System.Drawing.Color.White;
            this.f_odprawy.Filtr9.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.Filtr9.Location = new System.Drawing.Point(147, 3);
            this.f_odprawy.Filtr9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.Filtr9.MultiWybor = false;
            this.f_odprawy.Filtr9.Name = "adFiltr9";
            this.f_odprawy.Filtr9.Napis = "filtr9";
            this.f_odprawy.Filtr9.NapisDefault = "(dowolna)";
            this.f_odprawy.Filtr9.NapisWartości = "(dowolna)";
            this.f_odprawy.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.f_odprawy.Filtr9.TabIndex = 9;
            this.f_odprawy.Filtr9.Visible = false;
            this.f_odprawy.Filtr9.WartoscDefault = null;
            // 
            // adFiltrDaty1
            // 
            this.f_odprawy.FiltrDaty1.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.f_odprawy.FiltrDaty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.f_odprawy.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.FiltrDaty1.MultiWybor = false;
            this.f_odprawy.FiltrDaty1.Name = "adFiltrDaty1";
            this.f_odprawy.FiltrDaty1.Napis = "z okresu:";
            this.f_odprawy.FiltrDaty1.NapisDefault = "(dowolny)";
            this.f_odprawy.FiltrDaty1.NapisWartości = "(dowolny)";
            this.f_odprawy.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
            this.f_odprawy.FiltrDaty1.TabIndex = 11;
            this.f_odprawy.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty2
            // 
            this.f_odprawy.FiltrDaty2.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.f_odprawy.FiltrDaty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.f_odprawy.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.FiltrDaty2.MultiWybor = false;
            this.f_odprawy.FiltrDaty2.Name = "adFiltrDaty2";
            this.f_odprawy.FiltrDaty2.Napis = ", z okresu:";
            this.f_odprawy.FiltrDaty2.NapisDefault = "(dowolny)";
            this.f_odprawy.FiltrDaty2.NapisWartości = "(dowolny)";
            this.f_odprawy.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.f_odprawy.FiltrDaty2.TabIndex = 12;
            this.f_odprawy.FiltrDaty2.Visible = false;
            this.f_odprawy.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty3
            // 
            this.f_odprawy.FiltrDaty3.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.f_odprawy.FiltrDaty3.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.f_odprawy.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.FiltrDaty3.MultiWybor = false;
            this.f_odprawy.FiltrDaty3.Name = "adFiltrDaty3";
            this.f_odprawy.FiltrDaty3.Napis = ", z okresu:";
            this.f_odprawy.FiltrDaty3.NapisDefault = "(dowolny)";
            this.f_odprawy.FiltrDaty3.NapisWartości = "(dowolny)";
            this.f_odprawy.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.f_odprawy.FiltrDaty3.TabIndex = 13;
            this.f_odprawy.FiltrDaty3.Visible = false;
            this.f_odprawy.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty4
            // 
            this.f_odprawy.FiltrDaty4.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.FiltrDaty4.BackColor = System.Drawing.Color.White;
            this.f_odprawy.FiltrDaty4.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.FiltrDaty4.Location = new System.Drawing.Point(227, 3);
            this.f_odprawy.FiltrDaty4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.FiltrDaty4.MultiWybor = false;
            this.f_odprawy.FiltrDaty4.Name = "adFiltrDaty4";
            this.f_odprawy.FiltrDaty4.Napis = ", z okresu:";
            this.f_odprawy.FiltrDaty4.NapisDefault = "(dowolny)";
            this.f_odprawy.FiltrDaty4.NapisWartości = "(dowolny)";
            this.f_odprawy.FiltrDaty4.Size = new System.Drawing.Size(78, 14);
            this.f_odprawy.FiltrDaty4.TabIndex = 14;
            this.f_odprawy.FiltrDaty4.Visible = false;
            this.f_odprawy.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            // 
            // adFiltrDaty5
            // 
            this.f_odprawy.FiltrDaty5.adGridView = this.f_odprawy.GridControl;
            this.f_odprawy.FiltrDaty5.BackColor = System.Drawing.Color.White;
            this.f_odprawy.FiltrDaty5.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_odprawy.FiltrDaty5.Location = new System.Drawing.Point(305, 3);
            this.f_odprawy.FiltrDaty5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_odprawy.FiltrDaty5.MultiWybor = false;
            this.f_odprawy.FiltrDaty5.Name = "adFiltrDaty5";
            this.f_odprawy.FiltrDaty5.Napis = ", z okresu:";
            this.f_odprawy.FiltrDaty5.NapisDefault = "(dowolny)";
            this.f_odprawy.FiltrDaty5.NapisWartości = "(dowolny)";
            this.f_odprawy.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
            this.f_odprawy.FiltrDaty5.TabIndex = 15;
            this.f_odprawy.FiltrDaty5.Visible = false;
            this.f_odprawy.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.NONE;
            this.f_odprawy.FiltryWczytane = false;
            this.f_odprawy.GridButton.FlatAppearance.BorderSize = 0;
            this.f_odprawy.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_odprawy.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.f_odprawy.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.f_odprawy.GridButton.GridControl = this.f_odprawy.GridControl;
            this.f_odprawy.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("f_odprawy.GridButton.Image")));
            this.f_odprawy.GridButton.Location = new System.Drawing.Point(3, 3);
            this.f_odprawy.GridButton.Name = "adGridButton1";
            this.f_odprawy.GridButton.Size = new System.Drawing.Size(42, 33);
            this.f_odprawy.GridButton.TabIndex = 0;
            this.f_odprawy.GridButton.Text = " ";
            this.f_odprawy.GridButton.UseVisualStyleBackColor = true;
            this.f_odprawy.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.f_odprawy.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.f_odprawy.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.f_odprawy.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.f_odprawy.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.f_odprawy.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.f_odprawy.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.f_odprawy.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.f_odprawy.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_odprawy.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.f_odprawy.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_odprawy.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.f_odprawy.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_odprawy.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.f_odprawy.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.f_odprawy.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_odprawy.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.f_odprawy.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_odprawy.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_odprawy.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.f_odprawy.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.f_odprawy.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.f_odprawy.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.f_odprawy.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.f_odprawy.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.f_odprawy.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.f_odprawy.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.f_odprawy.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.f_odprawy.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.f_odprawy.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.f_odprawy.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.f_odprawy.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.f_odprawy.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_odprawy.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_odprawy.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.f_odprawy.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.f_odprawy.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.f_odprawy.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.Row.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.Row.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.f_odprawy.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.f_odprawy.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.f_odprawy.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.f_odprawy.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.f_odprawy.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.f_odprawy.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_odprawy.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.f_odprawy.GridView.GridControl = this.f_odprawy.GridControl;
            this.f_odprawy.GridView.Name = "gridView2";
            this.f_odprawy.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_odprawy.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_odprawy.GridView.OptionsBehavior.Editable = false;
            this.f_odprawy.GridView.OptionsBehavior.ReadOnly = true;
            this.f_odprawy.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_odprawy.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.f_odprawy.GridView.OptionsSelection.MultiSelect = true;
            this.f_odprawy.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.f_odprawy.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.f_odprawy.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.f_odprawy.GridView.OptionsView.ShowFooter = true;
            this.f_odprawy.GridView.OptionsView.ShowGroupPanel = false;
            this.f_odprawy.GridView.PaintStyleName = "Skin";
            this.f_odprawy.GridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.f_odprawy_GridView_SelectionChanged);
            this.f_odprawy.HasloWiki = null;
            this.f_odprawy.Licznik = false;
            this.f_odprawy.Location = new System.Drawing.Point(3, 3);
            this.f_odprawy.Name = "f_odprawy";
            this.f_odprawy.NapisFiltrów = "Odprawy";
            // 
            // adSave1
            // 
            this.f_odprawy.Save.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_odprawy.Save.Grid = null;
            this.f_odprawy.Save.Location = new System.Drawing.Point(54, 0);
            this.f_odprawy.Save.Margin = new System.Windows.Forms.Padding(0);
            this.f_odprawy.Save.Name = "adSave1";
            this.f_odprawy.Save.Size = new System.Drawing.Size(23, 25);
            this.f_odprawy.Save.TabIndex = 16;
            this.f_odprawy.Save.Visible = false;
            this.f_odprawy.Size = new System.Drawing.Size(974, 184);
            this.f_odprawy.TabIndex = 2;
            this.f_odprawy.UkryjBelke = false;
            this.f_odprawy.ZamienFiltry = true;
            this.f_odprawy.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // F_HistoriaOdpraw
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_HistoriaOdpraw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historia odpraw";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_HistoriaOdpraw_FormClosed);
            this.Load += new System.EventHandler(this.F_HistoriaOdpraw_Load);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme2.GridView)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).EndInit();
            this.adGrupa4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_dokumenty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa5)).EndInit();
            this.adGrupa5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_odprawy.GridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa2;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private adKontrolki.adGrupa adGrupa3;
        private adKontrolki.GridScheme.adGridScheme adGridScheme2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolki.GridScheme.adGridScheme f_odprawy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private adKontrolki.adGrupa adGrupa4;
        public System.Windows.Forms.DataGridView f_dokumenty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        public adKontrolki.adGrupa adGrupa5;
        private System.Windows.Forms.WebBrowser f_podglad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton f_email;
    }
}
