namespace adKontrolki.GridScheme
{
    partial class adGridScheme
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adGridScheme));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel1 = new adLabel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.adFiltrDaty1 = new adFiltrDaty();
            this.adGridControl1 = new adGridControl();
            this.adGridButton1 = new adGridButton();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adFiltrDaty2 = new adFiltrDaty();
            this.adFiltrDaty3 = new adFiltrDaty();
            this.adFiltrDaty4 = new adFiltrDaty();
            this.adFiltrDaty5 = new adFiltrDaty();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.adSave1 = new adSave();
            this.adPomoc1 = new adPomoc();
            this.f_licznik = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adFiltr2 = new adFiltr();
            this.adFiltr5 = new adFiltr();
            this.adFiltr4 = new adFiltr();
            this.adFiltr3 = new adFiltr();
            this.adFiltr1 = new adFiltr();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.adFiltr7 = new adFiltr();
            this.adFiltr10 = new adFiltr();
            this.adFiltr9 = new adFiltr();
            this.adFiltr8 = new adFiltr();
            this.adFiltr6 = new adFiltr();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.f_data_odswiezenia = new adLabel();
            this.f_czas_wykonywania = new adLabel();
            this.f_czas_od_odswiezenia = new adLabel();
            this.adLinkLabel1 = new adLinkLabel();
            this.f_wypełnij = new DevExpress.XtraEditors.CheckEdit();
            this.f_stoper1s = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_wypełnij.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adGridControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.Controls.Add(this.adLabel1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.adGridButton1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 2, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(900, 40);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(50, 0);
            this.adLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel1.Size = new System.Drawing.Size(51, 16);
            this.adLabel1.TabIndex = 3;
            this.adLabel1.Text = "Elementy";
            this.adLabel1.TextChanged += new System.EventHandler(this.adLabel1_TextChanged);
            this.adLabel1.Paint += new System.Windows.Forms.PaintEventHandler(this.adLabel1_Paint);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty3, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty4, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.adFiltrDaty5, 4, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(105, 20);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(678, 20);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // adFiltrDaty1
            // 
            this.adFiltrDaty1.adGridView = this.adGridControl1;
            this.adFiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty1.BezDowolna = false;
            this.adFiltrDaty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adFiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty1.MultiWybor = false;
            this.adFiltrDaty1.MultiWyborOdwroc = false;
            this.adFiltrDaty1.Name = "adFiltrDaty1";
            this.adFiltrDaty1.Napis = ", z okresu:";
            this.adFiltrDaty1.NapisDefault = "(dowolny)";
            this.adFiltrDaty1.NapisWartości = "(dowolny)";
            this.adFiltrDaty1.PrzyszleDaty = false;
            this.adFiltrDaty1.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty1.TabIndex = 11;
            this.adFiltrDaty1.Visible = false;
            this.adFiltrDaty1.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty1.Wybrano += new System.EventHandler(this.adFiltrDaty1_Wybrano);
            this.adFiltrDaty1.DeaultChange += new System.EventHandler(this.adFiltrDaty1_DeaultChange);
            // 
            // adGridControl1
            // 
            this.adGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridControl1.GridButton = this.adGridButton1;
            this.adGridControl1.Location = new System.Drawing.Point(3, 43);
            this.adGridControl1.LookAndFeel.SkinName = "Office 2010 Silver";
            this.adGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGridControl1.MainView = this.gridView2;
            this.adGridControl1.Name = "adGridControl1";
            this.adGridControl1.PodlaczoneFiltry = null;
            this.adGridControl1.Size = new System.Drawing.Size(894, 539);
            this.adGridControl1.TabIndex = 19;
            this.adGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            this.adGridControl1.Resize += new System.EventHandler(this.adGridControl1_Resize);
            // 
            // adGridButton1
            // 
            this.adGridButton1.FlatAppearance.BorderSize = 0;
            this.adGridButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridButton1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridButton1.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridButton1.GridControl = this.adGridControl1;
            this.adGridButton1.Image = ((System.Drawing.Image)(resources.GetObject("adGridButton1.Image")));
            this.adGridButton1.Location = new System.Drawing.Point(3, 3);
            this.adGridButton1.Name = "adGridButton1";
            this.tableLayoutPanel3.SetRowSpan(this.adGridButton1, 3);
            this.adGridButton1.Size = new System.Drawing.Size(42, 33);
            this.adGridButton1.TabIndex = 0;
            this.adGridButton1.Text = " ";
            this.adGridButton1.UseVisualStyleBackColor = true;
            this.adGridButton1.Odswież += new System.EventHandler(this.adGridButton1_Odswież);
            this.adGridButton1.ResetujFiltry += new System.EventHandler(this.adGridButton1_ResetujFiltry);
            // 
            // gridView2
            // 
            this.gridView2.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.gridView2.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.gridView2.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridView2.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridView2.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gridView2.Appearance.Empty.Options.UseBackColor = true;
            this.gridView2.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gridView2.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.gridView2.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView2.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView2.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.gridView2.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView2.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridView2.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridView2.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.gridView2.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView2.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.gridView2.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.gridView2.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView2.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.gridView2.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridView2.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.gridView2.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.gridView2.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.gridView2.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.gridView2.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridView2.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.gridView2.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.gridView2.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.gridView2.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupPanel.Options.UseFont = true;
            this.gridView2.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.gridView2.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView2.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView2.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridView2.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridView2.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.gridView2.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gridView2.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView2.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView2.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.gridView2.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView2.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gridView2.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.gridView2.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gridView2.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView2.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView2.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.gridView2.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.gridView2.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.gridView2.Appearance.Preview.Options.UseBackColor = true;
            this.gridView2.Appearance.Preview.Options.UseForeColor = true;
            this.gridView2.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView2.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.Row.Options.UseBackColor = true;
            this.gridView2.Appearance.Row.Options.UseForeColor = true;
            this.gridView2.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.gridView2.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.gridView2.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView2.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.gridView2.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView2.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView2.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView2.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.gridView2.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView2.GridControl = this.adGridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView2.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView2.OptionsView.EnableAppearanceOddRow = true;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.PaintStyleName = "Skin";
            this.gridView2.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.gridView2_ColumnWidthChanged);
            this.gridView2.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView2_SelectionChanged);
            this.gridView2.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView2_RowUpdated);
            this.gridView2.ColumnFilterChanged += new System.EventHandler(this.gridView2_DataSourceChanged);
            this.gridView2.DataSourceChanged += new System.EventHandler(this.gridView2_DataSourceChanged);
            // 
            // adFiltrDaty2
            // 
            this.adFiltrDaty2.adGridView = this.adGridControl1;
            this.adFiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty2.BezDowolna = false;
            this.adFiltrDaty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty2.Location = new System.Drawing.Point(150, 3);
            this.adFiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty2.MultiWybor = false;
            this.adFiltrDaty2.MultiWyborOdwroc = false;
            this.adFiltrDaty2.Name = "adFiltrDaty2";
            this.adFiltrDaty2.Napis = ", z okresu:";
            this.adFiltrDaty2.NapisDefault = "(dowolny)";
            this.adFiltrDaty2.NapisWartości = "(dowolny)";
            this.adFiltrDaty2.PrzyszleDaty = false;
            this.adFiltrDaty2.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty2.TabIndex = 12;
            this.adFiltrDaty2.Visible = false;
            this.adFiltrDaty2.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty2.Wybrano += new System.EventHandler(this.adFiltrDaty2_Wybrano);
            this.adFiltrDaty2.DeaultChange += new System.EventHandler(this.adFiltrDaty2_DeaultChange);
            // 
            // adFiltrDaty3
            // 
            this.adFiltrDaty3.adGridView = this.adGridControl1;
            this.adFiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty3.BezDowolna = false;
            this.adFiltrDaty3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty3.Location = new System.Drawing.Point(300, 3);
            this.adFiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty3.MultiWybor = false;
            this.adFiltrDaty3.MultiWyborOdwroc = false;
            this.adFiltrDaty3.Name = "adFiltrDaty3";
            this.adFiltrDaty3.Napis = ", z okresu:";
            this.adFiltrDaty3.NapisDefault = "(dowolny)";
            this.adFiltrDaty3.NapisWartości = "(dowolny)";
            this.adFiltrDaty3.PrzyszleDaty = false;
            this.adFiltrDaty3.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty3.TabIndex = 13;
            this.adFiltrDaty3.Visible = false;
            this.adFiltrDaty3.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty3.Wybrano += new System.EventHandler(this.adFiltrDaty3_Wybrano);
            this.adFiltrDaty3.DeaultChange += new System.EventHandler(this.adFiltrDaty3_DeaultChange);
            // 
            // adFiltrDaty4
            // 
            this.adFiltrDaty4.adGridView = this.adGridControl1;
            this.adFiltrDaty4.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty4.BezDowolna = false;
            this.adFiltrDaty4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty4.Location = new System.Drawing.Point(450, 3);
            this.adFiltrDaty4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty4.MultiWybor = false;
            this.adFiltrDaty4.MultiWyborOdwroc = false;
            this.adFiltrDaty4.Name = "adFiltrDaty4";
            this.adFiltrDaty4.Napis = ", z okresu:";
            this.adFiltrDaty4.NapisDefault = "(dowolny)";
            this.adFiltrDaty4.NapisWartości = "(dowolny)";
            this.adFiltrDaty4.PrzyszleDaty = false;
            this.adFiltrDaty4.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty4.TabIndex = 14;
            this.adFiltrDaty4.Visible = false;
            this.adFiltrDaty4.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty4.Wybrano += new System.EventHandler(this.adFiltrDaty4_Wybrano);
            this.adFiltrDaty4.DeaultChange += new System.EventHandler(this.adFiltrDaty4_DeaultChange);
            // 
            // adFiltrDaty5
            // 
            this.adFiltrDaty5.adGridView = this.adGridControl1;
            this.adFiltrDaty5.BackColor = System.Drawing.Color.White;
            this.adFiltrDaty5.BezDowolna = false;
            this.adFiltrDaty5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrDaty5.Location = new System.Drawing.Point(600, 3);
            this.adFiltrDaty5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrDaty5.MultiWybor = false;
            this.adFiltrDaty5.MultiWyborOdwroc = false;
            this.adFiltrDaty5.Name = "adFiltrDaty5";
            this.adFiltrDaty5.Napis = ", z okresu:";
            this.adFiltrDaty5.NapisDefault = "(dowolny)";
            this.adFiltrDaty5.NapisWartości = "(dowolny)";
            this.adFiltrDaty5.PrzyszleDaty = false;
            this.adFiltrDaty5.Size = new System.Drawing.Size(130, 14);
            this.adFiltrDaty5.TabIndex = 15;
            this.adFiltrDaty5.Visible = false;
            this.adFiltrDaty5.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrDaty5.Wybrano += new System.EventHandler(this.adFiltrDaty5_Wybrano);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel6.Controls.Add(this.adSave1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.adPomoc1, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.f_licznik, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(783, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel3.SetRowSpan(this.tableLayoutPanel6, 3);
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(117, 40);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // adSave1
            // 
            this.adSave1.Dock = System.Windows.Forms.DockStyle.Right;
            this.adSave1.Grid = null;
            this.adSave1.Location = new System.Drawing.Point(54, 0);
            this.adSave1.Margin = new System.Windows.Forms.Padding(0);
            this.adSave1.Name = "adSave1";
            this.adSave1.Size = new System.Drawing.Size(23, 25);
            this.adSave1.TabIndex = 16;
            this.adSave1.Visible = false;
            // 
            // adPomoc1
            // 
            this.adPomoc1.BackColor = System.Drawing.Color.White;
            this.adPomoc1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adPomoc1.HasloWiki = null;
            this.adPomoc1.Location = new System.Drawing.Point(85, 0);
            this.adPomoc1.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.adPomoc1.Name = "adPomoc1";
            this.adPomoc1.Size = new System.Drawing.Size(23, 25);
            this.adPomoc1.TabIndex = 17;
            // 
            // f_licznik
            // 
            this.f_licznik.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.f_licznik, 2);
            this.f_licznik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_licznik.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_licznik.Location = new System.Drawing.Point(0, 25);
            this.f_licznik.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.f_licznik.Name = "f_licznik";
            this.f_licznik.Size = new System.Drawing.Size(116, 15);
            this.f_licznik.TabIndex = 18;
            this.f_licznik.Text = "99999 wyników";
            this.f_licznik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_licznik.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 395F));
            this.tableLayoutPanel2.Controls.Add(this.adFiltr2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr5, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr4, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.adFiltr1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(105, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(678, 20);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // adFiltr2
            // 
            this.adFiltr2.adGridView = this.adGridControl1;
            this.adFiltr2.BackColor = System.Drawing.Color.White;
            this.adFiltr2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr2.Location = new System.Drawing.Point(99, 3);
            this.adFiltr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr2.MultiWybor = false;
            this.adFiltr2.MultiWyborOdwroc = false;
            this.adFiltr2.Name = "adFiltr2";
            this.adFiltr2.Napis = "filtr2";
            this.adFiltr2.NapisDefault = "(dowolna)";
            this.adFiltr2.NapisWartości = "(dowolna)";
            this.adFiltr2.Size = new System.Drawing.Size(101, 14);
            this.adFiltr2.TabIndex = 2;
            this.adFiltr2.WartoscDefault = null;
            this.adFiltr2.Wybrano += new System.EventHandler(this.adFiltr2_Wybrano);
            this.adFiltr2.DeaultChange += new System.EventHandler(this.adFiltr2_DeaultChange);
            // 
            // adFiltr5
            // 
            this.adFiltr5.adGridView = this.adGridControl1;
            this.adFiltr5.BackColor = System.Drawing.Color.White;
            this.adFiltr5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr5.Location = new System.Drawing.Point(400, 3);
            this.adFiltr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr5.MultiWybor = false;
            this.adFiltr5.MultiWyborOdwroc = false;
            this.adFiltr5.Name = "adFiltr5";
            this.adFiltr5.Napis = "filtr5";
            this.adFiltr5.NapisDefault = "(dowolna)";
            this.adFiltr5.NapisWartości = "(dowolna)";
            this.adFiltr5.Size = new System.Drawing.Size(101, 14);
            this.adFiltr5.TabIndex = 5;
            this.adFiltr5.WartoscDefault = null;
            this.adFiltr5.Wybrano += new System.EventHandler(this.adFiltr5_Wybrano);
            // 
            // adFiltr4
            // 
            this.adFiltr4.adGridView = this.adGridControl1;
            this.adFiltr4.BackColor = System.Drawing.Color.White;
            this.adFiltr4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr4.Location = new System.Drawing.Point(300, 3);
            this.adFiltr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr4.MultiWybor = false;
            this.adFiltr4.MultiWyborOdwroc = false;
            this.adFiltr4.Name = "adFiltr4";
            this.adFiltr4.Napis = "filtr4";
            this.adFiltr4.NapisDefault = "(dowolna)";
            this.adFiltr4.NapisWartości = "(dowolna)";
            this.adFiltr4.Size = new System.Drawing.Size(101, 14);
            this.adFiltr4.TabIndex = 4;
            this.adFiltr4.WartoscDefault = null;
            this.adFiltr4.Wybrano += new System.EventHandler(this.adFiltr4_Wybrano);
            this.adFiltr4.DeaultChange += new System.EventHandler(this.adFiltr4_DeaultChange);
            // 
            // adFiltr3
            // 
            this.adFiltr3.adGridView = this.adGridControl1;
            this.adFiltr3.BackColor = System.Drawing.Color.White;
            this.adFiltr3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr3.Location = new System.Drawing.Point(200, 3);
            this.adFiltr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr3.MultiWybor = false;
            this.adFiltr3.MultiWyborOdwroc = false;
            this.adFiltr3.Name = "adFiltr3";
            this.adFiltr3.Napis = "filtr3";
            this.adFiltr3.NapisDefault = "(dowolna)";
            this.adFiltr3.NapisWartości = "(dowolna)";
            this.adFiltr3.Size = new System.Drawing.Size(101, 14);
            this.adFiltr3.TabIndex = 3;
            this.adFiltr3.WartoscDefault = null;
            this.adFiltr3.Wybrano += new System.EventHandler(this.adFiltr3_Wybrano);
            this.adFiltr3.DeaultChange += new System.EventHandler(this.adFiltr3_DeaultChange);
            // 
            // adFiltr1
            // 
            this.adFiltr1.adGridView = this.adGridControl1;
            this.adFiltr1.BackColor = System.Drawing.Color.White;
            this.adFiltr1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr1.Location = new System.Drawing.Point(0, 3);
            this.adFiltr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr1.MultiWybor = false;
            this.adFiltr1.MultiWyborOdwroc = false;
            this.adFiltr1.Name = "adFiltr1";
            this.adFiltr1.Napis = "filtr1";
            this.adFiltr1.NapisDefault = "(dowolna)";
            this.adFiltr1.NapisWartości = "(dowolna)";
            this.adFiltr1.Size = new System.Drawing.Size(101, 14);
            this.adFiltr1.TabIndex = 1;
            this.adFiltr1.WartoscDefault = null;
            this.adFiltr1.Wybrano += new System.EventHandler(this.adFiltr1_Wybrano);
            this.adFiltr1.DeaultChange += new System.EventHandler(this.adFiltr1_DeaultChange);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 5;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 395F));
            this.tableLayoutPanel7.Controls.Add(this.adFiltr7, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr10, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr9, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr8, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.adFiltr6, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(105, 20);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(678, 1);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // adFiltr7
            // 
            this.adFiltr7.adGridView = this.adGridControl1;
            this.adFiltr7.BackColor = System.Drawing.Color.White;
            this.adFiltr7.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr7.Location = new System.Drawing.Point(99, 3);
            this.adFiltr7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr7.MultiWybor = false;
            this.adFiltr7.MultiWyborOdwroc = false;
            this.adFiltr7.Name = "adFiltr7";
            this.adFiltr7.Napis = "filtr7";
            this.adFiltr7.NapisDefault = "(dowolna)";
            this.adFiltr7.NapisWartości = "(dowolna)";
            this.adFiltr7.Size = new System.Drawing.Size(49, 1);
            this.adFiltr7.TabIndex = 7;
            this.adFiltr7.WartoscDefault = null;
            this.adFiltr7.Wybrano += new System.EventHandler(this.adFiltr7_Wybrano);
            this.adFiltr7.DeaultChange += new System.EventHandler(this.adFiltr7_DeaultChange);
            // 
            // adFiltr10
            // 
            this.adFiltr10.adGridView = this.adGridControl1;
            this.adFiltr10.BackColor = System.Drawing.Color.White;
            this.adFiltr10.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr10.Location = new System.Drawing.Point(400, 3);
            this.adFiltr10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr10.MultiWybor = false;
            this.adFiltr10.MultiWyborOdwroc = false;
            this.adFiltr10.Name = "adFiltr10";
            this.adFiltr10.Napis = "filtr10";
            this.adFiltr10.NapisDefault = "(dowolna)";
            this.adFiltr10.NapisWartości = "(dowolna)";
            this.adFiltr10.Size = new System.Drawing.Size(55, 1);
            this.adFiltr10.TabIndex = 10;
            this.adFiltr10.WartoscDefault = null;
            this.adFiltr10.Wybrano += new System.EventHandler(this.adFiltr10_Wybrano);
            // 
            // adFiltr9
            // 
            this.adFiltr9.adGridView = this.adGridControl1;
            this.adFiltr9.BackColor = System.Drawing.Color.White;
            this.adFiltr9.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr9.Location = new System.Drawing.Point(300, 3);
            this.adFiltr9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr9.MultiWybor = false;
            this.adFiltr9.MultiWyborOdwroc = false;
            this.adFiltr9.Name = "adFiltr9";
            this.adFiltr9.Napis = "filtr9";
            this.adFiltr9.NapisDefault = "(dowolna)";
            this.adFiltr9.NapisWartości = "(dowolna)";
            this.adFiltr9.Size = new System.Drawing.Size(49, 1);
            this.adFiltr9.TabIndex = 9;
            this.adFiltr9.WartoscDefault = null;
            this.adFiltr9.Wybrano += new System.EventHandler(this.adFiltr9_Wybrano);
            this.adFiltr9.DeaultChange += new System.EventHandler(this.adFiltr9_DeaultChange);
            // 
            // adFiltr8
            // 
            this.adFiltr8.adGridView = this.adGridControl1;
            this.adFiltr8.BackColor = System.Drawing.Color.White;
            this.adFiltr8.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr8.Location = new System.Drawing.Point(200, 3);
            this.adFiltr8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr8.MultiWybor = false;
            this.adFiltr8.MultiWyborOdwroc = false;
            this.adFiltr8.Name = "adFiltr8";
            this.adFiltr8.Napis = "filtr8";
            this.adFiltr8.NapisDefault = "(dowolna)";
            this.adFiltr8.NapisWartości = "(dowolna)";
            this.adFiltr8.Size = new System.Drawing.Size(49, 1);
            this.adFiltr8.TabIndex = 8;
            this.adFiltr8.WartoscDefault = null;
            this.adFiltr8.Wybrano += new System.EventHandler(this.adFiltr8_Wybrano);
            this.adFiltr8.DeaultChange += new System.EventHandler(this.adFiltr8_DeaultChange);
            // 
            // adFiltr6
            // 
            this.adFiltr6.adGridView = this.adGridControl1;
            this.adFiltr6.BackColor = System.Drawing.Color.White;
            this.adFiltr6.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltr6.Location = new System.Drawing.Point(0, 3);
            this.adFiltr6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltr6.MultiWybor = false;
            this.adFiltr6.MultiWyborOdwroc = false;
            this.adFiltr6.Name = "adFiltr6";
            this.adFiltr6.Napis = "filtr6";
            this.adFiltr6.NapisDefault = "(dowolna)";
            this.adFiltr6.NapisWartości = "(dowolna)";
            this.adFiltr6.Size = new System.Drawing.Size(49, 1);
            this.adFiltr6.TabIndex = 6;
            this.adFiltr6.WartoscDefault = null;
            this.adFiltr6.Wybrano += new System.EventHandler(this.adFiltr6_Wybrano);
            this.adFiltr6.DeaultChange += new System.EventHandler(this.adFiltr6_DeaultChange);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel5.Controls.Add(this.f_data_odswiezenia, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.f_czas_wykonywania, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.f_czas_od_odswiezenia, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.adLinkLabel1, 4, 2);
            this.tableLayoutPanel5.Controls.Add(this.f_wypełnij, 0, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 585);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(900, 15);
            this.tableLayoutPanel5.TabIndex = 4;
            // 
            // f_data_odswiezenia
            // 
            this.f_data_odswiezenia.AutoSize = true;
            this.f_data_odswiezenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_data_odswiezenia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_data_odswiezenia.ForeColor = System.Drawing.Color.Gray;
            this.f_data_odswiezenia.Location = new System.Drawing.Point(203, 0);
            this.f_data_odswiezenia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.f_data_odswiezenia.Name = "f_data_odswiezenia";
            this.f_data_odswiezenia.Size = new System.Drawing.Size(169, 16);
            this.f_data_odswiezenia.TabIndex = 1;
            this.f_data_odswiezenia.Text = "Data odświeżenia:";
            // 
            // f_czas_wykonywania
            // 
            this.f_czas_wykonywania.AutoSize = true;
            this.f_czas_wykonywania.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas_wykonywania.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czas_wykonywania.ForeColor = System.Drawing.Color.Gray;
            this.f_czas_wykonywania.Location = new System.Drawing.Point(378, 0);
            this.f_czas_wykonywania.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.f_czas_wykonywania.Name = "f_czas_wykonywania";
            this.f_czas_wykonywania.Size = new System.Drawing.Size(169, 16);
            this.f_czas_wykonywania.TabIndex = 2;
            this.f_czas_wykonywania.Text = "Czas odświeżania:";
            // 
            // f_czas_od_odswiezenia
            // 
            this.f_czas_od_odswiezenia.AutoSize = true;
            this.f_czas_od_odswiezenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas_od_odswiezenia.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czas_od_odswiezenia.ForeColor = System.Drawing.Color.Gray;
            this.f_czas_od_odswiezenia.Location = new System.Drawing.Point(553, 0);
            this.f_czas_od_odswiezenia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.f_czas_od_odswiezenia.Name = "f_czas_od_odswiezenia";
            this.f_czas_od_odswiezenia.Size = new System.Drawing.Size(169, 16);
            this.f_czas_od_odswiezenia.TabIndex = 3;
            this.f_czas_od_odswiezenia.Text = "Czas od odświeżenia:";
            // 
            // adLinkLabel1
            // 
            this.adLinkLabel1.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.adLinkLabel1.AutoSize = true;
            this.adLinkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.adLinkLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.adLinkLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLinkLabel1.ForeColor = System.Drawing.Color.Gray;
            this.adLinkLabel1.LinkColor = System.Drawing.Color.Gray;
            this.adLinkLabel1.Location = new System.Drawing.Point(763, -4);
            this.adLinkLabel1.Name = "adLinkLabel1";
            this.adLinkLabel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.adLinkLabel1.Size = new System.Drawing.Size(134, 20);
            this.adLinkLabel1.TabIndex = 21;
            this.adLinkLabel1.TabStop = true;
            this.adLinkLabel1.Text = "(wciśnij F5 aby odświeżyć)";
            this.adLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.adLinkLabel1_LinkClicked_1);
            // 
            // f_wypełnij
            // 
            this.f_wypełnij.EditValue = true;
            this.f_wypełnij.Location = new System.Drawing.Point(3, -1);
            this.f_wypełnij.Name = "f_wypełnij";
            this.f_wypełnij.Properties.Caption = "wypełnij okno";
            this.f_wypełnij.Size = new System.Drawing.Size(98, 19);
            this.f_wypełnij.TabIndex = 20;
            this.f_wypełnij.CheckedChanged += new System.EventHandler(this.f_wypełnij_CheckedChanged);
            // 
            // f_stoper1s
            // 
            this.f_stoper1s.Interval = 1000;
            this.f_stoper1s.Tick += new System.EventHandler(this.f_stoper1s_Tick);
            // 
            // adGridScheme
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "adGridScheme";
            this.Size = new System.Drawing.Size(900, 600);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_wypełnij.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public DevExpress.XtraEditors.CheckEdit f_wypełnij;
        private adFiltr adFiltr1;
        private adFiltr adFiltr2;
        private adFiltrDaty adFiltrDaty1;
        private adFiltrDaty adFiltrDaty2;
        private adFiltrDaty adFiltrDaty3;
        private adFiltr adFiltr5;
        private adFiltr adFiltr4;
        private adFiltr adFiltr3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adGridButton adGridButton1;
        private adGridControl adGridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private adLabel adLabel1;
        private adPomoc adPomoc1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private adLabel f_data_odswiezenia;
        private adLabel f_czas_wykonywania;
        private adLabel f_czas_od_odswiezenia;
        private System.Windows.Forms.Timer f_stoper1s;
        private adLinkLabel adLinkLabel1;
        private adSave adSave1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label f_licznik;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private adFiltr adFiltr7;
        private adFiltr adFiltr10;
        private adFiltr adFiltr9;
        private adFiltr adFiltr8;
        private adFiltr adFiltr6;
        private adFiltrDaty adFiltrDaty4;
        private adFiltrDaty adFiltrDaty5;
    }
}
