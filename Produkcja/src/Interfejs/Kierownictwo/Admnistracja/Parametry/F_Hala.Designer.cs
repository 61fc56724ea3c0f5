namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class F_Hala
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Hala));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_symbol = new adKontrolki.Layout.adPoleText2();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_magazynGlowny = new adKontrolki.Layout.adPoleList();
            this.f_magazynWtoku = new adKontrolki.Layout.adPoleList();
            this.f_magazynWyjscia = new adKontrolki.Layout.adPoleList();
            this.f_magazynPomocniczy = new adKontrolki.Layout.adPoleList();
            this.f_lokalizacja = new adKontrolki.Layout.adPoleList();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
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
            this.f_zapisz.Text = "&Zapisz zmiany";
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
            this.f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(928, 300);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Hala";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.f_symbol, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_magazynGlowny, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_magazynWtoku, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.f_magazynWyjscia, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.f_magazynPomocniczy, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.f_lokalizacja, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(924, 274);
            this.tableLayoutPanel2.TabIndex = 17;
            // 
            // f_symbol
            // 
            this.f_symbol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol.Caption = "Symbol:";
            this.f_symbol.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_symbol, 2);
            this.f_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.Error = false;
            this.f_symbol.LinkMode = false;
            this.f_symbol.Location = new System.Drawing.Point(1, 1);
            this.f_symbol.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.OddRow = false;
            this.f_symbol.ReadOnly = false;
            this.f_symbol.Size = new System.Drawing.Size(922, 25);
            this.f_symbol.TabIndex = 0;
            this.f_symbol.TextBack = "";
            this.f_symbol.TylkoCyfry = false;
            this.f_symbol.Value = "";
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
            this.f_symbol.ValueControl.Size = new System.Drawing.Size(768, 21);
            this.f_symbol.ValueControl.TabIndex = 2;
            this.f_symbol.ValueControl.TextBack = "";
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa:";
            this.f_nazwa.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_nazwa, 2);
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new System.Drawing.Point(1, 27);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = true;
            this.f_nazwa.ReadOnly = false;
            this.f_nazwa.Size = new System.Drawing.Size(922, 25);
            this.f_nazwa.TabIndex = 1;
            this.f_nazwa.TextBack = "";
            this.f_nazwa.TylkoCyfry = false;
            this.f_nazwa.Value = "";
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
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size(768, 21);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_magazynGlowny
            // 
            this.f_magazynGlowny.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazynGlowny.Caption = "Magazyn główny:";
            this.f_magazynGlowny.CaptionControl.AutoSize = true;
            this.f_magazynGlowny.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_magazynGlowny.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynGlowny.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynGlowny.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_magazynGlowny.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_magazynGlowny.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_magazynGlowny.CaptionControl.Name = "adCaption1";
            this.f_magazynGlowny.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_magazynGlowny.CaptionControl.TabIndex = 1;
            this.f_magazynGlowny.CaptionControl.Text = "Magazyn główny:";
            this.f_magazynGlowny.CaptionWidth = 150F;
            this.f_magazynGlowny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynGlowny.Error = false;
            this.f_magazynGlowny.Location = new System.Drawing.Point(1, 79);
            this.f_magazynGlowny.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazynGlowny.Name = "f_magazynGlowny";
            this.f_magazynGlowny.OddRow = true;
            this.f_magazynGlowny.ReadOnly = false;
            this.f_magazynGlowny.Size = new System.Drawing.Size(460, 25);
            this.f_magazynGlowny.TabIndex = 3;
            this.f_magazynGlowny.Value = null;
            this.f_magazynGlowny.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynGlowny.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_magazynGlowny.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazynGlowny.ValueControl.Error = false;
            this.f_magazynGlowny.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynGlowny.ValueControl.FormattingEnabled = true;
            this.f_magazynGlowny.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazynGlowny.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazynGlowny.ValueControl.Name = "adList1";
            this.f_magazynGlowny.ValueControl.Size = new System.Drawing.Size(306, 21);
            this.f_magazynGlowny.ValueControl.TabIndex = 2;
            // 
            // f_magazynWtoku
            // 
            this.f_magazynWtoku.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazynWtoku.Caption = "Magazyn w toku:";
            this.f_magazynWtoku.CaptionControl.AutoSize = true;
            this.f_magazynWtoku.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_magazynWtoku.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynWtoku.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynWtoku.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_magazynWtoku.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_magazynWtoku.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_magazynWtoku.CaptionControl.Name = "adCaption1";
            this.f_magazynWtoku.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_magazynWtoku.CaptionControl.TabIndex = 1;
            this.f_magazynWtoku.CaptionControl.Text = "Magazyn w toku:";
            this.f_magazynWtoku.CaptionWidth = 150F;
            this.f_magazynWtoku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynWtoku.Error = false;
            this.f_magazynWtoku.Location = new System.Drawing.Point(1, 105);
            this.f_magazynWtoku.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazynWtoku.Name = "f_magazynWtoku";
            this.f_magazynWtoku.OddRow = false;
            this.f_magazynWtoku.ReadOnly = false;
            this.f_magazynWtoku.Size = new System.Drawing.Size(460, 25);
            this.f_magazynWtoku.TabIndex = 4;
            this.f_magazynWtoku.Value = null;
            this.f_magazynWtoku.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynWtoku.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_magazynWtoku.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazynWtoku.ValueControl.Error = false;
            this.f_magazynWtoku.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynWtoku.ValueControl.FormattingEnabled = true;
            this.f_magazynWtoku.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazynWtoku.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazynWtoku.ValueControl.Name = "adList1";
            this.f_magazynWtoku.ValueControl.Size = new System.Drawing.Size(306, 21);
            this.f_magazynWtoku.ValueControl.TabIndex = 2;
            // 
            // f_magazynWyjscia
            // 
            this.f_magazynWyjscia.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazynWyjscia.Caption = "Magazyn wyjścia:";
            this.f_magazynWyjscia.CaptionControl.AutoSize = true;
            this.f_magazynWyjscia.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_magazynWyjscia.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynWyjscia.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynWyjscia.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_magazynWyjscia.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_magazynWyjscia.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_magazynWyjscia.CaptionControl.Name = "adCaption1";
            this.f_magazynWyjscia.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_magazynWyjscia.CaptionControl.TabIndex = 1;
            this.f_magazynWyjscia.CaptionControl.Text = "Magazyn wyjścia:";
            this.f_magazynWyjscia.CaptionWidth = 150F;
            this.f_magazynWyjscia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynWyjscia.Error = false;
            this.f_magazynWyjscia.Location = new System.Drawing.Point(1, 131);
            this.f_magazynWyjscia.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazynWyjscia.Name = "f_magazynWyjscia";
            this.f_magazynWyjscia.OddRow = true;
            this.f_magazynWyjscia.ReadOnly = false;
            this.f_magazynWyjscia.Size = new System.Drawing.Size(460, 25);
            this.f_magazynWyjscia.TabIndex = 5;
            this.f_magazynWyjscia.Value = null;
            this.f_magazynWyjscia.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynWyjscia.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_magazynWyjscia.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazynWyjscia.ValueControl.Error = false;
            this.f_magazynWyjscia.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynWyjscia.ValueControl.FormattingEnabled = true;
            this.f_magazynWyjscia.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazynWyjscia.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazynWyjscia.ValueControl.Name = "adList1";
            this.f_magazynWyjscia.ValueControl.Size = new System.Drawing.Size(306, 21);
            this.f_magazynWyjscia.ValueControl.TabIndex = 2;
            // 
            // f_magazynPomocniczy
            // 
            this.f_magazynPomocniczy.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_magazynPomocniczy.Caption = "Magazyn pomocniczy:";
            this.f_magazynPomocniczy.CaptionControl.AutoSize = true;
            this.f_magazynPomocniczy.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_magazynPomocniczy.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynPomocniczy.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynPomocniczy.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_magazynPomocniczy.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_magazynPomocniczy.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_magazynPomocniczy.CaptionControl.Name = "adCaption1";
            this.f_magazynPomocniczy.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_magazynPomocniczy.CaptionControl.TabIndex = 1;
            this.f_magazynPomocniczy.CaptionControl.Text = "Magazyn pomocniczy:";
            this.f_magazynPomocniczy.CaptionWidth = 150F;
            this.f_magazynPomocniczy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynPomocniczy.Error = false;
            this.f_magazynPomocniczy.Location = new System.Drawing.Point(1, 157);
            this.f_magazynPomocniczy.Margin = new System.Windows.Forms.Padding(0);
            this.f_magazynPomocniczy.Name = "f_magazynPomocniczy";
            this.f_magazynPomocniczy.OddRow = false;
            this.f_magazynPomocniczy.ReadOnly = false;
            this.f_magazynPomocniczy.Size = new System.Drawing.Size(460, 25);
            this.f_magazynPomocniczy.TabIndex = 6;
            this.f_magazynPomocniczy.Value = null;
            this.f_magazynPomocniczy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_magazynPomocniczy.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_magazynPomocniczy.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazynPomocniczy.ValueControl.Error = false;
            this.f_magazynPomocniczy.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_magazynPomocniczy.ValueControl.FormattingEnabled = true;
            this.f_magazynPomocniczy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_magazynPomocniczy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_magazynPomocniczy.ValueControl.Name = "adList1";
            this.f_magazynPomocniczy.ValueControl.Size = new System.Drawing.Size(306, 21);
            this.f_magazynPomocniczy.ValueControl.TabIndex = 2;
            // 
            // f_lokalizacja
            // 
            this.f_lokalizacja.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_lokalizacja.Caption = "Lokalizacja:";
            this.f_lokalizacja.CaptionControl.AutoSize = true;
            this.f_lokalizacja.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_lokalizacja.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_lokalizacja.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_lokalizacja.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_lokalizacja.CaptionControl.Location = new System.Drawing.Point(3, 6);
            this.f_lokalizacja.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.f_lokalizacja.CaptionControl.Name = "adCaption1";
            this.f_lokalizacja.CaptionControl.Size = new System.Drawing.Size(146, 16);
            this.f_lokalizacja.CaptionControl.TabIndex = 1;
            this.f_lokalizacja.CaptionControl.Text = "Lokalizacja:";
            this.f_lokalizacja.CaptionWidth = 150F;
            this.f_lokalizacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_lokalizacja.Error = false;
            this.f_lokalizacja.Location = new System.Drawing.Point(1, 53);
            this.f_lokalizacja.Margin = new System.Windows.Forms.Padding(0);
            this.f_lokalizacja.Name = "f_lokalizacja";
            this.f_lokalizacja.OddRow = false;
            this.f_lokalizacja.ReadOnly = false;
            this.f_lokalizacja.Size = new System.Drawing.Size(460, 25);
            this.f_lokalizacja.TabIndex = 2;
            this.f_lokalizacja.Value = null;
            this.f_lokalizacja.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_lokalizacja.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_lokalizacja.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_lokalizacja.ValueControl.Error = false;
            this.f_lokalizacja.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_lokalizacja.ValueControl.FormattingEnabled = true;
            this.f_lokalizacja.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_lokalizacja.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_lokalizacja.ValueControl.Name = "adList1";
            this.f_lokalizacja.ValueControl.Size = new System.Drawing.Size(306, 21);
            this.f_lokalizacja.ValueControl.TabIndex = 2;
            // 
            // F_Hala
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(934, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "F_Hala";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hala";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_symbol;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleList f_magazynGlowny;
        private adKontrolki.Layout.adPoleList f_magazynWtoku;
        private adKontrolki.Layout.adPoleList f_magazynWyjscia;
        private adKontrolki.Layout.adPoleList f_magazynPomocniczy;
        private adKontrolki.Layout.adPoleList f_lokalizacja;
    }
}
