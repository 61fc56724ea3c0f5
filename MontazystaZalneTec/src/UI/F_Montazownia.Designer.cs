namespace MontazystaZalneTec.UI
{
	partial class F_Montazownia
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Montazownia));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.adGridSchemeAdv1 = new adKontrolkiADVv2.adGridSchemeAdv();
			this.panel1 = new System.Windows.Forms.Panel();
			this.f_demontuj = new System.Windows.Forms.Button();
			this.f_OK = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.adGridSchemeAdv1.GridView)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.adGridSchemeAdv1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 450);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// adGridSchemeAdv1
			// 
			this.adGridSchemeAdv1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adGridSchemeAdv1.DodatkoweFiltry = false;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr1.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.Filtr1.Location = new System.Drawing.Point(0, 3);
			this.adGridSchemeAdv1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.Filtr1.Name = "adFiltr1";
			this.adGridSchemeAdv1.Filtr1.Napis = "filtr1";
			this.adGridSchemeAdv1.Filtr1.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr1.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr1.Size = new System.Drawing.Size(49, 14);
			this.adGridSchemeAdv1.Filtr1.TabIndex = 0;
			this.adGridSchemeAdv1.Filtr1.Visible = false;
			this.adGridSchemeAdv1.Filtr1.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr10.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr10.Location = new System.Drawing.Point(199, 3);
			this.adGridSchemeAdv1.Filtr10.Name = "adFiltr10";
			this.adGridSchemeAdv1.Filtr10.Napis = "filtr10";
			this.adGridSchemeAdv1.Filtr10.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr10.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr10.Size = new System.Drawing.Size(55, 1);
			this.adGridSchemeAdv1.Filtr10.TabIndex = 10;
			this.adGridSchemeAdv1.Filtr10.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr2.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.Filtr2.Location = new System.Drawing.Point(49, 3);
			this.adGridSchemeAdv1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.Filtr2.Name = "adFiltr2";
			this.adGridSchemeAdv1.Filtr2.Napis = "filtr2";
			this.adGridSchemeAdv1.Filtr2.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr2.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr2.Size = new System.Drawing.Size(49, 14);
			this.adGridSchemeAdv1.Filtr2.TabIndex = 1;
			this.adGridSchemeAdv1.Filtr2.Visible = false;
			this.adGridSchemeAdv1.Filtr2.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr3.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.Filtr3.Location = new System.Drawing.Point(98, 3);
			this.adGridSchemeAdv1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.Filtr3.Name = "adFiltr3";
			this.adGridSchemeAdv1.Filtr3.Napis = "filtr3";
			this.adGridSchemeAdv1.Filtr3.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr3.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr3.Size = new System.Drawing.Size(49, 14);
			this.adGridSchemeAdv1.Filtr3.TabIndex = 1;
			this.adGridSchemeAdv1.Filtr3.Visible = false;
			this.adGridSchemeAdv1.Filtr3.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr4.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.Filtr4.Location = new System.Drawing.Point(147, 3);
			this.adGridSchemeAdv1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.Filtr4.Name = "adFiltr4";
			this.adGridSchemeAdv1.Filtr4.Napis = "filtr4";
			this.adGridSchemeAdv1.Filtr4.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr4.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr4.Size = new System.Drawing.Size(49, 14);
			this.adGridSchemeAdv1.Filtr4.TabIndex = 1;
			this.adGridSchemeAdv1.Filtr4.Visible = false;
			this.adGridSchemeAdv1.Filtr4.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr5.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.Filtr5.Location = new System.Drawing.Point(196, 3);
			this.adGridSchemeAdv1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.Filtr5.Name = "adFiltr5";
			this.adGridSchemeAdv1.Filtr5.Napis = "filtr5";
			this.adGridSchemeAdv1.Filtr5.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr5.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr5.Size = new System.Drawing.Size(49, 14);
			this.adGridSchemeAdv1.Filtr5.TabIndex = 1;
			this.adGridSchemeAdv1.Filtr5.Visible = false;
			this.adGridSchemeAdv1.Filtr5.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr6.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr6.Location = new System.Drawing.Point(3, 3);
			this.adGridSchemeAdv1.Filtr6.Name = "adFiltr6";
			this.adGridSchemeAdv1.Filtr6.Napis = "filtr6";
			this.adGridSchemeAdv1.Filtr6.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr6.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr6.Size = new System.Drawing.Size(49, 1);
			this.adGridSchemeAdv1.Filtr6.TabIndex = 6;
			this.adGridSchemeAdv1.Filtr6.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr7.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr7.Location = new System.Drawing.Point(52, 3);
			this.adGridSchemeAdv1.Filtr7.Name = "adFiltr7";
			this.adGridSchemeAdv1.Filtr7.Napis = "filtr7";
			this.adGridSchemeAdv1.Filtr7.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr7.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr7.Size = new System.Drawing.Size(49, 1);
			this.adGridSchemeAdv1.Filtr7.TabIndex = 7;
			this.adGridSchemeAdv1.Filtr7.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr8.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr8.Location = new System.Drawing.Point(101, 3);
			this.adGridSchemeAdv1.Filtr8.Name = "adFiltr8";
			this.adGridSchemeAdv1.Filtr8.Napis = "filtr8";
			this.adGridSchemeAdv1.Filtr8.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr8.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr8.Size = new System.Drawing.Size(49, 1);
			this.adGridSchemeAdv1.Filtr8.TabIndex = 8;
			this.adGridSchemeAdv1.Filtr8.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.Filtr9.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.Filtr9.Location = new System.Drawing.Point(150, 3);
			this.adGridSchemeAdv1.Filtr9.Name = "adFiltr9";
			this.adGridSchemeAdv1.Filtr9.Napis = "filtr9";
			this.adGridSchemeAdv1.Filtr9.NapisDefault = "(dowolna)";
			this.adGridSchemeAdv1.Filtr9.NapisWartości = "(dowolna)";
			this.adGridSchemeAdv1.Filtr9.Size = new System.Drawing.Size(49, 1);
			this.adGridSchemeAdv1.Filtr9.TabIndex = 9;
			this.adGridSchemeAdv1.Filtr9.WartoscDefault = null;
			// 
			// 
			// 
			this.adGridSchemeAdv1.FiltrDaty1.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.FiltrDaty1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
			this.adGridSchemeAdv1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.FiltrDaty1.Name = "adFiltrDaty1";
			this.adGridSchemeAdv1.FiltrDaty1.Napis = "z okresu:";
			this.adGridSchemeAdv1.FiltrDaty1.NapisDefault = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty1.NapisWartości = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
			this.adGridSchemeAdv1.FiltrDaty1.TabIndex = 0;
			this.adGridSchemeAdv1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// 
			// 
			this.adGridSchemeAdv1.FiltrDaty2.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.FiltrDaty2.BackColor = System.Drawing.Color.White;
			this.adGridSchemeAdv1.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
			this.adGridSchemeAdv1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.FiltrDaty2.Name = "adFiltrDaty2";
			this.adGridSchemeAdv1.FiltrDaty2.Napis = ", z okresu:";
			this.adGridSchemeAdv1.FiltrDaty2.NapisDefault = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty2.NapisWartości = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
			this.adGridSchemeAdv1.FiltrDaty2.TabIndex = 0;
			this.adGridSchemeAdv1.FiltrDaty2.Visible = false;
			this.adGridSchemeAdv1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// 
			// 
			this.adGridSchemeAdv1.FiltrDaty3.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.FiltrDaty3.BackColor = System.Drawing.Color.White;
			this.adGridSchemeAdv1.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
			this.adGridSchemeAdv1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.adGridSchemeAdv1.FiltrDaty3.Name = "adFiltrDaty3";
			this.adGridSchemeAdv1.FiltrDaty3.Napis = ", z okresu:";
			this.adGridSchemeAdv1.FiltrDaty3.NapisDefault = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty3.NapisWartości = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
			this.adGridSchemeAdv1.FiltrDaty3.TabIndex = 0;
			this.adGridSchemeAdv1.FiltrDaty3.Visible = false;
			this.adGridSchemeAdv1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// 
			// 
			this.adGridSchemeAdv1.FiltrDaty4.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.FiltrDaty4.Location = new System.Drawing.Point(282, 3);
			this.adGridSchemeAdv1.FiltrDaty4.Name = "adFiltrDaty4";
			this.adGridSchemeAdv1.FiltrDaty4.Napis = ", z okresu:";
			this.adGridSchemeAdv1.FiltrDaty4.NapisDefault = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty4.NapisWartości = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty4.Size = new System.Drawing.Size(130, 14);
			this.adGridSchemeAdv1.FiltrDaty4.TabIndex = 14;
			this.adGridSchemeAdv1.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			// 
			// 
			// 
			this.adGridSchemeAdv1.FiltrDaty5.adGridView = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.FiltrDaty5.Location = new System.Drawing.Point(412, 3);
			this.adGridSchemeAdv1.FiltrDaty5.Name = "adFiltrDaty5";
			this.adGridSchemeAdv1.FiltrDaty5.Napis = ", z okresu:";
			this.adGridSchemeAdv1.FiltrDaty5.NapisDefault = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty5.NapisWartości = "(dowolny)";
			this.adGridSchemeAdv1.FiltrDaty5.Size = new System.Drawing.Size(130, 14);
			this.adGridSchemeAdv1.FiltrDaty5.TabIndex = 15;
			this.adGridSchemeAdv1.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
			this.adGridSchemeAdv1.FiltryWczytane = false;
			// 
			// 
			// 
			this.adGridSchemeAdv1.GridButton.FlatAppearance.BorderSize = 0;
			this.adGridSchemeAdv1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.adGridSchemeAdv1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGridSchemeAdv1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
			this.adGridSchemeAdv1.GridButton.GridControl = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.GridButton.Location = new System.Drawing.Point(3, 3);
			this.adGridSchemeAdv1.GridButton.Name = "adGridButton1";
			this.adGridSchemeAdv1.GridButton.Size = new System.Drawing.Size(42, 33);
			this.adGridSchemeAdv1.GridButton.TabIndex = 0;
			this.adGridSchemeAdv1.GridButton.Text = " ";
			this.adGridSchemeAdv1.GridButton.UseVisualStyleBackColor = true;
			// 
			// 
			// 
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.Empty.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.adGridSchemeAdv1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.adGridSchemeAdv1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.adGridSchemeAdv1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.adGridSchemeAdv1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
			this.adGridSchemeAdv1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
			this.adGridSchemeAdv1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			this.adGridSchemeAdv1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
			this.adGridSchemeAdv1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
			this.adGridSchemeAdv1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
			this.adGridSchemeAdv1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
			this.adGridSchemeAdv1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
			this.adGridSchemeAdv1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.adGridSchemeAdv1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupPanel.Options.UseFont = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
			this.adGridSchemeAdv1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
			this.adGridSchemeAdv1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.adGridSchemeAdv1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
			this.adGridSchemeAdv1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.adGridSchemeAdv1.GridView.Appearance.OddRow.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.OddRow.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
			this.adGridSchemeAdv1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
			this.adGridSchemeAdv1.GridView.Appearance.Preview.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.Preview.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.Row.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.Row.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
			this.adGridSchemeAdv1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
			this.adGridSchemeAdv1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
			this.adGridSchemeAdv1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.adGridSchemeAdv1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
			this.adGridSchemeAdv1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
			this.adGridSchemeAdv1.GridView.Appearance.VertLine.Options.UseBackColor = true;
			this.adGridSchemeAdv1.GridView.GridControl = this.adGridSchemeAdv1.GridControl;
			this.adGridSchemeAdv1.GridView.Name = "gridView2";
			this.adGridSchemeAdv1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.adGridSchemeAdv1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.adGridSchemeAdv1.GridView.OptionsBehavior.Editable = false;
			this.adGridSchemeAdv1.GridView.OptionsBehavior.ReadOnly = true;
			this.adGridSchemeAdv1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.adGridSchemeAdv1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
			this.adGridSchemeAdv1.GridView.OptionsSelection.MultiSelect = true;
			this.adGridSchemeAdv1.GridView.OptionsView.EnableAppearanceEvenRow = true;
			this.adGridSchemeAdv1.GridView.OptionsView.EnableAppearanceOddRow = true;
			this.adGridSchemeAdv1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.adGridSchemeAdv1.GridView.OptionsView.ShowFooter = true;
			this.adGridSchemeAdv1.GridView.OptionsView.ShowGroupPanel = false;
			this.adGridSchemeAdv1.GridView.PaintStyleName = "Skin";
			this.adGridSchemeAdv1.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridSchemeAdv1_GridView_RowCellClick);
			this.adGridSchemeAdv1.HasloWiki = "";
			this.adGridSchemeAdv1.Licznik = false;
			this.adGridSchemeAdv1.Location = new System.Drawing.Point(3, 3);
			this.adGridSchemeAdv1.Name = "adGridSchemeAdv1";
			this.adGridSchemeAdv1.NapisFiltrów = "Montaże";
			this.adGridSchemeAdv1.Padding = new System.Windows.Forms.Padding(1);
			// 
			// 
			// 
			this.adGridSchemeAdv1.Save.Grid = null;
			this.adGridSchemeAdv1.Save.Location = new System.Drawing.Point(0, 0);
			this.adGridSchemeAdv1.Save.Margin = new System.Windows.Forms.Padding(0);
			this.adGridSchemeAdv1.Save.Name = "adSave1";
			this.adGridSchemeAdv1.Save.Size = new System.Drawing.Size(23, 23);
			this.adGridSchemeAdv1.Save.TabIndex = 4;
			this.adGridSchemeAdv1.Size = new System.Drawing.Size(794, 399);
			this.adGridSchemeAdv1.SufixUkladu = "";
			this.adGridSchemeAdv1.TabIndex = 0;
			this.adGridSchemeAdv1.UkryjBelke = false;
			this.adGridSchemeAdv1.ZamienFiltry = true;
			this.adGridSchemeAdv1.ZapisFiltrow = true;
			this.adGridSchemeAdv1.ZaladujListe += new System.EventHandler(this.adGridSchemeAdv1_ZaladujListe);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.f_demontuj);
			this.panel1.Controls.Add(this.f_OK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 405);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 45);
			this.panel1.TabIndex = 1;
			// 
			// f_demontuj
			// 
			this.f_demontuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.f_demontuj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(173)))));
			this.f_demontuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.f_demontuj.Location = new System.Drawing.Point(631, 9);
			this.f_demontuj.Name = "f_demontuj";
			this.f_demontuj.Size = new System.Drawing.Size(75, 23);
			this.f_demontuj.TabIndex = 0;
			this.f_demontuj.Text = "Demontuj";
			this.f_demontuj.UseVisualStyleBackColor = true;
			this.f_demontuj.Click += new System.EventHandler(this.f_demontuj_Click);
			// 
			// f_OK
			// 
			this.f_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.f_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.f_OK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(173)))));
			this.f_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.f_OK.Location = new System.Drawing.Point(712, 9);
			this.f_OK.Name = "f_OK";
			this.f_OK.Size = new System.Drawing.Size(75, 23);
			this.f_OK.TabIndex = 0;
			this.f_OK.Text = "OK";
			this.f_OK.UseVisualStyleBackColor = true;
			// 
			// F_Montazownia
			// 
			this.AcceptButton = this.f_OK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "F_Montazownia";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Montażownia";
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.adGridSchemeAdv1.GridView)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private adKontrolkiADVv2.adGridSchemeAdv adGridSchemeAdv1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button f_OK;
		private System.Windows.Forms.Button f_demontuj;
	}
}
