namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    partial class Z_Serwisanci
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Serwisanci));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_logi = new adKontrolkiADVv2.adGridSchemeAdv();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.f_edytuj = new DevExpress.XtraEditors.SimpleButton();
            this.f_dodaj = new DevExpress.XtraEditors.SimpleButton();
            this.f_serwisanci = new adKontrolkiADVv2.adGridSchemeAdv();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_logi.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_serwisanci.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1145, 653);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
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
            this.adGrupa2.Location = new System.Drawing.Point(3, 296);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(1139, 354);
            this.adGrupa2.TabIndex = 2;
            this.adGrupa2.Text = "Logi serwisowe";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.f_logi, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1135, 328);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // f_logi
            // 
            this.f_logi.BackColor = System.Drawing.Color.White;
            this.f_logi.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.f_logi.Filtr1.adGridView = this.f_logi.GridControl;
            this.f_logi.Filtr1.BackColor = System.Drawing.Color.White;
            this.f_logi.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.f_logi.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.Filtr1.Name = "adFiltr1";
            this.f_logi.Filtr1.Napis = "serwisanta:";
            this.f_logi.Filtr1.NapisDefault = "(dowolna)";
            this.f_logi.Filtr1.NapisWartości = "(dowolna)";
            this.f_logi.Filtr1.Size = new System.Drawing.Size(135, 14);
            this.f_logi.Filtr1.TabIndex = 0;
            this.f_logi.Filtr1.WartoscDefault = null;
            // 
            // 
            // 
            this.f_logi.Filtr2.adGridView = this.f_logi.GridControl;
            this.f_logi.Filtr2.BackColor = System.Drawing.Color.White;
            this.f_logi.Filtr2.Location = new System.Drawing.Point(83, 3);
            this.f_logi.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.Filtr2.Name = "adFiltr2";
            this.f_logi.Filtr2.Napis = "filtr2";
            this.f_logi.Filtr2.NapisDefault = "(dowolna)";
            this.f_logi.Filtr2.NapisWartości = "(dowolna)";
            this.f_logi.Filtr2.Size = new System.Drawing.Size(49, 14);
            this.f_logi.Filtr2.TabIndex = 1;
            this.f_logi.Filtr2.Visible = false;
            this.f_logi.Filtr2.WartoscDefault = null;
            // 
            // 
            // 
            this.f_logi.Filtr3.adGridView = this.f_logi.GridControl;
            this.f_logi.Filtr3.BackColor = System.Drawing.Color.White;
            this.f_logi.Filtr3.Location = new System.Drawing.Point(132, 3);
            this.f_logi.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.Filtr3.Name = "adFiltr3";
            this.f_logi.Filtr3.Napis = "filtr3";
            this.f_logi.Filtr3.NapisDefault = "(dowolna)";
            this.f_logi.Filtr3.NapisWartości = "(dowolna)";
            this.f_logi.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.f_logi.Filtr3.TabIndex = 1;
            this.f_logi.Filtr3.Visible = false;
            this.f_logi.Filtr3.WartoscDefault = null;
            // 
            // 
            // 
            this.f_logi.Filtr4.adGridView = this.f_logi.GridControl;
            this.f_logi.Filtr4.BackColor = System.Drawing.Color.White;
            this.f_logi.Filtr4.Location = new System.Drawing.Point(181, 3);
            this.f_logi.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.Filtr4.Name = "adFiltr4";
            this.f_logi.Filtr4.Napis = "filtr4";
            this.f_logi.Filtr4.NapisDefault = "(dowolna)";
            this.f_logi.Filtr4.NapisWartości = "(dowolna)";
            this.f_logi.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.f_logi.Filtr4.TabIndex = 1;
            this.f_logi.Filtr4.Visible = false;
            this.f_logi.Filtr4.WartoscDefault = null;
            // 
            // 
            // 
            this.f_logi.Filtr5.adGridView = this.f_logi.GridControl;
            this.f_logi.Filtr5.BackColor = System.Drawing.Color.White;
            this.f_logi.Filtr5.Location = new System.Drawing.Point(230, 3);
            this.f_logi.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.Filtr5.Name = "adFiltr5";
            this.f_logi.Filtr5.Napis = "filtr5";
            this.f_logi.Filtr5.NapisDefault = "(dowolna)";
            this.f_logi.Filtr5.NapisWartości = "(dowolna)";
            this.f_logi.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.f_logi.Filtr5.TabIndex = 1;
            this.f_logi.Filtr5.Visible = false;
            this.f_logi.Filtr5.WartoscDefault = null;
            // 
            // 
            // 
            this.f_logi.FiltrDaty1.adGridView = this.f_logi.GridControl;
            this.f_logi.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.f_logi.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.f_logi.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.FiltrDaty1.Name = "adFiltrDaty1";
            this.f_logi.FiltrDaty1.Napis = "z okresu:";
            this.f_logi.FiltrDaty1.NapisDefault = "(dowolny)";
            this.f_logi.FiltrDaty1.NapisWartości = "(dowolny)";
            this.f_logi.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
            this.f_logi.FiltrDaty1.TabIndex = 0;
            this.f_logi.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_logi.FiltrDaty2.adGridView = this.f_logi.GridControl;
            this.f_logi.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.f_logi.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.f_logi.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.FiltrDaty2.Name = "adFiltrDaty2";
            this.f_logi.FiltrDaty2.Napis = ", z okresu:";
            this.f_logi.FiltrDaty2.NapisDefault = "(dowolny)";
            this.f_logi.FiltrDaty2.NapisWartości = "(dowolny)";
            this.f_logi.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.f_logi.FiltrDaty2.TabIndex = 0;
            this.f_logi.FiltrDaty2.Visible = false;
            this.f_logi.FiltrDaty2.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_logi.FiltrDaty3.adGridView = this.f_logi.GridControl;
            this.f_logi.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.f_logi.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.f_logi.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_logi.FiltrDaty3.Name = "adFiltrDaty3";
            this.f_logi.FiltrDaty3.Napis = ", z okresu:";
            this.f_logi.FiltrDaty3.NapisDefault = "(dowolny)";
            this.f_logi.FiltrDaty3.NapisWartości = "(dowolny)";
            this.f_logi.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.f_logi.FiltrDaty3.TabIndex = 0;
            this.f_logi.FiltrDaty3.Visible = false;
            this.f_logi.FiltrDaty3.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            this.f_logi.FiltryWczytane = false;
            // 
            // 
            // 
            this.f_logi.GridButton.FlatAppearance.BorderSize = 0;
            this.f_logi.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_logi.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_logi.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.f_logi.GridButton.GridControl = this.f_logi.GridControl;
            this.f_logi.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("f_logi.GridButton.Image")));
            this.f_logi.GridButton.Location = new System.Drawing.Point(3, 3);
            this.f_logi.GridButton.Name = "adGridButton1";
            this.f_logi.GridButton.Size = new System.Drawing.Size(42, 33);
            this.f_logi.GridButton.TabIndex = 0;
            this.f_logi.GridButton.Text = " ";
            this.f_logi.GridButton.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.f_logi.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_logi.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_logi.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_logi.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.f_logi.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.f_logi.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_logi.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_logi.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_logi.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.f_logi.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.f_logi.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.f_logi.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.f_logi.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_logi.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_logi.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_logi.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_logi.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_logi.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.f_logi.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_logi.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_logi.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_logi.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_logi.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_logi.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_logi.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_logi.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_logi.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.f_logi.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_logi.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_logi.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.f_logi.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.f_logi.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.f_logi.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.f_logi.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.f_logi.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.f_logi.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.f_logi.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_logi.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.f_logi.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.f_logi.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.f_logi.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.f_logi.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.f_logi.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.f_logi.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_logi.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.f_logi.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
            this.f_logi.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
            this.f_logi.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.Row.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.Row.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.f_logi.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
            this.f_logi.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            this.f_logi.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.f_logi.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.f_logi.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.f_logi.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_logi.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.f_logi.GridView.GridControl = this.f_logi.GridControl;
            this.f_logi.GridView.Name = "gridView2";
            this.f_logi.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_logi.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_logi.GridView.OptionsBehavior.Editable = false;
            this.f_logi.GridView.OptionsBehavior.ReadOnly = true;
            this.f_logi.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_logi.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.f_logi.GridView.OptionsSelection.MultiSelect = true;
            this.f_logi.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.f_logi.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.f_logi.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.f_logi.GridView.OptionsView.ShowFooter = true;
            this.f_logi.GridView.OptionsView.ShowGroupPanel = false;
            this.f_logi.GridView.PaintStyleName = "Skin";
            this.f_logi.HasloWiki = null;
            this.f_logi.Licznik = true;
            this.f_logi.Location = new System.Drawing.Point(0, 0);
            this.f_logi.Margin = new System.Windows.Forms.Padding(0);
            this.f_logi.Name = "f_logi";
            this.f_logi.NapisFiltrów = "Logi serwisowe";
            // 
            // 
            // 
            this.f_logi.Save.Grid = null;
            this.f_logi.Save.Location = new System.Drawing.Point(3, 3);
            this.f_logi.Save.Name = "adSave1";
            this.f_logi.Save.Size = new System.Drawing.Size(71, 19);
            this.f_logi.Save.TabIndex = 4;
            this.f_logi.Size = new System.Drawing.Size(1135, 328);
            this.f_logi.SufixUkladu = "";
            this.f_logi.TabIndex = 0;
            this.f_logi.ZamienFiltry = false;
            this.f_logi.ZapisFiltrow = false;
            this.f_logi.ZaladujListe += new System.EventHandler(this.f_logi_ZaladujListe);
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImage = global::Produkcja.Properties.Resources.M_SerwisanciM;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "Zakładka_serwisanci";
            this.adGrupa1.Location = new System.Drawing.Point(3, 3);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1139, 287);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Serwisanci";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_serwisanci, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 29);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1135, 256);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel8.Controls.Add(this.f_edytuj, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.f_dodaj, 1, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 204);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(1129, 49);
            this.tableLayoutPanel8.TabIndex = 6;
            // 
            // f_edytuj
            // 
            this.f_edytuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_edytuj.Appearance.Options.UseFont = true;
            this.f_edytuj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_edytuj.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_edytuj.Location = new System.Drawing.Point(672, 3);
            this.f_edytuj.Name = "f_edytuj";
            this.f_edytuj.Size = new System.Drawing.Size(224, 43);
            this.f_edytuj.TabIndex = 11;
            this.f_edytuj.Text = "&Edytuj serwisanta";
            this.f_edytuj.Click += new System.EventHandler(this.f_edytuj_Click);
            // 
            // f_dodaj
            // 
            this.f_dodaj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dodaj.Appearance.Options.UseFont = true;
            this.f_dodaj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_dodaj.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_dodaj.Location = new System.Drawing.Point(902, 3);
            this.f_dodaj.Name = "f_dodaj";
            this.f_dodaj.Size = new System.Drawing.Size(224, 43);
            this.f_dodaj.TabIndex = 9;
            this.f_dodaj.Text = "&Dodaj serwisanta";
            this.f_dodaj.Click += new System.EventHandler(this.f_dodaj_Click);
            // 
            // f_serwisanci
            // 
            this.f_serwisanci.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.f_serwisanci.Filtr1.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.Filtr1.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.f_serwisanci.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.Filtr1.Name = "adFiltr1";
            this.f_serwisanci.Filtr1.Napis = "aktywni:";
            this.f_serwisanci.Filtr1.NapisDefault = "(dowolna)";
            this.f_serwisanci.Filtr1.NapisWartości = "(dowolna)";
            this.f_serwisanci.Filtr1.Size = new System.Drawing.Size(120, 14);
            this.f_serwisanci.Filtr1.TabIndex = 0;
            this.f_serwisanci.Filtr1.WartoscDefault = null;
            // 
            // 
            // 
            this.f_serwisanci.Filtr2.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.Filtr2.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.Filtr2.Location = new System.Drawing.Point(68, 3);
            this.f_serwisanci.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.Filtr2.Name = "adFiltr2";
            this.f_serwisanci.Filtr2.Napis = "filtr2";
            this.f_serwisanci.Filtr2.NapisDefault = "(dowolna)";
            this.f_serwisanci.Filtr2.NapisWartości = "(dowolna)";
            this.f_serwisanci.Filtr2.Size = new System.Drawing.Size(49, 14);
            this.f_serwisanci.Filtr2.TabIndex = 1;
            this.f_serwisanci.Filtr2.Visible = false;
            this.f_serwisanci.Filtr2.WartoscDefault = null;
            // 
            // 
            // 
            this.f_serwisanci.Filtr3.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.Filtr3.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.Filtr3.Location = new System.Drawing.Point(117, 3);
            this.f_serwisanci.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.Filtr3.Name = "adFiltr3";
            this.f_serwisanci.Filtr3.Napis = "filtr3";
            this.f_serwisanci.Filtr3.NapisDefault = "(dowolna)";
            this.f_serwisanci.Filtr3.NapisWartości = "(dowolna)";
            this.f_serwisanci.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.f_serwisanci.Filtr3.TabIndex = 1;
            this.f_serwisanci.Filtr3.Visible = false;
            this.f_serwisanci.Filtr3.WartoscDefault = null;
            // 
            // 
            // 
            this.f_serwisanci.Filtr4.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.Filtr4.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.Filtr4.Location = new System.Drawing.Point(166, 3);
            this.f_serwisanci.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.Filtr4.Name = "adFiltr4";
            this.f_serwisanci.Filtr4.Napis = "filtr4";
            this.f_serwisanci.Filtr4.NapisDefault = "(dowolna)";
            this.f_serwisanci.Filtr4.NapisWartości = "(dowolna)";
            this.f_serwisanci.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.f_serwisanci.Filtr4.TabIndex = 1;
            this.f_serwisanci.Filtr4.Visible = false;
            this.f_serwisanci.Filtr4.WartoscDefault = null;
            // 
            // 
            // 
            this.f_serwisanci.Filtr5.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.Filtr5.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.Filtr5.Location = new System.Drawing.Point(215, 3);
            this.f_serwisanci.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.Filtr5.Name = "adFiltr5";
            this.f_serwisanci.Filtr5.Napis = "filtr5";
            this.f_serwisanci.Filtr5.NapisDefault = "(dowolna)";
            this.f_serwisanci.Filtr5.NapisWartości = "(dowolna)";
            this.f_serwisanci.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.f_serwisanci.Filtr5.TabIndex = 1;
            this.f_serwisanci.Filtr5.Visible = false;
            this.f_serwisanci.Filtr5.WartoscDefault = null;
            // 
            // 
            // 
            this.f_serwisanci.FiltrDaty1.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.f_serwisanci.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.FiltrDaty1.Name = "adFiltrDaty1";
            this.f_serwisanci.FiltrDaty1.Napis = ", z okresu:";
            this.f_serwisanci.FiltrDaty1.NapisDefault = "(dowolny)";
            this.f_serwisanci.FiltrDaty1.NapisWartości = "(dowolny)";
            this.f_serwisanci.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
            this.f_serwisanci.FiltrDaty1.TabIndex = 0;
            this.f_serwisanci.FiltrDaty1.Visible = false;
            this.f_serwisanci.FiltrDaty1.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_serwisanci.FiltrDaty2.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
            this.f_serwisanci.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.FiltrDaty2.Name = "adFiltrDaty2";
            this.f_serwisanci.FiltrDaty2.Napis = ", z okresu:";
            this.f_serwisanci.FiltrDaty2.NapisDefault = "(dowolny)";
            this.f_serwisanci.FiltrDaty2.NapisWartości = "(dowolny)";
            this.f_serwisanci.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.f_serwisanci.FiltrDaty2.TabIndex = 0;
            this.f_serwisanci.FiltrDaty2.Visible = false;
            this.f_serwisanci.FiltrDaty2.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            // 
            // 
            // 
            this.f_serwisanci.FiltrDaty3.adGridView = this.f_serwisanci.GridControl;
            this.f_serwisanci.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
            this.f_serwisanci.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.f_serwisanci.FiltrDaty3.Name = "adFiltrDaty3";
            this.f_serwisanci.FiltrDaty3.Napis = ", z okresu:";
            this.f_serwisanci.FiltrDaty3.NapisDefault = "(dowolny)";
            this.f_serwisanci.FiltrDaty3.NapisWartości = "(dowolny)";
            this.f_serwisanci.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.f_serwisanci.FiltrDaty3.TabIndex = 0;
            this.f_serwisanci.FiltrDaty3.Visible = false;
            this.f_serwisanci.FiltrDaty3.WartoscDefault = default(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty);
            this.f_serwisanci.FiltryWczytane = false;
            // 
            // 
            // 
            this.f_serwisanci.GridButton.FlatAppearance.BorderSize = 0;
            this.f_serwisanci.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_serwisanci.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_serwisanci.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.f_serwisanci.GridButton.GridControl = this.f_serwisanci.GridControl;
            this.f_serwisanci.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("f_serwisanci.GridButton.Image")));
            this.f_serwisanci.GridButton.Location = new System.Drawing.Point(3, 3);
            this.f_serwisanci.GridButton.Name = "adGridButton1";
            this.f_serwisanci.GridButton.Size = new System.Drawing.Size(42, 33);
            this.f_serwisanci.GridButton.TabIndex = 0;
            this.f_serwisanci.GridButton.Text = " ";
            this.f_serwisanci.GridButton.UseVisualStyleBackColor = true;
            // 
            // 
            // 
            this.f_serwisanci.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_serwisanci.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_serwisanci.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_serwisanci.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.f_serwisanci.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.f_serwisanci.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_serwisanci.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_serwisanci.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_serwisanci.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.f_serwisanci.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.f_serwisanci.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.f_serwisanci.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.f_serwisanci.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_serwisanci.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.f_serwisanci.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_serwisanci.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_serwisanci.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_serwisanci.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_serwisanci.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_serwisanci.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_serwisanci.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.f_serwisanci.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.f_serwisanci.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.f_serwisanci.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_serwisanci.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_serwisanci.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.f_serwisanci.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.f_serwisanci.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.f_serwisanci.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.f_serwisanci.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.f_serwisanci.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.f_serwisanci.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.f_serwisanci.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.f_serwisanci.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.f_serwisanci.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.f_serwisanci.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.f_serwisanci.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.f_serwisanci.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.f_serwisanci.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.f_serwisanci.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_serwisanci.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.f_serwisanci.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
            this.f_serwisanci.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
            this.f_serwisanci.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.Row.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.Row.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.f_serwisanci.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
            this.f_serwisanci.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            this.f_serwisanci.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.f_serwisanci.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.f_serwisanci.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.f_serwisanci.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.f_serwisanci.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.f_serwisanci.GridView.GridControl = this.f_serwisanci.GridControl;
            this.f_serwisanci.GridView.Name = "gridView2";
            this.f_serwisanci.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_serwisanci.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_serwisanci.GridView.OptionsBehavior.Editable = false;
            this.f_serwisanci.GridView.OptionsBehavior.ReadOnly = true;
            this.f_serwisanci.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_serwisanci.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.f_serwisanci.GridView.OptionsSelection.MultiSelect = true;
            this.f_serwisanci.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.f_serwisanci.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.f_serwisanci.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.f_serwisanci.GridView.OptionsView.ShowFooter = true;
            this.f_serwisanci.GridView.OptionsView.ShowGroupPanel = false;
            this.f_serwisanci.GridView.PaintStyleName = "Skin";
            this.f_serwisanci.GridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.f_serwisanci_GridView_RowClick);
            this.f_serwisanci.HasloWiki = "Lista_serwisanci";
            this.f_serwisanci.Licznik = true;
            this.f_serwisanci.Location = new System.Drawing.Point(0, 0);
            this.f_serwisanci.Margin = new System.Windows.Forms.Padding(0);
            this.f_serwisanci.Name = "f_serwisanci";
            this.f_serwisanci.NapisFiltrów = "Serwisanci";
            // 
            // 
            // 
            this.f_serwisanci.Save.Grid = null;
            this.f_serwisanci.Save.Location = new System.Drawing.Point(3, 3);
            this.f_serwisanci.Save.Name = "adSave1";
            this.f_serwisanci.Save.Size = new System.Drawing.Size(71, 19);
            this.f_serwisanci.Save.TabIndex = 4;
            this.f_serwisanci.Size = new System.Drawing.Size(1135, 201);
            this.f_serwisanci.SufixUkladu = "";
            this.f_serwisanci.TabIndex = 0;
            this.f_serwisanci.ZamienFiltry = false;
            this.f_serwisanci.ZapisFiltrow = false;
            this.f_serwisanci.ZaladujListe += new System.EventHandler(this.f_serwisanci_ZaladujListe);
            // 
            // Z_Serwisanci
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Serwisanci";
            this.Size = new System.Drawing.Size(1145, 653);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_logi.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_serwisanci.GridView)).EndInit();
            this.ResumeLayout(false);

        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolkiADVv2.adGridSchemeAdv f_serwisanci;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolkiADVv2.adGridSchemeAdv f_logi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.SimpleButton f_edytuj;
        private DevExpress.XtraEditors.SimpleButton f_dodaj;
    }
}
