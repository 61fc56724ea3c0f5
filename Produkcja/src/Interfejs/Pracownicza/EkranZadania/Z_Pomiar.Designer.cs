namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    partial class Z_Pomiar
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
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_pracownik = new adKontrolki.Layout.adPoleText2();
            this.f_stanowisko = new adKontrolki.Layout.adPoleText2();
            this.f_stacja = new adKontrolki.Layout.adPoleText2();
            this.f_data = new adKontrolki.Layout.adPoleDate();
            this.panel1 = new System.Windows.Forms.Panel();
            this.c_PolaWlasne1 = new Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe.C_PolaWlasne();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.f_uwagi = new adKontrolki.adTextBox();
            this.adGrupa2 = new adKontrolki.adGrupa();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pracownik.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stanowisko.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stacja.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_data.ValueDisabledControl.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.SuspendLayout();
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
            this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.adGrupa3.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point(3, 3);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size(811, 79);
            this.adGrupa3.TabIndex = 2;
            this.adGrupa3.Text = "Dane pomiaru";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.f_pracownik, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_stanowisko, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_stacja, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_data, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(807, 53);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // f_pracownik
            // 
            this.f_pracownik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pracownik.Caption = "Pracownik:";
            this.f_pracownik.CaptionWidth = 125F;
            this.f_pracownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik.Error = false;
            this.f_pracownik.LinkMode = false;
            this.f_pracownik.Location = new System.Drawing.Point(1, 1);
            this.f_pracownik.Margin = new System.Windows.Forms.Padding(0);
            this.f_pracownik.Name = "f_pracownik";
            this.f_pracownik.OddRow = false;
            this.f_pracownik.ReadOnly = true;
            this.f_pracownik.Size = new System.Drawing.Size(402, 25);
            this.f_pracownik.TabIndex = 0;
            this.f_pracownik.TextBack = "";
            this.f_pracownik.TylkoCyfry = false;
            this.f_pracownik.Value = "";
            // 
            // f_pracownik.ValueControl
            // 
            this.f_pracownik.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_pracownik.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik.ValueControl.EditValue = "";
            this.f_pracownik.ValueControl.Error = false;
            this.f_pracownik.ValueControl.LinkMode = false;
            this.f_pracownik.ValueControl.Location = new System.Drawing.Point(127, 2);
            this.f_pracownik.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pracownik.ValueControl.Name = "adText21";
            this.f_pracownik.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_pracownik.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_pracownik.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_pracownik.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pracownik.ValueControl.Properties.AutoHeight = false;
            this.f_pracownik.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pracownik.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pracownik.ValueControl.Properties.ReadOnly = true;
            this.f_pracownik.ValueControl.Size = new System.Drawing.Size(273, 21);
            this.f_pracownik.ValueControl.TabIndex = 2;
            this.f_pracownik.ValueControl.TextBack = "";
            // 
            // f_stanowisko
            // 
            this.f_stanowisko.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_stanowisko.Caption = "Stanowisko:";
            this.f_stanowisko.CaptionWidth = 125F;
            this.f_stanowisko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stanowisko.Error = false;
            this.f_stanowisko.LinkMode = false;
            this.f_stanowisko.Location = new System.Drawing.Point(1, 27);
            this.f_stanowisko.Margin = new System.Windows.Forms.Padding(0);
            this.f_stanowisko.Name = "f_stanowisko";
            this.f_stanowisko.OddRow = true;
            this.f_stanowisko.ReadOnly = true;
            this.f_stanowisko.Size = new System.Drawing.Size(402, 25);
            this.f_stanowisko.TabIndex = 1;
            this.f_stanowisko.TextBack = "";
            this.f_stanowisko.TylkoCyfry = false;
            this.f_stanowisko.Value = "";
            // 
            // f_stanowisko.ValueControl
            // 
            this.f_stanowisko.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_stanowisko.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stanowisko.ValueControl.EditValue = "";
            this.f_stanowisko.ValueControl.Error = false;
            this.f_stanowisko.ValueControl.LinkMode = false;
            this.f_stanowisko.ValueControl.Location = new System.Drawing.Point(127, 2);
            this.f_stanowisko.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_stanowisko.ValueControl.Name = "adText21";
            this.f_stanowisko.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_stanowisko.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_stanowisko.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_stanowisko.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.f_stanowisko.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_stanowisko.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_stanowisko.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_stanowisko.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_stanowisko.ValueControl.Properties.AutoHeight = false;
            this.f_stanowisko.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_stanowisko.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_stanowisko.ValueControl.Properties.ReadOnly = true;
            this.f_stanowisko.ValueControl.Size = new System.Drawing.Size(273, 21);
            this.f_stanowisko.ValueControl.TabIndex = 2;
            this.f_stanowisko.ValueControl.TextBack = "";
            // 
            // f_stacja
            // 
            this.f_stacja.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_stacja.Caption = "Stacja robocza:";
            this.f_stacja.CaptionWidth = 125F;
            this.f_stacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stacja.Error = false;
            this.f_stacja.LinkMode = false;
            this.f_stacja.Location = new System.Drawing.Point(404, 27);
            this.f_stacja.Margin = new System.Windows.Forms.Padding(0);
            this.f_stacja.Name = "f_stacja";
            this.f_stacja.OddRow = true;
            this.f_stacja.ReadOnly = true;
            this.f_stacja.Size = new System.Drawing.Size(402, 25);
            this.f_stacja.TabIndex = 2;
            this.f_stacja.TextBack = "";
            this.f_stacja.TylkoCyfry = false;
            this.f_stacja.Value = "";
            // 
            // f_stacja.ValueControl
            // 
            this.f_stacja.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_stacja.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_stacja.ValueControl.EditValue = "";
            this.f_stacja.ValueControl.Error = false;
            this.f_stacja.ValueControl.LinkMode = false;
            this.f_stacja.ValueControl.Location = new System.Drawing.Point(127, 2);
            this.f_stacja.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_stacja.ValueControl.Name = "adText21";
            this.f_stacja.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.f_stacja.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_stacja.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_stacja.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.f_stacja.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_stacja.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_stacja.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_stacja.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_stacja.ValueControl.Properties.AutoHeight = false;
            this.f_stacja.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_stacja.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_stacja.ValueControl.Properties.ReadOnly = true;
            this.f_stacja.ValueControl.Size = new System.Drawing.Size(273, 21);
            this.f_stacja.ValueControl.TabIndex = 2;
            this.f_stacja.ValueControl.TextBack = "";
            // 
            // f_data
            // 
            this.f_data.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_data.Caption = "Data:";
            this.f_data.CaptionWidth = 125F;
            this.f_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_data.Error = false;
            this.f_data.Format = "dd.MM.yyyy HH:mm";
            this.f_data.Location = new System.Drawing.Point(404, 1);
            this.f_data.Margin = new System.Windows.Forms.Padding(0);
            this.f_data.Name = "f_data";
            this.f_data.OddRow = false;
            this.f_data.ReadOnly = true;
            this.f_data.Size = new System.Drawing.Size(402, 25);
            this.f_data.TabIndex = 3;
            this.f_data.Value = new System.DateTime(2023, 3, 14, 8, 34, 14, 856);
            // 
            // f_data.ValueControl
            // 
            this.f_data.ValueControl.Checked = false;
            this.f_data.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_data.ValueControl.Enabled = false;
            this.f_data.ValueControl.Error = false;
            this.f_data.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_data.ValueControl.Location = new System.Drawing.Point(126, 2);
            this.f_data.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_data.ValueControl.Name = "adDate1";
            this.f_data.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_data.ValueControl.TabIndex = 2;
            this.f_data.ValueControl.Value = new System.DateTime(2023, 3, 14, 8, 34, 14, 856);
            this.f_data.ValueControl.Visible = false;
            // 
            // f_data.ValueDisabledControl
            // 
            this.f_data.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_data.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_data.ValueDisabledControl.EditValue = "14.03.2023 08:34";
            this.f_data.ValueDisabledControl.Error = false;
            this.f_data.ValueDisabledControl.LinkMode = false;
            this.f_data.ValueDisabledControl.Location = new System.Drawing.Point(127, 2);
            this.f_data.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_data.ValueDisabledControl.Name = "adText1";
            this.f_data.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_data.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_data.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_data.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_data.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_data.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_data.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_data.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_data.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_data.ValueDisabledControl.Size = new System.Drawing.Size(273, 21);
            this.f_data.ValueDisabledControl.TabIndex = 3;
            this.f_data.ValueDisabledControl.TextBack = "";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.c_PolaWlasne1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(807, 273);
            this.panel1.TabIndex = 1;
            // 
            // c_PolaWlasne1
            // 
            this.c_PolaWlasne1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c_PolaWlasne1.Location = new System.Drawing.Point(0, 0);
            this.c_PolaWlasne1.Name = "c_PolaWlasne1";
            this.c_PolaWlasne1.Size = new System.Drawing.Size(790, 332);
            this.c_PolaWlasne1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(817, 494);
            this.tableLayoutPanel2.TabIndex = 3;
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
            this.adGrupa1.Controls.Add(this.f_uwagi);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(3, 387);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(811, 104);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Uwagi";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // f_uwagi
            // 
            this.f_uwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi.Ekranowa = false;
            this.f_uwagi.EkranowaNieUkrywaj = false;
            this.f_uwagi.EkranowaTrybTabletu = false;
            this.f_uwagi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_uwagi.Location = new System.Drawing.Point(2, 24);
            this.f_uwagi.Multiline = true;
            this.f_uwagi.Name = "f_uwagi";
            this.f_uwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.f_uwagi.Size = new System.Drawing.Size(807, 78);
            this.f_uwagi.TabIndex = 0;
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa2.Controls.Add(this.panel1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 85);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(811, 299);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Pola pomiaru";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // Z_Pomiar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "Z_Pomiar";
            this.Size = new System.Drawing.Size(817, 494);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_pracownik.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stanowisko.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_stacja.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_data.ValueDisabledControl.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.adGrupa1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe.C_PolaWlasne c_PolaWlasne1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_pracownik;
        private adKontrolki.Layout.adPoleText2 f_stanowisko;
        private adKontrolki.Layout.adPoleText2 f_stacja;
        private adKontrolki.Layout.adPoleDate f_data;
        private adKontrolki.adTextBox f_uwagi;
        private adKontrolki.adGrupa adGrupa3;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa adGrupa2;
    }
}
