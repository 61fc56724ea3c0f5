namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    partial class F_RezerwacjaPalet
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_RezerwacjaPalet));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.f_in = new adKontrolki.adDoubleRowGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.adGridScheme2 = new adKontrolki.GridScheme.adGridScheme();
            this.f_akceptuj = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).BeginInit();
            this.adGrupa4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme2.GridView)).BeginInit();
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
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1234, 661);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Rezerwacja palet pod: ABC -ABCD w ilości 1234,567 gram";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.adXtraTabControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_akceptuj, 2, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1230, 635);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(773, 588);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 44);
            this.f_zapisz.TabIndex = 15;
            this.f_zapisz.Text = "&Zapisz";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // adXtraTabControl1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.adXtraTabControl1, 3);
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Location = new System.Drawing.Point(1, 3);
            this.adXtraTabControl1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 0);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.adXtraTabControl1.Size = new System.Drawing.Size(1228, 582);
            this.adXtraTabControl1.TabIndex = 1;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2});
            this.adXtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.adXtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.splitContainer1);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_Asortyment_MD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1222, 542);
            this.xtraTabPage2.Text = "Podsumowanie";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.adGrupa3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.adGrupa4);
            this.splitContainer1.Size = new System.Drawing.Size(1222, 542);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.TabIndex = 0;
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
            this.adGrupa3.Controls.Add(this.f_in);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point(0, 0);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size(1222, 320);
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "Wybrane serie";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // f_in
            // 
            this.f_in.AllowUserToAddRows = false;
            this.f_in.AllowUserToDeleteRows = false;
            this.f_in.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_in.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.f_in.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_in.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_in.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.f_in.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.f_in.ColumnHeadersHeight = 40;
            this.f_in.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_in.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column6,
            this.Column4,
            this.Column3,
            this.Column5});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_in.DefaultCellStyle = dataGridViewCellStyle3;
            this.f_in.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_in.Location = new System.Drawing.Point(2, 24);
            this.f_in.Margin = new System.Windows.Forms.Padding(0);
            this.f_in.Name = "f_in";
            this.f_in.RowHeadersWidth = 18;
            this.f_in.RowTemplate.Height = 33;
            this.f_in.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_in.Size = new System.Drawing.Size(1218, 294);
            this.f_in.TabIndex = 1;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 140F;
            this.Column2.HeaderText = "Symbol | Nazwa";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.FillWeight = 155F;
            this.Column6.HeaderText = "Kod kreskoway - Numer | Data utworzenia";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column4.FillWeight = 130F;
            this.Column4.HeaderText = "Ilośc na palecie | Kod dostawy";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column3.FillWeight = 90F;
            this.Column3.HeaderText = "Zużycie";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 90;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column5.FillWeight = 90F;
            this.Column5.HeaderText = "Pozostała ilość";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 80;
            // 
            // adGrupa4
            // 
            this.adGrupa4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa4.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa4.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa4.Controls.Add(this.adGridScheme2);
            this.adGrupa4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new System.Drawing.Point(0, 0);
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new System.Drawing.Size(1222, 218);
            this.adGrupa4.TabIndex = 1;
            this.adGrupa4.Text = "Podsumowanie";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = false;
            this.adGrupa4.ZwinRozwin = false;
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
            this.adGridScheme2.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme2.FiltrDaty1.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty1.TabIndex = 11;
            this.adGridScheme2.FiltrDaty1.Visible = false;
            this.adGridScheme2.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adFiltrDaty2
            // 
            this.adGridScheme2.FiltrDaty2.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
            this.adGridScheme2.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme2.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty2.TabIndex = 12;
            this.adGridScheme2.FiltrDaty2.Visible = false;
            this.adGridScheme2.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adFiltrDaty3
            // 
            this.adGridScheme2.FiltrDaty3.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
            this.adGridScheme2.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme2.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty3.TabIndex = 13;
            this.adGridScheme2.FiltrDaty3.Visible = false;
            this.adGridScheme2.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adFiltrDaty4
            // 
            this.adGridScheme2.FiltrDaty4.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty4.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty4.Location = new System.Drawing.Point(234, 3);
            this.adGridScheme2.FiltrDaty4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty4.Name = "adFiltrDaty4";
            this.adGridScheme2.FiltrDaty4.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty4.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty4.TabIndex = 14;
            this.adGridScheme2.FiltrDaty4.Visible = false;
            this.adGridScheme2.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adFiltrDaty5
            // 
            this.adGridScheme2.FiltrDaty5.adGridView = this.adGridScheme2.GridControl;
            this.adGridScheme2.FiltrDaty5.BackColor = System.Drawing.Color.White;
            this.adGridScheme2.FiltrDaty5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adGridScheme2.FiltrDaty5.Location = new System.Drawing.Point(312, 3);
            this.adGridScheme2.FiltrDaty5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme2.FiltrDaty5.Name = "adFiltrDaty5";
            this.adGridScheme2.FiltrDaty5.Napis = ", z okresu:";
            this.adGridScheme2.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adGridScheme2.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adGridScheme2.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme2.FiltrDaty5.TabIndex = 15;
            this.adGridScheme2.FiltrDaty5.Visible = false;
            this.adGridScheme2.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme2.FiltryWczytane = false;
            // 
            // adGridButton1
            // 
            this.adGridScheme2.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme2.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme2.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme2.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme2.GridButton.GridControl = this.adGridScheme2.GridControl;
            this.adGridScheme2.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme2.GridButton.Image")));
            this.adGridScheme2.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme2.GridButton.Name = "adGridButton1";
            this.adGridScheme2.GridButton.Size = new System.Drawing.Size(42, 1);
            this.adGridScheme2.GridButton.TabIndex = 0;
            this.adGridScheme2.GridButton.Text = " ";
            this.adGridScheme2.GridButton.UseVisualStyleBackColor = true;
            // 
            // gridView2
            // 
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
            this.adGridScheme2.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.adGridScheme2_GridView_RowCellStyle);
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
            this.adGridScheme2.Size = new System.Drawing.Size(1218, 192);
            this.adGridScheme2.TabIndex = 0;
            this.adGridScheme2.UkryjBelke = true;
            this.adGridScheme2.ZamienFiltry = false;
            // 
            // f_akceptuj
            // 
            this.f_akceptuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_akceptuj.Appearance.Options.UseFont = true;
            this.f_akceptuj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_akceptuj.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_akceptuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_akceptuj.Location = new System.Drawing.Point(1003, 588);
            this.f_akceptuj.Name = "f_akceptuj";
            this.f_akceptuj.Size = new System.Drawing.Size(224, 44);
            this.f_akceptuj.TabIndex = 14;
            this.f_akceptuj.Text = "&Zapisz i akceptuj";
            this.f_akceptuj.Click += new System.EventHandler(this.f_akceptuj_Click);
            // 
            // F_RezerwacjaPalet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1234, 661);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_RezerwacjaPalet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rezerwacja palet pod:";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_RezerwacjaPalet_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).EndInit();
            this.adGrupa4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme2.GridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa adGrupa3;
        private adKontrolki.adGrupa adGrupa4;
        private adKontrolki.GridScheme.adGridScheme adGridScheme2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_akceptuj;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private adKontrolki.adDoubleRowGridView f_in;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
