namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class F_FlagaWlasna
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry.F_FlagaWlasna));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_domyslna = new adKontrolki.Layout.adPoleCheckBox();
            this.f_ksztalt = new adKontrolki.Layout.adPoleList();
            this.f_kolorKsztaltu = new adKontrolki.Layout.adPoleList();
            this.f_kolorSymbolu = new adKontrolki.Layout.adPoleList();
            this.f_symbol = new adKontrolki.Layout.adPoleText2();
            this.f_opis = new adKontrolki.Layout.adPoleText2();
            this.f_aktywna = new adKontrolki.Layout.adPoleCheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.adCaption1 = new adKontrolki.Layout.adCaption();
            this.f_podglad = new System.Windows.Forms.PictureBox();
            this.f_pokazujNaZP = new adKontrolki.Layout.adPoleCheckBox();
            this.f_ramkaKafelka = new adKontrolki.Layout.adPoleCheckBox();
            this.f_powiadamiaj = new adKontrolki.Layout.adPoleCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_domyslna.ValueControl)).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)(this.f_symbol.ValueControl)).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)(this.f_opis.ValueControl)).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_aktywna.ValueControl)).Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_podglad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_pokazujNaZP.ValueControl)).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_ramkaKafelka.ValueControl)).Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_powiadamiaj.ValueControl)).Properties)).BeginInit();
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(714, 261);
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
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 209);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(708, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_zapisz.Location = new System.Drawing.Point(481, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 0;
            this.f_zapisz.Text = "&Dodaj flagę";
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
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(708, 200);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Flaga własna na Przydziale produkcji";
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
            this.tableLayoutPanel2.Controls.Add(this.f_domyslna, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_ksztalt, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_kolorKsztaltu, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_kolorSymbolu, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_symbol, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_opis, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_aktywna, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_pokazujNaZP, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.f_ramkaKafelka, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.f_powiadamiaj, 1, 5);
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
            this.tableLayoutPanel2.Size = new System.Drawing.Size(704, 174);
            this.tableLayoutPanel2.TabIndex = 20;
            // 
            // f_domyslna
            // 
            this.f_domyslna.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_domyslna.Caption = "Domyślna:";
            this.f_domyslna.CaptionWidth = 160F;
            this.f_domyslna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_domyslna.Error = false;
            this.f_domyslna.FalseText = "(niedomyślna)";
            this.f_domyslna.Location = new System.Drawing.Point(352, 1);
            this.f_domyslna.Margin = new System.Windows.Forms.Padding(0);
            this.f_domyslna.Name = "f_domyslna";
            this.f_domyslna.OddRow = false;
            this.f_domyslna.ReadOnly = false;
            this.f_domyslna.Size = new System.Drawing.Size(351, 25);
            this.f_domyslna.TabIndex = 1;
            this.f_domyslna.TrueText = "(domyślna)";
            this.f_domyslna.Value = false;
            // 
            // f_domyslna.ValueControl
            // 
            this.f_domyslna.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_domyslna.ValueControl.Error = false;
            this.f_domyslna.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_domyslna.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_domyslna.ValueControl.Name = "adCheckBox1";
            this.f_domyslna.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_domyslna.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_domyslna.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_domyslna.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_domyslna.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_domyslna.ValueControl.Properties.Caption = "(niedomyślna)";
            this.f_domyslna.ValueControl.Size = new System.Drawing.Size(187, 21);
            this.f_domyslna.ValueControl.TabIndex = 2;
            // 
            // f_ksztalt
            // 
            this.f_ksztalt.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_ksztalt.Caption = "Kształt:";
            this.f_ksztalt.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_ksztalt.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_ksztalt.CaptionControl.Location = new System.Drawing.Point(4, 1);
            this.f_ksztalt.CaptionControl.Name = "adCaption1";
            this.f_ksztalt.CaptionControl.TabIndex = 1;
            this.f_ksztalt.CaptionControl.Text = "Kształt:";
            this.f_ksztalt.CaptionWidth = 160F;
            this.f_ksztalt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ksztalt.Enabled = false;
            this.f_ksztalt.Error = false;
            this.f_ksztalt.Location = new System.Drawing.Point(1, 27);
            this.f_ksztalt.Margin = new System.Windows.Forms.Padding(0);
            this.f_ksztalt.Name = "f_ksztalt";
            this.f_ksztalt.OddRow = true;
            this.f_ksztalt.ReadOnly = false;
            this.f_ksztalt.Size = new System.Drawing.Size(350, 25);
            this.f_ksztalt.TabIndex = 2;
            this.f_ksztalt.Value = null;
            // 
            // f_ksztalt.ValueControl
            // 
            this.f_ksztalt.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.ComboBox)(this.f_ksztalt.ValueControl)).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_ksztalt.ValueControl.Error = false;
            ((System.Windows.Forms.ComboBox)(this.f_ksztalt.ValueControl)).FormattingEnabled = true;
            this.f_ksztalt.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_ksztalt.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ksztalt.ValueControl.Name = "adList1";
            this.f_ksztalt.ValueControl.Size = new System.Drawing.Size(186, 21);
            this.f_ksztalt.ValueControl.TabIndex = 2;
            this.f_ksztalt.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_ksztalt_ValueControl_SelectedIndexChanged);
            // 
            // f_kolorKsztaltu
            // 
            this.f_kolorKsztaltu.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_kolorKsztaltu.Caption = "Kolor kształtu:";
            this.f_kolorKsztaltu.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_kolorKsztaltu.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kolorKsztaltu.CaptionControl.Location = new System.Drawing.Point(4, 1);
            this.f_kolorKsztaltu.CaptionControl.Name = "adCaption1";
            this.f_kolorKsztaltu.CaptionControl.TabIndex = 1;
            this.f_kolorKsztaltu.CaptionControl.Text = "Kolor kształtu:";
            this.f_kolorKsztaltu.CaptionWidth = 160F;
            this.f_kolorKsztaltu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kolorKsztaltu.Enabled = false;
            this.f_kolorKsztaltu.Error = false;
            this.f_kolorKsztaltu.Location = new System.Drawing.Point(352, 27);
            this.f_kolorKsztaltu.Margin = new System.Windows.Forms.Padding(0);
            this.f_kolorKsztaltu.Name = "f_kolorKsztaltu";
            this.f_kolorKsztaltu.OddRow = true;
            this.f_kolorKsztaltu.ReadOnly = false;
            this.f_kolorKsztaltu.Size = new System.Drawing.Size(351, 25);
            this.f_kolorKsztaltu.TabIndex = 3;
            this.f_kolorKsztaltu.Value = null;
            // 
            // f_kolorKsztaltu.ValueControl
            // 
            this.f_kolorKsztaltu.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.ComboBox)(this.f_kolorKsztaltu.ValueControl)).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kolorKsztaltu.ValueControl.Error = false;
            ((System.Windows.Forms.ComboBox)(this.f_kolorKsztaltu.ValueControl)).FormattingEnabled = true;
            this.f_kolorKsztaltu.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_kolorKsztaltu.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kolorKsztaltu.ValueControl.Name = "adList1";
            this.f_kolorKsztaltu.ValueControl.Size = new System.Drawing.Size(187, 21);
            this.f_kolorKsztaltu.ValueControl.TabIndex = 2;
            this.f_kolorKsztaltu.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_kolorKsztaltu_ValueControl_SelectedIndexChanged);
            // 
            // f_kolorSymbolu
            // 
            this.f_kolorSymbolu.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_kolorSymbolu.Caption = "Kolor symbolu:";
            this.f_kolorSymbolu.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_kolorSymbolu.CaptionControl.ForeColor = System.Drawing.Color.Black;
            this.f_kolorSymbolu.CaptionControl.Location = new System.Drawing.Point(4, 1);
            this.f_kolorSymbolu.CaptionControl.Name = "adCaption1";
            this.f_kolorSymbolu.CaptionControl.TabIndex = 1;
            this.f_kolorSymbolu.CaptionControl.Text = "Kolor symbolu:";
            this.f_kolorSymbolu.CaptionWidth = 160F;
            this.f_kolorSymbolu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kolorSymbolu.Enabled = false;
            this.f_kolorSymbolu.Error = false;
            this.f_kolorSymbolu.Location = new System.Drawing.Point(352, 53);
            this.f_kolorSymbolu.Margin = new System.Windows.Forms.Padding(0);
            this.f_kolorSymbolu.Name = "f_kolorSymbolu";
            this.f_kolorSymbolu.OddRow = false;
            this.f_kolorSymbolu.ReadOnly = false;
            this.f_kolorSymbolu.Size = new System.Drawing.Size(351, 25);
            this.f_kolorSymbolu.TabIndex = 5;
            this.f_kolorSymbolu.Value = null;
            // 
            // f_kolorSymbolu.ValueControl
            // 
            this.f_kolorSymbolu.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.ComboBox)(this.f_kolorSymbolu.ValueControl)).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_kolorSymbolu.ValueControl.Error = false;
            ((System.Windows.Forms.ComboBox)(this.f_kolorSymbolu.ValueControl)).FormattingEnabled = true;
            this.f_kolorSymbolu.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_kolorSymbolu.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kolorSymbolu.ValueControl.Name = "adList1";
            this.f_kolorSymbolu.ValueControl.Size = new System.Drawing.Size(187, 21);
            this.f_kolorSymbolu.ValueControl.TabIndex = 2;
            this.f_kolorSymbolu.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_kolorSymbolu_ValueControl_SelectedIndexChanged);
            // 
            // f_symbol
            // 
            this.f_symbol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol.Caption = "Symbol:";
            this.f_symbol.CaptionWidth = 160F;
            this.f_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.Enabled = false;
            this.f_symbol.Error = false;
            this.f_symbol.LinkMode = false;
            this.f_symbol.Location = new System.Drawing.Point(1, 53);
            this.f_symbol.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.OddRow = false;
            this.f_symbol.ReadOnly = false;
            this.f_symbol.Size = new System.Drawing.Size(350, 25);
            this.f_symbol.TabIndex = 4;
            this.f_symbol.TextBack = "";
            this.f_symbol.TylkoCyfry = false;
            this.f_symbol.Value = "";
            // 
            // f_symbol.ValueControl
            // 
            this.f_symbol.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_symbol.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.ValueControl.EditValue = "";
            this.f_symbol.ValueControl.Error = false;
            this.f_symbol.ValueControl.LinkMode = false;
            this.f_symbol.ValueControl.Location = new System.Drawing.Point(162, 3);
            this.f_symbol.ValueControl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.f_symbol.ValueControl.Name = "adText21";
            this.f_symbol.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_symbol.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_symbol.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_symbol.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbol.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbol.ValueControl.Size = new System.Drawing.Size(186, 20);
            this.f_symbol.ValueControl.TabIndex = 2;
            this.f_symbol.ValueControl.TextBack = "";
            this.f_symbol.ValueControl.TextChanged += new System.EventHandler(this.f_symbol_ValueControl_TextChanged);
            // 
            // f_opis
            // 
            this.f_opis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_opis.Caption = "Nazwa:";
            this.f_opis.CaptionWidth = 160F;
            this.f_opis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.Error = false;
            this.f_opis.LinkMode = false;
            this.f_opis.Location = new System.Drawing.Point(352, 79);
            this.f_opis.Margin = new System.Windows.Forms.Padding(0);
            this.f_opis.Name = "f_opis";
            this.f_opis.OddRow = true;
            this.f_opis.ReadOnly = false;
            this.f_opis.Size = new System.Drawing.Size(351, 25);
            this.f_opis.TabIndex = 7;
            this.f_opis.TextBack = "";
            this.f_opis.TylkoCyfry = false;
            this.f_opis.Value = "";
            // 
            // f_opis.ValueControl
            // 
            this.f_opis.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_opis.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.ValueControl.EditValue = "";
            this.f_opis.ValueControl.Error = false;
            this.f_opis.ValueControl.LinkMode = false;
            this.f_opis.ValueControl.Location = new System.Drawing.Point(162, 3);
            this.f_opis.ValueControl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.f_opis.ValueControl.Name = "adText21";
            this.f_opis.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_opis.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_opis.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_opis.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_opis.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_opis.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_opis.ValueControl.Size = new System.Drawing.Size(187, 20);
            this.f_opis.ValueControl.TabIndex = 2;
            this.f_opis.ValueControl.TextBack = "";
            // 
            // f_aktywna
            // 
            this.f_aktywna.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywna.Caption = "Aktywna:";
            this.f_aktywna.CaptionWidth = 160F;
            this.f_aktywna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna.Error = false;
            this.f_aktywna.FalseText = "(nieaktywny)";
            this.f_aktywna.Location = new System.Drawing.Point(1, 1);
            this.f_aktywna.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywna.Name = "f_aktywna";
            this.f_aktywna.OddRow = false;
            this.f_aktywna.ReadOnly = false;
            this.f_aktywna.Size = new System.Drawing.Size(350, 25);
            this.f_aktywna.TabIndex = 0;
            this.f_aktywna.TrueText = "(aktywny)";
            this.f_aktywna.Value = false;
            // 
            // f_aktywna.ValueControl
            // 
            this.f_aktywna.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna.ValueControl.Error = false;
            this.f_aktywna.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_aktywna.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_aktywna.ValueControl.Name = "adCheckBox1";
            this.f_aktywna.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_aktywna.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_aktywna.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_aktywna.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_aktywna.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_aktywna.ValueControl.Properties.Caption = "(nieaktywny)";
            this.f_aktywna.ValueControl.Size = new System.Drawing.Size(186, 21);
            this.f_aktywna.ValueControl.TabIndex = 2;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.adCaption1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_podglad, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(1, 79);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(350, 25);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // adCaption1
            // 
            this.adCaption1.AutoSize = true;
            this.adCaption1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.adCaption1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adCaption1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adCaption1.Location = new System.Drawing.Point(2, 5);
            this.adCaption1.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.adCaption1.Name = "adCaption1";
            this.adCaption1.Size = new System.Drawing.Size(156, 18);
            this.adCaption1.TabIndex = 2;
            this.adCaption1.Text = "Podgląd:";
            // 
            // f_podglad
            // 
            this.f_podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad.Location = new System.Drawing.Point(163, 3);
            this.f_podglad.Name = "f_podglad";
            this.f_podglad.Size = new System.Drawing.Size(184, 19);
            this.f_podglad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.f_podglad.TabIndex = 14;
            this.f_podglad.TabStop = false;
            // 
            // f_pokazujNaZP
            // 
            this.f_pokazujNaZP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pokazujNaZP.Caption = "Dostępne na pozycji ZP:";
            this.f_pokazujNaZP.CaptionWidth = 160F;
            this.f_pokazujNaZP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pokazujNaZP.Error = false;
            this.f_pokazujNaZP.FalseText = "(niedostępne)";
            this.f_pokazujNaZP.Location = new System.Drawing.Point(1, 105);
            this.f_pokazujNaZP.Margin = new System.Windows.Forms.Padding(0);
            this.f_pokazujNaZP.Name = "f_pokazujNaZP";
            this.f_pokazujNaZP.OddRow = false;
            this.f_pokazujNaZP.ReadOnly = false;
            this.f_pokazujNaZP.Size = new System.Drawing.Size(350, 25);
            this.f_pokazujNaZP.TabIndex = 8;
            this.f_pokazujNaZP.TrueText = "(dostępne)";
            this.f_pokazujNaZP.Value = false;
            // 
            // f_pokazujNaZP.ValueControl
            // 
            this.f_pokazujNaZP.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pokazujNaZP.ValueControl.Error = false;
            this.f_pokazujNaZP.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_pokazujNaZP.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pokazujNaZP.ValueControl.Name = "adCheckBox1";
            this.f_pokazujNaZP.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_pokazujNaZP.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_pokazujNaZP.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pokazujNaZP.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pokazujNaZP.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pokazujNaZP.ValueControl.Properties.Caption = "(niedostępne)";
            this.f_pokazujNaZP.ValueControl.Size = new System.Drawing.Size(186, 21);
            this.f_pokazujNaZP.ValueControl.TabIndex = 2;
            // 
            // f_ramkaKafelka
            // 
            this.f_ramkaKafelka.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_ramkaKafelka.Caption = "Ramka na kafelku przydziału:";
            this.f_ramkaKafelka.CaptionWidth = 160F;
            this.f_ramkaKafelka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ramkaKafelka.Error = false;
            this.f_ramkaKafelka.FalseText = "(nie wyświetlaj)";
            this.f_ramkaKafelka.Location = new System.Drawing.Point(1, 131);
            this.f_ramkaKafelka.Margin = new System.Windows.Forms.Padding(0);
            this.f_ramkaKafelka.Name = "f_ramkaKafelka";
            this.f_ramkaKafelka.OddRow = true;
            this.f_ramkaKafelka.ReadOnly = false;
            this.f_ramkaKafelka.Size = new System.Drawing.Size(350, 25);
            this.f_ramkaKafelka.TabIndex = 8;
            this.f_ramkaKafelka.TrueText = "(wyświetlaj)";
            this.f_ramkaKafelka.Value = false;
            // 
            // f_ramkaKafelka.ValueControl
            // 
            this.f_ramkaKafelka.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ramkaKafelka.ValueControl.Error = false;
            this.f_ramkaKafelka.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_ramkaKafelka.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_ramkaKafelka.ValueControl.Name = "adCheckBox1";
            this.f_ramkaKafelka.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_ramkaKafelka.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_ramkaKafelka.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_ramkaKafelka.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_ramkaKafelka.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_ramkaKafelka.ValueControl.Properties.Caption = "(nie wyświetlaj)";
            this.f_ramkaKafelka.ValueControl.Size = new System.Drawing.Size(186, 21);
            this.f_ramkaKafelka.ValueControl.TabIndex = 2;
            // 
            // f_powiadamiaj
            // 
            this.f_powiadamiaj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_powiadamiaj.Caption = "Wyświetlaj powiadomienie:";
            this.f_powiadamiaj.CaptionWidth = 160F;
            this.f_powiadamiaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_powiadamiaj.Error = false;
            this.f_powiadamiaj.FalseText = "(nie wyświetlaj)";
            this.f_powiadamiaj.Location = new System.Drawing.Point(352, 131);
            this.f_powiadamiaj.Margin = new System.Windows.Forms.Padding(0);
            this.f_powiadamiaj.Name = "f_powiadamiaj";
            this.f_powiadamiaj.OddRow = true;
            this.f_powiadamiaj.ReadOnly = false;
            this.f_powiadamiaj.Size = new System.Drawing.Size(351, 25);
            this.f_powiadamiaj.TabIndex = 8;
            this.f_powiadamiaj.TrueText = "(wyświetlaj)";
            this.f_powiadamiaj.Value = false;
            // 
            // f_powiadamiaj.ValueControl
            // 
            this.f_powiadamiaj.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_powiadamiaj.ValueControl.Error = false;
            this.f_powiadamiaj.ValueControl.Location = new System.Drawing.Point(162, 2);
            this.f_powiadamiaj.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_powiadamiaj.ValueControl.Name = "adCheckBox1";
            this.f_powiadamiaj.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_powiadamiaj.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_powiadamiaj.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_powiadamiaj.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_powiadamiaj.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_powiadamiaj.ValueControl.Properties.Caption = "(nie wyświetlaj)";
            this.f_powiadamiaj.ValueControl.Size = new System.Drawing.Size(187, 21);
            this.f_powiadamiaj.ValueControl.TabIndex = 2;
            // 
            // F_FlagaWlasna
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(714, 261);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(730, 300);
            this.MinimumSize = new System.Drawing.Size(730, 300);
            this.Name = "F_FlagaWlasna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flaga własna na Przydziale produkcji";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_domyslna.ValueControl)).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)(this.f_symbol.ValueControl)).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)(this.f_opis.ValueControl)).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_aktywna.ValueControl)).Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_podglad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_pokazujNaZP.ValueControl)).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_ramkaKafelka.ValueControl)).Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.CheckEdit)(this.f_powiadamiaj.ValueControl)).Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleList f_ksztalt;
        private adKontrolki.Layout.adPoleList f_kolorKsztaltu;
        private adKontrolki.Layout.adPoleList f_kolorSymbolu;
        private adKontrolki.Layout.adPoleText2 f_symbol;
        private adKontrolki.Layout.adPoleText2 f_opis;
        private adKontrolki.Layout.adPoleCheckBox f_aktywna;
        private adKontrolki.Layout.adPoleCheckBox f_domyslna;
        private System.Windows.Forms.PictureBox f_podglad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.Layout.adCaption adCaption1;
        private adKontrolki.Layout.adPoleCheckBox f_pokazujNaZP;
        private adKontrolki.Layout.adPoleCheckBox f_ramkaKafelka;
        private adKontrolki.Layout.adPoleCheckBox f_powiadamiaj;
    }
}
