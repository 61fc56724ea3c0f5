namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji {
    partial class F_AkcjaZawieszki {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_AkcjaZawieszki));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_symbolTowaru = new adKontrolki.Layout.adPoleText2();
            this.f_nazwaTowaru = new adKontrolki.Layout.adPoleText2();
            this.f_kodKreskowy = new adKontrolki.Layout.adPoleText2();
            this.f_nrEtykiety = new adKontrolki.Layout.adPoleText2();
            this.f_ilosc = new adKontrolki.Layout.adPoleNumeric();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_grupa = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_user = new adKontrolki.Layout.adPoleList();
            this.f_ok = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.f_notatka = new adKontrolki.Layout.adPoleText2();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbolTowaru.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwaTowaru.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodKreskowy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nrEtykiety.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa)).BeginInit();
            this.f_grupa.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_notatka.ValueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.f_symbolTowaru, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_nazwaTowaru, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_kodKreskowy, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_nrEtykiety, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_ilosc, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(774, 79);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_symbolTowaru
            // 
            this.f_symbolTowaru.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbolTowaru.Caption = "Symbol towaru:";
            this.f_symbolTowaru.CaptionWidth = 150F;
            this.f_symbolTowaru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbolTowaru.Error = false;
            this.f_symbolTowaru.LinkMode = false;
            this.f_symbolTowaru.Location = new System.Drawing.Point(1, 27);
            this.f_symbolTowaru.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbolTowaru.Name = "f_symbolTowaru";
            this.f_symbolTowaru.OddRow = true;
            this.f_symbolTowaru.ReadOnly = true;
            this.f_symbolTowaru.Size = new System.Drawing.Size(385, 25);
            this.f_symbolTowaru.TabIndex = 2;
            this.f_symbolTowaru.TextBack = "";
            this.f_symbolTowaru.TylkoCyfry = false;
            this.f_symbolTowaru.Value = "";
            this.f_symbolTowaru.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_symbolTowaru.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbolTowaru.ValueControl.EditValue = "";
            this.f_symbolTowaru.ValueControl.Error = false;
            this.f_symbolTowaru.ValueControl.LinkMode = false;
            this.f_symbolTowaru.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_symbolTowaru.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_symbolTowaru.ValueControl.Name = "adText21";
            this.f_symbolTowaru.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_symbolTowaru.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_symbolTowaru.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_symbolTowaru.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_symbolTowaru.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbolTowaru.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbolTowaru.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbolTowaru.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbolTowaru.ValueControl.Properties.AutoHeight = false;
            this.f_symbolTowaru.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbolTowaru.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbolTowaru.ValueControl.Properties.ReadOnly = true;
            this.f_symbolTowaru.ValueControl.Size = new System.Drawing.Size(231, 21);
            this.f_symbolTowaru.ValueControl.TabIndex = 2;
            this.f_symbolTowaru.ValueControl.TextBack = "";
            // 
            // f_nazwaTowaru
            // 
            this.f_nazwaTowaru.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwaTowaru.Caption = "Nazwa towaru:";
            this.f_nazwaTowaru.CaptionWidth = 150F;
            this.f_nazwaTowaru.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwaTowaru.Error = false;
            this.f_nazwaTowaru.LinkMode = false;
            this.f_nazwaTowaru.Location = new System.Drawing.Point(387, 27);
            this.f_nazwaTowaru.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwaTowaru.Name = "f_nazwaTowaru";
            this.f_nazwaTowaru.OddRow = true;
            this.f_nazwaTowaru.ReadOnly = true;
            this.f_nazwaTowaru.Size = new System.Drawing.Size(386, 25);
            this.f_nazwaTowaru.TabIndex = 3;
            this.f_nazwaTowaru.TextBack = "";
            this.f_nazwaTowaru.TylkoCyfry = false;
            this.f_nazwaTowaru.Value = "";
            this.f_nazwaTowaru.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_nazwaTowaru.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwaTowaru.ValueControl.EditValue = "";
            this.f_nazwaTowaru.ValueControl.Error = false;
            this.f_nazwaTowaru.ValueControl.LinkMode = false;
            this.f_nazwaTowaru.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwaTowaru.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwaTowaru.ValueControl.Name = "adText21";
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwaTowaru.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwaTowaru.ValueControl.Properties.AutoHeight = false;
            this.f_nazwaTowaru.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwaTowaru.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwaTowaru.ValueControl.Properties.ReadOnly = true;
            this.f_nazwaTowaru.ValueControl.Size = new System.Drawing.Size(232, 21);
            this.f_nazwaTowaru.ValueControl.TabIndex = 2;
            this.f_nazwaTowaru.ValueControl.TextBack = "";
            // 
            // f_kodKreskowy
            // 
            this.f_kodKreskowy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kodKreskowy.Caption = "Kod kreskowy:";
            this.f_kodKreskowy.CaptionWidth = 150F;
            this.f_kodKreskowy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodKreskowy.Error = false;
            this.f_kodKreskowy.LinkMode = false;
            this.f_kodKreskowy.Location = new System.Drawing.Point(387, 1);
            this.f_kodKreskowy.Margin = new System.Windows.Forms.Padding(0);
            this.f_kodKreskowy.Name = "f_kodKreskowy";
            this.f_kodKreskowy.OddRow = false;
            this.f_kodKreskowy.ReadOnly = true;
            this.f_kodKreskowy.Size = new System.Drawing.Size(386, 25);
            this.f_kodKreskowy.TabIndex = 1;
            this.f_kodKreskowy.TextBack = "";
            this.f_kodKreskowy.TylkoCyfry = false;
            this.f_kodKreskowy.Value = "";
            this.f_kodKreskowy.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_kodKreskowy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodKreskowy.ValueControl.EditValue = "";
            this.f_kodKreskowy.ValueControl.Error = false;
            this.f_kodKreskowy.ValueControl.LinkMode = false;
            this.f_kodKreskowy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kodKreskowy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kodKreskowy.ValueControl.Name = "adText21";
            this.f_kodKreskowy.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_kodKreskowy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_kodKreskowy.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_kodKreskowy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_kodKreskowy.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_kodKreskowy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kodKreskowy.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_kodKreskowy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_kodKreskowy.ValueControl.Properties.AutoHeight = false;
            this.f_kodKreskowy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kodKreskowy.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_kodKreskowy.ValueControl.Properties.ReadOnly = true;
            this.f_kodKreskowy.ValueControl.Size = new System.Drawing.Size(232, 21);
            this.f_kodKreskowy.ValueControl.TabIndex = 2;
            this.f_kodKreskowy.ValueControl.TextBack = "";
            // 
            // f_nrEtykiety
            // 
            this.f_nrEtykiety.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nrEtykiety.Caption = "Nr etykiety:";
            this.f_nrEtykiety.CaptionWidth = 150F;
            this.f_nrEtykiety.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nrEtykiety.Error = false;
            this.f_nrEtykiety.LinkMode = false;
            this.f_nrEtykiety.Location = new System.Drawing.Point(1, 1);
            this.f_nrEtykiety.Margin = new System.Windows.Forms.Padding(0);
            this.f_nrEtykiety.Name = "f_nrEtykiety";
            this.f_nrEtykiety.OddRow = false;
            this.f_nrEtykiety.ReadOnly = true;
            this.f_nrEtykiety.Size = new System.Drawing.Size(385, 25);
            this.f_nrEtykiety.TabIndex = 0;
            this.f_nrEtykiety.TextBack = "";
            this.f_nrEtykiety.TylkoCyfry = false;
            this.f_nrEtykiety.Value = "";
            this.f_nrEtykiety.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_nrEtykiety.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nrEtykiety.ValueControl.EditValue = "";
            this.f_nrEtykiety.ValueControl.Error = false;
            this.f_nrEtykiety.ValueControl.LinkMode = false;
            this.f_nrEtykiety.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nrEtykiety.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nrEtykiety.ValueControl.Name = "adText21";
            this.f_nrEtykiety.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nrEtykiety.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nrEtykiety.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nrEtykiety.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nrEtykiety.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nrEtykiety.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nrEtykiety.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nrEtykiety.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nrEtykiety.ValueControl.Properties.AutoHeight = false;
            this.f_nrEtykiety.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nrEtykiety.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nrEtykiety.ValueControl.Properties.ReadOnly = true;
            this.f_nrEtykiety.ValueControl.Size = new System.Drawing.Size(231, 21);
            this.f_nrEtykiety.ValueControl.TabIndex = 2;
            this.f_nrEtykiety.ValueControl.TextBack = "";
            // 
            // f_ilosc
            // 
            this.f_ilosc.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_ilosc.Caption = "Ilość:";
            this.f_ilosc.CaptionWidth = 150F;
            this.f_ilosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.Error = false;
            this.f_ilosc.Location = new System.Drawing.Point(1, 53);
            this.f_ilosc.Margin = new System.Windows.Forms.Padding(0);
            this.f_ilosc.Name = "f_ilosc";
            this.f_ilosc.OddRow = false;
            this.f_ilosc.ReadOnly = true;
            this.f_ilosc.Size = new System.Drawing.Size(385, 25);
            this.f_ilosc.TabIndex = 4;
            this.f_ilosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_ilosc.ValueControl.DecimalPlaces = 3;
            this.f_ilosc.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ilosc.ValueControl.Enabled = false;
            this.f_ilosc.ValueControl.Error = false;
            this.f_ilosc.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ilosc.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_ilosc.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ilosc.ValueControl.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.f_ilosc.ValueControl.Name = "adNumeric1";
            this.f_ilosc.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_ilosc.ValueControl.TabIndex = 4;
            this.f_ilosc.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_ilosc.ValueControl.Visible = false;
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
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(3, 3);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(778, 105);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Dane zawieszki";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_grupa, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(784, 311);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // f_grupa
            // 
            this.f_grupa.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_grupa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa.Appearance.Options.UseBackColor = true;
            this.f_grupa.Appearance.Options.UseFont = true;
            this.f_grupa.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.f_grupa.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.f_grupa.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa.AppearanceCaption.Options.UseBackColor = true;
            this.f_grupa.AppearanceCaption.Options.UseFont = true;
            this.f_grupa.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_grupa.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.f_grupa.Controls.Add(this.tableLayoutPanel3);
            this.f_grupa.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_grupa.HasloWiki = "";
            this.f_grupa.Location = new System.Drawing.Point(3, 114);
            this.f_grupa.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_grupa.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_grupa.Name = "f_grupa";
            this.f_grupa.Size = new System.Drawing.Size(778, 194);
            this.f_grupa.TabIndex = 1;
            this.f_grupa.Text = "Wyślij do naprawy";
            this.f_grupa.Zwiniety = false;
            this.f_grupa.ZwinOdwrotneIkony = false;
            this.f_grupa.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.f_user, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_ok, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_anuluj, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.f_notatka, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(774, 168);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // f_user
            // 
            this.f_user.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_user.Caption = "Kierownik:";
            this.f_user.CaptionControl.AutoSize = true;
            this.f_user.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_user.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_user.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_user.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_user.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_user.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_user.CaptionControl.Name = "adCaption1";
            this.f_user.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_user.CaptionControl.TabIndex = 1;
            this.f_user.CaptionControl.Text = "Kierownik:";
            this.f_user.CaptionWidth = 150F;
            this.f_user.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_user.Error = false;
            this.f_user.Location = new System.Drawing.Point(1, 1);
            this.f_user.Margin = new System.Windows.Forms.Padding(0);
            this.f_user.Name = "f_user";
            this.f_user.OddRow = false;
            this.f_user.ReadOnly = false;
            this.f_user.Size = new System.Drawing.Size(385, 25);
            this.f_user.TabIndex = 0;
            this.f_user.Value = null;
            this.f_user.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_user.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_user.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_user.ValueControl.Error = false;
            this.f_user.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_user.ValueControl.FormattingEnabled = true;
            this.f_user.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_user.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_user.ValueControl.Name = "adList1";
            this.f_user.ValueControl.Size = new System.Drawing.Size(231, 21);
            this.f_user.ValueControl.TabIndex = 2;
            // 
            // f_ok
            // 
            this.f_ok.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ok.Appearance.Options.UseFont = true;
            this.f_ok.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_ok.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_ok.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_ok.Location = new System.Drawing.Point(546, 120);
            this.f_ok.Name = "f_ok";
            this.f_ok.Size = new System.Drawing.Size(224, 44);
            this.f_ok.TabIndex = 3;
            this.f_ok.Text = "&Wycofaj do naprawy";
            this.f_ok.Click += new System.EventHandler(this.f_ok_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Appearance.Options.UseFont = true;
            this.f_anuluj.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_anuluj.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.f_anuluj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_anuluj.Location = new System.Drawing.Point(4, 120);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(224, 44);
            this.f_anuluj.TabIndex = 2;
            this.f_anuluj.Text = "&Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_notatka
            // 
            this.f_notatka.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_notatka.Caption = "Notatka cofnięcia:";
            this.f_notatka.CaptionWidth = 150F;
            this.tableLayoutPanel3.SetColumnSpan(this.f_notatka, 2);
            this.f_notatka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_notatka.Error = false;
            this.f_notatka.LinkMode = false;
            this.f_notatka.Location = new System.Drawing.Point(1, 27);
            this.f_notatka.Margin = new System.Windows.Forms.Padding(0);
            this.f_notatka.Name = "f_notatka";
            this.f_notatka.OddRow = true;
            this.f_notatka.ReadOnly = false;
            this.f_notatka.Size = new System.Drawing.Size(772, 25);
            this.f_notatka.TabIndex = 1;
            this.f_notatka.TextBack = "";
            this.f_notatka.TylkoCyfry = false;
            this.f_notatka.Value = "";
            this.f_notatka.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_notatka.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_notatka.ValueControl.EditValue = "";
            this.f_notatka.ValueControl.Error = false;
            this.f_notatka.ValueControl.LinkMode = false;
            this.f_notatka.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_notatka.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_notatka.ValueControl.Name = "adText21";
            this.f_notatka.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_notatka.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_notatka.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_notatka.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_notatka.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_notatka.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_notatka.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_notatka.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_notatka.ValueControl.Properties.AutoHeight = false;
            this.f_notatka.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_notatka.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_notatka.ValueControl.Size = new System.Drawing.Size(618, 21);
            this.f_notatka.ValueControl.TabIndex = 2;
            this.f_notatka.ValueControl.TextBack = "";
            // 
            // F_AkcjaZawieszki
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 311);
            this.Controls.Add(this.tableLayoutPanel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 350);
            this.MinimumSize = new System.Drawing.Size(800, 350);
            this.Name = "F_AkcjaZawieszki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zawieszka";
            this.Shown += new System.EventHandler(this.F_AkcjaZawieszki_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_symbolTowaru.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwaTowaru.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodKreskowy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nrEtykiety.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa)).EndInit();
            this.f_grupa.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_notatka.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.Layout.adPoleText2 f_kodKreskowy;
        private adKontrolki.Layout.adPoleText2 f_symbolTowaru;
        private adKontrolki.Layout.adPoleText2 f_nazwaTowaru;
        private adKontrolki.Layout.adPoleText2 f_nrEtykiety;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adGrupa f_grupa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.Layout.adPoleText2 f_notatka;
        private adKontrolki.Layout.adPoleList f_user;
        private DevExpress.XtraEditors.SimpleButton f_ok;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private adKontrolki.Layout.adPoleNumeric f_ilosc;
    }
}
