namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    partial class F_Odprawa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Odprawa));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_palety = new adKontrolkiADVv2.adGridSchemeAdv();
            this.adGridControl1 = new adKontrolki.GridScheme.adGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_add = new DevExpress.XtraEditors.SimpleButton();
            this.f_del = new DevExpress.XtraEditors.SimpleButton();
            this.f_niepowiazuj = new DevExpress.XtraEditors.SimpleButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.f_odblokuj = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_palety.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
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
            this.adGrupa1.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(984, 661);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Wybór palet";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.Controls.Add(this.f_odblokuj, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_palety, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adGridControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_niepowiazuj, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.button1, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.button2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.button3, 2, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(980, 635);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_palety
            // 
            this.f_palety.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.f_palety, 6);
            this.f_palety.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_palety.DodatkoweFiltry = false;
            // 
            // 
            // 
            this.f_palety.Filtr1.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr1.BackColor = System.Drawing.Color.White;
            this.f_palety.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.f_palety.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.Filtr1.Name = "adFiltr1";
            this.f_palety.Filtr1.Napis = "na stanie:";
            this.f_palety.Filtr1.NapisDefault = "(dowolna)";
            this.f_palety.Filtr1.NapisWartości = "(dowolna)";
            this.f_palety.Filtr1.Size = new System.Drawing.Size(127, 14);
            this.f_palety.Filtr1.TabIndex = 0;
            this.f_palety.Filtr1.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr10.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.f_palety.Filtr10.Name = "adFiltr10";
            this.f_palety.Filtr10.Napis = "filtr10";
            this.f_palety.Filtr10.NapisDefault = "(dowolna)";
            this.f_palety.Filtr10.NapisWartości = "(dowolna)";
            this.f_palety.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.f_palety.Filtr10.TabIndex = 10;
            this.f_palety.Filtr10.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr2.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr2.BackColor = System.Drawing.Color.White;
            this.f_palety.Filtr2.Location = new System.Drawing.Point(75, 3);
            this.f_palety.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.Filtr2.Name = "adFiltr2";
            this.f_palety.Filtr2.Napis = "filtr2";
            this.f_palety.Filtr2.NapisDefault = "(dowolna)";
            this.f_palety.Filtr2.NapisWartości = "(dowolna)";
            this.f_palety.Filtr2.Size = new System.Drawing.Size(49, 14);
            this.f_palety.Filtr2.TabIndex = 1;
            this.f_palety.Filtr2.Visible = false;
            this.f_palety.Filtr2.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr3.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr3.BackColor = System.Drawing.Color.White;
            this.f_palety.Filtr3.Location = new System.Drawing.Point(124, 3);
            this.f_palety.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.Filtr3.Name = "adFiltr3";
            this.f_palety.Filtr3.Napis = "filtr3";
            this.f_palety.Filtr3.NapisDefault = "(dowolna)";
            this.f_palety.Filtr3.NapisWartości = "(dowolna)";
            this.f_palety.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.f_palety.Filtr3.TabIndex = 1;
            this.f_palety.Filtr3.Visible = false;
            this.f_palety.Filtr3.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr4.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr4.BackColor = System.Drawing.Color.White;
            this.f_palety.Filtr4.Location = new System.Drawing.Point(173, 3);
            this.f_palety.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.Filtr4.Name = "adFiltr4";
            this.f_palety.Filtr4.Napis = "filtr4";
            this.f_palety.Filtr4.NapisDefault = "(dowolna)";
            this.f_palety.Filtr4.NapisWartości = "(dowolna)";
            this.f_palety.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.f_palety.Filtr4.TabIndex = 1;
            this.f_palety.Filtr4.Visible = false;
            this.f_palety.Filtr4.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr5.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr5.BackColor = System.Drawing.Color.White;
            this.f_palety.Filtr5.Location = new System.Drawing.Point(222, 3);
            this.f_palety.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.Filtr5.Name = "adFiltr5";
            this.f_palety.Filtr5.Napis = "filtr5";
            this.f_palety.Filtr5.NapisDefault = "(dowolna)";
            this.f_palety.Filtr5.NapisWartości = "(dowolna)";
            this.f_palety.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.f_palety.Filtr5.TabIndex = 1;
            this.f_palety.Filtr5.Visible = false;
            this.f_palety.Filtr5.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr6.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.f_palety.Filtr6.Name = "adFiltr6";
            this.f_palety.Filtr6.Napis = "filtr6";
            this.f_palety.Filtr6.NapisDefault = "(dowolna)";
            this.f_palety.Filtr6.NapisWartości = "(dowolna)";
            this.f_palety.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.f_palety.Filtr6.TabIndex = 6;
            this.f_palety.Filtr6.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr7.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr7.Location = new System.Drawing.Point(52, 3);
            this.f_palety.Filtr7.Name = "adFiltr7";
            this.f_palety.Filtr7.Napis = "filtr7";
            this.f_palety.Filtr7.NapisDefault = "(dowolna)";
            this.f_palety.Filtr7.NapisWartości = "(dowolna)";
            this.f_palety.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.f_palety.Filtr7.TabIndex = 7;
            this.f_palety.Filtr7.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr8.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr8.Location = new System.Drawing.Point(101, 3);
            this.f_palety.Filtr8.Name = "adFiltr8";
            this.f_palety.Filtr8.Napis = "filtr8";
            this.f_palety.Filtr8.NapisDefault = "(dowolna)";
            this.f_palety.Filtr8.NapisWartości = "(dowolna)";
            this.f_palety.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.f_palety.Filtr8.TabIndex = 8;
            this.f_palety.Filtr8.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.Filtr9.adGridView = this.f_palety.GridControl;
            this.f_palety.Filtr9.Location = new System.Drawing.Point(150, 3);
            this.f_palety.Filtr9.Name = "adFiltr9";
            this.f_palety.Filtr9.Napis = "filtr9";
            this.f_palety.Filtr9.NapisDefault = "(dowolna)";
            this.f_palety.Filtr9.NapisWartości = "(dowolna)";
            this.f_palety.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.f_palety.Filtr9.TabIndex = 9;
            this.f_palety.Filtr9.WartoscDefault = null;
            // 
            // 
            // 
            this.f_palety.FiltrDaty1.adGridView = this.f_palety.GridControl;
            this.f_palety.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.f_palety.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.f_palety.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.FiltrDaty1.Name = "adFiltrDaty1";
            this.f_palety.FiltrDaty1.Napis = "z okresu:";
            this.f_palety.FiltrDaty1.NapisDefault = "(dowolny)";
            this.f_palety.FiltrDaty1.NapisWartości = "(dowolny)";
            this.f_palety.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
            this.f_palety.FiltrDaty1.TabIndex = 0;
            this.f_palety.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_palety.FiltrDaty2.adGridView = this.f_palety.GridControl;
            this.f_palety.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.f_palety.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.f_palety.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.FiltrDaty2.Name = "adFiltrDaty2";
            this.f_palety.FiltrDaty2.Napis = ", z okresu:";
            this.f_palety.FiltrDaty2.NapisDefault = "(dowolny)";
            this.f_palety.FiltrDaty2.NapisWartości = "(dowolny)";
            this.f_palety.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.f_palety.FiltrDaty2.TabIndex = 0;
            this.f_palety.FiltrDaty2.Visible = false;
            this.f_palety.FiltrDaty2.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_palety.FiltrDaty3.adGridView = this.f_palety.GridControl;
            this.f_palety.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.f_palety.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.f_palety.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_palety.FiltrDaty3.Name = "adFiltrDaty3";
            this.f_palety.FiltrDaty3.Napis = ", z okresu:";
            this.f_palety.FiltrDaty3.NapisDefault = "(dowolny)";
            this.f_palety.FiltrDaty3.NapisWartości = "(dowolny)";
            this.f_palety.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.f_palety.FiltrDaty3.TabIndex = 0;
            this.f_palety.FiltrDaty3.Visible = false;
            this.f_palety.FiltrDaty3.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_palety.FiltrDaty4.adGridView = this.f_palety.GridControl;
            this.f_palety.FiltrDaty4.Location = new System.Drawing.Point(282, 3);
            this.f_palety.FiltrDaty4.Name = "adFiltrDaty4";
            this.f_palety.FiltrDaty4.Napis = ", z okresu:";
            this.f_palety.FiltrDaty4.NapisDefault = "(dowolny)";
            this.f_palety.FiltrDaty4.NapisWartości = "(dowolny)";
            this.f_palety.FiltrDaty4.Size = new System.Drawing.Size(130, 1);
            this.f_palety.FiltrDaty4.TabIndex = 14;
            this.f_palety.FiltrDaty4.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_palety.FiltrDaty5.adGridView = this.f_palety.GridControl;
            this.f_palety.FiltrDaty5.Location = new System.Drawing.Point(412, 3);
            this.f_palety.FiltrDaty5.Name = "adFiltrDaty5";
            this.f_palety.FiltrDaty5.Napis = ", z okresu:";
            this.f_palety.FiltrDaty5.NapisDefault = "(dowolny)";
            this.f_palety.FiltrDaty5.NapisWartości = "(dowolny)";
            this.f_palety.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.f_palety.FiltrDaty5.TabIndex = 15;
            this.f_palety.FiltrDaty5.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            this.f_palety.FiltryWczytane = false;
            // 
            // 
            // 
            this.f_palety.GridButton.FlatAppearance.BorderSize = 0;
            this.f_palety.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_palety.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.f_palety.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.f_palety.GridButton.GridControl = this.f_palety.GridControl;
            this.f_palety.GridButton.Location = new System.Drawing.Point(3, 3);
            this.f_palety.GridButton.Name = "adGridButton1";
            this.f_palety.GridButton.Size = new System.Drawing.Size(42, 33);
            this.f_palety.GridButton.TabIndex = 0;
            this.f_palety.GridButton.Text = " ";
            this.f_palety.GridButton.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.f_palety.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_palety.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_palety.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_palety.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.f_palety.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.f_palety.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_palety.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_palety.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_palety.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.f_palety.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.f_palety.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.f_palety.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.f_palety.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_palety.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_palety.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_palety.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_palety.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_palety.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.f_palety.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_palety.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_palety.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_palety.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_palety.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_palety.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_palety.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_palety.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_palety.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.f_palety.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_palety.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_palety.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.f_palety.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.f_palety.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.f_palety.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.f_palety.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.f_palety.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.f_palety.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.f_palety.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_palety.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.f_palety.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.f_palety.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.f_palety.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.f_palety.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.f_palety.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.f_palety.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_palety.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.f_palety.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
            this.f_palety.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
            this.f_palety.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.Row.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.Row.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.f_palety.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
            this.f_palety.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            this.f_palety.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.f_palety.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.f_palety.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.f_palety.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_palety.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.f_palety.GridView.GridControl = this.f_palety.GridControl;
            this.f_palety.GridView.Name = "gridView2";
            this.f_palety.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_palety.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_palety.GridView.OptionsBehavior.Editable = false;
            this.f_palety.GridView.OptionsBehavior.ReadOnly = true;
            this.f_palety.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_palety.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.f_palety.GridView.OptionsSelection.MultiSelect = true;
            this.f_palety.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.f_palety.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.f_palety.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.f_palety.GridView.OptionsView.ShowFooter = true;
            this.f_palety.GridView.OptionsView.ShowGroupPanel = false;
            this.f_palety.GridView.PaintStyleName = "Skin";
            this.f_palety.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.f_palety_GridView_RowCellClick);
            this.f_palety.GridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.f_palety_GridView_RowCellStyle);
            this.f_palety.GridView.RowCountChanged += new System.EventHandler(this.f_palety_GridView_RowCountChanged);
            this.f_palety.HasloWiki = null;
            this.f_palety.Licznik = true;
            this.f_palety.Location = new System.Drawing.Point(0, 0);
            this.f_palety.Margin = new System.Windows.Forms.Padding(0);
            this.f_palety.Name = "f_palety";
            this.f_palety.NapisFiltrów = "Palety";
            // 
            // 
            // 
            this.f_palety.Save.Grid = null;
            this.f_palety.Save.Location = new System.Drawing.Point(0, 0);
            this.f_palety.Save.Margin = new System.Windows.Forms.Padding(0);
            this.f_palety.Save.Name = "adSave1";
            this.f_palety.Save.Size = new System.Drawing.Size(71, 19);
            this.f_palety.Save.TabIndex = 4;
            this.f_palety.Size = new System.Drawing.Size(980, 324);
            this.f_palety.SufixUkladu = "";
            this.f_palety.TabIndex = 9;
            this.f_palety.UkryjBelke = false;
            this.f_palety.ZamienFiltry = false;
            this.f_palety.ZapisFiltrow = true;
            this.f_palety.ZaladujListe += new System.EventHandler(this.f_palety_ZaladujListe);
            // 
            // adGridControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.adGridControl1, 6);
            this.adGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridControl1.GridButton = null;
            this.adGridControl1.Location = new System.Drawing.Point(1, 365);
            this.adGridControl1.LookAndFeel.SkinName = "Office 2010 Silver";
            this.adGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGridControl1.MainView = this.gridView1;
            this.adGridControl1.Margin = new System.Windows.Forms.Padding(1);
            this.adGridControl1.Name = "adGridControl1";
            this.adGridControl1.PodlaczoneFiltry = this.adGridControl1.PodlaczoneFiltry;
            this.adGridControl1.Size = new System.Drawing.Size(978, 214);
            this.adGridControl1.TabIndex = 8;
            this.adGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gridView1.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.gridView1.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.gridView1.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gridView1.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.gridView1.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.gridView1.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView1.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView1.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gridView1.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.gridView1.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gridView1.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.gridView1.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.gridView1.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView1.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView1.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView1.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gridView1.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.gridView1.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.gridView1.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView1.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gridView1.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.gridView1.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
            this.gridView1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.gridView1.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.gridView1.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView1.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.gridView1.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.gridView1.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView1.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.gridView1.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.gridView1.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView1.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.gridView1.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.gridView1.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView1.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.gridView1.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.gridView1.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.gridView1.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridView1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView1.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView1.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.gridView1.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
            this.gridView1.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.gridView1.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
            this.gridView1.Appearance.Preview.Options.UseBackColor = true;
            this.gridView1.Appearance.Preview.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
            this.gridView1.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            this.gridView1.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.gridView1.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView1.GridControl = this.adGridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PaintStyleName = "Skin";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 6);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.f_add, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_del, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 324);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(980, 40);
            this.tableLayoutPanel4.TabIndex = 7;
            // 
            // f_add
            // 
            this.f_add.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.f_add.Appearance.Options.UseFont = true;
            this.f_add.Image = Produkcja.Properties.Resources.arrow_down;
            this.f_add.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_add.Location = new System.Drawing.Point(445, 6);
            this.f_add.Margin = new System.Windows.Forms.Padding(15, 6, 3, 3);
            this.f_add.Name = "f_add";
            this.f_add.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.f_add.Size = new System.Drawing.Size(30, 30);
            this.f_add.TabIndex = 1;
            this.f_add.Text = " ";
            this.f_add.Click += new System.EventHandler(this.f_add_Click);
            // 
            // f_del
            // 
            this.f_del.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.f_del.Appearance.Options.UseFont = true;
            this.f_del.Image = Produkcja.Properties.Resources.arrow_up;
            this.f_del.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_del.Location = new System.Drawing.Point(505, 6);
            this.f_del.Margin = new System.Windows.Forms.Padding(15, 6, 3, 3);
            this.f_del.Name = "f_del";
            this.f_del.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.f_del.Size = new System.Drawing.Size(30, 30);
            this.f_del.TabIndex = 1;
            this.f_del.Text = " ";
            this.f_del.Click += new System.EventHandler(this.f_del_Click);
            // 
            // f_niepowiazuj
            // 
            this.f_niepowiazuj.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.f_niepowiazuj.Appearance.Options.UseFont = true;
            this.f_niepowiazuj.Appearance.Options.UseTextOptions = true;
            this.f_niepowiazuj.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.f_niepowiazuj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_niepowiazuj.Image = Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_niepowiazuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_niepowiazuj.Location = new System.Drawing.Point(753, 583);
            this.f_niepowiazuj.Name = "f_niepowiazuj";
            this.f_niepowiazuj.Size = new System.Drawing.Size(224, 49);
            this.f_niepowiazuj.TabIndex = 3;
            this.f_niepowiazuj.Text = "&Wystaw WZ";
            this.f_niepowiazuj.Click += new System.EventHandler(this.f_niepowiazuj_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(323, 583);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "zwolnij";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(23, 583);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "zeskanuj";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(123, 583);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 10;
            this.button3.Text = "zeskanuj+K";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // f_odblokuj
            // 
            this.f_odblokuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.f_odblokuj.Appearance.Options.UseFont = true;
            this.f_odblokuj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_odblokuj.Enabled = false;
            this.f_odblokuj.Image = Produkcja.Properties.Resources.barcode_scanner32;
            this.f_odblokuj.Location = new System.Drawing.Point(523, 583);
            this.f_odblokuj.Name = "f_odblokuj";
            this.f_odblokuj.Size = new System.Drawing.Size(224, 49);
            this.f_odblokuj.TabIndex = 17;
            this.f_odblokuj.Text = "&Odblokuj";
            this.f_odblokuj.Click += new System.EventHandler(this.f_odblokuj_Click);
            // 
            // F_Odprawa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.adGrupa1);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "F_Odprawa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Odprawa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Odprawa_FormClosed);
            this.Load += new System.EventHandler(this.F_Odprawa_Load);
            this.Shown += new System.EventHandler(this.F_Odprawa_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_palety.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton f_niepowiazuj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton f_add;
        private DevExpress.XtraEditors.SimpleButton f_del;
        private adKontrolki.GridScheme.adGridControl adGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private adKontrolkiADVv2.adGridSchemeAdv f_palety;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private DevExpress.XtraEditors.SimpleButton f_odblokuj;
    }
}
