namespace Produkcja.Interfejs.Kierownictwo.Przerwy
{
    partial class F_NowaPrzerwa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_NowaPrzerwa));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.f_nazwa2 = new adKontrolki.Layout.adPoleText2();
            this.f_opis2 = new adKontrolki.Layout.adPoleText2();
            this.f_grupa2 = new adKontrolki.Layout.adPoleText2();
            this.f_aktywna2 = new adKontrolki.Layout.adPoleCheckBox();
            this.f_tryb = new adKontrolki.Layout.adPoleList();
            this.f_czasMin = new adKontrolki.Layout.adPoleNumeric();
            this.f_czasMax = new adKontrolki.Layout.adPoleNumeric();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywna2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_tryb.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMin.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMin.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMax.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMax.ValueDisabledControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 309);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(928, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(701, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 0;
            this.f_zapisz.Text = "&Dodaj przerwę";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(934, 361);
            this.tableLayoutPanel1.TabIndex = 1;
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
            this.f_naglowek.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "Okno_przerwa";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(928, 300);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Parametry nowej przerwy";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_opis2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_grupa2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_aktywna2, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_tryb, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_czasMin, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.f_czasMax, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(924, 274);
            this.tableLayoutPanel2.TabIndex = 17;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.Objects_Sandglass_icon4;
            this.pictureBox1.Location = new System.Drawing.Point(813, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.SetRowSpan(this.pictureBox1, 6);
            this.pictureBox1.Size = new System.Drawing.Size(110, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // f_nazwa2
            // 
            this.f_nazwa2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa2.Caption = "Nazwa:";
            this.f_nazwa2.CaptionWidth = 150F;
            this.f_nazwa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.Error = false;
            this.f_nazwa2.LinkMode = false;
            this.f_nazwa2.Location = new System.Drawing.Point(1, 1);
            this.f_nazwa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa2.Name = "f_nazwa2";
            this.f_nazwa2.OddRow = false;
            this.f_nazwa2.ReadOnly = false;
            this.f_nazwa2.Size = new System.Drawing.Size(405, 25);
            this.f_nazwa2.TabIndex = 14;
            this.f_nazwa2.TextBack = "";
            this.f_nazwa2.TylkoCyfry = false;
            this.f_nazwa2.Value = "";
            this.f_nazwa2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_nazwa2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa2.ValueControl.EditValue = "";
            this.f_nazwa2.ValueControl.Error = false;
            this.f_nazwa2.ValueControl.LinkMode = false;
            this.f_nazwa2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwa2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwa2.ValueControl.Name = "adText21";
            this.f_nazwa2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_nazwa2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_nazwa2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa2.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa2.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_nazwa2.ValueControl.TabIndex = 2;
            this.f_nazwa2.ValueControl.TextBack = "";
            // 
            // f_opis2
            // 
            this.f_opis2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_opis2.Caption = "Opis:";
            this.f_opis2.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_opis2, 2);
            this.f_opis2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis2.Error = false;
            this.f_opis2.LinkMode = false;
            this.f_opis2.Location = new System.Drawing.Point(1, 27);
            this.f_opis2.Margin = new System.Windows.Forms.Padding(0);
            this.f_opis2.Name = "f_opis2";
            this.f_opis2.OddRow = true;
            this.f_opis2.ReadOnly = false;
            this.f_opis2.Size = new System.Drawing.Size(811, 25);
            this.f_opis2.TabIndex = 14;
            this.f_opis2.TextBack = "";
            this.f_opis2.TylkoCyfry = false;
            this.f_opis2.Value = "";
            this.f_opis2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_opis2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis2.ValueControl.EditValue = "";
            this.f_opis2.ValueControl.Error = false;
            this.f_opis2.ValueControl.LinkMode = false;
            this.f_opis2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_opis2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_opis2.ValueControl.Name = "adText21";
            this.f_opis2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_opis2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_opis2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_opis2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_opis2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_opis2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_opis2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_opis2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_opis2.ValueControl.Properties.AutoHeight = false;
            this.f_opis2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_opis2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_opis2.ValueControl.Size = new System.Drawing.Size(657, 21);
            this.f_opis2.ValueControl.TabIndex = 2;
            this.f_opis2.ValueControl.TextBack = "";
            // 
            // f_grupa2
            // 
            this.f_grupa2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_grupa2.Caption = "Grupa:";
            this.f_grupa2.CaptionWidth = 150F;
            this.f_grupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupa2.Error = false;
            this.f_grupa2.LinkMode = false;
            this.f_grupa2.Location = new System.Drawing.Point(1, 53);
            this.f_grupa2.Margin = new System.Windows.Forms.Padding(0);
            this.f_grupa2.Name = "f_grupa2";
            this.f_grupa2.OddRow = false;
            this.f_grupa2.ReadOnly = false;
            this.f_grupa2.Size = new System.Drawing.Size(405, 25);
            this.f_grupa2.TabIndex = 14;
            this.f_grupa2.TextBack = "";
            this.f_grupa2.TylkoCyfry = false;
            this.f_grupa2.Value = "";
            this.f_grupa2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_grupa2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_grupa2.ValueControl.EditValue = "";
            this.f_grupa2.ValueControl.Error = false;
            this.f_grupa2.ValueControl.LinkMode = false;
            this.f_grupa2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_grupa2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_grupa2.ValueControl.Name = "adText21";
            this.f_grupa2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_grupa2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_grupa2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_grupa2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_grupa2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_grupa2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_grupa2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_grupa2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_grupa2.ValueControl.Properties.AutoHeight = false;
            this.f_grupa2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_grupa2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_grupa2.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_grupa2.ValueControl.TabIndex = 2;
            this.f_grupa2.ValueControl.TextBack = "";
            // 
            // f_aktywna2
            // 
            this.f_aktywna2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywna2.Caption = "Aktywna:";
            this.f_aktywna2.CaptionWidth = 150F;
            this.f_aktywna2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna2.Error = false;
            this.f_aktywna2.FalseText = "(nie aktywna)";
            this.f_aktywna2.Location = new System.Drawing.Point(1, 79);
            this.f_aktywna2.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywna2.Name = "f_aktywna2";
            this.f_aktywna2.OddRow = true;
            this.f_aktywna2.ReadOnly = false;
            this.f_aktywna2.Size = new System.Drawing.Size(405, 25);
            this.f_aktywna2.TabIndex = 15;
            this.f_aktywna2.TrueText = "(aktywna)";
            this.f_aktywna2.Value = false;
            this.f_aktywna2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna2.ValueControl.Error = false;
            this.f_aktywna2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_aktywna2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_aktywna2.ValueControl.Name = "adCheckBox1";
            this.f_aktywna2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_aktywna2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_aktywna2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_aktywna2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_aktywna2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_aktywna2.ValueControl.Properties.Caption = "(nie aktywna)";
            this.f_aktywna2.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_aktywna2.ValueControl.TabIndex = 2;
            // 
            // f_tryb
            // 
            this.f_tryb.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_tryb.Caption = "Tryb działania:";
            this.f_tryb.CaptionControl.AutoSize = true;
            this.f_tryb.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_tryb.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tryb.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_tryb.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_tryb.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_tryb.CaptionControl.Name = "adCaption1";
            this.f_tryb.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_tryb.CaptionControl.TabIndex = 1;
            this.f_tryb.CaptionControl.Text = "Tryb działania:";
            this.f_tryb.CaptionWidth = 150F;
            this.f_tryb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tryb.Error = false;
            this.f_tryb.Location = new System.Drawing.Point(407, 1);
            this.f_tryb.Margin = new System.Windows.Forms.Padding(0);
            this.f_tryb.Name = "f_tryb";
            this.f_tryb.OddRow = false;
            this.f_tryb.ReadOnly = false;
            this.f_tryb.Size = new System.Drawing.Size(405, 25);
            this.f_tryb.TabIndex = 16;
            this.f_tryb.Value = null;
            this.f_tryb.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tryb.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_tryb.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_tryb.ValueControl.Error = false;
            this.f_tryb.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_tryb.ValueControl.FormattingEnabled = true;
            this.f_tryb.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_tryb.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_tryb.ValueControl.Name = "adList1";
            this.f_tryb.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_tryb.ValueControl.TabIndex = 2;
            this.f_tryb.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_tryb.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_tryb.ValueDisabledControl.Error = false;
            this.f_tryb.ValueDisabledControl.LinkMode = false;
            this.f_tryb.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_tryb.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_tryb.ValueDisabledControl.Name = "adText1";
            this.f_tryb.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_tryb.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_tryb.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_tryb.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_tryb.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_tryb.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_tryb.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_tryb.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_tryb.ValueDisabledControl.TabIndex = 3;
            this.f_tryb.ValueDisabledControl.TextBack = "";
            this.f_tryb.ValueDisabledControl.Visible = false;
            // 
            // f_czasMin
            // 
            this.f_czasMin.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_czasMin.Caption = "Minimalnie minut:";
            this.f_czasMin.CaptionWidth = 150F;
            this.f_czasMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasMin.Error = false;
            this.f_czasMin.Location = new System.Drawing.Point(1, 105);
            this.f_czasMin.Margin = new System.Windows.Forms.Padding(0);
            this.f_czasMin.Name = "f_czasMin";
            this.f_czasMin.OddRow = false;
            this.f_czasMin.ReadOnly = false;
            this.f_czasMin.Size = new System.Drawing.Size(405, 25);
            this.f_czasMin.TabIndex = 17;
            this.f_czasMin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_czasMin.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasMin.ValueControl.Error = false;
            this.f_czasMin.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czasMin.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_czasMin.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_czasMin.ValueControl.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.f_czasMin.ValueControl.Name = "adNumeric1";
            this.f_czasMin.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_czasMin.ValueControl.TabIndex = 4;
            this.f_czasMin.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_czasMin.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_czasMin.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasMin.ValueDisabledControl.Error = false;
            this.f_czasMin.ValueDisabledControl.LinkMode = false;
            this.f_czasMin.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_czasMin.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_czasMin.ValueDisabledControl.Name = "adText1";
            this.f_czasMin.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_czasMin.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czasMin.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_czasMin.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_czasMin.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_czasMin.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_czasMin.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_czasMin.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_czasMin.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_czasMin.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_czasMin.ValueDisabledControl.TabIndex = 3;
            this.f_czasMin.ValueDisabledControl.TextBack = "";
            this.f_czasMin.ValueDisabledControl.Visible = false;
            // 
            // f_czasMax
            // 
            this.f_czasMax.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_czasMax.Caption = "Maksymalnie minut:";
            this.f_czasMax.CaptionWidth = 150F;
            this.f_czasMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasMax.Error = false;
            this.f_czasMax.Location = new System.Drawing.Point(407, 105);
            this.f_czasMax.Margin = new System.Windows.Forms.Padding(0);
            this.f_czasMax.Name = "f_czasMax";
            this.f_czasMax.OddRow = false;
            this.f_czasMax.ReadOnly = false;
            this.f_czasMax.Size = new System.Drawing.Size(405, 25);
            this.f_czasMax.TabIndex = 18;
            this.f_czasMax.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.f_czasMax.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasMax.ValueControl.Error = false;
            this.f_czasMax.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czasMax.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_czasMax.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_czasMax.ValueControl.Maximum = new decimal(new int[] {
            480,
            0,
            0,
            0});
            this.f_czasMax.ValueControl.Name = "adNumeric1";
            this.f_czasMax.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_czasMax.ValueControl.TabIndex = 4;
            this.f_czasMax.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_czasMax.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_czasMax.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czasMax.ValueDisabledControl.Error = false;
            this.f_czasMax.ValueDisabledControl.LinkMode = false;
            this.f_czasMax.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_czasMax.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_czasMax.ValueDisabledControl.Name = "adText1";
            this.f_czasMax.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_czasMax.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czasMax.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_czasMax.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_czasMax.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_czasMax.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_czasMax.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_czasMax.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_czasMax.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_czasMax.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_czasMax.ValueDisabledControl.TabIndex = 3;
            this.f_czasMax.ValueDisabledControl.TextBack = "";
            this.f_czasMax.ValueDisabledControl.Visible = false;
            // 
            // F_NowaPrzerwa
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(934, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "F_NowaPrzerwa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dodaj nową przerwę";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_grupa2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywna2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_tryb.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMin.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMin.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMax.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czasMax.ValueDisabledControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_nazwa2;
        private adKontrolki.Layout.adPoleText2 f_opis2;
        private adKontrolki.Layout.adPoleText2 f_grupa2;
        private adKontrolki.Layout.adPoleCheckBox f_aktywna2;
        private adKontrolki.Layout.adPoleList f_tryb;
        private adKontrolki.Layout.adPoleNumeric f_czasMin;
        private adKontrolki.Layout.adPoleNumeric f_czasMax;
    }
}
