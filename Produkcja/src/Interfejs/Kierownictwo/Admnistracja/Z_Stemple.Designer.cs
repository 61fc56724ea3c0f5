namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    partial class Z_Stemple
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_stemple = new adKontrolkiADVv2.adGridSchemeAdv();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_stemple.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1219, 603);
            this.tableLayoutPanel1.TabIndex = 3;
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
            this.adGrupa2.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 3);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(1213, 597);
            this.adGrupa2.TabIndex = 2;
            this.adGrupa2.Text = "Stemple logowań";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.f_stemple, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1209, 571);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // f_stemple
            // 
            this.f_stemple.BackColor = System.Drawing.Color.White;
            this.f_stemple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stemple.DodatkoweFiltry = false;
            // 
            // 
            // 
            this.f_stemple.Filtr1.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr1.BackColor = System.Drawing.Color.White;
            this.f_stemple.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.f_stemple.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.Filtr1.Name = "adFiltr1";
            this.f_stemple.Filtr1.Napis = "serwisanta:";
            this.f_stemple.Filtr1.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr1.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr1.Size = new System.Drawing.Size(83, 14);
            this.f_stemple.Filtr1.TabIndex = 0;
            this.f_stemple.Filtr1.Visible = false;
            this.f_stemple.Filtr1.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr10.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr10.Location = new System.Drawing.Point(199, 3);
            this.f_stemple.Filtr10.Name = "adFiltr10";
            this.f_stemple.Filtr10.Napis = "filtr10";
            this.f_stemple.Filtr10.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr10.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.f_stemple.Filtr10.TabIndex = 10;
            this.f_stemple.Filtr10.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr2.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr2.BackColor = System.Drawing.Color.White;
            this.f_stemple.Filtr2.Location = new System.Drawing.Point(83, 3);
            this.f_stemple.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.Filtr2.Name = "adFiltr2";
            this.f_stemple.Filtr2.Napis = "filtr2";
            this.f_stemple.Filtr2.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr2.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr2.Size = new System.Drawing.Size(49, 14);
            this.f_stemple.Filtr2.TabIndex = 1;
            this.f_stemple.Filtr2.Visible = false;
            this.f_stemple.Filtr2.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr3.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr3.BackColor = System.Drawing.Color.White;
            this.f_stemple.Filtr3.Location = new System.Drawing.Point(132, 3);
            this.f_stemple.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.Filtr3.Name = "adFiltr3";
            this.f_stemple.Filtr3.Napis = "filtr3";
            this.f_stemple.Filtr3.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr3.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.f_stemple.Filtr3.TabIndex = 1;
            this.f_stemple.Filtr3.Visible = false;
            this.f_stemple.Filtr3.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr4.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr4.BackColor = System.Drawing.Color.White;
            this.f_stemple.Filtr4.Location = new System.Drawing.Point(181, 3);
            this.f_stemple.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.Filtr4.Name = "adFiltr4";
            this.f_stemple.Filtr4.Napis = "filtr4";
            this.f_stemple.Filtr4.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr4.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.f_stemple.Filtr4.TabIndex = 1;
            this.f_stemple.Filtr4.Visible = false;
            this.f_stemple.Filtr4.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr5.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr5.BackColor = System.Drawing.Color.White;
            this.f_stemple.Filtr5.Location = new System.Drawing.Point(230, 3);
            this.f_stemple.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.Filtr5.Name = "adFiltr5";
            this.f_stemple.Filtr5.Napis = "filtr5";
            this.f_stemple.Filtr5.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr5.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.f_stemple.Filtr5.TabIndex = 1;
            this.f_stemple.Filtr5.Visible = false;
            this.f_stemple.Filtr5.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr6.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr6.Location = new System.Drawing.Point(3, 3);
            this.f_stemple.Filtr6.Name = "adFiltr6";
            this.f_stemple.Filtr6.Napis = "filtr6";
            this.f_stemple.Filtr6.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr6.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.f_stemple.Filtr6.TabIndex = 6;
            this.f_stemple.Filtr6.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr7.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr7.Location = new System.Drawing.Point(52, 3);
            this.f_stemple.Filtr7.Name = "adFiltr7";
            this.f_stemple.Filtr7.Napis = "filtr7";
            this.f_stemple.Filtr7.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr7.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.f_stemple.Filtr7.TabIndex = 7;
            this.f_stemple.Filtr7.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr8.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr8.Location = new System.Drawing.Point(101, 3);
            this.f_stemple.Filtr8.Name = "adFiltr8";
            this.f_stemple.Filtr8.Napis = "filtr8";
            this.f_stemple.Filtr8.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr8.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.f_stemple.Filtr8.TabIndex = 8;
            this.f_stemple.Filtr8.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.Filtr9.adGridView = this.f_stemple.GridControl;
            this.f_stemple.Filtr9.Location = new System.Drawing.Point(150, 3);
            this.f_stemple.Filtr9.Name = "adFiltr9";
            this.f_stemple.Filtr9.Napis = "filtr9";
            this.f_stemple.Filtr9.NapisDefault = "(dowolna)";
            this.f_stemple.Filtr9.NapisWartości = "(dowolna)";
            this.f_stemple.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.f_stemple.Filtr9.TabIndex = 9;
            this.f_stemple.Filtr9.WartoscDefault = null;
            // 
            // 
            // 
            this.f_stemple.FiltrDaty1.adGridView = this.f_stemple.GridControl;
            this.f_stemple.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.f_stemple.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.f_stemple.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.FiltrDaty1.Name = "adFiltrDaty1";
            this.f_stemple.FiltrDaty1.Napis = "z okresu:";
            this.f_stemple.FiltrDaty1.NapisDefault = "(dowolny)";
            this.f_stemple.FiltrDaty1.NapisWartości = "(dowolny)";
            this.f_stemple.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
            this.f_stemple.FiltrDaty1.TabIndex = 0;
            this.f_stemple.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_stemple.FiltrDaty2.adGridView = this.f_stemple.GridControl;
            this.f_stemple.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.f_stemple.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.f_stemple.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.FiltrDaty2.Name = "adFiltrDaty2";
            this.f_stemple.FiltrDaty2.Napis = ", z okresu:";
            this.f_stemple.FiltrDaty2.NapisDefault = "(dowolny)";
            this.f_stemple.FiltrDaty2.NapisWartości = "(dowolny)";
            this.f_stemple.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.f_stemple.FiltrDaty2.TabIndex = 0;
            this.f_stemple.FiltrDaty2.Visible = false;
            this.f_stemple.FiltrDaty2.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_stemple.FiltrDaty3.adGridView = this.f_stemple.GridControl;
            this.f_stemple.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.f_stemple.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.f_stemple.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_stemple.FiltrDaty3.Name = "adFiltrDaty3";
            this.f_stemple.FiltrDaty3.Napis = ", z okresu:";
            this.f_stemple.FiltrDaty3.NapisDefault = "(dowolny)";
            this.f_stemple.FiltrDaty3.NapisWartości = "(dowolny)";
            this.f_stemple.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.f_stemple.FiltrDaty3.TabIndex = 0;
            this.f_stemple.FiltrDaty3.Visible = false;
            this.f_stemple.FiltrDaty3.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_stemple.FiltrDaty4.adGridView = this.f_stemple.GridControl;
            this.f_stemple.FiltrDaty4.Location = new System.Drawing.Point(282, 3);
            this.f_stemple.FiltrDaty4.Name = "adFiltrDaty4";
            this.f_stemple.FiltrDaty4.Napis = ", z okresu:";
            this.f_stemple.FiltrDaty4.NapisDefault = "(dowolny)";
            this.f_stemple.FiltrDaty4.NapisWartości = "(dowolny)";
            this.f_stemple.FiltrDaty4.Size = new System.Drawing.Size(130, 14);
            this.f_stemple.FiltrDaty4.TabIndex = 14;
            this.f_stemple.FiltrDaty4.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_stemple.FiltrDaty5.adGridView = this.f_stemple.GridControl;
            this.f_stemple.FiltrDaty5.Location = new System.Drawing.Point(412, 3);
            this.f_stemple.FiltrDaty5.Name = "adFiltrDaty5";
            this.f_stemple.FiltrDaty5.Napis = ", z okresu:";
            this.f_stemple.FiltrDaty5.NapisDefault = "(dowolny)";
            this.f_stemple.FiltrDaty5.NapisWartości = "(dowolny)";
            this.f_stemple.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.f_stemple.FiltrDaty5.TabIndex = 15;
            this.f_stemple.FiltrDaty5.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            this.f_stemple.FiltryWczytane = false;
            // 
            // 
            // 
            this.f_stemple.GridButton.FlatAppearance.BorderSize = 0;
            this.f_stemple.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_stemple.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_stemple.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.f_stemple.GridButton.GridControl = this.f_stemple.GridControl;
            this.f_stemple.GridButton.Location = new System.Drawing.Point(3, 3);
            this.f_stemple.GridButton.Name = "adGridButton1";
            this.f_stemple.GridButton.Size = new System.Drawing.Size(42, 33);
            this.f_stemple.GridButton.TabIndex = 0;
            this.f_stemple.GridButton.Text = " ";
            this.f_stemple.GridButton.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.f_stemple.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.f_stemple.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.f_stemple.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.f_stemple.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.f_stemple.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.f_stemple.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.f_stemple.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.f_stemple.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.f_stemple.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_stemple.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.f_stemple.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_stemple.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.f_stemple.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_stemple.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.f_stemple.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.f_stemple.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.f_stemple.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.f_stemple.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_stemple.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_stemple.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.f_stemple.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.f_stemple.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.f_stemple.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.f_stemple.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.f_stemple.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.f_stemple.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.f_stemple.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.f_stemple.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.f_stemple.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.f_stemple.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.f_stemple.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.f_stemple.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.f_stemple.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_stemple.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_stemple.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.f_stemple.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.f_stemple.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.f_stemple.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.Row.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.Row.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.f_stemple.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.f_stemple.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.f_stemple.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.f_stemple.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.f_stemple.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.f_stemple.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.f_stemple.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.f_stemple.GridView.GridControl = this.f_stemple.GridControl;
            this.f_stemple.GridView.Name = "gridView2";
            this.f_stemple.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_stemple.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_stemple.GridView.OptionsBehavior.Editable = false;
            this.f_stemple.GridView.OptionsBehavior.ReadOnly = true;
            this.f_stemple.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_stemple.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.f_stemple.GridView.OptionsSelection.MultiSelect = true;
            this.f_stemple.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.f_stemple.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.f_stemple.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.f_stemple.GridView.OptionsView.ShowFooter = true;
            this.f_stemple.GridView.OptionsView.ShowGroupPanel = false;
            this.f_stemple.GridView.PaintStyleName = "Skin";
            this.f_stemple.HasloWiki = null;
            this.f_stemple.Licznik = true;
            this.f_stemple.Location = new System.Drawing.Point(0, 0);
            this.f_stemple.Margin = new System.Windows.Forms.Padding(0);
            this.f_stemple.Name = "f_stemple";
            this.f_stemple.NapisFiltrów = "Stemple logowań";
            // 
            // 
            // 
            this.f_stemple.Save.Grid = null;
            this.f_stemple.Save.Location = new System.Drawing.Point(0, 0);
            this.f_stemple.Save.Margin = new System.Windows.Forms.Padding(0);
            this.f_stemple.Save.Name = "adSave1";
            this.f_stemple.Save.Size = new System.Drawing.Size(71, 19);
            this.f_stemple.Save.TabIndex = 4;
            this.f_stemple.Save.Visible = false;
            this.f_stemple.Size = new System.Drawing.Size(1209, 571);
            this.f_stemple.SufixUkladu = "";
            this.f_stemple.TabIndex = 0;
            this.f_stemple.UkryjBelke = false;
            this.f_stemple.ZamienFiltry = true;
            this.f_stemple.ZapisFiltrow = false;
            this.f_stemple.ZaladujListe += new System.EventHandler(this.f_stemple_ZaladujListe);
            // 
            // Z_Stemple
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Stemple";
            this.Size = new System.Drawing.Size(1219, 603);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_stemple.GridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolkiADVv2.adGridSchemeAdv f_stemple;
    }
}
