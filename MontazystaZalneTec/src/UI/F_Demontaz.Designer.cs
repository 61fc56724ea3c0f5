namespace MontazystaZalneTec.UI
{
    partial class F_Demontaz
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Demontaz));
            this.groupControl8 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grupa_demontaz = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_magazyn2 = new adKontrolki.Layout.adPoleList();
            this.f_miedzymagazynowy = new adKontrolki.Layout.adPoleCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.f_wykonaj = new System.Windows.Forms.Button();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.f_jm = new adKontrolki.GridScheme.adLabel();
            this.f_zdemontuj2 = new adKontrolki.Layout.adPoleNumeric();
            this.f_uwagiDemontazu2 = new adKontrolki.Layout.adPoleText2();
            this.f_podglad2 = new adKontrolki.Layout.adPoleCheckBox();
            this.groupControl2 = new adKontrolki.adGrupa();
            this.f_demontaze = new System.Windows.Forms.DataGridView();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupControl1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_symbol2 = new adKontrolki.Layout.adPoleText2();
            this.f_data2 = new adKontrolki.Layout.adPoleDate();
            this.f_pochodzenie2 = new adKontrolki.Layout.adPoleText2();
            this.f_zmontowano2 = new adKontrolki.Layout.adPoleText2();
            this.f_zdemontowano2 = new adKontrolki.Layout.adPoleText2();
            this.f_nazwa2 = new adKontrolki.Layout.adPoleText2();
            this.f_montujacy2 = new adKontrolki.Layout.adPoleText2();
            this.f_uwagi2 = new adKontrolki.Layout.adPoleText2();
            this.f_pozostalo2 = new adKontrolki.Layout.adPoleText2();
            this.f_zwrocono2 = new adKontrolki.Layout.adPoleText2();
            this.f_dokRW2 = new adKontrolki.Layout.adPoleText2();
            this.f_dokPW2 = new adKontrolki.Layout.adPoleText2();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grupa_demontaz)).BeginInit();
            this.grupa_demontaz.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_miedzymagazynowy.ValueControl.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_zdemontuj2.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zdemontuj2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagiDemontazu2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_podglad2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_demontaze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_data2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pochodzenie2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zmontowano2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zdemontowano2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_montujacy2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozostalo2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zwrocono2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dokRW2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dokPW2.ValueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl8
            // 
            this.groupControl8.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl8.Appearance.Options.UseBackColor = true;
            this.groupControl8.Appearance.Options.UseFont = true;
            this.groupControl8.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl8.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl8.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl8.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl8.AppearanceCaption.Options.UseFont = true;
            this.groupControl8.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl8.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.groupControl8.Controls.Add(this.tableLayoutPanel2);
            this.groupControl8.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl8.HasloWiki = "";
            this.groupControl8.Location = new System.Drawing.Point(0, 0);
            this.groupControl8.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl8.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(984, 461);
            this.groupControl8.TabIndex = 3;
            this.groupControl8.Text = "Montaż";
            this.groupControl8.Zwiniety = false;
            this.groupControl8.ZwinOdwrotneIkony = false;
            this.groupControl8.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.grupa_demontaz, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(980, 435);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // grupa_demontaz
            // 
            this.grupa_demontaz.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grupa_demontaz.Appearance.Options.UseBackColor = true;
            this.grupa_demontaz.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.grupa_demontaz.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.grupa_demontaz.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grupa_demontaz.AppearanceCaption.Options.UseBackColor = true;
            this.grupa_demontaz.AppearanceCaption.Options.UseFont = true;
            this.grupa_demontaz.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.grupa_demontaz.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.grupa_demontaz.Controls.Add(this.tableLayoutPanel3);
            this.grupa_demontaz.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.grupa_demontaz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grupa_demontaz.HasloWiki = "";
            this.grupa_demontaz.Location = new System.Drawing.Point(3, 282);
            this.grupa_demontaz.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.grupa_demontaz.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grupa_demontaz.Name = "grupa_demontaz";
            this.grupa_demontaz.Size = new System.Drawing.Size(974, 150);
            this.grupa_demontaz.TabIndex = 3;
            this.grupa_demontaz.Text = "Wykonaj demontaż";
            this.grupa_demontaz.Zwiniety = false;
            this.grupa_demontaz.ZwinOdwrotneIkony = false;
            this.grupa_demontaz.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Controls.Add(this.f_magazyn2, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.f_miedzymagazynowy, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_jm, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_zdemontuj2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_uwagiDemontazu2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.f_podglad2, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(970, 124);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // f_magazyn2
            // 
            this.f_magazyn2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazyn2.Caption = "Magazyn wyjściowy:";
            this.f_magazyn2.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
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
            this.f_magazyn2.Location = new System.Drawing.Point(647, 53);
            this.f_magazyn2.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazyn2.Name = "f_magazyn2";
            this.f_magazyn2.OddRow = false;
            this.f_magazyn2.ReadOnly = false;
            this.f_magazyn2.Size = new System.Drawing.Size(322, 25);
            this.f_magazyn2.TabIndex = 33;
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
            this.f_magazyn2.ValueControl.Size = new System.Drawing.Size(168, 22);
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
            // f_miedzymagazynowy
            // 
            this.f_miedzymagazynowy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_miedzymagazynowy.Caption = "Międzymagazynowy:";
            this.f_miedzymagazynowy.CaptionWidth = 120F;
            this.f_miedzymagazynowy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_miedzymagazynowy.Error = false;
            this.f_miedzymagazynowy.FalseText = "(nie)";
            this.f_miedzymagazynowy.Location = new System.Drawing.Point(324, 53);
            this.f_miedzymagazynowy.Margin = new System.Windows.Forms.Padding(0);
            this.f_miedzymagazynowy.Name = "f_miedzymagazynowy";
            this.f_miedzymagazynowy.OddRow = false;
            this.f_miedzymagazynowy.ReadOnly = false;
            this.f_miedzymagazynowy.Size = new System.Drawing.Size(322, 25);
            this.f_miedzymagazynowy.TabIndex = 32;
            this.f_miedzymagazynowy.TrueText = "(tak)";
            this.f_miedzymagazynowy.Value = false;
            this.f_miedzymagazynowy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_miedzymagazynowy.ValueControl.Error = false;
            this.f_miedzymagazynowy.ValueControl.Location = new System.Drawing.Point(122, 2);
            this.f_miedzymagazynowy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_miedzymagazynowy.ValueControl.Name = "adCheckBox1";
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_miedzymagazynowy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_miedzymagazynowy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_miedzymagazynowy.ValueControl.Properties.Caption = "(nie)";
            this.f_miedzymagazynowy.ValueControl.Size = new System.Drawing.Size(198, 21);
            this.f_miedzymagazynowy.ValueControl.TabIndex = 2;
            this.f_miedzymagazynowy.ValueControl.EditValueChanged += new System.EventHandler(this.f_miedzymagazynowy_ValueControl_EditValueChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.tableLayoutPanel3.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.f_wykonaj);
            this.panel2.Controls.Add(this.f_anuluj);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 79);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(968, 44);
            this.panel2.TabIndex = 31;
            // 
            // f_wykonaj
            // 
            this.f_wykonaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_wykonaj.Enabled = false;
            this.f_wykonaj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(173)))));
            this.f_wykonaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_wykonaj.Location = new System.Drawing.Point(801, 10);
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
            this.f_anuluj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(173)))), ((int)(((byte)(173)))));
            this.f_anuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.f_anuluj.Location = new System.Drawing.Point(882, 10);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(75, 23);
            this.f_anuluj.TabIndex = 0;
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.UseVisualStyleBackColor = true;
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_jm
            // 
            this.f_jm.AutoSize = true;
            this.f_jm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel3.SetColumnSpan(this.f_jm, 2);
            this.f_jm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_jm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_jm.Location = new System.Drawing.Point(324, 1);
            this.f_jm.Margin = new System.Windows.Forms.Padding(0);
            this.f_jm.Name = "f_jm";
            this.f_jm.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.f_jm.Size = new System.Drawing.Size(645, 25);
            this.f_jm.TabIndex = 0;
            this.f_jm.Text = "kg";
            // 
            // f_zdemontuj2
            // 
            this.f_zdemontuj2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_zdemontuj2.Caption = "Zdemontuj:";
            this.f_zdemontuj2.CaptionWidth = 150F;
            this.f_zdemontuj2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zdemontuj2.Error = false;
            this.f_zdemontuj2.Location = new System.Drawing.Point(1, 1);
            this.f_zdemontuj2.Margin = new System.Windows.Forms.Padding(0);
            this.f_zdemontuj2.Name = "f_zdemontuj2";
            this.f_zdemontuj2.OddRow = false;
            this.f_zdemontuj2.ReadOnly = false;
            this.f_zdemontuj2.Size = new System.Drawing.Size(322, 25);
            this.f_zdemontuj2.TabIndex = 15;
            this.f_zdemontuj2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_zdemontuj2.ValueControl.DecimalPlaces = 3;
            this.f_zdemontuj2.ValueControl.Error = false;
            this.f_zdemontuj2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_zdemontuj2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zdemontuj2.ValueControl.Name = "adNumeric1";
            this.f_zdemontuj2.ValueControl.Size = new System.Drawing.Size(83, 20);
            this.f_zdemontuj2.ValueControl.TabIndex = 4;
            this.f_zdemontuj2.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_zdemontuj2.ValueControl.ValueChanged += new System.EventHandler(this.f_zdemontuj2_ValueControl_ValueChanged);
            this.f_zdemontuj2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_zdemontuj2.ValueDisabledControl.EditValue = " 0";
            this.f_zdemontuj2.ValueDisabledControl.Error = false;
            this.f_zdemontuj2.ValueDisabledControl.LinkMode = false;
            this.f_zdemontuj2.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_zdemontuj2.ValueDisabledControl.Name = "adText1";
            this.f_zdemontuj2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_zdemontuj2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zdemontuj2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_zdemontuj2.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_zdemontuj2.ValueDisabledControl.TabIndex = 3;
            this.f_zdemontuj2.ValueDisabledControl.TextBack = "";
            this.f_zdemontuj2.ValueDisabledControl.Visible = false;
            // 
            // f_uwagiDemontazu2
            // 
            this.f_uwagiDemontazu2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagiDemontazu2.Caption = "Uwagi:";
            this.f_uwagiDemontazu2.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_uwagiDemontazu2, 3);
            this.f_uwagiDemontazu2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagiDemontazu2.Error = false;
            this.f_uwagiDemontazu2.LinkMode = false;
            this.f_uwagiDemontazu2.Location = new System.Drawing.Point(1, 27);
            this.f_uwagiDemontazu2.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagiDemontazu2.Name = "f_uwagiDemontazu2";
            this.f_uwagiDemontazu2.OddRow = true;
            this.f_uwagiDemontazu2.ReadOnly = false;
            this.f_uwagiDemontazu2.Size = new System.Drawing.Size(968, 25);
            this.f_uwagiDemontazu2.TabIndex = 16;
            this.f_uwagiDemontazu2.TextBack = "";
            this.f_uwagiDemontazu2.TylkoCyfry = false;
            this.f_uwagiDemontazu2.Value = "";
            this.f_uwagiDemontazu2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_uwagiDemontazu2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagiDemontazu2.ValueControl.EditValue = "";
            this.f_uwagiDemontazu2.ValueControl.Error = false;
            this.f_uwagiDemontazu2.ValueControl.LinkMode = false;
            this.f_uwagiDemontazu2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uwagiDemontazu2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagiDemontazu2.ValueControl.Name = "adText21";
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagiDemontazu2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagiDemontazu2.ValueControl.Properties.AutoHeight = false;
            this.f_uwagiDemontazu2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagiDemontazu2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagiDemontazu2.ValueControl.Size = new System.Drawing.Size(814, 21);
            this.f_uwagiDemontazu2.ValueControl.TabIndex = 2;
            this.f_uwagiDemontazu2.ValueControl.TextBack = "";
            // 
            // f_podglad2
            // 
            this.f_podglad2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_podglad2.Caption = "Podgląd dokumentów:";
            this.f_podglad2.CaptionWidth = 150F;
            this.f_podglad2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad2.Error = false;
            this.f_podglad2.FalseText = "(nie)";
            this.f_podglad2.Location = new System.Drawing.Point(1, 53);
            this.f_podglad2.Margin = new System.Windows.Forms.Padding(0);
            this.f_podglad2.Name = "f_podglad2";
            this.f_podglad2.OddRow = false;
            this.f_podglad2.ReadOnly = false;
            this.f_podglad2.Size = new System.Drawing.Size(322, 25);
            this.f_podglad2.TabIndex = 17;
            this.f_podglad2.TrueText = "(tak)";
            this.f_podglad2.Value = true;
            this.f_podglad2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad2.ValueControl.EditValue = true;
            this.f_podglad2.ValueControl.Error = false;
            this.f_podglad2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_podglad2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_podglad2.ValueControl.Name = "adCheckBox1";
            this.f_podglad2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_podglad2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_podglad2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_podglad2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_podglad2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_podglad2.ValueControl.Properties.Caption = "(tak)";
            this.f_podglad2.ValueControl.Size = new System.Drawing.Size(168, 21);
            this.f_podglad2.ValueControl.TabIndex = 2;
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl2.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl2.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.groupControl2.Controls.Add(this.f_demontaze);
            this.groupControl2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.HasloWiki = "";
            this.groupControl2.Location = new System.Drawing.Point(3, 165);
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(974, 111);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Lista demontaży";
            this.groupControl2.Zwiniety = false;
            this.groupControl2.ZwinOdwrotneIkony = false;
            this.groupControl2.ZwinRozwin = false;
            // 
            // f_demontaze
            // 
            this.f_demontaze.AllowUserToAddRows = false;
            this.f_demontaze.AllowUserToDeleteRows = false;
            this.f_demontaze.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_demontaze.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_demontaze.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column1});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_demontaze.DefaultCellStyle = dataGridViewCellStyle1;
            this.f_demontaze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_demontaze.Location = new System.Drawing.Point(2, 24);
            this.f_demontaze.Name = "f_demontaze";
            this.f_demontaze.RowHeadersVisible = false;
            this.f_demontaze.Size = new System.Drawing.Size(970, 85);
            this.f_demontaze.TabIndex = 4;
            this.f_demontaze.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_demontaze_CellClick);
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Id";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column3
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column3.HeaderText = "Data wykonania";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            dataGridViewCellStyle3.NullValue = null;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column4.HeaderText = "Ilość zdemontowana";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Użytkownik";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.FillWeight = 75F;
            this.Column6.HeaderText = "RW";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column7
            // 
            this.Column7.FillWeight = 75F;
            this.Column7.HeaderText = "PW";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Uwagi";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl1.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl1.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.groupControl1.Controls.Add(this.tableLayoutPanel1);
            this.groupControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.HasloWiki = "";
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(974, 156);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Szczegóły montażu";
            this.groupControl1.Zwiniety = false;
            this.groupControl1.ZwinOdwrotneIkony = false;
            this.groupControl1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.f_symbol2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_data2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_pochodzenie2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_zmontowano2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_zdemontowano2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_nazwa2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_montujacy2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_uwagi2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_pozostalo2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_zwrocono2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_dokRW2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_dokPW2, 2, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(970, 130);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_symbol2
            // 
            this.f_symbol2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol2.Caption = "Symbol kompletu:";
            this.f_symbol2.CaptionWidth = 150F;
            this.f_symbol2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol2.Error = false;
            this.f_symbol2.LinkMode = false;
            this.f_symbol2.Location = new System.Drawing.Point(1, 1);
            this.f_symbol2.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol2.Name = "f_symbol2";
            this.f_symbol2.OddRow = false;
            this.f_symbol2.ReadOnly = true;
            this.f_symbol2.Size = new System.Drawing.Size(321, 25);
            this.f_symbol2.TabIndex = 2;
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
            this.f_symbol2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_symbol2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_symbol2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_symbol2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol2.ValueControl.Properties.AutoHeight = false;
            this.f_symbol2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbol2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbol2.ValueControl.Properties.ReadOnly = true;
            this.f_symbol2.ValueControl.Size = new System.Drawing.Size(167, 21);
            this.f_symbol2.ValueControl.TabIndex = 2;
            this.f_symbol2.ValueControl.TextBack = "";
            // 
            // f_data2
            // 
            this.f_data2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_data2.Caption = "Data montażu:";
            this.f_data2.CaptionWidth = 150F;
            this.f_data2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_data2.Error = false;
            this.f_data2.Format = "dd.MM.yyyy HH:mm";
            this.f_data2.Location = new System.Drawing.Point(1, 27);
            this.f_data2.Margin = new System.Windows.Forms.Padding(0);
            this.f_data2.Name = "f_data2";
            this.f_data2.OddRow = true;
            this.f_data2.ReadOnly = true;
            this.f_data2.Size = new System.Drawing.Size(321, 25);
            this.f_data2.TabIndex = 3;
            this.f_data2.Value = new System.DateTime(2017, 8, 24, 22, 20, 9, 242);
            this.f_data2.ValueControl.Checked = false;
            this.f_data2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_data2.ValueControl.Enabled = false;
            this.f_data2.ValueControl.Error = false;
            this.f_data2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_data2.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_data2.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_data2.ValueControl.Name = "adDate1";
            this.f_data2.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_data2.ValueControl.TabIndex = 2;
            this.f_data2.ValueControl.Value = new System.DateTime(2017, 8, 24, 22, 20, 9, 242);
            this.f_data2.ValueControl.Visible = false;
            this.f_data2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_data2.ValueDisabledControl.EditValue = "24.08.2017 22:20";
            this.f_data2.ValueDisabledControl.Error = false;
            this.f_data2.ValueDisabledControl.LinkMode = false;
            this.f_data2.ValueDisabledControl.Location = new System.Drawing.Point(153, 4);
            this.f_data2.ValueDisabledControl.Name = "adText1";
            this.f_data2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_data2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_data2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_data2.ValueDisabledControl.TabIndex = 3;
            this.f_data2.ValueDisabledControl.TextBack = "";
            // 
            // f_pochodzenie2
            // 
            this.f_pochodzenie2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pochodzenie2.Caption = "Pochodzenie:";
            this.f_pochodzenie2.CaptionWidth = 150F;
            this.f_pochodzenie2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pochodzenie2.Error = false;
            this.f_pochodzenie2.LinkMode = false;
            this.f_pochodzenie2.Location = new System.Drawing.Point(1, 53);
            this.f_pochodzenie2.Margin = new System.Windows.Forms.Padding(0);
            this.f_pochodzenie2.Name = "f_pochodzenie2";
            this.f_pochodzenie2.OddRow = false;
            this.f_pochodzenie2.ReadOnly = true;
            this.f_pochodzenie2.Size = new System.Drawing.Size(321, 25);
            this.f_pochodzenie2.TabIndex = 2;
            this.f_pochodzenie2.TextBack = "";
            this.f_pochodzenie2.TylkoCyfry = false;
            this.f_pochodzenie2.Value = "";
            this.f_pochodzenie2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_pochodzenie2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pochodzenie2.ValueControl.EditValue = "";
            this.f_pochodzenie2.ValueControl.Error = false;
            this.f_pochodzenie2.ValueControl.LinkMode = false;
            this.f_pochodzenie2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_pochodzenie2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pochodzenie2.ValueControl.Name = "adText21";
            this.f_pochodzenie2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_pochodzenie2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_pochodzenie2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_pochodzenie2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_pochodzenie2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_pochodzenie2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pochodzenie2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pochodzenie2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pochodzenie2.ValueControl.Properties.AutoHeight = false;
            this.f_pochodzenie2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pochodzenie2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pochodzenie2.ValueControl.Properties.ReadOnly = true;
            this.f_pochodzenie2.ValueControl.Size = new System.Drawing.Size(167, 21);
            this.f_pochodzenie2.ValueControl.TabIndex = 2;
            this.f_pochodzenie2.ValueControl.TextBack = "";
            // 
            // f_zmontowano2
            // 
            this.f_zmontowano2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zmontowano2.Caption = "Ilość zmontowana:";
            this.f_zmontowano2.CaptionWidth = 150F;
            this.f_zmontowano2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zmontowano2.Error = false;
            this.f_zmontowano2.LinkMode = false;
            this.f_zmontowano2.Location = new System.Drawing.Point(1, 79);
            this.f_zmontowano2.Margin = new System.Windows.Forms.Padding(0);
            this.f_zmontowano2.Name = "f_zmontowano2";
            this.f_zmontowano2.OddRow = true;
            this.f_zmontowano2.ReadOnly = true;
            this.f_zmontowano2.Size = new System.Drawing.Size(321, 25);
            this.f_zmontowano2.TabIndex = 2;
            this.f_zmontowano2.TextBack = "";
            this.f_zmontowano2.TylkoCyfry = false;
            this.f_zmontowano2.Value = "";
            this.f_zmontowano2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_zmontowano2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zmontowano2.ValueControl.EditValue = "";
            this.f_zmontowano2.ValueControl.Error = false;
            this.f_zmontowano2.ValueControl.LinkMode = false;
            this.f_zmontowano2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_zmontowano2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zmontowano2.ValueControl.Name = "adText21";
            this.f_zmontowano2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_zmontowano2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_zmontowano2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_zmontowano2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_zmontowano2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_zmontowano2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zmontowano2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_zmontowano2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zmontowano2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_zmontowano2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_zmontowano2.ValueControl.Properties.AutoHeight = false;
            this.f_zmontowano2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zmontowano2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_zmontowano2.ValueControl.Properties.ReadOnly = true;
            this.f_zmontowano2.ValueControl.Size = new System.Drawing.Size(167, 21);
            this.f_zmontowano2.ValueControl.TabIndex = 2;
            this.f_zmontowano2.ValueControl.TextBack = "";
            // 
            // f_zdemontowano2
            // 
            this.f_zdemontowano2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zdemontowano2.Caption = "Już zdemontowano:";
            this.f_zdemontowano2.CaptionWidth = 150F;
            this.f_zdemontowano2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zdemontowano2.Error = false;
            this.f_zdemontowano2.LinkMode = false;
            this.f_zdemontowano2.Location = new System.Drawing.Point(1, 105);
            this.f_zdemontowano2.Margin = new System.Windows.Forms.Padding(0);
            this.f_zdemontowano2.Name = "f_zdemontowano2";
            this.f_zdemontowano2.OddRow = false;
            this.f_zdemontowano2.ReadOnly = true;
            this.f_zdemontowano2.Size = new System.Drawing.Size(321, 25);
            this.f_zdemontowano2.TabIndex = 2;
            this.f_zdemontowano2.TextBack = "";
            this.f_zdemontowano2.TylkoCyfry = false;
            this.f_zdemontowano2.Value = "";
            this.f_zdemontowano2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_zdemontowano2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zdemontowano2.ValueControl.EditValue = "";
            this.f_zdemontowano2.ValueControl.Error = false;
            this.f_zdemontowano2.ValueControl.LinkMode = false;
            this.f_zdemontowano2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_zdemontowano2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zdemontowano2.ValueControl.Name = "adText21";
            this.f_zdemontowano2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_zdemontowano2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_zdemontowano2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_zdemontowano2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_zdemontowano2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_zdemontowano2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zdemontowano2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_zdemontowano2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zdemontowano2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_zdemontowano2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_zdemontowano2.ValueControl.Properties.AutoHeight = false;
            this.f_zdemontowano2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zdemontowano2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_zdemontowano2.ValueControl.Properties.ReadOnly = true;
            this.f_zdemontowano2.ValueControl.Size = new System.Drawing.Size(167, 21);
            this.f_zdemontowano2.ValueControl.TabIndex = 2;
            this.f_zdemontowano2.ValueControl.TextBack = "";
            // 
            // f_nazwa2
            // 
            this.f_nazwa2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa2.Caption = "Nazwa kompletu:";
            this.f_nazwa2.CaptionWidth = 150F;
            this.tableLayoutPanel1.SetColumnSpan(this.f_nazwa2, 2);
            this.f_nazwa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.Error = false;
            this.f_nazwa2.LinkMode = false;
            this.f_nazwa2.Location = new System.Drawing.Point(323, 1);
            this.f_nazwa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa2.Name = "f_nazwa2";
            this.f_nazwa2.OddRow = false;
            this.f_nazwa2.ReadOnly = true;
            this.f_nazwa2.Size = new System.Drawing.Size(646, 25);
            this.f_nazwa2.TabIndex = 2;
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
            this.f_nazwa2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nazwa2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwa2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa2.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa2.ValueControl.Properties.ReadOnly = true;
            this.f_nazwa2.ValueControl.Size = new System.Drawing.Size(492, 21);
            this.f_nazwa2.ValueControl.TabIndex = 2;
            this.f_nazwa2.ValueControl.TextBack = "";
            // 
            // f_montujacy2
            // 
            this.f_montujacy2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_montujacy2.Caption = "Montujący:";
            this.f_montujacy2.CaptionWidth = 150F;
            this.f_montujacy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montujacy2.Error = false;
            this.f_montujacy2.LinkMode = false;
            this.f_montujacy2.Location = new System.Drawing.Point(323, 27);
            this.f_montujacy2.Margin = new System.Windows.Forms.Padding(0);
            this.f_montujacy2.Name = "f_montujacy2";
            this.f_montujacy2.OddRow = true;
            this.f_montujacy2.ReadOnly = true;
            this.f_montujacy2.Size = new System.Drawing.Size(322, 25);
            this.f_montujacy2.TabIndex = 2;
            this.f_montujacy2.TextBack = "";
            this.f_montujacy2.TylkoCyfry = false;
            this.f_montujacy2.Value = "";
            this.f_montujacy2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_montujacy2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_montujacy2.ValueControl.EditValue = "";
            this.f_montujacy2.ValueControl.Error = false;
            this.f_montujacy2.ValueControl.LinkMode = false;
            this.f_montujacy2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_montujacy2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_montujacy2.ValueControl.Name = "adText21";
            this.f_montujacy2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_montujacy2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_montujacy2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_montujacy2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_montujacy2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_montujacy2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_montujacy2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_montujacy2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_montujacy2.ValueControl.Properties.AutoHeight = false;
            this.f_montujacy2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_montujacy2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_montujacy2.ValueControl.Properties.ReadOnly = true;
            this.f_montujacy2.ValueControl.Size = new System.Drawing.Size(168, 21);
            this.f_montujacy2.ValueControl.TabIndex = 2;
            this.f_montujacy2.ValueControl.TextBack = "";
            // 
            // f_uwagi2
            // 
            this.f_uwagi2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagi2.Caption = "Uwagi:";
            this.f_uwagi2.CaptionWidth = 150F;
            this.tableLayoutPanel1.SetColumnSpan(this.f_uwagi2, 2);
            this.f_uwagi2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi2.Error = false;
            this.f_uwagi2.LinkMode = false;
            this.f_uwagi2.Location = new System.Drawing.Point(323, 53);
            this.f_uwagi2.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagi2.Name = "f_uwagi2";
            this.f_uwagi2.OddRow = false;
            this.f_uwagi2.ReadOnly = true;
            this.f_uwagi2.Size = new System.Drawing.Size(646, 25);
            this.f_uwagi2.TabIndex = 2;
            this.f_uwagi2.TextBack = "";
            this.f_uwagi2.TylkoCyfry = false;
            this.f_uwagi2.Value = "";
            this.f_uwagi2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_uwagi2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi2.ValueControl.EditValue = "";
            this.f_uwagi2.ValueControl.Error = false;
            this.f_uwagi2.ValueControl.LinkMode = false;
            this.f_uwagi2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uwagi2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uwagi2.ValueControl.Name = "adText21";
            this.f_uwagi2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_uwagi2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_uwagi2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagi2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagi2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagi2.ValueControl.Properties.AutoHeight = false;
            this.f_uwagi2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagi2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagi2.ValueControl.Properties.ReadOnly = true;
            this.f_uwagi2.ValueControl.Size = new System.Drawing.Size(492, 21);
            this.f_uwagi2.ValueControl.TabIndex = 2;
            this.f_uwagi2.ValueControl.TextBack = "";
            // 
            // f_pozostalo2
            // 
            this.f_pozostalo2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pozostalo2.Caption = "Ilość pozostała:";
            this.f_pozostalo2.CaptionWidth = 150F;
            this.f_pozostalo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozostalo2.Error = false;
            this.f_pozostalo2.LinkMode = false;
            this.f_pozostalo2.Location = new System.Drawing.Point(323, 79);
            this.f_pozostalo2.Margin = new System.Windows.Forms.Padding(0);
            this.f_pozostalo2.Name = "f_pozostalo2";
            this.f_pozostalo2.OddRow = true;
            this.f_pozostalo2.ReadOnly = true;
            this.f_pozostalo2.Size = new System.Drawing.Size(322, 25);
            this.f_pozostalo2.TabIndex = 2;
            this.f_pozostalo2.TextBack = "";
            this.f_pozostalo2.TylkoCyfry = false;
            this.f_pozostalo2.Value = "";
            this.f_pozostalo2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_pozostalo2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozostalo2.ValueControl.EditValue = "";
            this.f_pozostalo2.ValueControl.Error = false;
            this.f_pozostalo2.ValueControl.LinkMode = false;
            this.f_pozostalo2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_pozostalo2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pozostalo2.ValueControl.Name = "adText21";
            this.f_pozostalo2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_pozostalo2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_pozostalo2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_pozostalo2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_pozostalo2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_pozostalo2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pozostalo2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pozostalo2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pozostalo2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_pozostalo2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_pozostalo2.ValueControl.Properties.AutoHeight = false;
            this.f_pozostalo2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pozostalo2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pozostalo2.ValueControl.Properties.ReadOnly = true;
            this.f_pozostalo2.ValueControl.Size = new System.Drawing.Size(168, 21);
            this.f_pozostalo2.ValueControl.TabIndex = 2;
            this.f_pozostalo2.ValueControl.TextBack = "";
            // 
            // f_zwrocono2
            // 
            this.f_zwrocono2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zwrocono2.Caption = "Ilość rozdysponowana:";
            this.f_zwrocono2.CaptionWidth = 150F;
            this.f_zwrocono2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zwrocono2.Error = false;
            this.f_zwrocono2.LinkMode = false;
            this.f_zwrocono2.Location = new System.Drawing.Point(323, 105);
            this.f_zwrocono2.Margin = new System.Windows.Forms.Padding(0);
            this.f_zwrocono2.Name = "f_zwrocono2";
            this.f_zwrocono2.OddRow = false;
            this.f_zwrocono2.ReadOnly = true;
            this.f_zwrocono2.Size = new System.Drawing.Size(322, 25);
            this.f_zwrocono2.TabIndex = 2;
            this.f_zwrocono2.TextBack = "";
            this.f_zwrocono2.TylkoCyfry = false;
            this.f_zwrocono2.Value = "";
            this.f_zwrocono2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_zwrocono2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zwrocono2.ValueControl.EditValue = "";
            this.f_zwrocono2.ValueControl.Error = false;
            this.f_zwrocono2.ValueControl.LinkMode = false;
            this.f_zwrocono2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_zwrocono2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zwrocono2.ValueControl.Name = "adText21";
            this.f_zwrocono2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_zwrocono2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_zwrocono2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_zwrocono2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_zwrocono2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_zwrocono2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zwrocono2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_zwrocono2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zwrocono2.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_zwrocono2.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_zwrocono2.ValueControl.Properties.AutoHeight = false;
            this.f_zwrocono2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zwrocono2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_zwrocono2.ValueControl.Properties.ReadOnly = true;
            this.f_zwrocono2.ValueControl.Size = new System.Drawing.Size(168, 21);
            this.f_zwrocono2.ValueControl.TabIndex = 2;
            this.f_zwrocono2.ValueControl.TextBack = "";
            // 
            // f_dokRW2
            // 
            this.f_dokRW2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_dokRW2.Caption = "Dokument RW:";
            this.f_dokRW2.CaptionWidth = 150F;
            this.f_dokRW2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dokRW2.Error = false;
            this.f_dokRW2.LinkMode = true;
            this.f_dokRW2.Location = new System.Drawing.Point(646, 79);
            this.f_dokRW2.Margin = new System.Windows.Forms.Padding(0);
            this.f_dokRW2.Name = "f_dokRW2";
            this.f_dokRW2.OddRow = true;
            this.f_dokRW2.ReadOnly = true;
            this.f_dokRW2.Size = new System.Drawing.Size(323, 25);
            this.f_dokRW2.TabIndex = 2;
            this.f_dokRW2.TextBack = "";
            this.f_dokRW2.TylkoCyfry = false;
            this.f_dokRW2.Value = "";
            this.f_dokRW2.ValueControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.f_dokRW2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dokRW2.ValueControl.EditValue = "";
            this.f_dokRW2.ValueControl.Error = false;
            this.f_dokRW2.ValueControl.LinkMode = true;
            this.f_dokRW2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_dokRW2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_dokRW2.ValueControl.Name = "adText21";
            this.f_dokRW2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_dokRW2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dokRW2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_dokRW2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_dokRW2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_dokRW2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dokRW2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_dokRW2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_dokRW2.ValueControl.Properties.AutoHeight = false;
            this.f_dokRW2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_dokRW2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_dokRW2.ValueControl.Properties.ReadOnly = true;
            this.f_dokRW2.ValueControl.Size = new System.Drawing.Size(169, 21);
            this.f_dokRW2.ValueControl.TabIndex = 2;
            this.f_dokRW2.ValueControl.TextBack = "";
            this.f_dokRW2.ValueControl.Click += new System.EventHandler(this.f_RW_Click);
            // 
            // f_dokPW2
            // 
            this.f_dokPW2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_dokPW2.Caption = "Dokument PW:";
            this.f_dokPW2.CaptionWidth = 150F;
            this.f_dokPW2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dokPW2.Error = false;
            this.f_dokPW2.LinkMode = true;
            this.f_dokPW2.Location = new System.Drawing.Point(646, 105);
            this.f_dokPW2.Margin = new System.Windows.Forms.Padding(0);
            this.f_dokPW2.Name = "f_dokPW2";
            this.f_dokPW2.OddRow = false;
            this.f_dokPW2.ReadOnly = true;
            this.f_dokPW2.Size = new System.Drawing.Size(323, 25);
            this.f_dokPW2.TabIndex = 2;
            this.f_dokPW2.TextBack = "";
            this.f_dokPW2.TylkoCyfry = false;
            this.f_dokPW2.Value = "";
            this.f_dokPW2.ValueControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.f_dokPW2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dokPW2.ValueControl.EditValue = "";
            this.f_dokPW2.ValueControl.Error = false;
            this.f_dokPW2.ValueControl.LinkMode = true;
            this.f_dokPW2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_dokPW2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_dokPW2.ValueControl.Name = "adText21";
            this.f_dokPW2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_dokPW2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dokPW2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_dokPW2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_dokPW2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_dokPW2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dokPW2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_dokPW2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_dokPW2.ValueControl.Properties.AutoHeight = false;
            this.f_dokPW2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_dokPW2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_dokPW2.ValueControl.Properties.ReadOnly = true;
            this.f_dokPW2.ValueControl.Size = new System.Drawing.Size(169, 21);
            this.f_dokPW2.ValueControl.TabIndex = 2;
            this.f_dokPW2.ValueControl.TextBack = "";
            this.f_dokPW2.ValueControl.Click += new System.EventHandler(this.f_PW_Click);
            // 
            // F_Demontaz
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.f_anuluj;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.groupControl8);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1000, 500);
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "F_Demontaz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Szczegóły montażu";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grupa_demontaz)).EndInit();
            this.grupa_demontaz.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_miedzymagazynowy.ValueControl.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_zdemontuj2.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zdemontuj2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagiDemontazu2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_podglad2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_demontaze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_data2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pochodzenie2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zmontowano2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zdemontowano2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_montujacy2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozostalo2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zwrocono2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dokRW2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dokPW2.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private adKontrolki.adGrupa groupControl8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public adKontrolki.adGrupa grupa_demontaz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.GridScheme.adLabel f_jm;
        private adKontrolki.Layout.adPoleNumeric f_zdemontuj2;
        private adKontrolki.Layout.adPoleText2 f_uwagiDemontazu2;
        private adKontrolki.Layout.adPoleCheckBox f_podglad2;
        private adKontrolki.adGrupa groupControl2;
        private System.Windows.Forms.DataGridView f_demontaze;
        private adKontrolki.adGrupa groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.Layout.adPoleText2 f_symbol2;
        private adKontrolki.Layout.adPoleDate f_data2;
        private adKontrolki.Layout.adPoleText2 f_pochodzenie2;
        private adKontrolki.Layout.adPoleText2 f_zmontowano2;
        private adKontrolki.Layout.adPoleText2 f_zdemontowano2;
        private adKontrolki.Layout.adPoleText2 f_nazwa2;
        private adKontrolki.Layout.adPoleText2 f_montujacy2;
        private adKontrolki.Layout.adPoleText2 f_uwagi2;
        private adKontrolki.Layout.adPoleText2 f_pozostalo2;
        private adKontrolki.Layout.adPoleText2 f_zwrocono2;
        private adKontrolki.Layout.adPoleText2 f_dokRW2;
        private adKontrolki.Layout.adPoleText2 f_dokPW2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button f_wykonaj;
        private System.Windows.Forms.Button f_anuluj;
        private adKontrolki.Layout.adPoleCheckBox f_miedzymagazynowy;
        private adKontrolki.Layout.adPoleList f_magazyn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewButtonColumn Column6;
        private System.Windows.Forms.DataGridViewButtonColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
