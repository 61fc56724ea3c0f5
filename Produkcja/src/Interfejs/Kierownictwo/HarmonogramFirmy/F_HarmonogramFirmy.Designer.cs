namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    partial class F_HarmonogramFirmy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_HarmonogramFirmy));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.f_importujWyjatki = new DevExpress.XtraEditors.SimpleButton();
            this.f_usun = new DevExpress.XtraEditors.SimpleButton();
            this.f_dodajWyjatek = new DevExpress.XtraEditors.SimpleButton();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_wycofaj = new DevExpress.XtraEditors.SimpleButton();
            this.adGrupa5 = new adKontrolki.adGrupa();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa6 = new adKontrolki.adGrupa();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_nazwa2 = new adKontrolki.Layout.adPoleText2();
            this.f_utworzony2 = new adKontrolki.Layout.adPoleDate();
            this.f_utworzonyPrzez2 = new adKontrolki.Layout.adPoleText2();
            this.f_obowiazujeOd2 = new adKontrolki.Layout.adPoleDate();
            this.f_aktywny2 = new adKontrolki.Layout.adPoleCheckBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa7 = new adKontrolki.adGrupa();
            this.f_stareHarmonogramy = new DevExpress.XtraGrid.GridControl();
            this.f_stareHarmonogramy_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.p_HarmonogramPracyInfo1 = new P_HarmonogramPracyInfo();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa5)).BeginInit();
            this.adGrupa5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa6)).BeginInit();
            this.adGrupa6.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_utworzony2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_utworzonyPrzez2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_obowiazujeOd2.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywny2.ValueControl.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa7)).BeginInit();
            this.adGrupa7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_stareHarmonogramy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stareHarmonogramy_view)).BeginInit();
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
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "Okno_harmonogram_pracy_firmy";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1264, 681);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Harmonogram pracy firmy";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 470F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 277F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel14, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.xtraTabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_HarmonogramPracyInfo1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 235F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1260, 655);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel14.ColumnCount = 5;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel14, 3);
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel14.Controls.Add(this.f_importujWyjatki, 3, 0);
            this.tableLayoutPanel14.Controls.Add(this.f_usun, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.f_dodajWyjatek, 2, 0);
            this.tableLayoutPanel14.Controls.Add(this.f_zapisz, 3, 0);
            this.tableLayoutPanel14.Controls.Add(this.f_wycofaj, 0, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 603);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(1254, 49);
            this.tableLayoutPanel14.TabIndex = 46;
            // 
            // f_importujWyjatki
            // 
            this.f_importujWyjatki.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_importujWyjatki.Appearance.Options.UseFont = true;
            this.f_importujWyjatki.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_importujWyjatki.Enabled = false;
            this.f_importujWyjatki.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_importujWyjatki.Location = new System.Drawing.Point(797, 3);
            this.f_importujWyjatki.Name = "f_importujWyjatki";
            this.f_importujWyjatki.Size = new System.Drawing.Size(224, 43);
            this.f_importujWyjatki.TabIndex = 13;
            this.f_importujWyjatki.Text = "&Importuj wyjątki";
            this.f_importujWyjatki.Click += new System.EventHandler(this.f_importujWyjatki_Click);
            // 
            // f_usun
            // 
            this.f_usun.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_usun.Appearance.Options.UseFont = true;
            this.f_usun.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_usun.Enabled = false;
            this.f_usun.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_usun.Location = new System.Drawing.Point(337, 3);
            this.f_usun.Name = "f_usun";
            this.f_usun.Size = new System.Drawing.Size(224, 43);
            this.f_usun.TabIndex = 12;
            this.f_usun.Text = "&Usuń wyjątek";
            this.f_usun.Click += new System.EventHandler(this.f_usun_Click);
            // 
            // f_dodajWyjatek
            // 
            this.f_dodajWyjatek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dodajWyjatek.Appearance.Options.UseFont = true;
            this.f_dodajWyjatek.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_dodajWyjatek.Enabled = false;
            this.f_dodajWyjatek.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_dodajWyjatek.Location = new System.Drawing.Point(567, 3);
            this.f_dodajWyjatek.Name = "f_dodajWyjatek";
            this.f_dodajWyjatek.Size = new System.Drawing.Size(224, 43);
            this.f_dodajWyjatek.TabIndex = 11;
            this.f_dodajWyjatek.Text = "&Dodaj wyjątek";
            this.f_dodajWyjatek.Click += new System.EventHandler(this.f_dodajWyjatek_Click);
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(1027, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 10;
            this.f_zapisz.Text = "&Zapisz zmiany";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // f_wycofaj
            // 
            this.f_wycofaj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wycofaj.Appearance.Options.UseFont = true;
            this.f_wycofaj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_wycofaj.Enabled = false;
            this.f_wycofaj.Image = global::Produkcja.Properties.Resources.delete;
            this.f_wycofaj.Location = new System.Drawing.Point(107, 3);
            this.f_wycofaj.Name = "f_wycofaj";
            this.f_wycofaj.Size = new System.Drawing.Size(224, 43);
            this.f_wycofaj.TabIndex = 10;
            this.f_wycofaj.Text = "&Wycofaj aktualizację";
            this.f_wycofaj.Click += new System.EventHandler(this.f_wycofaj_Click);
            // 
            // adGrupa5
            // 
            this.adGrupa5.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa5.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa5.Appearance.Options.UseBackColor = true;
            this.adGrupa5.Appearance.Options.UseFont = true;
            this.adGrupa5.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.adGrupa5.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
            this.adGrupa5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa5.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa5.AppearanceCaption.Options.UseFont = true;
            this.adGrupa5.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa5.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.tableLayoutPanel1.SetColumnSpan(this.adGrupa5, 3);
            this.adGrupa5.Controls.Add(this.adGridScheme1);
            this.adGrupa5.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa5.HasloWiki = "";
            this.adGrupa5.Location = new System.Drawing.Point(3, 153);
            this.adGrupa5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa5.Name = "adGrupa5";
            this.adGrupa5.Size = new System.Drawing.Size(1254, 209);
            this.adGrupa5.TabIndex = 1;
            this.adGrupa5.Text = "Wyjątki";
            this.adGrupa5.Zwiniety = false;
            this.adGrupa5.ZwinOdwrotneIkony = false;
            this.adGrupa5.ZwinRozwin = false;
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "ustawowe:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnie)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnie)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(80, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.Visible = false;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(80, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", ";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(34, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.Visible = false;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(114, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = "filtr3";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.Visible = false;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(163, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(212, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltryWczytane = false;
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme1.GridView.PaintStyleName = "Skin";
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(2, 24);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Wyjątki";
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 19);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Save.Visible = false;
            this.adGridScheme1.Size = new System.Drawing.Size(1250, 183);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 0;
            this.adGridScheme1.ZamienFiltry = true;
            this.adGridScheme1.ZapisFiltrow = false;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // xtraTabControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.xtraTabControl1, 3);
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(3, 3);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1254, 144);
            this.xtraTabControl1.TabIndex = 47;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.adGrupa6);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_HarmonogramFirmyMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1248, 104);
            this.xtraTabPage1.Text = "Aktualny";
            // 
            // adGrupa6
            // 
            this.adGrupa6.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa6.Appearance.Options.UseBackColor = true;
            this.adGrupa6.Appearance.Options.UseFont = true;
            this.adGrupa6.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.adGrupa6.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.adGrupa6.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa6.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa6.AppearanceCaption.Options.UseFont = true;
            this.adGrupa6.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa6.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa6.Controls.Add(this.tableLayoutPanel4);
            this.adGrupa6.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa6.HasloWiki = "";
            this.adGrupa6.Location = new System.Drawing.Point(0, 0);
            this.adGrupa6.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa6.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa6.Name = "adGrupa6";
            this.adGrupa6.Size = new System.Drawing.Size(1248, 104);
            this.adGrupa6.TabIndex = 1;
            this.adGrupa6.Text = "Informacje o harmonogramie firmy";
            this.adGrupa6.Zwiniety = false;
            this.adGrupa6.ZwinOdwrotneIkony = false;
            this.adGrupa6.ZwinRozwin = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel4.Controls.Add(this.f_nazwa2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_utworzony2, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_utworzonyPrzez2, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_obowiazujeOd2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.f_aktywny2, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1244, 78);
            this.tableLayoutPanel4.TabIndex = 47;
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
            this.f_nazwa2.Size = new System.Drawing.Size(413, 25);
            this.f_nazwa2.TabIndex = 3;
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
            this.f_nazwa2.ValueControl.Size = new System.Drawing.Size(259, 21);
            this.f_nazwa2.ValueControl.TabIndex = 2;
            this.f_nazwa2.ValueControl.TextBack = "";
            this.f_nazwa2.ValueControl.TextChanged += new System.EventHandler(this.f_nazwa_TextChanged);
            // 
            // f_utworzony2
            // 
            this.f_utworzony2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_utworzony2.Caption = "Utworzony:";
            this.f_utworzony2.CaptionWidth = 150F;
            this.f_utworzony2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_utworzony2.Error = false;
            this.f_utworzony2.Format = "dd.MM.yyyy HH:mm";
            this.f_utworzony2.Location = new System.Drawing.Point(415, 1);
            this.f_utworzony2.Margin = new System.Windows.Forms.Padding(0);
            this.f_utworzony2.Name = "f_utworzony2";
            this.f_utworzony2.OddRow = false;
            this.f_utworzony2.ReadOnly = true;
            this.f_utworzony2.Size = new System.Drawing.Size(413, 25);
            this.f_utworzony2.TabIndex = 4;
            this.f_utworzony2.Value = new System.DateTime(2017, 8, 24, 17, 30, 28, 270);
            this.f_utworzony2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_utworzony2.ValueControl.Enabled = false;
            this.f_utworzony2.ValueControl.Error = false;
            this.f_utworzony2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_utworzony2.ValueControl.Location = new System.Drawing.Point(151, 2);
            this.f_utworzony2.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_utworzony2.ValueControl.Name = "adDate1";
            this.f_utworzony2.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_utworzony2.ValueControl.TabIndex = 2;
            this.f_utworzony2.ValueControl.Value = new System.DateTime(2017, 8, 24, 17, 30, 28, 270);
            this.f_utworzony2.ValueControl.Visible = false;
            this.f_utworzony2.ValueDisabledControl.EditValue = "24.08.2017 17:30";
            this.f_utworzony2.ValueDisabledControl.Error = false;
            this.f_utworzony2.ValueDisabledControl.LinkMode = false;
            this.f_utworzony2.ValueDisabledControl.Location = new System.Drawing.Point(153, 4);
            this.f_utworzony2.ValueDisabledControl.Name = "adText1";
            this.f_utworzony2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_utworzony2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_utworzony2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_utworzony2.ValueDisabledControl.TabIndex = 3;
            this.f_utworzony2.ValueDisabledControl.TextBack = "";
            // 
            // f_utworzonyPrzez2
            // 
            this.f_utworzonyPrzez2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_utworzonyPrzez2.Caption = "Utworzony przez:";
            this.f_utworzonyPrzez2.CaptionWidth = 150F;
            this.f_utworzonyPrzez2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_utworzonyPrzez2.Error = false;
            this.f_utworzonyPrzez2.LinkMode = false;
            this.f_utworzonyPrzez2.Location = new System.Drawing.Point(829, 1);
            this.f_utworzonyPrzez2.Margin = new System.Windows.Forms.Padding(0);
            this.f_utworzonyPrzez2.Name = "f_utworzonyPrzez2";
            this.f_utworzonyPrzez2.OddRow = false;
            this.f_utworzonyPrzez2.ReadOnly = true;
            this.f_utworzonyPrzez2.Size = new System.Drawing.Size(414, 25);
            this.f_utworzonyPrzez2.TabIndex = 5;
            this.f_utworzonyPrzez2.TextBack = "";
            this.f_utworzonyPrzez2.TylkoCyfry = false;
            this.f_utworzonyPrzez2.Value = "";
            this.f_utworzonyPrzez2.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_utworzonyPrzez2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_utworzonyPrzez2.ValueControl.EditValue = "";
            this.f_utworzonyPrzez2.ValueControl.Error = false;
            this.f_utworzonyPrzez2.ValueControl.LinkMode = false;
            this.f_utworzonyPrzez2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_utworzonyPrzez2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_utworzonyPrzez2.ValueControl.Name = "adText21";
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_utworzonyPrzez2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_utworzonyPrzez2.ValueControl.Properties.AutoHeight = false;
            this.f_utworzonyPrzez2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_utworzonyPrzez2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_utworzonyPrzez2.ValueControl.Properties.ReadOnly = true;
            this.f_utworzonyPrzez2.ValueControl.Size = new System.Drawing.Size(260, 21);
            this.f_utworzonyPrzez2.ValueControl.TabIndex = 2;
            this.f_utworzonyPrzez2.ValueControl.TextBack = "";
            // 
            // f_obowiazujeOd2
            // 
            this.f_obowiazujeOd2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_obowiazujeOd2.Caption = "Obowiązuje od:";
            this.f_obowiazujeOd2.CaptionWidth = 150F;
            this.f_obowiazujeOd2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_obowiazujeOd2.Error = false;
            this.f_obowiazujeOd2.Format = "dd.MM.yyyy HH:mm";
            this.f_obowiazujeOd2.Location = new System.Drawing.Point(415, 27);
            this.f_obowiazujeOd2.Margin = new System.Windows.Forms.Padding(0);
            this.f_obowiazujeOd2.Name = "f_obowiazujeOd2";
            this.f_obowiazujeOd2.OddRow = true;
            this.f_obowiazujeOd2.ReadOnly = false;
            this.f_obowiazujeOd2.Size = new System.Drawing.Size(413, 25);
            this.f_obowiazujeOd2.TabIndex = 6;
            this.f_obowiazujeOd2.Value = new System.DateTime(2017, 8, 24, 17, 31, 10, 423);
            this.f_obowiazujeOd2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_obowiazujeOd2.ValueControl.Error = false;
            this.f_obowiazujeOd2.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_obowiazujeOd2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_obowiazujeOd2.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_obowiazujeOd2.ValueControl.Name = "adDate1";
            this.f_obowiazujeOd2.ValueControl.Size = new System.Drawing.Size(259, 21);
            this.f_obowiazujeOd2.ValueControl.TabIndex = 2;
            this.f_obowiazujeOd2.ValueControl.Value = new System.DateTime(2017, 8, 24, 17, 31, 10, 423);
            this.f_obowiazujeOd2.ValueControl.ValueChanged += new System.EventHandler(this.f_obowiazujeOd_ValueChanged);
            this.f_obowiazujeOd2.ValueDisabledControl.EditValue = "24.08.2017 17:31";
            this.f_obowiazujeOd2.ValueDisabledControl.Error = false;
            this.f_obowiazujeOd2.ValueDisabledControl.LinkMode = false;
            this.f_obowiazujeOd2.ValueDisabledControl.Location = new System.Drawing.Point(324, 4);
            this.f_obowiazujeOd2.ValueDisabledControl.Name = "adText1";
            this.f_obowiazujeOd2.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_obowiazujeOd2.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_obowiazujeOd2.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_obowiazujeOd2.ValueDisabledControl.Size = new System.Drawing.Size(1, 20);
            this.f_obowiazujeOd2.ValueDisabledControl.TabIndex = 3;
            this.f_obowiazujeOd2.ValueDisabledControl.TextBack = "";
            this.f_obowiazujeOd2.ValueDisabledControl.Visible = false;
            // 
            // f_aktywny2
            // 
            this.f_aktywny2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywny2.Caption = "Aktywny:";
            this.f_aktywny2.CaptionWidth = 150F;
            this.f_aktywny2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywny2.Error = false;
            this.f_aktywny2.FalseText = "(nie)";
            this.f_aktywny2.Location = new System.Drawing.Point(1, 27);
            this.f_aktywny2.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywny2.Name = "f_aktywny2";
            this.f_aktywny2.OddRow = true;
            this.f_aktywny2.ReadOnly = false;
            this.f_aktywny2.Size = new System.Drawing.Size(413, 25);
            this.f_aktywny2.TabIndex = 7;
            this.f_aktywny2.TrueText = "(tak)";
            this.f_aktywny2.Value = false;
            this.f_aktywny2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywny2.ValueControl.Error = false;
            this.f_aktywny2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_aktywny2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_aktywny2.ValueControl.Name = "adCheckBox1";
            this.f_aktywny2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_aktywny2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_aktywny2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_aktywny2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_aktywny2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_aktywny2.ValueControl.Properties.Caption = "(nie)";
            this.f_aktywny2.ValueControl.Size = new System.Drawing.Size(259, 21);
            this.f_aktywny2.ValueControl.TabIndex = 2;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.adGrupa7);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_HarmonogramFirmyMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1248, 104);
            this.xtraTabPage2.Text = "Historia zmian";
            // 
            // adGrupa7
            // 
            this.adGrupa7.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa7.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa7.Appearance.Options.UseBackColor = true;
            this.adGrupa7.Appearance.Options.UseFont = true;
            this.adGrupa7.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.adGrupa7.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.adGrupa7.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa7.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa7.AppearanceCaption.Options.UseFont = true;
            this.adGrupa7.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa7.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa7.Controls.Add(this.f_stareHarmonogramy);
            this.adGrupa7.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa7.HasloWiki = "";
            this.adGrupa7.Location = new System.Drawing.Point(0, 0);
            this.adGrupa7.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa7.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa7.Name = "adGrupa7";
            this.adGrupa7.Size = new System.Drawing.Size(1248, 104);
            this.adGrupa7.TabIndex = 2;
            this.adGrupa7.Text = "Historia zmian w harmonogramie firmy";
            this.adGrupa7.Zwiniety = false;
            this.adGrupa7.ZwinOdwrotneIkony = false;
            this.adGrupa7.ZwinRozwin = false;
            // 
            // f_stareHarmonogramy
            // 
            this.f_stareHarmonogramy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stareHarmonogramy.Location = new System.Drawing.Point(2, 24);
            this.f_stareHarmonogramy.MainView = this.f_stareHarmonogramy_view;
            this.f_stareHarmonogramy.Name = "f_stareHarmonogramy";
            this.f_stareHarmonogramy.Size = new System.Drawing.Size(1244, 78);
            this.f_stareHarmonogramy.TabIndex = 1;
            this.f_stareHarmonogramy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_stareHarmonogramy_view});
            // 
            // f_stareHarmonogramy_view
            // 
            this.f_stareHarmonogramy_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.f_stareHarmonogramy_view.GridControl = this.f_stareHarmonogramy;
            this.f_stareHarmonogramy_view.Name = "f_stareHarmonogramy_view";
            this.f_stareHarmonogramy_view.OptionsBehavior.Editable = false;
            this.f_stareHarmonogramy_view.OptionsBehavior.ReadOnly = true;
            this.f_stareHarmonogramy_view.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Obowiązuje od";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Obowiązuje do";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Aktualizujący";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Data aktualizacji";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // p_HarmonogramPracyInfo1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.p_HarmonogramPracyInfo1, 3);
            this.p_HarmonogramPracyInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_HarmonogramPracyInfo1.Location = new System.Drawing.Point(1, 366);
            this.p_HarmonogramPracyInfo1.Margin = new System.Windows.Forms.Padding(1);
            this.p_HarmonogramPracyInfo1.Name = "p_HarmonogramPracyInfo1";
            this.p_HarmonogramPracyInfo1.Size = new System.Drawing.Size(1258, 233);
            this.p_HarmonogramPracyInfo1.TabIndex = 48;
            // 
            // F_HarmonogramFirmy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.adGrupa1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_HarmonogramFirmy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Harmonogram pracy firmy";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_HarmonogramFirmy_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa5)).EndInit();
            this.adGrupa5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa6)).EndInit();
            this.adGrupa6.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_utworzony2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_utworzonyPrzez2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_obowiazujeOd2.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywny2.ValueControl.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa7)).EndInit();
            this.adGrupa7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_stareHarmonogramy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stareHarmonogramy_view)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa adGrupa5;
        private adKontrolki.adGrupa adGrupa6;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolki.adGrupa adGrupa7;
        private DevExpress.XtraGrid.GridControl f_stareHarmonogramy;
        private DevExpress.XtraGrid.Views.Grid.GridView f_stareHarmonogramy_view;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private P_HarmonogramPracyInfo p_HarmonogramPracyInfo1;
        private DevExpress.XtraEditors.SimpleButton f_wycofaj;
        private DevExpress.XtraEditors.SimpleButton f_dodajWyjatek;
        private DevExpress.XtraEditors.SimpleButton f_usun;
        private DevExpress.XtraEditors.SimpleButton f_importujWyjatki;
        private adKontrolki.Layout.adPoleText2 f_nazwa2;
        private adKontrolki.Layout.adPoleDate f_utworzony2;
        private adKontrolki.Layout.adPoleText2 f_utworzonyPrzez2;
        private adKontrolki.Layout.adPoleDate f_obowiazujeOd2;
        private adKontrolki.Layout.adPoleCheckBox f_aktywny2;
    }
}
