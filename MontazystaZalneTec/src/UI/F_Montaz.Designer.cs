namespace MontazystaZalneTec.UI
{
    partial class F_Montaz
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Montaz));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_poziomyCen2 = new adKontrolki.Layout.adPoleList();
            this.f_nazwa2 = new adKontrolki.Layout.adPoleText2();
            this.f_symbol2 = new adKontrolki.Layout.adPoleText2();
            this.f_uwagi2 = new adKontrolki.Layout.adPoleText2();
            this.f_pokazDokumenty = new adKontrolki.Layout.adPoleCheckBox();
            this.f_miedzymagazynowy = new adKontrolki.Layout.adPoleCheckBox();
            this.f_magazyn2 = new adKontrolki.Layout.adPoleList();
            this.f_ilosc = new adKontrolki.Layout.adPoleNumeric();
            this.f_jm = new adKontrolki.GridScheme.adLabel();
            this.f_zKodemDostaw = new adKontrolki.Layout.adPoleCheckBox();
            this.f_rodzaj = new adKontrolki.Layout.adPoleList();
            this.f_uslugi = new adKontrolki.Layout.adPoleCheckBox();
            this.f_magazyn1 = new adKontrolki.Layout.adPoleText2();
            this.f_kodDostawy = new adKontrolki.Layout.adPoleText2();
            this.f_kategoriaRW = new adKontrolki.Layout.adPoleList();
            this.f_kategoriaPW = new adKontrolki.Layout.adPoleList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.f_wykonaj = new System.Windows.Forms.Button();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_poziomyCen2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pokazDokumenty.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_miedzymagazynowy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zKodemDostaw.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uslugi.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn1.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodDostawy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaRW.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaPW.ValueDisabledControl.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Margin = new System.Windows.Forms.Padding(0);
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(984, 235);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Wykonaj montaż";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.27273F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.060606F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Controls.Add(this.f_poziomyCen2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_nazwa2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_symbol2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_uwagi2, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.f_pokazDokumenty, 0, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_miedzymagazynowy, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_magazyn2, 3, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_ilosc, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.f_jm, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.f_zKodemDostaw, 2, 6);
            this.tableLayoutPanel3.Controls.Add(this.f_rodzaj, 3, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_uslugi, 2, 7);
            this.tableLayoutPanel3.Controls.Add(this.f_magazyn1, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_kodDostawy, 3, 6);
            this.tableLayoutPanel3.Controls.Add(this.f_kategoriaRW, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.f_kategoriaPW, 2, 5);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 10;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(980, 209);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // f_poziomyCen2
            // 
            this.f_poziomyCen2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_poziomyCen2.Caption = "Poziom cen:";
            this.f_poziomyCen2.CaptionControl.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_poziomyCen2.CaptionControl.ForeColor = System.Drawing.Color.Red;
            this.f_poziomyCen2.CaptionControl.Location = new System.Drawing.Point(4, 1);
            this.f_poziomyCen2.CaptionControl.Name = "adCaption1";
            this.f_poziomyCen2.CaptionControl.TabIndex = 1;
            this.f_poziomyCen2.CaptionControl.Text = "Poziom cen:";
            this.f_poziomyCen2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_poziomyCen2, 4);
            this.f_poziomyCen2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_poziomyCen2.Error = true;
            this.f_poziomyCen2.Location = new System.Drawing.Point(1, 53);
            this.f_poziomyCen2.Margin = new System.Windows.Forms.Padding(0);
            this.f_poziomyCen2.Name = "f_poziomyCen2";
            this.f_poziomyCen2.OddRow = false;
            this.f_poziomyCen2.ReadOnly = false;
            this.f_poziomyCen2.Size = new System.Drawing.Size(978, 25);
            this.f_poziomyCen2.TabIndex = 16;
            this.f_poziomyCen2.Value = null;
            this.f_poziomyCen2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_poziomyCen2.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_poziomyCen2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_poziomyCen2.ValueControl.Error = true;
            this.f_poziomyCen2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_poziomyCen2.ValueControl.FormattingEnabled = true;
            this.f_poziomyCen2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_poziomyCen2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_poziomyCen2.ValueControl.Name = "adList1";
            this.f_poziomyCen2.ValueControl.Size = new System.Drawing.Size(824, 22);
            this.f_poziomyCen2.ValueControl.TabIndex = 2;
            this.f_poziomyCen2.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_poziomyCen2_ValueControl_SelectedIndexChanged);
            this.f_poziomyCen2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_poziomyCen2.ValueDisabledControl.Error = false;
            this.f_poziomyCen2.ValueDisabledControl.LinkMode = false;
            this.f_poziomyCen2.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_poziomyCen2.ValueDisabledControl.Name = "adText1";
            this.f_poziomyCen2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_poziomyCen2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_poziomyCen2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_poziomyCen2.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_poziomyCen2.ValueDisabledControl.TabIndex = 3;
            this.f_poziomyCen2.ValueDisabledControl.TextBack = "";
            this.f_poziomyCen2.ValueDisabledControl.Visible = false;
            // 
            // f_nazwa2
            // 
            this.f_nazwa2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa2.Caption = "Nazwa:";
            this.f_nazwa2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_nazwa2, 4);
            this.f_nazwa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.Error = false;
            this.f_nazwa2.LinkMode = false;
            this.f_nazwa2.Location = new System.Drawing.Point(1, 27);
            this.f_nazwa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa2.Name = "f_nazwa2";
            this.f_nazwa2.OddRow = true;
            this.f_nazwa2.ReadOnly = true;
            this.f_nazwa2.Size = new System.Drawing.Size(978, 25);
            this.f_nazwa2.TabIndex = 13;
            this.f_nazwa2.TextBack = "";
            this.f_nazwa2.TylkoCyfry = false;
            this.f_nazwa2.Value = "";
            this.f_nazwa2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_nazwa2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.ValueControl.EditValue = "";
            this.f_nazwa2.ValueControl.Error = false;
            this.f_nazwa2.ValueControl.LinkMode = false;
            this.f_nazwa2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwa2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwa2.ValueControl.Name = "adText21";
            this.f_nazwa2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_nazwa2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwa2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa2.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa2.ValueControl.Properties.ReadOnly = true;
            this.f_nazwa2.ValueControl.Size = new System.Drawing.Size(824, 21);
            this.f_nazwa2.ValueControl.TabIndex = 2;
            this.f_nazwa2.ValueControl.TextBack = "";
            // 
            // f_symbol2
            // 
            this.f_symbol2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol2.Caption = "Symbol:";
            this.f_symbol2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_symbol2, 3);
            this.f_symbol2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol2.Error = false;
            this.f_symbol2.LinkMode = false;
            this.f_symbol2.Location = new System.Drawing.Point(1, 1);
            this.f_symbol2.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol2.Name = "f_symbol2";
            this.f_symbol2.OddRow = false;
            this.f_symbol2.ReadOnly = true;
            this.f_symbol2.Size = new System.Drawing.Size(650, 25);
            this.f_symbol2.TabIndex = 12;
            this.f_symbol2.TextBack = "";
            this.f_symbol2.TylkoCyfry = false;
            this.f_symbol2.Value = "";
            this.f_symbol2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_symbol2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol2.ValueControl.EditValue = "";
            this.f_symbol2.ValueControl.Error = false;
            this.f_symbol2.ValueControl.LinkMode = false;
            this.f_symbol2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_symbol2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_symbol2.ValueControl.Name = "adText21";
            this.f_symbol2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_symbol2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_symbol2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_symbol2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol2.ValueControl.Properties.AutoHeight = false;
            this.f_symbol2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbol2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbol2.ValueControl.Properties.ReadOnly = true;
            this.f_symbol2.ValueControl.Size = new System.Drawing.Size(496, 21);
            this.f_symbol2.ValueControl.TabIndex = 2;
            this.f_symbol2.ValueControl.TextBack = "";
            // 
            // f_uwagi2
            // 
            this.f_uwagi2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagi2.Caption = "Uwagi:";
            this.f_uwagi2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_uwagi2, 4);
            this.f_uwagi2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi2.Error = false;
            this.f_uwagi2.LinkMode = false;
            this.f_uwagi2.Location = new System.Drawing.Point(1, 105);
            this.f_uwagi2.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagi2.Name = "f_uwagi2";
            this.f_uwagi2.OddRow = false;
            this.f_uwagi2.ReadOnly = false;
            this.f_uwagi2.Size = new System.Drawing.Size(978, 25);
            this.f_uwagi2.TabIndex = 18;
            this.f_uwagi2.TextBack = "";
            this.f_uwagi2.TylkoCyfry = false;
            this.f_uwagi2.Value = "";
            this.f_uwagi2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_uwagi2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi2.ValueControl.EditValue = "";
            this.f_uwagi2.ValueControl.Error = false;
            this.f_uwagi2.ValueControl.LinkMode = false;
            this.f_uwagi2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uwagi2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagi2.ValueControl.Name = "adText21";
            this.f_uwagi2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_uwagi2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uwagi2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagi2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagi2.ValueControl.Properties.AutoHeight = false;
            this.f_uwagi2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagi2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagi2.ValueControl.Size = new System.Drawing.Size(824, 21);
            this.f_uwagi2.ValueControl.TabIndex = 2;
            this.f_uwagi2.ValueControl.TextBack = "";
            // 
            // f_pokazDokumenty
            // 
            this.f_pokazDokumenty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pokazDokumenty.Caption = "Podgląd dokumentów:";
            this.f_pokazDokumenty.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_pokazDokumenty, 2);
            this.f_pokazDokumenty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pokazDokumenty.Error = false;
            this.f_pokazDokumenty.FalseText = "(nie)";
            this.f_pokazDokumenty.Location = new System.Drawing.Point(1, 183);
            this.f_pokazDokumenty.Margin = new System.Windows.Forms.Padding(0);
            this.f_pokazDokumenty.Name = "f_pokazDokumenty";
            this.f_pokazDokumenty.OddRow = true;
            this.f_pokazDokumenty.ReadOnly = false;
            this.f_pokazDokumenty.Size = new System.Drawing.Size(325, 25);
            this.f_pokazDokumenty.TabIndex = 22;
            this.f_pokazDokumenty.TrueText = "(tak)";
            this.f_pokazDokumenty.Value = true;
            this.f_pokazDokumenty.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pokazDokumenty.ValueControl.EditValue = true;
            this.f_pokazDokumenty.ValueControl.Error = false;
            this.f_pokazDokumenty.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_pokazDokumenty.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pokazDokumenty.ValueControl.Name = "adCheckBox1";
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pokazDokumenty.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pokazDokumenty.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pokazDokumenty.ValueControl.Properties.Caption = "(tak)";
            this.f_pokazDokumenty.ValueControl.Size = new System.Drawing.Size(171, 21);
            this.f_pokazDokumenty.ValueControl.TabIndex = 2;
            // 
            // f_miedzymagazynowy
            // 
            this.f_miedzymagazynowy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_miedzymagazynowy.Caption = "Międzymagazynowy:";
            this.f_miedzymagazynowy.CaptionWidth = 150F;
            this.f_miedzymagazynowy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_miedzymagazynowy.Error = false;
            this.f_miedzymagazynowy.FalseText = "(nie)";
            this.f_miedzymagazynowy.Location = new System.Drawing.Point(327, 79);
            this.f_miedzymagazynowy.Margin = new System.Windows.Forms.Padding(0);
            this.f_miedzymagazynowy.Name = "f_miedzymagazynowy";
            this.f_miedzymagazynowy.OddRow = true;
            this.f_miedzymagazynowy.ReadOnly = false;
            this.f_miedzymagazynowy.Size = new System.Drawing.Size(324, 25);
            this.f_miedzymagazynowy.TabIndex = 20;
            this.f_miedzymagazynowy.TrueText = "(tak)";
            this.f_miedzymagazynowy.Value = false;
            this.f_miedzymagazynowy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_miedzymagazynowy.ValueControl.Error = false;
            this.f_miedzymagazynowy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_miedzymagazynowy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_miedzymagazynowy.ValueControl.Name = "adCheckBox1";
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_miedzymagazynowy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_miedzymagazynowy.ValueControl.Properties.Caption = "(nie)";
            this.f_miedzymagazynowy.ValueControl.Properties.EditValueChanged += new System.EventHandler(this.f_miedzymagazynowy_ValueControl_Properties_EditValueChanged);
            this.f_miedzymagazynowy.ValueControl.Size = new System.Drawing.Size(170, 21);
            this.f_miedzymagazynowy.ValueControl.TabIndex = 2;
            this.f_miedzymagazynowy.ValueControl.EditValueChanged += new System.EventHandler(this.f_miedzymagazynowy_ValueControl_EditValueChanged);
            // 
            // f_magazyn2
            // 
            this.f_magazyn2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazyn2.Caption = "Magazyn wyjściowy:";
            this.f_magazyn2.CaptionControl.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.f_magazyn2.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn2.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_magazyn2.CaptionControl.Location = new System.Drawing.Point(4, 1);
            this.f_magazyn2.CaptionControl.Name = "adCaption1";
            this.f_magazyn2.CaptionControl.Size = new System.Drawing.Size(144, 23);
            this.f_magazyn2.CaptionControl.TabIndex = 1;
            this.f_magazyn2.CaptionControl.Text = "Magazyn wyjściowy:";
            this.f_magazyn2.CaptionWidth = 150F;
            this.f_magazyn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn2.Enabled = false;
            this.f_magazyn2.Error = false;
            this.f_magazyn2.Location = new System.Drawing.Point(652, 79);
            this.f_magazyn2.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazyn2.Name = "f_magazyn2";
            this.f_magazyn2.OddRow = true;
            this.f_magazyn2.ReadOnly = false;
            this.f_magazyn2.Size = new System.Drawing.Size(327, 25);
            this.f_magazyn2.TabIndex = 21;
            this.f_magazyn2.Value = null;
            this.f_magazyn2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn2.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_magazyn2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazyn2.ValueControl.Error = false;
            this.f_magazyn2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazyn2.ValueControl.FormattingEnabled = true;
            this.f_magazyn2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazyn2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazyn2.ValueControl.Name = "adList1";
            this.f_magazyn2.ValueControl.Size = new System.Drawing.Size(173, 22);
            this.f_magazyn2.ValueControl.TabIndex = 2;
            this.f_magazyn2.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_magazyn2_ValueControl_SelectedIndexChanged);
            this.f_magazyn2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_magazyn2.ValueDisabledControl.Error = false;
            this.f_magazyn2.ValueDisabledControl.LinkMode = false;
            this.f_magazyn2.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_magazyn2.ValueDisabledControl.Name = "adText1";
            this.f_magazyn2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_magazyn2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_magazyn2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_magazyn2.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_magazyn2.ValueDisabledControl.TabIndex = 3;
            this.f_magazyn2.ValueDisabledControl.TextBack = "";
            this.f_magazyn2.ValueDisabledControl.Visible = false;
            // 
            // f_ilosc
            // 
            this.f_ilosc.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_ilosc.Caption = "Ilość:";
            this.f_ilosc.CaptionWidth = 150F;
            this.f_ilosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.Error = true;
            this.f_ilosc.Location = new System.Drawing.Point(1, 157);
            this.f_ilosc.Margin = new System.Windows.Forms.Padding(0);
            this.f_ilosc.Name = "f_ilosc";
            this.f_ilosc.OddRow = false;
            this.f_ilosc.ReadOnly = false;
            this.f_ilosc.Size = new System.Drawing.Size(265, 25);
            this.f_ilosc.TabIndex = 17;
            this.f_ilosc.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.f_ilosc.ValueControl.DecimalPlaces = 3;
            this.f_ilosc.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.ValueControl.Error = true;
            this.f_ilosc.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ilosc.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_ilosc.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ilosc.ValueControl.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.f_ilosc.ValueControl.Name = "adNumeric1";
            this.f_ilosc.ValueControl.Size = new System.Drawing.Size(111, 21);
            this.f_ilosc.ValueControl.TabIndex = 4;
            this.f_ilosc.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_ilosc.ValueControl.ValueChanged += new System.EventHandler(this.f_ilosc_ValueControl_ValueChanged);
            this.f_ilosc.ValueControl.Click += new System.EventHandler(this.f_ilosc_ValueControl_Click);
            this.f_ilosc.ValueControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.f_ilosc_ValueControl_KeyPress);
            this.f_ilosc.ValueControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.f_ilosc_ValueControl_KeyUp);
            this.f_ilosc.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_ilosc.ValueDisabledControl.EditValue = " 0";
            this.f_ilosc.ValueDisabledControl.Error = true;
            this.f_ilosc.ValueDisabledControl.LinkMode = false;
            this.f_ilosc.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_ilosc.ValueDisabledControl.Name = "adText1";
            this.f_ilosc.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.Red;
            this.f_ilosc.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_ilosc.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_ilosc.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_ilosc.ValueDisabledControl.TabIndex = 3;
            this.f_ilosc.ValueDisabledControl.TextBack = "";
            this.f_ilosc.ValueDisabledControl.Visible = false;
            this.f_ilosc.Click += new System.EventHandler(this.f_ilosc_Click);
            // 
            // f_jm
            // 
            this.f_jm.AutoSize = true;
            this.f_jm.BackColor = System.Drawing.SystemColors.Control;
            this.f_jm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_jm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_jm.Location = new System.Drawing.Point(267, 157);
            this.f_jm.Margin = new System.Windows.Forms.Padding(0);
            this.f_jm.Name = "f_jm";
            this.f_jm.Padding = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.f_jm.Size = new System.Drawing.Size(59, 25);
            this.f_jm.TabIndex = 11;
            this.f_jm.Text = "-";
            // 
            // f_zKodemDostaw
            // 
            this.f_zKodemDostaw.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zKodemDostaw.Caption = "Z kodem dostaw:";
            this.f_zKodemDostaw.CaptionWidth = 150F;
            this.f_zKodemDostaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zKodemDostaw.Error = false;
            this.f_zKodemDostaw.FalseText = "(nie)";
            this.f_zKodemDostaw.Location = new System.Drawing.Point(327, 157);
            this.f_zKodemDostaw.Margin = new System.Windows.Forms.Padding(0);
            this.f_zKodemDostaw.Name = "f_zKodemDostaw";
            this.f_zKodemDostaw.OddRow = false;
            this.f_zKodemDostaw.ReadOnly = false;
            this.f_zKodemDostaw.Size = new System.Drawing.Size(324, 25);
            this.f_zKodemDostaw.TabIndex = 24;
            this.f_zKodemDostaw.TrueText = "(tak)";
            this.f_zKodemDostaw.Value = false;
            this.f_zKodemDostaw.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zKodemDostaw.ValueControl.Error = false;
            this.f_zKodemDostaw.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_zKodemDostaw.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zKodemDostaw.ValueControl.Name = "adCheckBox1";
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zKodemDostaw.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zKodemDostaw.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zKodemDostaw.ValueControl.Properties.Caption = "(nie)";
            this.f_zKodemDostaw.ValueControl.Size = new System.Drawing.Size(170, 21);
            this.f_zKodemDostaw.ValueControl.TabIndex = 2;
            this.f_zKodemDostaw.ValueControl.EditValueChanged += new System.EventHandler(this.f_zKodemDostaw_ValueControl_EditValueChanged);
            // 
            // f_rodzaj
            // 
            this.f_rodzaj.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_rodzaj.Caption = "Rodzaj:";
            this.f_rodzaj.CaptionControl.AutoSize = true;
            this.f_rodzaj.CaptionControl.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.f_rodzaj.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzaj.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_rodzaj.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_rodzaj.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_rodzaj.CaptionControl.Name = "adCaption1";
            this.f_rodzaj.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_rodzaj.CaptionControl.TabIndex = 1;
            this.f_rodzaj.CaptionControl.Text = "Rodzaj:";
            this.f_rodzaj.CaptionWidth = 150F;
            this.f_rodzaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.Error = false;
            this.f_rodzaj.Location = new System.Drawing.Point(652, 183);
            this.f_rodzaj.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzaj.Name = "f_rodzaj";
            this.f_rodzaj.OddRow = true;
            this.f_rodzaj.ReadOnly = false;
            this.f_rodzaj.Size = new System.Drawing.Size(327, 25);
            this.f_rodzaj.TabIndex = 26;
            this.f_rodzaj.Value = null;
            this.f_rodzaj.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_rodzaj.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzaj.ValueControl.Error = false;
            this.f_rodzaj.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzaj.ValueControl.FormattingEnabled = true;
            this.f_rodzaj.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_rodzaj.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rodzaj.ValueControl.Name = "adList1";
            this.f_rodzaj.ValueControl.Size = new System.Drawing.Size(173, 21);
            this.f_rodzaj.ValueControl.TabIndex = 2;
            this.f_rodzaj.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rodzaj.ValueDisabledControl.Error = false;
            this.f_rodzaj.ValueDisabledControl.LinkMode = false;
            this.f_rodzaj.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_rodzaj.ValueDisabledControl.Name = "adText1";
            this.f_rodzaj.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rodzaj.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rodzaj.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_rodzaj.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_rodzaj.ValueDisabledControl.TabIndex = 3;
            this.f_rodzaj.ValueDisabledControl.TextBack = "";
            this.f_rodzaj.ValueDisabledControl.Visible = false;
            // 
            // f_uslugi
            // 
            this.f_uslugi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uslugi.Caption = "Uwzględnij usługi:";
            this.f_uslugi.CaptionWidth = 150F;
            this.f_uslugi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uslugi.Error = false;
            this.f_uslugi.FalseText = "(nie)";
            this.f_uslugi.Location = new System.Drawing.Point(327, 183);
            this.f_uslugi.Margin = new System.Windows.Forms.Padding(0);
            this.f_uslugi.Name = "f_uslugi";
            this.f_uslugi.OddRow = true;
            this.f_uslugi.ReadOnly = false;
            this.f_uslugi.Size = new System.Drawing.Size(324, 25);
            this.f_uslugi.TabIndex = 27;
            this.f_uslugi.TrueText = "(tak)";
            this.f_uslugi.Value = false;
            this.f_uslugi.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uslugi.ValueControl.Error = false;
            this.f_uslugi.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uslugi.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uslugi.ValueControl.Name = "adCheckBox1";
            this.f_uslugi.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uslugi.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uslugi.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uslugi.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uslugi.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uslugi.ValueControl.Properties.Caption = "(nie)";
            this.f_uslugi.ValueControl.Size = new System.Drawing.Size(170, 21);
            this.f_uslugi.ValueControl.TabIndex = 2;
            // 
            // f_magazyn1
            // 
            this.f_magazyn1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_magazyn1.Caption = "Magazyn źródłowy:";
            this.f_magazyn1.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_magazyn1, 2);
            this.f_magazyn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn1.Error = false;
            this.f_magazyn1.LinkMode = false;
            this.f_magazyn1.Location = new System.Drawing.Point(1, 79);
            this.f_magazyn1.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazyn1.Name = "f_magazyn1";
            this.f_magazyn1.OddRow = true;
            this.f_magazyn1.ReadOnly = true;
            this.f_magazyn1.Size = new System.Drawing.Size(325, 25);
            this.f_magazyn1.TabIndex = 28;
            this.f_magazyn1.TextBack = "";
            this.f_magazyn1.TylkoCyfry = false;
            this.f_magazyn1.Value = "";
            this.f_magazyn1.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_magazyn1.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazyn1.ValueControl.EditValue = "";
            this.f_magazyn1.ValueControl.Error = false;
            this.f_magazyn1.ValueControl.LinkMode = false;
            this.f_magazyn1.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazyn1.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazyn1.ValueControl.Name = "adText21";
            this.f_magazyn1.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_magazyn1.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_magazyn1.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_magazyn1.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.f_magazyn1.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_magazyn1.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_magazyn1.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_magazyn1.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_magazyn1.ValueControl.Properties.AutoHeight = false;
            this.f_magazyn1.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_magazyn1.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_magazyn1.ValueControl.Properties.ReadOnly = true;
            this.f_magazyn1.ValueControl.Size = new System.Drawing.Size(171, 21);
            this.f_magazyn1.ValueControl.TabIndex = 2;
            this.f_magazyn1.ValueControl.TextBack = "";
            // 
            // f_kodDostawy
            // 
            this.f_kodDostawy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kodDostawy.Caption = "Kod dostawy:";
            this.f_kodDostawy.CaptionWidth = 150F;
            this.f_kodDostawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodDostawy.Enabled = false;
            this.f_kodDostawy.Error = false;
            this.f_kodDostawy.LinkMode = false;
            this.f_kodDostawy.Location = new System.Drawing.Point(652, 157);
            this.f_kodDostawy.Margin = new System.Windows.Forms.Padding(0);
            this.f_kodDostawy.Name = "f_kodDostawy";
            this.f_kodDostawy.OddRow = false;
            this.f_kodDostawy.ReadOnly = false;
            this.f_kodDostawy.Size = new System.Drawing.Size(327, 25);
            this.f_kodDostawy.TabIndex = 29;
            this.f_kodDostawy.TextBack = "";
            this.f_kodDostawy.TylkoCyfry = false;
            this.f_kodDostawy.Value = "";
            this.f_kodDostawy.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_kodDostawy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodDostawy.ValueControl.EditValue = "";
            this.f_kodDostawy.ValueControl.Error = false;
            this.f_kodDostawy.ValueControl.LinkMode = false;
            this.f_kodDostawy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kodDostawy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kodDostawy.ValueControl.Name = "adText21";
            this.f_kodDostawy.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_kodDostawy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_kodDostawy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_kodDostawy.ValueControl.Properties.AutoHeight = false;
            this.f_kodDostawy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kodDostawy.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_kodDostawy.ValueControl.Size = new System.Drawing.Size(173, 21);
            this.f_kodDostawy.ValueControl.TabIndex = 2;
            this.f_kodDostawy.ValueControl.TextBack = "";
            // 
            // f_kategoriaRW
            // 
            this.f_kategoriaRW.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_kategoriaRW.Caption = "Kategoria RW:";
            this.f_kategoriaRW.CaptionControl.AutoSize = true;
            this.f_kategoriaRW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.f_kategoriaRW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kategoriaRW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_kategoriaRW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_kategoriaRW.CaptionControl.Name = "adCaption1";
            this.f_kategoriaRW.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_kategoriaRW.CaptionControl.TabIndex = 1;
            this.f_kategoriaRW.CaptionControl.Text = "Kategoria RW:";
            this.f_kategoriaRW.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_kategoriaRW, 2);
            this.f_kategoriaRW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.Error = false;
            this.f_kategoriaRW.Location = new System.Drawing.Point(1, 131);
            this.f_kategoriaRW.Margin = new System.Windows.Forms.Padding(0);
            this.f_kategoriaRW.Name = "f_kategoriaRW";
            this.f_kategoriaRW.OddRow = true;
            this.f_kategoriaRW.ReadOnly = false;
            this.f_kategoriaRW.Size = new System.Drawing.Size(325, 25);
            this.f_kategoriaRW.TabIndex = 30;
            this.f_kategoriaRW.Value = null;
            this.f_kategoriaRW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_kategoriaRW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaRW.ValueControl.Error = false;
            this.f_kategoriaRW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.ValueControl.FormattingEnabled = true;
            this.f_kategoriaRW.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kategoriaRW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kategoriaRW.ValueControl.Name = "adList1";
            this.f_kategoriaRW.ValueControl.Size = new System.Drawing.Size(171, 21);
            this.f_kategoriaRW.ValueControl.TabIndex = 2;
            this.f_kategoriaRW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kategoriaRW.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaRW.ValueDisabledControl.Error = false;
            this.f_kategoriaRW.ValueDisabledControl.LinkMode = false;
            this.f_kategoriaRW.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_kategoriaRW.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_kategoriaRW.ValueDisabledControl.Name = "adText1";
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kategoriaRW.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_kategoriaRW.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_kategoriaRW.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kategoriaRW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_kategoriaRW.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_kategoriaRW.ValueDisabledControl.TabIndex = 3;
            this.f_kategoriaRW.ValueDisabledControl.TextBack = "";
            this.f_kategoriaRW.ValueDisabledControl.Visible = false;
            // 
            // f_kategoriaPW
            // 
            this.f_kategoriaPW.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_kategoriaPW.Caption = "Kategoria PW:";
            this.f_kategoriaPW.CaptionControl.AutoSize = true;
            this.f_kategoriaPW.CaptionControl.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.f_kategoriaPW.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kategoriaPW.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_kategoriaPW.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_kategoriaPW.CaptionControl.Name = "adCaption1";
            this.f_kategoriaPW.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_kategoriaPW.CaptionControl.TabIndex = 1;
            this.f_kategoriaPW.CaptionControl.Text = "Kategoria PW:";
            this.f_kategoriaPW.CaptionWidth = 150F;
            this.f_kategoriaPW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.Error = false;
            this.f_kategoriaPW.Location = new System.Drawing.Point(327, 131);
            this.f_kategoriaPW.Margin = new System.Windows.Forms.Padding(0);
            this.f_kategoriaPW.Name = "f_kategoriaPW";
            this.f_kategoriaPW.OddRow = true;
            this.f_kategoriaPW.ReadOnly = false;
            this.f_kategoriaPW.Size = new System.Drawing.Size(324, 25);
            this.f_kategoriaPW.TabIndex = 31;
            this.f_kategoriaPW.Value = null;
            this.f_kategoriaPW.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_kategoriaPW.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kategoriaPW.ValueControl.Error = false;
            this.f_kategoriaPW.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.ValueControl.FormattingEnabled = true;
            this.f_kategoriaPW.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kategoriaPW.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kategoriaPW.ValueControl.Name = "adList1";
            this.f_kategoriaPW.ValueControl.Size = new System.Drawing.Size(170, 21);
            this.f_kategoriaPW.ValueControl.TabIndex = 2;
            this.f_kategoriaPW.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kategoriaPW.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kategoriaPW.ValueDisabledControl.Error = false;
            this.f_kategoriaPW.ValueDisabledControl.LinkMode = false;
            this.f_kategoriaPW.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_kategoriaPW.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_kategoriaPW.ValueDisabledControl.Name = "adText1";
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kategoriaPW.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_kategoriaPW.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_kategoriaPW.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kategoriaPW.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_kategoriaPW.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_kategoriaPW.ValueDisabledControl.TabIndex = 3;
            this.f_kategoriaPW.ValueDisabledControl.TextBack = "";
            this.f_kategoriaPW.ValueDisabledControl.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel1.Controls.Add(this.f_wykonaj);
            this.panel1.Controls.Add(this.f_anuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 235);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(984, 45);
            this.panel1.TabIndex = 30;
            // 
            // f_wykonaj
            // 
            this.f_wykonaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_wykonaj.Enabled = false;
            this.f_wykonaj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(173, 173, 173);
            this.f_wykonaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_wykonaj.Location = new System.Drawing.Point(817, 11);
            this.f_wykonaj.Name = "f_wykonaj";
            this.f_wykonaj.Size = new System.Drawing.Size(75, 23);
            this.f_wykonaj.TabIndex = 0;
            this.f_wykonaj.Text = "Wykonaj";
            this.f_wykonaj.UseVisualStyleBackColor = true;
            this.f_wykonaj.Click += new System.EventHandler(this.f_wykonaj_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_anuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.f_anuluj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(173, 173, 173);
            this.f_anuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_anuluj.Location = new System.Drawing.Point(898, 11);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(75, 23);
            this.f_anuluj.TabIndex = 0;
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.UseVisualStyleBackColor = true;
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(984, 280);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // F_Montaz
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.f_anuluj;
            this.ClientSize = new System.Drawing.Size(984, 280);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 319);
            this.MinimumSize = new System.Drawing.Size(1000, 319);
            this.Name = "F_Montaz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Montaż";
            this.Load += new System.EventHandler(this.F_Montaz_Load);
            this.Shown += new System.EventHandler(this.F_Montaz_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_poziomyCen2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pokazDokumenty.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_miedzymagazynowy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zKodemDostaw.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uslugi.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn1.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodDostawy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaRW.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kategoriaPW.ValueDisabledControl.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.Layout.adPoleList f_poziomyCen2;
        private adKontrolki.Layout.adPoleText2 f_nazwa2;
        private adKontrolki.Layout.adPoleText2 f_symbol2;
        private adKontrolki.Layout.adPoleText2 f_uwagi2;
        private adKontrolki.Layout.adPoleCheckBox f_pokazDokumenty;
        private adKontrolki.Layout.adPoleCheckBox f_miedzymagazynowy;
        private adKontrolki.Layout.adPoleList f_magazyn2;
        private adKontrolki.Layout.adPoleNumeric f_ilosc;
        private adKontrolki.GridScheme.adLabel f_jm;
        private adKontrolki.Layout.adPoleCheckBox f_zKodemDostaw;
        private adKontrolki.Layout.adPoleList f_rodzaj;
        private adKontrolki.Layout.adPoleCheckBox f_uslugi;
        private adKontrolki.Layout.adPoleText2 f_magazyn1;
        private adKontrolki.Layout.adPoleText2 f_kodDostawy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button f_anuluj;
        private System.Windows.Forms.Button f_wykonaj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.Layout.adPoleList f_kategoriaRW;
        private adKontrolki.Layout.adPoleList f_kategoriaPW;
    }
}
