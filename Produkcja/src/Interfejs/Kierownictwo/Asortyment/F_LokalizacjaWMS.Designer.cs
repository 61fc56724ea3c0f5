namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
  partial class F_LokalizacjaWMS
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_LokalizacjaWMS));
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
      this.f_naglowek = new adKontrolki.adGrupa();
      this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.f_symbol = new adKontrolki.Layout.adPoleText2();
      this.f_priorytet = new adKontrolki.Layout.adPoleList();
      this.f_nazwa = new adKontrolki.Layout.adPoleText2();
      this.f_magazyn1 = new adKontrolki.Layout.adPoleList();
      this.f_magazyn2 = new adKontrolki.Layout.adPoleList();
      this.f_magazyn3 = new adKontrolki.Layout.adPoleList();
      this.f_rodzaj = new adKontrolki.Layout.adPoleText2();
      this.f_hala = new adKontrolki.Layout.adPoleText2();
      this.f_aktywne = new adKontrolki.Layout.adPoleCheckBox();
      this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
      this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
      this.adGrupa1 = new adKontrolki.adGrupa();
      this.f_nieokreslone = new System.Windows.Forms.DataGridView();
      this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.adGrupa3 = new adKontrolki.adGrupa();
      this.f_przypisane = new System.Windows.Forms.DataGridView();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.f_add = new DevExpress.XtraEditors.SimpleButton();
      this.f_del = new DevExpress.XtraEditors.SimpleButton();
      this.tableLayoutPanel1.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
      this.f_naglowek.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
      this.adXtraTabControl1.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_priorytet.ValueDisabledControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_magazyn1.ValueDisabledControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_magazyn3.ValueDisabledControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_hala.ValueControl.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_aktywne.ValueControl.Properties)).BeginInit();
      this.xtraTabPage2.SuspendLayout();
      this.tableLayoutPanel8.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
      this.adGrupa1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.f_nieokreslone)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
      this.adGrupa3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.f_przypisane)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.f_naglowek, 0, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(890, 347);
      this.tableLayoutPanel1.TabIndex = 2;
      // 
      // tableLayoutPanel3
      // 
      this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel3.ColumnCount = 2;
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
      this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 1, 0);
      this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 295);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 1;
      this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel3.Size = new System.Drawing.Size(884, 49);
      this.tableLayoutPanel3.TabIndex = 1;
      // 
      // f_zapisz
      // 
      this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_zapisz.Appearance.Options.UseFont = true;
      this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
      this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
      this.f_zapisz.Location = new System.Drawing.Point(657, 3);
      this.f_zapisz.Name = "f_zapisz";
      this.f_zapisz.Size = new System.Drawing.Size(224, 43);
      this.f_zapisz.TabIndex = 0;
      this.f_zapisz.Text = "&Zapisz";
      this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
      // 
      // f_naglowek
      // 
      this.f_naglowek.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.f_naglowek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_naglowek.Appearance.Options.UseBackColor = true;
      this.f_naglowek.Appearance.Options.UseFont = true;
      this.f_naglowek.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
      this.f_naglowek.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
      this.f_naglowek.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_naglowek.AppearanceCaption.Options.UseBackColor = true;
      this.f_naglowek.AppearanceCaption.Options.UseFont = true;
      this.f_naglowek.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
      this.f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
      this.f_naglowek.Controls.Add(this.adXtraTabControl1);
      this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_naglowek.HasloWiki = "";
      this.f_naglowek.Location = new System.Drawing.Point(3, 3);
      this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
      this.f_naglowek.Name = "f_naglowek";
      this.f_naglowek.Size = new System.Drawing.Size(884, 286);
      this.f_naglowek.TabIndex = 0;
      this.f_naglowek.Text = "Lokalizacja";
      this.f_naglowek.Zwiniety = false;
      this.f_naglowek.ZwinOdwrotneIkony = false;
      this.f_naglowek.ZwinRozwin = false;
      // 
      // adXtraTabControl1
      // 
      this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.adXtraTabControl1.Location = new System.Drawing.Point(2, 24);
      this.adXtraTabControl1.Name = "adXtraTabControl1";
      this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
      this.adXtraTabControl1.Size = new System.Drawing.Size(880, 260);
      this.adXtraTabControl1.TabIndex = 18;
      this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
      this.adXtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.adXtraTabControl1_SelectedPageChanged);
      // 
      // xtraTabPage1
      // 
      this.xtraTabPage1.Controls.Add(this.tableLayoutPanel2);
      this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
      this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
      this.xtraTabPage1.Name = "xtraTabPage1";
      this.xtraTabPage1.Size = new System.Drawing.Size(874, 220);
      this.xtraTabPage1.Text = "Dane";
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
      this.tableLayoutPanel2.ColumnCount = 2;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel2.Controls.Add(this.f_symbol, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.f_priorytet, 1, 1);
      this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.f_magazyn1, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.f_magazyn2, 1, 3);
      this.tableLayoutPanel2.Controls.Add(this.f_magazyn3, 1, 4);
      this.tableLayoutPanel2.Controls.Add(this.f_rodzaj, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.f_hala, 0, 3);
      this.tableLayoutPanel2.Controls.Add(this.f_aktywne, 0, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 6;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel2.Size = new System.Drawing.Size(874, 220);
      this.tableLayoutPanel2.TabIndex = 17;
      // 
      // f_symbol
      // 
      this.f_symbol.BackColor = System.Drawing.Color.WhiteSmoke;
      this.f_symbol.Caption = "Symbol:";
      this.f_symbol.CaptionWidth = 150F;
      this.f_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_symbol.Error = false;
      this.f_symbol.LinkMode = false;
      this.f_symbol.Location = new System.Drawing.Point(1, 27);
      this.f_symbol.Margin = new System.Windows.Forms.Padding(0);
      this.f_symbol.Name = "f_symbol";
      this.f_symbol.OddRow = true;
      this.f_symbol.ReadOnly = false;
      this.f_symbol.Size = new System.Drawing.Size(435, 25);
      this.f_symbol.TabIndex = 0;
      this.f_symbol.TextBack = "";
      this.f_symbol.TylkoCyfry = false;
      this.f_symbol.Value = "";
      // 
      // 
      // 
      this.f_symbol.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.f_symbol.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_symbol.ValueControl.EditValue = "";
      this.f_symbol.ValueControl.Error = false;
      this.f_symbol.ValueControl.LinkMode = false;
      this.f_symbol.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_symbol.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_symbol.ValueControl.Name = "adText21";
      this.f_symbol.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.f_symbol.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
      this.f_symbol.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
      this.f_symbol.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
      this.f_symbol.ValueControl.Properties.Appearance.Options.UseBackColor = true;
      this.f_symbol.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_symbol.ValueControl.Properties.Appearance.Options.UseFont = true;
      this.f_symbol.ValueControl.Properties.Appearance.Options.UseForeColor = true;
      this.f_symbol.ValueControl.Properties.AutoHeight = false;
      this.f_symbol.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_symbol.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
      this.f_symbol.ValueControl.Size = new System.Drawing.Size(281, 21);
      this.f_symbol.ValueControl.TabIndex = 2;
      this.f_symbol.ValueControl.TextBack = "";
      // 
      // f_priorytet
      // 
      this.f_priorytet.BackColor = System.Drawing.SystemColors.ControlDark;
      this.f_priorytet.Caption = "Priorytet:";
      // 
      // 
      // 
      this.f_priorytet.CaptionControl.AutoSize = true;
      this.f_priorytet.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.f_priorytet.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_priorytet.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_priorytet.CaptionControl.ForeColor = System.Drawing.Color.Black;
      this.f_priorytet.CaptionControl.Location = new System.Drawing.Point(3, 6);
      this.f_priorytet.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
      this.f_priorytet.CaptionControl.Name = "adCaption1";
      this.f_priorytet.CaptionControl.Size = new System.Drawing.Size(146, 16);
      this.f_priorytet.CaptionControl.TabIndex = 1;
      this.f_priorytet.CaptionControl.Text = "Priorytet:";
      this.f_priorytet.CaptionWidth = 150F;
      this.f_priorytet.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_priorytet.Error = false;
      this.f_priorytet.Location = new System.Drawing.Point(437, 27);
      this.f_priorytet.Margin = new System.Windows.Forms.Padding(0);
      this.f_priorytet.Name = "f_priorytet";
      this.f_priorytet.OddRow = true;
      this.f_priorytet.ReadOnly = false;
      this.f_priorytet.Size = new System.Drawing.Size(436, 25);
      this.f_priorytet.TabIndex = 2;
      this.f_priorytet.Value = null;
      // 
      // 
      // 
      this.f_priorytet.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_priorytet.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.f_priorytet.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.f_priorytet.ValueControl.Error = false;
      this.f_priorytet.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_priorytet.ValueControl.FormattingEnabled = true;
      this.f_priorytet.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_priorytet.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_priorytet.ValueControl.Name = "adList1";
      this.f_priorytet.ValueControl.Size = new System.Drawing.Size(282, 21);
      this.f_priorytet.ValueControl.TabIndex = 2;
      // 
      // 
      // 
      this.f_priorytet.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.f_priorytet.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_priorytet.ValueDisabledControl.Error = false;
      this.f_priorytet.ValueDisabledControl.LinkMode = false;
      this.f_priorytet.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
      this.f_priorytet.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
      this.f_priorytet.ValueDisabledControl.Name = "adText1";
      this.f_priorytet.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
      this.f_priorytet.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_priorytet.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_priorytet.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
      this.f_priorytet.ValueDisabledControl.Properties.AutoHeight = false;
      this.f_priorytet.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_priorytet.ValueDisabledControl.Properties.ReadOnly = true;
      this.f_priorytet.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
      this.f_priorytet.ValueDisabledControl.TabIndex = 3;
      this.f_priorytet.ValueDisabledControl.TextBack = "";
      this.f_priorytet.ValueDisabledControl.Visible = false;
      // 
      // f_nazwa
      // 
      this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
      this.f_nazwa.Caption = "Nazwa:";
      this.f_nazwa.CaptionWidth = 150F;
      this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_nazwa.Error = false;
      this.f_nazwa.LinkMode = false;
      this.f_nazwa.Location = new System.Drawing.Point(1, 53);
      this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
      this.f_nazwa.Name = "f_nazwa";
      this.f_nazwa.OddRow = false;
      this.f_nazwa.ReadOnly = false;
      this.f_nazwa.Size = new System.Drawing.Size(435, 25);
      this.f_nazwa.TabIndex = 1;
      this.f_nazwa.TextBack = "";
      this.f_nazwa.TylkoCyfry = false;
      this.f_nazwa.Value = "";
      // 
      // 
      // 
      this.f_nazwa.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.f_nazwa.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_nazwa.ValueControl.EditValue = "";
      this.f_nazwa.ValueControl.Error = false;
      this.f_nazwa.ValueControl.LinkMode = false;
      this.f_nazwa.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_nazwa.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_nazwa.ValueControl.Name = "adText21";
      this.f_nazwa.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.f_nazwa.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
      this.f_nazwa.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
      this.f_nazwa.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
      this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
      this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
      this.f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
      this.f_nazwa.ValueControl.Properties.AutoHeight = false;
      this.f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
      this.f_nazwa.ValueControl.Size = new System.Drawing.Size(281, 21);
      this.f_nazwa.ValueControl.TabIndex = 2;
      this.f_nazwa.ValueControl.TextBack = "";
      // 
      // f_magazyn1
      // 
      this.f_magazyn1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.f_magazyn1.Caption = "Magazyn:";
      // 
      // 
      // 
      this.f_magazyn1.CaptionControl.AutoSize = true;
      this.f_magazyn1.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
      this.f_magazyn1.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn1.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn1.CaptionControl.ForeColor = System.Drawing.Color.Black;
      this.f_magazyn1.CaptionControl.Location = new System.Drawing.Point(3, 6);
      this.f_magazyn1.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
      this.f_magazyn1.CaptionControl.Name = "adCaption1";
      this.f_magazyn1.CaptionControl.Size = new System.Drawing.Size(146, 16);
      this.f_magazyn1.CaptionControl.TabIndex = 1;
      this.f_magazyn1.CaptionControl.Text = "Magazyn:";
      this.f_magazyn1.CaptionWidth = 150F;
      this.f_magazyn1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn1.Error = false;
      this.f_magazyn1.Location = new System.Drawing.Point(437, 53);
      this.f_magazyn1.Margin = new System.Windows.Forms.Padding(0);
      this.f_magazyn1.Name = "f_magazyn1";
      this.f_magazyn1.OddRow = false;
      this.f_magazyn1.ReadOnly = false;
      this.f_magazyn1.Size = new System.Drawing.Size(436, 25);
      this.f_magazyn1.TabIndex = 4;
      this.f_magazyn1.Value = null;
      // 
      // 
      // 
      this.f_magazyn1.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn1.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.f_magazyn1.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.f_magazyn1.ValueControl.Error = false;
      this.f_magazyn1.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn1.ValueControl.FormattingEnabled = true;
      this.f_magazyn1.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_magazyn1.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_magazyn1.ValueControl.Name = "adList1";
      this.f_magazyn1.ValueControl.Size = new System.Drawing.Size(282, 21);
      this.f_magazyn1.ValueControl.TabIndex = 2;
      // 
      // 
      // 
      this.f_magazyn1.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.f_magazyn1.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn1.ValueDisabledControl.Error = false;
      this.f_magazyn1.ValueDisabledControl.LinkMode = false;
      this.f_magazyn1.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
      this.f_magazyn1.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
      this.f_magazyn1.ValueDisabledControl.Name = "adText1";
      this.f_magazyn1.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
      this.f_magazyn1.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn1.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_magazyn1.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
      this.f_magazyn1.ValueDisabledControl.Properties.AutoHeight = false;
      this.f_magazyn1.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_magazyn1.ValueDisabledControl.Properties.ReadOnly = true;
      this.f_magazyn1.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
      this.f_magazyn1.ValueDisabledControl.TabIndex = 3;
      this.f_magazyn1.ValueDisabledControl.TextBack = "";
      this.f_magazyn1.ValueDisabledControl.Visible = false;
      // 
      // f_magazyn2
      // 
      this.f_magazyn2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.f_magazyn2.Caption = "Magazyn 2:";
      // 
      // 
      // 
      this.f_magazyn2.CaptionControl.AutoSize = true;
      this.f_magazyn2.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.f_magazyn2.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn2.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn2.CaptionControl.ForeColor = System.Drawing.Color.Black;
      this.f_magazyn2.CaptionControl.Location = new System.Drawing.Point(3, 6);
      this.f_magazyn2.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
      this.f_magazyn2.CaptionControl.Name = "adCaption1";
      this.f_magazyn2.CaptionControl.Size = new System.Drawing.Size(146, 16);
      this.f_magazyn2.CaptionControl.TabIndex = 1;
      this.f_magazyn2.CaptionControl.Text = "Magazyn 2:";
      this.f_magazyn2.CaptionWidth = 150F;
      this.f_magazyn2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn2.Error = false;
      this.f_magazyn2.Location = new System.Drawing.Point(437, 79);
      this.f_magazyn2.Margin = new System.Windows.Forms.Padding(0);
      this.f_magazyn2.Name = "f_magazyn2";
      this.f_magazyn2.OddRow = true;
      this.f_magazyn2.ReadOnly = false;
      this.f_magazyn2.Size = new System.Drawing.Size(436, 25);
      this.f_magazyn2.TabIndex = 4;
      this.f_magazyn2.Value = null;
      // 
      // 
      // 
      this.f_magazyn2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn2.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.f_magazyn2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.f_magazyn2.ValueControl.Error = false;
      this.f_magazyn2.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn2.ValueControl.FormattingEnabled = true;
      this.f_magazyn2.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_magazyn2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_magazyn2.ValueControl.Name = "adList1";
      this.f_magazyn2.ValueControl.Size = new System.Drawing.Size(282, 21);
      this.f_magazyn2.ValueControl.TabIndex = 2;
      // 
      // 
      // 
      this.f_magazyn2.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.f_magazyn2.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn2.ValueDisabledControl.Error = false;
      this.f_magazyn2.ValueDisabledControl.LinkMode = false;
      this.f_magazyn2.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
      this.f_magazyn2.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
      this.f_magazyn2.ValueDisabledControl.Name = "adText1";
      this.f_magazyn2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
      this.f_magazyn2.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_magazyn2.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
      this.f_magazyn2.ValueDisabledControl.Properties.AutoHeight = false;
      this.f_magazyn2.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_magazyn2.ValueDisabledControl.Properties.ReadOnly = true;
      this.f_magazyn2.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
      this.f_magazyn2.ValueDisabledControl.TabIndex = 3;
      this.f_magazyn2.ValueDisabledControl.TextBack = "";
      this.f_magazyn2.ValueDisabledControl.Visible = false;
      // 
      // f_magazyn3
      // 
      this.f_magazyn3.BackColor = System.Drawing.SystemColors.ControlDark;
      this.f_magazyn3.Caption = "Magazyn 3:";
      // 
      // 
      // 
      this.f_magazyn3.CaptionControl.AutoSize = true;
      this.f_magazyn3.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
      this.f_magazyn3.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn3.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn3.CaptionControl.ForeColor = System.Drawing.Color.Black;
      this.f_magazyn3.CaptionControl.Location = new System.Drawing.Point(3, 6);
      this.f_magazyn3.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
      this.f_magazyn3.CaptionControl.Name = "adCaption1";
      this.f_magazyn3.CaptionControl.Size = new System.Drawing.Size(146, 16);
      this.f_magazyn3.CaptionControl.TabIndex = 1;
      this.f_magazyn3.CaptionControl.Text = "Magazyn 3:";
      this.f_magazyn3.CaptionWidth = 150F;
      this.f_magazyn3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn3.Error = false;
      this.f_magazyn3.Location = new System.Drawing.Point(437, 105);
      this.f_magazyn3.Margin = new System.Windows.Forms.Padding(0);
      this.f_magazyn3.Name = "f_magazyn3";
      this.f_magazyn3.OddRow = false;
      this.f_magazyn3.ReadOnly = false;
      this.f_magazyn3.Size = new System.Drawing.Size(436, 25);
      this.f_magazyn3.TabIndex = 4;
      this.f_magazyn3.Value = null;
      // 
      // 
      // 
      this.f_magazyn3.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn3.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.f_magazyn3.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.f_magazyn3.ValueControl.Error = false;
      this.f_magazyn3.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn3.ValueControl.FormattingEnabled = true;
      this.f_magazyn3.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_magazyn3.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_magazyn3.ValueControl.Name = "adList1";
      this.f_magazyn3.ValueControl.Size = new System.Drawing.Size(282, 21);
      this.f_magazyn3.ValueControl.TabIndex = 2;
      // 
      // 
      // 
      this.f_magazyn3.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.f_magazyn3.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_magazyn3.ValueDisabledControl.Error = false;
      this.f_magazyn3.ValueDisabledControl.LinkMode = false;
      this.f_magazyn3.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
      this.f_magazyn3.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
      this.f_magazyn3.ValueDisabledControl.Name = "adText1";
      this.f_magazyn3.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
      this.f_magazyn3.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_magazyn3.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_magazyn3.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
      this.f_magazyn3.ValueDisabledControl.Properties.AutoHeight = false;
      this.f_magazyn3.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_magazyn3.ValueDisabledControl.Properties.ReadOnly = true;
      this.f_magazyn3.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
      this.f_magazyn3.ValueDisabledControl.TabIndex = 3;
      this.f_magazyn3.ValueDisabledControl.TextBack = "";
      this.f_magazyn3.ValueDisabledControl.Visible = false;
      // 
      // f_rodzaj
      // 
      this.f_rodzaj.BackColor = System.Drawing.Color.WhiteSmoke;
      this.f_rodzaj.Caption = "Rodzaj:";
      this.f_rodzaj.CaptionWidth = 150F;
      this.f_rodzaj.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_rodzaj.Error = false;
      this.f_rodzaj.LinkMode = false;
      this.f_rodzaj.Location = new System.Drawing.Point(437, 1);
      this.f_rodzaj.Margin = new System.Windows.Forms.Padding(0);
      this.f_rodzaj.Name = "f_rodzaj";
      this.f_rodzaj.OddRow = false;
      this.f_rodzaj.ReadOnly = true;
      this.f_rodzaj.Size = new System.Drawing.Size(436, 25);
      this.f_rodzaj.TabIndex = 1;
      this.f_rodzaj.TextBack = "";
      this.f_rodzaj.TylkoCyfry = false;
      this.f_rodzaj.Value = "";
      // 
      // 
      // 
      this.f_rodzaj.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.f_rodzaj.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_rodzaj.ValueControl.EditValue = "";
      this.f_rodzaj.ValueControl.Error = false;
      this.f_rodzaj.ValueControl.LinkMode = false;
      this.f_rodzaj.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_rodzaj.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_rodzaj.ValueControl.Name = "adText21";
      this.f_rodzaj.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
      this.f_rodzaj.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
      this.f_rodzaj.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
      this.f_rodzaj.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBackColor = true;
      this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseFont = true;
      this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseForeColor = true;
      this.f_rodzaj.ValueControl.Properties.AutoHeight = false;
      this.f_rodzaj.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_rodzaj.ValueControl.Properties.ReadOnly = true;
      this.f_rodzaj.ValueControl.Size = new System.Drawing.Size(282, 21);
      this.f_rodzaj.ValueControl.TabIndex = 2;
      this.f_rodzaj.ValueControl.TextBack = "";
      // 
      // f_hala
      // 
      this.f_hala.BackColor = System.Drawing.Color.WhiteSmoke;
      this.f_hala.Caption = "Hala:";
      this.f_hala.CaptionWidth = 150F;
      this.f_hala.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_hala.Error = false;
      this.f_hala.LinkMode = false;
      this.f_hala.Location = new System.Drawing.Point(1, 79);
      this.f_hala.Margin = new System.Windows.Forms.Padding(0);
      this.f_hala.Name = "f_hala";
      this.f_hala.OddRow = true;
      this.f_hala.ReadOnly = true;
      this.f_hala.Size = new System.Drawing.Size(435, 25);
      this.f_hala.TabIndex = 1;
      this.f_hala.TextBack = "";
      this.f_hala.TylkoCyfry = false;
      this.f_hala.Value = "";
      // 
      // 
      // 
      this.f_hala.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.f_hala.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_hala.ValueControl.EditValue = "";
      this.f_hala.ValueControl.Error = false;
      this.f_hala.ValueControl.LinkMode = false;
      this.f_hala.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_hala.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_hala.ValueControl.Name = "adText21";
      this.f_hala.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
      this.f_hala.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
      this.f_hala.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
      this.f_hala.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.f_hala.ValueControl.Properties.Appearance.Options.UseBackColor = true;
      this.f_hala.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_hala.ValueControl.Properties.Appearance.Options.UseFont = true;
      this.f_hala.ValueControl.Properties.Appearance.Options.UseForeColor = true;
      this.f_hala.ValueControl.Properties.AutoHeight = false;
      this.f_hala.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_hala.ValueControl.Properties.ReadOnly = true;
      this.f_hala.ValueControl.Size = new System.Drawing.Size(281, 21);
      this.f_hala.ValueControl.TabIndex = 2;
      this.f_hala.ValueControl.TextBack = "";
      // 
      // f_aktywne
      // 
      this.f_aktywne.BackColor = System.Drawing.Color.WhiteSmoke;
      this.f_aktywne.Caption = "Aktywne:";
      this.f_aktywne.CaptionWidth = 150F;
      this.f_aktywne.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_aktywne.Error = false;
      this.f_aktywne.FalseText = "(nieaktywne)";
      this.f_aktywne.Location = new System.Drawing.Point(1, 1);
      this.f_aktywne.Margin = new System.Windows.Forms.Padding(0);
      this.f_aktywne.Name = "f_aktywne";
      this.f_aktywne.OddRow = false;
      this.f_aktywne.ReadOnly = false;
      this.f_aktywne.Size = new System.Drawing.Size(435, 25);
      this.f_aktywne.TabIndex = 5;
      this.f_aktywne.TrueText = "(aktywne)";
      this.f_aktywne.Value = false;
      // 
      // 
      // 
      this.f_aktywne.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_aktywne.ValueControl.Error = false;
      this.f_aktywne.ValueControl.Location = new System.Drawing.Point(152, 2);
      this.f_aktywne.ValueControl.Margin = new System.Windows.Forms.Padding(1);
      this.f_aktywne.ValueControl.Name = "adCheckBox1";
      this.f_aktywne.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
      this.f_aktywne.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
      this.f_aktywne.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
      this.f_aktywne.ValueControl.Properties.Appearance.Options.UseForeColor = true;
      this.f_aktywne.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.f_aktywne.ValueControl.Properties.Caption = "(nieaktywne)";
      this.f_aktywne.ValueControl.Size = new System.Drawing.Size(281, 21);
      this.f_aktywne.ValueControl.TabIndex = 2;
      // 
      // xtraTabPage2
      // 
      this.xtraTabPage2.Controls.Add(this.tableLayoutPanel8);
      this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_Asortyment_MD;
      this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
      this.xtraTabPage2.Name = "xtraTabPage2";
      this.xtraTabPage2.Size = new System.Drawing.Size(874, 220);
      this.xtraTabPage2.Text = "Elementy masowe";
      // 
      // tableLayoutPanel8
      // 
      this.tableLayoutPanel8.ColumnCount = 3;
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel8.Controls.Add(this.adGrupa1, 0, 0);
      this.tableLayoutPanel8.Controls.Add(this.adGrupa3, 2, 0);
      this.tableLayoutPanel8.Controls.Add(this.f_add, 1, 1);
      this.tableLayoutPanel8.Controls.Add(this.f_del, 1, 2);
      this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel8.Name = "tableLayoutPanel8";
      this.tableLayoutPanel8.RowCount = 4;
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel8.Size = new System.Drawing.Size(874, 220);
      this.tableLayoutPanel8.TabIndex = 2;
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
      this.adGrupa1.Controls.Add(this.f_nieokreslone);
      this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.adGrupa1.HasloWiki = "";
      this.adGrupa1.Location = new System.Drawing.Point(3, 3);
      this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
      this.adGrupa1.Name = "adGrupa1";
      this.tableLayoutPanel8.SetRowSpan(this.adGrupa1, 4);
      this.adGrupa1.Size = new System.Drawing.Size(411, 214);
      this.adGrupa1.TabIndex = 1;
      this.adGrupa1.Text = "Nieokreślone";
      this.adGrupa1.Zwiniety = false;
      this.adGrupa1.ZwinOdwrotneIkony = false;
      this.adGrupa1.ZwinRozwin = false;
      // 
      // f_nieokreslone
      // 
      this.f_nieokreslone.AllowUserToAddRows = false;
      this.f_nieokreslone.AllowUserToDeleteRows = false;
      this.f_nieokreslone.AllowUserToResizeRows = false;
      this.f_nieokreslone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.f_nieokreslone.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
      this.f_nieokreslone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.f_nieokreslone.ColumnHeadersHeight = 25;
      this.f_nieokreslone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.f_nieokreslone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.Column4});
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.f_nieokreslone.DefaultCellStyle = dataGridViewCellStyle1;
      this.f_nieokreslone.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_nieokreslone.Location = new System.Drawing.Point(2, 24);
      this.f_nieokreslone.MultiSelect = false;
      this.f_nieokreslone.Name = "f_nieokreslone";
      this.f_nieokreslone.RowHeadersVisible = false;
      this.f_nieokreslone.RowHeadersWidth = 18;
      this.f_nieokreslone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.f_nieokreslone.Size = new System.Drawing.Size(407, 188);
      this.f_nieokreslone.TabIndex = 11;
      // 
      // dataGridViewTextBoxColumn3
      // 
      this.dataGridViewTextBoxColumn3.HeaderText = "Ob";
      this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
      this.dataGridViewTextBoxColumn3.ReadOnly = true;
      this.dataGridViewTextBoxColumn3.Visible = false;
      // 
      // dataGridViewTextBoxColumn4
      // 
      this.dataGridViewTextBoxColumn4.FillWeight = 75F;
      this.dataGridViewTextBoxColumn4.HeaderText = "Symbol";
      this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
      this.dataGridViewTextBoxColumn4.ReadOnly = true;
      // 
      // Column4
      // 
      this.Column4.FillWeight = 150F;
      this.Column4.HeaderText = "Nazwa";
      this.Column4.Name = "Column4";
      this.Column4.ReadOnly = true;
      // 
      // adGrupa3
      // 
      this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.adGrupa3.Appearance.Options.UseBackColor = true;
      this.adGrupa3.Appearance.Options.UseFont = true;
      this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
      this.adGrupa3.AppearanceCaption.Options.UseFont = true;
      this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
      this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
      this.adGrupa3.Controls.Add(this.f_przypisane);
      this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.adGrupa3.HasloWiki = "";
      this.adGrupa3.Location = new System.Drawing.Point(460, 3);
      this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
      this.adGrupa3.Name = "adGrupa3";
      this.tableLayoutPanel8.SetRowSpan(this.adGrupa3, 4);
      this.adGrupa3.Size = new System.Drawing.Size(411, 214);
      this.adGrupa3.TabIndex = 1;
      this.adGrupa3.Text = "Przypisane";
      this.adGrupa3.Zwiniety = false;
      this.adGrupa3.ZwinOdwrotneIkony = false;
      this.adGrupa3.ZwinRozwin = false;
      // 
      // f_przypisane
      // 
      this.f_przypisane.AllowUserToAddRows = false;
      this.f_przypisane.AllowUserToDeleteRows = false;
      this.f_przypisane.AllowUserToResizeRows = false;
      this.f_przypisane.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.f_przypisane.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
      this.f_przypisane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.f_przypisane.ColumnHeadersHeight = 25;
      this.f_przypisane.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.f_przypisane.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column5});
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.f_przypisane.DefaultCellStyle = dataGridViewCellStyle2;
      this.f_przypisane.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_przypisane.Location = new System.Drawing.Point(2, 24);
      this.f_przypisane.MultiSelect = false;
      this.f_przypisane.Name = "f_przypisane";
      this.f_przypisane.RowHeadersVisible = false;
      this.f_przypisane.RowHeadersWidth = 18;
      this.f_przypisane.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.f_przypisane.Size = new System.Drawing.Size(407, 188);
      this.f_przypisane.TabIndex = 11;
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.HeaderText = "Ob";
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      this.dataGridViewTextBoxColumn1.Visible = false;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.FillWeight = 75F;
      this.dataGridViewTextBoxColumn2.HeaderText = "Symbol";
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.ReadOnly = true;
      // 
      // Column5
      // 
      this.Column5.FillWeight = 150F;
      this.Column5.HeaderText = "Nazwa";
      this.Column5.Name = "Column5";
      this.Column5.ReadOnly = true;
      // 
      // f_add
      // 
      this.f_add.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_add.Appearance.Options.UseFont = true;
      this.f_add.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_add.Image = global::Produkcja.Properties.Resources.arrow_right2;
      this.f_add.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.f_add.Location = new System.Drawing.Point(420, 73);
      this.f_add.Name = "f_add";
      this.f_add.Padding = new System.Windows.Forms.Padding(1);
      this.f_add.Size = new System.Drawing.Size(34, 34);
      this.f_add.TabIndex = 2;
      this.f_add.Text = " ";
      this.f_add.Click += new System.EventHandler(this.f_add_Click);
      // 
      // f_del
      // 
      this.f_del.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.f_del.Appearance.Options.UseFont = true;
      this.f_del.Dock = System.Windows.Forms.DockStyle.Fill;
      this.f_del.Image = global::Produkcja.Properties.Resources.arrow_left2;
      this.f_del.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.f_del.Location = new System.Drawing.Point(420, 113);
      this.f_del.Name = "f_del";
      this.f_del.Padding = new System.Windows.Forms.Padding(1);
      this.f_del.Size = new System.Drawing.Size(34, 34);
      this.f_del.TabIndex = 2;
      this.f_del.Text = " ";
      this.f_del.Click += new System.EventHandler(this.f_del_Click);
      // 
      // F_LokalizacjaWMS
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(890, 347);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "F_LokalizacjaWMS";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Lokalizacja WMS";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
      this.f_naglowek.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
      this.adXtraTabControl1.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_priorytet.ValueDisabledControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_magazyn1.ValueDisabledControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_magazyn2.ValueDisabledControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_magazyn3.ValueDisabledControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_hala.ValueControl.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.f_aktywne.ValueControl.Properties)).EndInit();
      this.xtraTabPage2.ResumeLayout(false);
      this.tableLayoutPanel8.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
      this.adGrupa1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.f_nieokreslone)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
      this.adGrupa3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.f_przypisane)).EndInit();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private DevExpress.XtraEditors.SimpleButton f_zapisz;
    private adKontrolki.adGrupa f_naglowek;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private adKontrolki.Layout.adPoleText2 f_symbol;
    private adKontrolki.Layout.adPoleText2 f_nazwa;
    private adKontrolki.Layout.adPoleList f_priorytet;
    private adKontrolki.Layout.adPoleList f_magazyn1;
    private adKontrolki.Layout.adPoleList f_magazyn2;
    private adKontrolki.Layout.adPoleList f_magazyn3;
    private adKontrolki.adXtraTabControl adXtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
    private adKontrolki.adGrupa adGrupa1;
    private System.Windows.Forms.DataGridView f_nieokreslone;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    private adKontrolki.adGrupa adGrupa3;
    private System.Windows.Forms.DataGridView f_przypisane;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    private DevExpress.XtraEditors.SimpleButton f_add;
    private DevExpress.XtraEditors.SimpleButton f_del;
    private adKontrolki.Layout.adPoleText2 f_hala;
    private adKontrolki.Layout.adPoleText2 f_rodzaj;
    private adKontrolki.Layout.adPoleCheckBox f_aktywne;
  }
}
