namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    partial class F_KosztNormy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_KosztNormy));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_symbol = new adKontrolki.Layout.adPoleText2();
            this.f_wybierz = new adKontrolki.adSimpleButton();
            this.f_mnoznik = new adKontrolki.Layout.adPoleNumeric();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_rodzaj = new adKontrolki.Layout.adPoleList();
            this.f_grupa = new adKontrolki.Layout.adPoleList();
            this.f_widocznosc = new adKontrolki.Layout.adPoleList();
            this.f_nazwaKosztu = new adKontrolki.Layout.adPoleText2();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_mnoznik.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_mnoznik.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwaKosztu.ValueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = global::System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = global::System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(800, 272);
            this.adGrupa1.TabIndex = 3;
            this.adGrupa1.Text = "Koszt produkcji wyrobu";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_symbol, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_wybierz, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_mnoznik, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_nazwa, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_rodzaj, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_grupa, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_widocznosc, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_nazwaKosztu, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(796, 246);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.f_anuluj, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_zapisz, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 195);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(794, 50);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_anuluj
            // 
            this.f_anuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Appearance.Options.UseFont = true;
            this.f_anuluj.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_anuluj.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.f_anuluj.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.f_anuluj.Location = new System.Drawing.Point(2, 2);
            this.f_anuluj.Margin = new System.Windows.Forms.Padding(2);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(250, 46);
            this.f_anuluj.TabIndex = 11;
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_zapisz.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopRight;
            this.f_zapisz.Location = new System.Drawing.Point(542, 2);
            this.f_zapisz.Margin = new System.Windows.Forms.Padding(2);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(250, 46);
            this.f_zapisz.TabIndex = 10;
            this.f_zapisz.Text = "Dodaj";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // f_symbol
            // 
            this.f_symbol.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.f_symbol.Caption = "Symbol usługi:";
            this.f_symbol.CaptionWidth = 150F;
            this.f_symbol.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.Error = false;
            this.f_symbol.LinkMode = false;
            this.f_symbol.Location = new global::System.Drawing.Point(1, 53);
            this.f_symbol.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.OddRow = false;
            this.f_symbol.ReadOnly = true;
            this.f_symbol.Size = new global::System.Drawing.Size(396, 25);
            this.f_symbol.TabIndex = 3;
            this.f_symbol.TextBack = "";
            this.f_symbol.TylkoCyfry = false;
            this.f_symbol.Value = "";
            // 
            // f_symbol.ValueControl
            // 
            this.f_symbol.ValueControl.Cursor = global::System.Windows.Forms.Cursors.Arrow;
            this.f_symbol.ValueControl.EditValue = "";
            this.f_symbol.ValueControl.Error = false;
            this.f_symbol.ValueControl.LinkMode = false;
            this.f_symbol.ValueControl.Location = new global::System.Drawing.Point(154, 4);
            this.f_symbol.ValueControl.Name = "adText21";
            this.f_symbol.ValueControl.Properties.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_symbol.ValueControl.Properties.Appearance.BorderColor = global::System.Drawing.Color.DarkGray;
            this.f_symbol.ValueControl.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Italic);
            this.f_symbol.ValueControl.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol.ValueControl.Properties.ReadOnly = true;
            this.f_symbol.ValueControl.TabIndex = 2;
            this.f_symbol.ValueControl.TextBack = "";
            // 
            // f_wybierz
            // 
            this.f_wybierz.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_wybierz.Location = new global::System.Drawing.Point(398, 53);
            this.f_wybierz.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_wybierz.Name = "f_wybierz";
            this.tableLayoutPanel1.SetRowSpan(this.f_wybierz, 3);
            this.f_wybierz.Size = new global::System.Drawing.Size(397, 77);
            this.f_wybierz.TabIndex = 9;
            this.f_wybierz.Text = "(wybierz usługę)";
            this.f_wybierz.Click += new global::System.EventHandler(this.f_wybierz_Click);
            // 
            // f_mnoznik
            // 
            this.f_mnoznik.BackColor = global::System.Drawing.SystemColors.ControlDark;
            this.f_mnoznik.Caption = "Mnożnik:";
            this.f_mnoznik.CaptionWidth = 150F;
            this.f_mnoznik.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_mnoznik.Error = false;
            this.f_mnoznik.Location = new global::System.Drawing.Point(398, 27);
            this.f_mnoznik.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_mnoznik.Name = "f_mnoznik";
            this.f_mnoznik.OddRow = true;
            this.f_mnoznik.ReadOnly = false;
            this.f_mnoznik.Size = new global::System.Drawing.Size(397, 25);
            this.f_mnoznik.TabIndex = 6;
            this.f_mnoznik.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // f_mnoznik.ValueControl
            // 
            this.f_mnoznik.ValueControl.DecimalPlaces = 3;
            this.f_mnoznik.ValueControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_mnoznik.ValueControl.Error = false;
            this.f_mnoznik.ValueControl.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_mnoznik.ValueControl.Location = new global::System.Drawing.Point(152, 2);
            this.f_mnoznik.ValueControl.Margin = new global::System.Windows.Forms.Padding(1);
            this.f_mnoznik.ValueControl.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.f_mnoznik.ValueControl.Name = "adNumeric1";
            this.f_mnoznik.ValueControl.Size = new global::System.Drawing.Size(243, 21);
            this.f_mnoznik.ValueControl.TabIndex = 4;
            this.f_mnoznik.ValueControl.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // f_mnoznik.ValueDisabledControl
            // 
            this.f_mnoznik.ValueDisabledControl.Cursor = global::System.Windows.Forms.Cursors.Arrow;
            this.f_mnoznik.ValueDisabledControl.EditValue = " 0";
            this.f_mnoznik.ValueDisabledControl.Error = false;
            this.f_mnoznik.ValueDisabledControl.LinkMode = false;
            this.f_mnoznik.ValueDisabledControl.Location = new global::System.Drawing.Point(324, 4);
            this.f_mnoznik.ValueDisabledControl.Name = "adText1";
            this.f_mnoznik.ValueDisabledControl.Properties.Appearance.BorderColor = global::System.Drawing.Color.DarkGray;
            this.f_mnoznik.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_mnoznik.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_mnoznik.ValueDisabledControl.Size = new global::System.Drawing.Size(1, 20);
            this.f_mnoznik.ValueDisabledControl.TabIndex = 3;
            this.f_mnoznik.ValueDisabledControl.TextBack = "";
            this.f_mnoznik.ValueDisabledControl.Visible = false;
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa usługi:";
            this.f_nazwa.CaptionWidth = 150F;
            this.f_nazwa.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new global::System.Drawing.Point(1, 79);
            this.f_nazwa.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = true;
            this.f_nazwa.ReadOnly = true;
            this.f_nazwa.Size = new global::System.Drawing.Size(396, 25);
            this.f_nazwa.TabIndex = 4;
            this.f_nazwa.TextBack = "";
            this.f_nazwa.TylkoCyfry = false;
            this.f_nazwa.Value = "";
            // 
            // f_nazwa.ValueControl
            // 
            this.f_nazwa.ValueControl.Cursor = global::System.Windows.Forms.Cursors.Arrow;
            this.f_nazwa.ValueControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.ValueControl.EditValue = "";
            this.f_nazwa.ValueControl.Error = false;
            this.f_nazwa.ValueControl.LinkMode = false;
            this.f_nazwa.ValueControl.Location = new global::System.Drawing.Point(152, 2);
            this.f_nazwa.ValueControl.Margin = new global::System.Windows.Forms.Padding(1);
            this.f_nazwa.ValueControl.Name = "adText21";
            this.f_nazwa.ValueControl.Properties.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nazwa.ValueControl.Properties.Appearance.BorderColor = global::System.Drawing.Color.DarkGray;
            this.f_nazwa.ValueControl.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Italic);
            this.f_nazwa.ValueControl.Properties.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa.ValueControl.Properties.ReadOnly = true;
            this.f_nazwa.ValueControl.Size = new global::System.Drawing.Size(242, 21);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_rodzaj
            // 
            this.f_rodzaj.BackColor = global::System.Drawing.SystemColors.ControlDark;
            this.f_rodzaj.Caption = "Rodzaj kosztu:";
            this.f_rodzaj.CaptionControl.AutoSize = true;
            this.f_rodzaj.CaptionControl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rodzaj.CaptionControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.CaptionControl.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzaj.CaptionControl.ForeColor = global::System.Drawing.Color.Black;
            this.f_rodzaj.CaptionControl.Location = new global::System.Drawing.Point(3, 6);
            this.f_rodzaj.CaptionControl.Margin = new global::System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_rodzaj.CaptionControl.Name = "adCaption1";
            this.f_rodzaj.CaptionControl.Size = new global::System.Drawing.Size(146, 16);
            this.f_rodzaj.CaptionControl.TabIndex = 1;
            this.f_rodzaj.CaptionControl.Text = "Rodzaj kosztu:";
            this.f_rodzaj.CaptionWidth = 150F;
            this.f_rodzaj.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.Error = false;
            this.f_rodzaj.Location = new global::System.Drawing.Point(1, 1);
            this.f_rodzaj.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_rodzaj.Name = "f_rodzaj";
            this.f_rodzaj.OddRow = false;
            this.f_rodzaj.ReadOnly = false;
            this.f_rodzaj.Size = new global::System.Drawing.Size(396, 25);
            this.f_rodzaj.TabIndex = 12;
            this.f_rodzaj.Value = null;
            // 
            // f_rodzaj.ValueControl
            // 
            this.f_rodzaj.ValueControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.ValueControl.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_rodzaj.ValueControl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_rodzaj.ValueControl.Error = false;
            this.f_rodzaj.ValueControl.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzaj.ValueControl.FormattingEnabled = true;
            this.f_rodzaj.ValueControl.Location = new global::System.Drawing.Point(152, 2);
            this.f_rodzaj.ValueControl.Margin = new global::System.Windows.Forms.Padding(1);
            this.f_rodzaj.ValueControl.Name = "adList1";
            this.f_rodzaj.ValueControl.Size = new global::System.Drawing.Size(242, 21);
            this.f_rodzaj.ValueControl.TabIndex = 2;
            // 
            // f_grupa
            // 
            this.f_grupa.BackColor = global::System.Drawing.SystemColors.ControlDark;
            this.f_grupa.Caption = "Grupa kosztu:";
            this.f_grupa.CaptionControl.AutoSize = true;
            this.f_grupa.CaptionControl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_grupa.CaptionControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_grupa.CaptionControl.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa.CaptionControl.ForeColor = global::System.Drawing.Color.Black;
            this.f_grupa.CaptionControl.Location = new global::System.Drawing.Point(3, 6);
            this.f_grupa.CaptionControl.Margin = new global::System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_grupa.CaptionControl.Name = "adCaption1";
            this.f_grupa.CaptionControl.Size = new global::System.Drawing.Size(146, 16);
            this.f_grupa.CaptionControl.TabIndex = 1;
            this.f_grupa.CaptionControl.Text = "Grupa kosztu:";
            this.f_grupa.CaptionWidth = 150F;
            this.f_grupa.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_grupa.Error = false;
            this.f_grupa.Location = new global::System.Drawing.Point(398, 1);
            this.f_grupa.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_grupa.Name = "f_grupa";
            this.f_grupa.OddRow = false;
            this.f_grupa.ReadOnly = false;
            this.f_grupa.Size = new global::System.Drawing.Size(397, 25);
            this.f_grupa.TabIndex = 13;
            this.f_grupa.Value = null;
            // 
            // f_grupa.ValueControl
            // 
            this.f_grupa.ValueControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_grupa.ValueControl.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_grupa.ValueControl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_grupa.ValueControl.Error = false;
            this.f_grupa.ValueControl.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_grupa.ValueControl.FormattingEnabled = true;
            this.f_grupa.ValueControl.Location = new global::System.Drawing.Point(152, 2);
            this.f_grupa.ValueControl.Margin = new global::System.Windows.Forms.Padding(1);
            this.f_grupa.ValueControl.Name = "adList1";
            this.f_grupa.ValueControl.Size = new global::System.Drawing.Size(243, 21);
            this.f_grupa.ValueControl.TabIndex = 2;
            // 
            // f_widocznosc
            // 
            this.f_widocznosc.BackColor = global::System.Drawing.SystemColors.ControlDark;
            this.f_widocznosc.Caption = "Widoczność:";
            this.f_widocznosc.CaptionControl.AutoSize = true;
            this.f_widocznosc.CaptionControl.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_widocznosc.CaptionControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_widocznosc.CaptionControl.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_widocznosc.CaptionControl.ForeColor = global::System.Drawing.Color.Black;
            this.f_widocznosc.CaptionControl.Location = new global::System.Drawing.Point(3, 6);
            this.f_widocznosc.CaptionControl.Margin = new global::System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_widocznosc.CaptionControl.Name = "adCaption1";
            this.f_widocznosc.CaptionControl.Size = new global::System.Drawing.Size(146, 16);
            this.f_widocznosc.CaptionControl.TabIndex = 1;
            this.f_widocznosc.CaptionControl.Text = "Widoczność:";
            this.f_widocznosc.CaptionWidth = 150F;
            this.f_widocznosc.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_widocznosc.Error = false;
            this.f_widocznosc.Location = new global::System.Drawing.Point(1, 105);
            this.f_widocznosc.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_widocznosc.Name = "f_widocznosc";
            this.f_widocznosc.OddRow = false;
            this.f_widocznosc.ReadOnly = false;
            this.f_widocznosc.Size = new global::System.Drawing.Size(396, 25);
            this.f_widocznosc.TabIndex = 14;
            this.f_widocznosc.Value = null;
            // 
            // f_widocznosc.ValueControl
            // 
            this.f_widocznosc.ValueControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_widocznosc.ValueControl.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_widocznosc.ValueControl.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_widocznosc.ValueControl.Error = false;
            this.f_widocznosc.ValueControl.Font = new global::System.Drawing.Font("Arial", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_widocznosc.ValueControl.FormattingEnabled = true;
            this.f_widocznosc.ValueControl.Location = new global::System.Drawing.Point(152, 2);
            this.f_widocznosc.ValueControl.Margin = new global::System.Windows.Forms.Padding(1);
            this.f_widocznosc.ValueControl.Name = "adList1";
            this.f_widocznosc.ValueControl.Size = new global::System.Drawing.Size(242, 21);
            this.f_widocznosc.ValueControl.TabIndex = 2;
            // 
            // f_nazwaKosztu
            // 
            this.f_nazwaKosztu.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.f_nazwaKosztu.Caption = "Nazwa kosztu:";
            this.f_nazwaKosztu.CaptionWidth = 150F;
            this.f_nazwaKosztu.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_nazwaKosztu.Error = false;
            this.f_nazwaKosztu.LinkMode = false;
            this.f_nazwaKosztu.Location = new global::System.Drawing.Point(1, 27);
            this.f_nazwaKosztu.Margin = new global::System.Windows.Forms.Padding(0);
            this.f_nazwaKosztu.Name = "f_nazwaKosztu";
            this.f_nazwaKosztu.OddRow = true;
            this.f_nazwaKosztu.ReadOnly = false;
            this.f_nazwaKosztu.Size = new global::System.Drawing.Size(396, 25);
            this.f_nazwaKosztu.TabIndex = 15;
            this.f_nazwaKosztu.TextBack = "";
            this.f_nazwaKosztu.TylkoCyfry = false;
            this.f_nazwaKosztu.Value = "";
            // 
            // f_nazwaKosztu.ValueControl
            // 
            this.f_nazwaKosztu.ValueControl.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.f_nazwaKosztu.ValueControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.f_nazwaKosztu.ValueControl.EditValue = "";
            this.f_nazwaKosztu.ValueControl.Error = false;
            this.f_nazwaKosztu.ValueControl.LinkMode = false;
            this.f_nazwaKosztu.ValueControl.Location = new global::System.Drawing.Point(152, 2);
            this.f_nazwaKosztu.ValueControl.Margin = new global::System.Windows.Forms.Padding(1);
            this.f_nazwaKosztu.ValueControl.Name = "adText21";
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.BackColor = global::System.Drawing.Color.White;
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.BorderColor = global::System.Drawing.Color.DeepSkyBlue;
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Italic);
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.ForeColor = global::System.Drawing.Color.Black;
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwaKosztu.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwaKosztu.ValueControl.Properties.AutoHeight = false;
            this.f_nazwaKosztu.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwaKosztu.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwaKosztu.ValueControl.Size = new global::System.Drawing.Size(242, 21);
            this.f_nazwaKosztu.ValueControl.TabIndex = 2;
            this.f_nazwaKosztu.ValueControl.TextBack = "";
            // 
            // F_KosztNormy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 272);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_KosztNormy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Koszt produkcji";
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_mnoznik.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_mnoznik.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwaKosztu.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private adKontrolki.Layout.adPoleText2 f_symbol;
        private adKontrolki.adSimpleButton f_wybierz;
        private adKontrolki.Layout.adPoleNumeric f_mnoznik;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleList f_rodzaj;
        private adKontrolki.Layout.adPoleList f_grupa;
        private adKontrolki.Layout.adPoleList f_widocznosc;
        private adKontrolki.Layout.adPoleText2 f_nazwaKosztu;
    }
}
