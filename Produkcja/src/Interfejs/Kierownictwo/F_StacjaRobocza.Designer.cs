namespace Produkcja.Interfejs.Kierownictwo
{
    partial class F_StacjaRobocza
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_StacjaRobocza));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.llPobierzNazweKompotera = new System.Windows.Forms.LinkLabel();
            this.f_opis = new adKontrolki.Layout.adPoleText2();
            this.f_hostname = new adKontrolki.Layout.adPoleText2();
            this.f_drukarka = new adKontrolki.Layout.adPoleList();
            this.f_hala = new adKontrolki.Layout.adPoleList();
            this.f_uklad = new adKontrolki.Layout.adPoleList();
            this.f_ukryjZadania = new adKontrolki.Layout.adPoleList();
            this.f_ekran = new adKontrolki.Layout.adPoleList();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hostname.ValueControl.Properties)).BeginInit();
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(934, 361);
            this.tableLayoutPanel1.TabIndex = 0;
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
            this.f_zapisz.Text = "&Dodaj stację";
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
            this.f_naglowek.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "Okno_stacja_robocza";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(928, 300);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Parametry nowej stacji roboczej";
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
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.llPobierzNazweKompotera, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_opis, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_hostname, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_drukarka, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.f_hala, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_uklad, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.f_ukryjZadania, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.f_ekran, 0, 7);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(924, 274);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.stacjaHD;
            this.pictureBox1.Location = new System.Drawing.Point(813, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.SetRowSpan(this.pictureBox1, 4);
            this.pictureBox1.Size = new System.Drawing.Size(110, 101);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 13;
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
            this.f_nazwa.Location = new System.Drawing.Point(1, 1);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = false;
            this.f_nazwa.ReadOnly = false;
            this.f_nazwa.Size = new System.Drawing.Size(405, 25);
            this.f_nazwa.TabIndex = 0;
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
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // llPobierzNazweKompotera
            // 
            this.llPobierzNazweKompotera.ActiveLinkColor = System.Drawing.Color.Black;
            this.llPobierzNazweKompotera.AutoSize = true;
            this.llPobierzNazweKompotera.DisabledLinkColor = System.Drawing.Color.Black;
            this.llPobierzNazweKompotera.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.llPobierzNazweKompotera.LinkColor = System.Drawing.Color.Black;
            this.llPobierzNazweKompotera.Location = new System.Drawing.Point(410, 53);
            this.llPobierzNazweKompotera.Name = "llPobierzNazweKompotera";
            this.llPobierzNazweKompotera.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.llPobierzNazweKompotera.Size = new System.Drawing.Size(76, 18);
            this.llPobierzNazweKompotera.TabIndex = 3;
            this.llPobierzNazweKompotera.TabStop = true;
            this.llPobierzNazweKompotera.Text = "Pobierz nazwę";
            this.llPobierzNazweKompotera.VisitedLinkColor = System.Drawing.Color.Black;
            this.llPobierzNazweKompotera.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPobierzNazweKompotera_LinkClicked);
            // 
            // f_opis
            // 
            this.f_opis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_opis.Caption = "Opis:";
            this.f_opis.CaptionWidth = 150F;
            this.f_opis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.Error = false;
            this.f_opis.LinkMode = false;
            this.f_opis.Location = new System.Drawing.Point(1, 27);
            this.f_opis.Margin = new System.Windows.Forms.Padding(0);
            this.f_opis.Name = "f_opis";
            this.f_opis.OddRow = true;
            this.f_opis.ReadOnly = false;
            this.f_opis.Size = new System.Drawing.Size(405, 25);
            this.f_opis.TabIndex = 1;
            this.f_opis.TextBack = "";
            this.f_opis.TylkoCyfry = false;
            this.f_opis.Value = "";
            // 
            // 
            // 
            this.f_opis.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_opis.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.ValueControl.EditValue = "";
            this.f_opis.ValueControl.Error = false;
            this.f_opis.ValueControl.LinkMode = false;
            this.f_opis.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_opis.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_opis.ValueControl.Name = "adText21";
            this.f_opis.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_opis.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_opis.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_opis.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_opis.ValueControl.Properties.AutoHeight = false;
            this.f_opis.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_opis.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_opis.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_opis.ValueControl.TabIndex = 2;
            this.f_opis.ValueControl.TextBack = "";
            // 
            // f_hostname
            // 
            this.f_hostname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_hostname.Caption = "Nazwa komputera:";
            this.f_hostname.CaptionWidth = 150F;
            this.f_hostname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hostname.Error = false;
            this.f_hostname.LinkMode = false;
            this.f_hostname.Location = new System.Drawing.Point(1, 53);
            this.f_hostname.Margin = new System.Windows.Forms.Padding(0);
            this.f_hostname.Name = "f_hostname";
            this.f_hostname.OddRow = false;
            this.f_hostname.ReadOnly = false;
            this.f_hostname.Size = new System.Drawing.Size(405, 25);
            this.f_hostname.TabIndex = 2;
            this.f_hostname.TextBack = "";
            this.f_hostname.TylkoCyfry = false;
            this.f_hostname.Value = "";
            // 
            // 
            // 
            this.f_hostname.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_hostname.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hostname.ValueControl.EditValue = "";
            this.f_hostname.ValueControl.Error = false;
            this.f_hostname.ValueControl.LinkMode = false;
            this.f_hostname.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_hostname.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_hostname.ValueControl.Name = "adText21";
            this.f_hostname.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_hostname.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_hostname.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_hostname.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_hostname.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_hostname.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_hostname.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_hostname.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_hostname.ValueControl.Properties.AutoHeight = false;
            this.f_hostname.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_hostname.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_hostname.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_hostname.ValueControl.TabIndex = 2;
            this.f_hostname.ValueControl.TextBack = "";
            // 
            // f_drukarka
            // 
            this.f_drukarka.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_drukarka.Caption = "Drukarka etykiet:";
            // 
            // 
            // 
            this.f_drukarka.CaptionControl.AutoSize = true;
            this.f_drukarka.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_drukarka.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_drukarka.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_drukarka.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_drukarka.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_drukarka.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_drukarka.CaptionControl.Name = "adCaption1";
            this.f_drukarka.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_drukarka.CaptionControl.TabIndex = 1;
            this.f_drukarka.CaptionControl.Text = "Drukarka etykiet:";
            this.f_drukarka.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_drukarka, 2);
            this.f_drukarka.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_drukarka.Error = false;
            this.f_drukarka.Location = new System.Drawing.Point(1, 105);
            this.f_drukarka.Margin = new System.Windows.Forms.Padding(0);
            this.f_drukarka.Name = "f_drukarka";
            this.f_drukarka.OddRow = false;
            this.f_drukarka.ReadOnly = false;
            this.f_drukarka.Size = new System.Drawing.Size(811, 25);
            this.f_drukarka.TabIndex = 14;
            this.f_drukarka.Value = null;
            // 
            // 
            // 
            this.f_drukarka.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_drukarka.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_drukarka.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_drukarka.ValueControl.Error = false;
            this.f_drukarka.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_drukarka.ValueControl.FormattingEnabled = true;
            this.f_drukarka.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_drukarka.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_drukarka.ValueControl.Name = "adList1";
            this.f_drukarka.ValueControl.Size = new System.Drawing.Size(657, 21);
            this.f_drukarka.ValueControl.TabIndex = 2;
            this.f_drukarka.Visible = false;
            // 
            // f_hala
            // 
            this.f_hala.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_hala.Caption = "Hala:";
            // 
            // 
            // 
            this.f_hala.CaptionControl.AutoSize = true;
            this.f_hala.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_hala.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hala.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_hala.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_hala.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_hala.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_hala.CaptionControl.Name = "adCaption1";
            this.f_hala.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_hala.CaptionControl.TabIndex = 1;
            this.f_hala.CaptionControl.Text = "Hala:";
            this.f_hala.CaptionWidth = 150F;
            this.f_hala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hala.Error = false;
            this.f_hala.Location = new System.Drawing.Point(1, 79);
            this.f_hala.Margin = new System.Windows.Forms.Padding(0);
            this.f_hala.Name = "f_hala";
            this.f_hala.OddRow = true;
            this.f_hala.ReadOnly = false;
            this.f_hala.Size = new System.Drawing.Size(405, 25);
            this.f_hala.TabIndex = 15;
            this.f_hala.Value = null;
            // 
            // 
            // 
            this.f_hala.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_hala.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_hala.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_hala.ValueControl.Error = false;
            this.f_hala.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_hala.ValueControl.FormattingEnabled = true;
            this.f_hala.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_hala.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_hala.ValueControl.Name = "adList1";
            this.f_hala.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_hala.ValueControl.TabIndex = 2;
            // 
            // f_uklad
            // 
            this.f_uklad.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_uklad.Caption = "Układ:";
            // 
            // 
            // 
            this.f_uklad.CaptionControl.AutoSize = true;
            this.f_uklad.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_uklad.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uklad.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_uklad.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_uklad.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_uklad.CaptionControl.Name = "adCaption1";
            this.f_uklad.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_uklad.CaptionControl.TabIndex = 1;
            this.f_uklad.CaptionControl.Text = "Układ:";
            this.f_uklad.CaptionWidth = 150F;
            this.f_uklad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uklad.Error = false;
            this.f_uklad.Location = new System.Drawing.Point(1, 131);
            this.f_uklad.Margin = new System.Windows.Forms.Padding(0);
            this.f_uklad.Name = "f_uklad";
            this.f_uklad.OddRow = true;
            this.f_uklad.ReadOnly = false;
            this.f_uklad.Size = new System.Drawing.Size(405, 25);
            this.f_uklad.TabIndex = 16;
            this.f_uklad.Value = null;
            // 
            // 
            // 
            this.f_uklad.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uklad.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_uklad.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_uklad.ValueControl.Error = false;
            this.f_uklad.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_uklad.ValueControl.FormattingEnabled = true;
            this.f_uklad.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_uklad.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_uklad.ValueControl.Name = "adList1";
            this.f_uklad.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_uklad.ValueControl.TabIndex = 2;
            // 
            // f_ukryjZadania
            // 
            this.f_ukryjZadania.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_ukryjZadania.Caption = "Lista zadań:";
            // 
            // 
            // 
            this.f_ukryjZadania.CaptionControl.AutoSize = true;
            this.f_ukryjZadania.CaptionControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_ukryjZadania.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ukryjZadania.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ukryjZadania.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_ukryjZadania.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_ukryjZadania.CaptionControl.Name = "adCaption1";
            this.f_ukryjZadania.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_ukryjZadania.CaptionControl.TabIndex = 1;
            this.f_ukryjZadania.CaptionControl.Text = "Lista zadań:";
            this.f_ukryjZadania.CaptionWidth = 150F;
            this.f_ukryjZadania.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ukryjZadania.Error = false;
            this.f_ukryjZadania.Location = new System.Drawing.Point(1, 157);
            this.f_ukryjZadania.Margin = new System.Windows.Forms.Padding(0);
            this.f_ukryjZadania.Name = "f_ukryjZadania";
            this.f_ukryjZadania.OddRow = false;
            this.f_ukryjZadania.ReadOnly = false;
            this.f_ukryjZadania.Size = new System.Drawing.Size(405, 25);
            this.f_ukryjZadania.TabIndex = 17;
            this.f_ukryjZadania.Value = null;
            // 
            // 
            // 
            this.f_ukryjZadania.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ukryjZadania.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_ukryjZadania.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_ukryjZadania.ValueControl.Error = false;
            this.f_ukryjZadania.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ukryjZadania.ValueControl.FormattingEnabled = true;
            this.f_ukryjZadania.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_ukryjZadania.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ukryjZadania.ValueControl.Name = "adList1";
            this.f_ukryjZadania.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_ukryjZadania.ValueControl.TabIndex = 2;
            // 
            // f_ekran
            // 
            this.f_ekran.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_ekran.Caption = "Ekran po zalogowaniu:";
            // 
            // 
            // 
            this.f_ekran.CaptionControl.AutoSize = true;
            this.f_ekran.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_ekran.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ekran.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ekran.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_ekran.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_ekran.CaptionControl.Name = "adCaption1";
            this.f_ekran.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_ekran.CaptionControl.TabIndex = 1;
            this.f_ekran.CaptionControl.Text = "Ekran po zalogowaniu:";
            this.f_ekran.CaptionWidth = 150F;
            this.f_ekran.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ekran.Error = false;
            this.f_ekran.Location = new System.Drawing.Point(1, 183);
            this.f_ekran.Margin = new System.Windows.Forms.Padding(0);
            this.f_ekran.Name = "f_ekran";
            this.f_ekran.OddRow = true;
            this.f_ekran.ReadOnly = false;
            this.f_ekran.Size = new System.Drawing.Size(405, 25);
            this.f_ekran.TabIndex = 18;
            this.f_ekran.Value = null;
            // 
            // 
            // 
            this.f_ekran.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ekran.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_ekran.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_ekran.ValueControl.Error = false;
            this.f_ekran.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ekran.ValueControl.FormattingEnabled = true;
            this.f_ekran.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_ekran.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ekran.ValueControl.Name = "adList1";
            this.f_ekran.ValueControl.Size = new System.Drawing.Size(251, 21);
            this.f_ekran.ValueControl.TabIndex = 2;
            // 
            // F_StacjaRobocza
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(934, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "F_StacjaRobocza";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stacja robocza - Nowa";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hostname.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel llPobierzNazweKompotera;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleText2 f_opis;
        private adKontrolki.Layout.adPoleText2 f_hostname;
        private adKontrolki.Layout.adPoleList f_drukarka;
        private adKontrolki.Layout.adPoleList f_hala;
        private adKontrolki.Layout.adPoleList f_uklad;
        private adKontrolki.Layout.adPoleList f_ukryjZadania;
        private adKontrolki.Layout.adPoleList f_ekran;
    }
}
