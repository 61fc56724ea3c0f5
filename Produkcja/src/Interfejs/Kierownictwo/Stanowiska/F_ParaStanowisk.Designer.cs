namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    partial class F_ParaStanowisk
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ParaStanowisk));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_uwagi = new adKontrolki.Layout.adPoleText2();
            this.f_aktywne = new adKontrolki.Layout.adPoleCheckBox();
            this.f_st1 = new adKontrolki.Layout.adPoleList();
            this.f_st2 = new adKontrolki.Layout.adPoleList();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywne.ValueControl.Properties)).BeginInit();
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
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 334);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(778, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(551, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 0;
            this.f_zapisz.Text = "&Dodaj parę";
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 386);
            this.tableLayoutPanel1.TabIndex = 2;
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
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "Okno_para_stanowisk";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(778, 325);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Para Stanowisk";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_uwagi, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.f_aktywne, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_st1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_st2, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(774, 299);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(580, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel2.SetRowSpan(this.panel1, 5);
            this.panel1.Size = new System.Drawing.Size(193, 129);
            this.panel1.TabIndex = 5;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.workers2;
            this.pictureBox1.Location = new System.Drawing.Point(90, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(2);
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa:";
            this.f_nazwa.CaptionWidth = 150F;
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new System.Drawing.Point(1, 27);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = true;
            this.f_nazwa.ReadOnly = false;
            this.f_nazwa.Size = new System.Drawing.Size(578, 25);
            this.f_nazwa.TabIndex = 1;
            this.f_nazwa.TextBack = "(min. 1 znak, maks 5 znaków)";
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
            this.f_nazwa.ValueControl.Location = new System.Drawing.Point(152, 3);
            this.f_nazwa.ValueControl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.f_nazwa.ValueControl.Name = "adText21";
            this.f_nazwa.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_nazwa.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_nazwa.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa.ValueControl.Properties.NullValuePrompt = "(min. 1 znak, maks 5 znaków)";
            this.f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size(424, 20);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_uwagi
            // 
            this.f_uwagi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_uwagi.Caption = "Uwagi:";
            this.f_uwagi.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_uwagi, 2);
            this.f_uwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi.Error = false;
            this.f_uwagi.LinkMode = false;
            this.f_uwagi.Location = new System.Drawing.Point(1, 131);
            this.f_uwagi.Margin = new System.Windows.Forms.Padding(0);
            this.f_uwagi.Name = "f_uwagi";
            this.f_uwagi.OddRow = true;
            this.f_uwagi.ReadOnly = false;
            this.f_uwagi.Size = new System.Drawing.Size(772, 25);
            this.f_uwagi.TabIndex = 4;
            this.f_uwagi.TextBack = "Tu wpisz  uwagi do Stanowiska";
            this.f_uwagi.TylkoCyfry = false;
            this.f_uwagi.Value = "";
            // 
            // 
            // 
            this.f_uwagi.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_uwagi.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi.ValueControl.EditValue = "";
            this.f_uwagi.ValueControl.Error = false;
            this.f_uwagi.ValueControl.LinkMode = false;
            this.f_uwagi.ValueControl.Location = new System.Drawing.Point(152, 3);
            this.f_uwagi.ValueControl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.f_uwagi.ValueControl.Name = "adText21";
            this.f_uwagi.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_uwagi.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_uwagi.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_uwagi.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_uwagi.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_uwagi.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_uwagi.ValueControl.Properties.NullValuePrompt = "Tu wpisz  uwagi do Stanowiska";
            this.f_uwagi.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_uwagi.ValueControl.Size = new System.Drawing.Size(618, 20);
            this.f_uwagi.ValueControl.TabIndex = 2;
            this.f_uwagi.ValueControl.TextBack = "";
            // 
            // f_aktywne
            // 
            this.f_aktywne.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywne.Caption = "Aktywna:";
            this.f_aktywne.CaptionWidth = 150F;
            this.f_aktywne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywne.Error = false;
            this.f_aktywne.FalseText = "(nieaktywne)";
            this.f_aktywne.Location = new System.Drawing.Point(1, 1);
            this.f_aktywne.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywne.Name = "f_aktywne";
            this.f_aktywne.OddRow = false;
            this.f_aktywne.ReadOnly = false;
            this.f_aktywne.Size = new System.Drawing.Size(578, 25);
            this.f_aktywne.TabIndex = 0;
            this.f_aktywne.TrueText = "(aktywne)";
            this.f_aktywne.Value = true;
            // 
            // 
            // 
            this.f_aktywne.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywne.ValueControl.EditValue = true;
            this.f_aktywne.ValueControl.Error = false;
            this.f_aktywne.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_aktywne.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_aktywne.ValueControl.Name = "adCheckBox1";
            this.f_aktywne.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_aktywne.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_aktywne.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_aktywne.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_aktywne.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_aktywne.ValueControl.Properties.Caption = "(aktywne)";
            this.f_aktywne.ValueControl.Size = new System.Drawing.Size(424, 21);
            this.f_aktywne.ValueControl.TabIndex = 2;
            // 
            // f_st1
            // 
            this.f_st1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_st1.Caption = "Stanowisko 1:";
            // 
            // 
            // 
            this.f_st1.CaptionControl.AutoSize = true;
            this.f_st1.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_st1.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_st1.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_st1.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_st1.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_st1.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_st1.CaptionControl.Name = "adCaption1";
            this.f_st1.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_st1.CaptionControl.TabIndex = 1;
            this.f_st1.CaptionControl.Text = "Stanowisko 1:";
            this.f_st1.CaptionWidth = 150F;
            this.f_st1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_st1.Error = false;
            this.f_st1.Location = new System.Drawing.Point(1, 53);
            this.f_st1.Margin = new System.Windows.Forms.Padding(0);
            this.f_st1.Name = "f_st1";
            this.f_st1.OddRow = false;
            this.f_st1.ReadOnly = false;
            this.f_st1.Size = new System.Drawing.Size(578, 25);
            this.f_st1.TabIndex = 9;
            this.f_st1.Value = null;
            // 
            // 
            // 
            this.f_st1.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_st1.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_st1.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_st1.ValueControl.Error = false;
            this.f_st1.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_st1.ValueControl.FormattingEnabled = true;
            this.f_st1.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_st1.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_st1.ValueControl.Name = "adList1";
            this.f_st1.ValueControl.Size = new System.Drawing.Size(424, 21);
            this.f_st1.ValueControl.TabIndex = 2;
            // 
            // f_st2
            // 
            this.f_st2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_st2.Caption = "Stanowisko 2:";
            // 
            // 
            // 
            this.f_st2.CaptionControl.AutoSize = true;
            this.f_st2.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_st2.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_st2.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_st2.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_st2.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_st2.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_st2.CaptionControl.Name = "adCaption1";
            this.f_st2.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_st2.CaptionControl.TabIndex = 1;
            this.f_st2.CaptionControl.Text = "Stanowisko 2:";
            this.f_st2.CaptionWidth = 150F;
            this.f_st2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_st2.Error = false;
            this.f_st2.Location = new System.Drawing.Point(1, 79);
            this.f_st2.Margin = new System.Windows.Forms.Padding(0);
            this.f_st2.Name = "f_st2";
            this.f_st2.OddRow = true;
            this.f_st2.ReadOnly = false;
            this.f_st2.Size = new System.Drawing.Size(578, 25);
            this.f_st2.TabIndex = 9;
            this.f_st2.Value = null;
            // 
            // 
            // 
            this.f_st2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_st2.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_st2.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_st2.ValueControl.Error = false;
            this.f_st2.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_st2.ValueControl.FormattingEnabled = true;
            this.f_st2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_st2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_st2.ValueControl.Name = "adList1";
            this.f_st2.ValueControl.Size = new System.Drawing.Size(424, 21);
            this.f_st2.ValueControl.TabIndex = 2;
            // 
            // F_ParaStanowisk
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 386);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 425);
            this.MinimumSize = new System.Drawing.Size(800, 425);
            this.Name = "F_ParaStanowisk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Para stanowisk";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_uwagi.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywne.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleText2 f_uwagi;
        private adKontrolki.Layout.adPoleCheckBox f_aktywne;
        private adKontrolki.Layout.adPoleList f_st1;
        private adKontrolki.Layout.adPoleList f_st2;
    }
}
