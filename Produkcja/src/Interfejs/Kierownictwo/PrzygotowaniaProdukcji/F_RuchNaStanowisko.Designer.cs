namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
	partial class F_RuchNaStanowisko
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_RuchNaStanowisko));
			this.adGrupa1 = new adKontrolki.adGrupa();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.f_stanowiska = new adKontrolki.Layout.adPoleList();
			this.f_utworzyl = new adKontrolki.Layout.adPoleText2();
			this.f_akceptowal = new adKontrolki.Layout.adPoleText2();
			this.f_dataUtworzenia = new adKontrolki.Layout.adPoleDate();
			this.f_dataAkceptacji = new adKontrolki.Layout.adPoleDate();
			this.f_status = new adKontrolki.Layout.adPoleText2();
			this.f_rodzaj = new adKontrolki.Layout.adPoleText2();
			this.f_pracownik = new adKontrolki.Layout.adPoleText2();
			this.f_dokument = new adKontrolki.Layout.adPoleText2();
			this.f_montaz = new adKontrolki.Layout.adPoleText2();
			this.f_wp = new adKontrolki.Layout.adPoleText2();
			this.f_uwagi = new adKontrolki.Layout.adPoleText2();
			this.adGrupa2 = new adKontrolki.adGrupa();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.f_dopelnij = new DevExpress.XtraEditors.SimpleButton();
			this.f_dodajPozycje = new DevExpress.XtraEditors.SimpleButton();
			this.f_usunPozycje = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
			this.f_ZapiszIWydaj = new DevExpress.XtraEditors.SimpleButton();
			this.f_tylkoZapisz = new DevExpress.XtraEditors.SimpleButton();
			this.f_masowe = new Produkcja.Interfejs.Kontrolki.adDoubleGridView();
			this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column20 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column22 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
			this.adGrupa1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_utworzyl.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_akceptowal.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_status.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_pracownik.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_dokument.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_montaz.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_wp.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_uwagi.ValueControl.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
			this.adGrupa2.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_masowe)).BeginInit();
			this.SuspendLayout();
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
			this.adGrupa1.Location = new System.Drawing.Point(0, 0);
			this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.adGrupa1.Name = "adGrupa1";
			this.adGrupa1.Size = new System.Drawing.Size(1184, 561);
			this.adGrupa1.TabIndex = 1;
			this.adGrupa1.Text = "Wydanie na Stanowisko";
			this.adGrupa1.Zwiniety = false;
			this.adGrupa1.ZwinOdwrotneIkony = false;
			this.adGrupa1.ZwinRozwin = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 131F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1180, 535);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanel2.Controls.Add(this.f_stanowiska, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.f_utworzyl, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.f_akceptowal, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.f_dataUtworzenia, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.f_dataAkceptacji, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.f_status, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.f_rodzaj, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.f_pracownik, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.f_dokument, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.f_montaz, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.f_wp, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.f_uwagi, 0, 4);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 6;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1180, 131);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// f_stanowiska
			// 
			this.f_stanowiska.BackColor = System.Drawing.SystemColors.ControlDark;
			this.f_stanowiska.Caption = "Stanowisko pracownika:";
			// 
			// 
			// 
			this.f_stanowiska.CaptionControl.AutoSize = true;
			this.f_stanowiska.CaptionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_stanowiska.CaptionControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_stanowiska.CaptionControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_stanowiska.CaptionControl.ForeColor = System.Drawing.Color.Black;
			this.f_stanowiska.CaptionControl.Location = new System.Drawing.Point(3, 6);
			this.f_stanowiska.CaptionControl.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.f_stanowiska.CaptionControl.Name = "adCaption1";
			this.f_stanowiska.CaptionControl.Size = new System.Drawing.Size(146, 16);
			this.f_stanowiska.CaptionControl.TabIndex = 1;
			this.f_stanowiska.CaptionControl.Text = "Stanowisko pracownika:";
			this.f_stanowiska.CaptionWidth = 150F;
			this.tableLayoutPanel2.SetColumnSpan(this.f_stanowiska, 2);
			this.f_stanowiska.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_stanowiska.Error = false;
			this.f_stanowiska.Location = new System.Drawing.Point(1, 1);
			this.f_stanowiska.Margin = new System.Windows.Forms.Padding(0);
			this.f_stanowiska.Name = "f_stanowiska";
			this.f_stanowiska.OddRow = false;
			this.f_stanowiska.ReadOnly = false;
			this.f_stanowiska.Size = new System.Drawing.Size(784, 25);
			this.f_stanowiska.TabIndex = 0;
			this.f_stanowiska.Value = null;
			// 
			// 
			// 
			this.f_stanowiska.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_stanowiska.ValueControl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.f_stanowiska.ValueControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.f_stanowiska.ValueControl.Error = false;
			this.f_stanowiska.ValueControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_stanowiska.ValueControl.FormattingEnabled = true;
			this.f_stanowiska.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_stanowiska.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_stanowiska.ValueControl.Name = "adList1";
			this.f_stanowiska.ValueControl.Size = new System.Drawing.Size(630, 21);
			this.f_stanowiska.ValueControl.TabIndex = 2;
			this.f_stanowiska.ValueControl.SelectedIndexChanged += new System.EventHandler(this.f_stanowiska_ValueControl_SelectedIndexChanged);
			this.f_stanowiska.Load += new System.EventHandler(this.f_stanowiska_Load);
			// 
			// f_utworzyl
			// 
			this.f_utworzyl.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_utworzyl.Caption = "Utworzone przez:";
			this.f_utworzyl.CaptionWidth = 150F;
			this.f_utworzyl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_utworzyl.Error = false;
			this.f_utworzyl.LinkMode = false;
			this.f_utworzyl.Location = new System.Drawing.Point(786, 27);
			this.f_utworzyl.Margin = new System.Windows.Forms.Padding(0);
			this.f_utworzyl.Name = "f_utworzyl";
			this.f_utworzyl.OddRow = true;
			this.f_utworzyl.ReadOnly = true;
			this.f_utworzyl.Size = new System.Drawing.Size(393, 25);
			this.f_utworzyl.TabIndex = 4;
			this.f_utworzyl.TextBack = "";
			this.f_utworzyl.TylkoCyfry = false;
			this.f_utworzyl.Value = "";
			// 
			// 
			// 
			this.f_utworzyl.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_utworzyl.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_utworzyl.ValueControl.EditValue = "";
			this.f_utworzyl.ValueControl.Error = false;
			this.f_utworzyl.ValueControl.LinkMode = false;
			this.f_utworzyl.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_utworzyl.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_utworzyl.ValueControl.Name = "adText21";
			this.f_utworzyl.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_utworzyl.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this.f_utworzyl.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_utworzyl.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.f_utworzyl.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_utworzyl.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_utworzyl.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_utworzyl.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_utworzyl.ValueControl.Properties.AutoHeight = false;
			this.f_utworzyl.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_utworzyl.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_utworzyl.ValueControl.Properties.ReadOnly = true;
			this.f_utworzyl.ValueControl.Size = new System.Drawing.Size(239, 21);
			this.f_utworzyl.ValueControl.TabIndex = 2;
			this.f_utworzyl.ValueControl.TextBack = "";
			// 
			// f_akceptowal
			// 
			this.f_akceptowal.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_akceptowal.Caption = "Akceptowane przez:";
			this.f_akceptowal.CaptionWidth = 150F;
			this.f_akceptowal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_akceptowal.Error = false;
			this.f_akceptowal.LinkMode = false;
			this.f_akceptowal.Location = new System.Drawing.Point(786, 53);
			this.f_akceptowal.Margin = new System.Windows.Forms.Padding(0);
			this.f_akceptowal.Name = "f_akceptowal";
			this.f_akceptowal.OddRow = false;
			this.f_akceptowal.ReadOnly = true;
			this.f_akceptowal.Size = new System.Drawing.Size(393, 25);
			this.f_akceptowal.TabIndex = 6;
			this.f_akceptowal.TextBack = "";
			this.f_akceptowal.TylkoCyfry = false;
			this.f_akceptowal.Value = "";
			// 
			// 
			// 
			this.f_akceptowal.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_akceptowal.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_akceptowal.ValueControl.EditValue = "";
			this.f_akceptowal.ValueControl.Error = false;
			this.f_akceptowal.ValueControl.LinkMode = false;
			this.f_akceptowal.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_akceptowal.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_akceptowal.ValueControl.Name = "adText21";
			this.f_akceptowal.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_akceptowal.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this.f_akceptowal.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_akceptowal.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.f_akceptowal.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_akceptowal.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_akceptowal.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_akceptowal.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_akceptowal.ValueControl.Properties.AutoHeight = false;
			this.f_akceptowal.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_akceptowal.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_akceptowal.ValueControl.Properties.ReadOnly = true;
			this.f_akceptowal.ValueControl.Size = new System.Drawing.Size(239, 21);
			this.f_akceptowal.ValueControl.TabIndex = 2;
			this.f_akceptowal.ValueControl.TextBack = "";
			// 
			// f_dataUtworzenia
			// 
			this.f_dataUtworzenia.BackColor = System.Drawing.SystemColors.ControlDark;
			this.f_dataUtworzenia.Caption = "Data utworzenia:";
			this.f_dataUtworzenia.CaptionWidth = 150F;
			this.f_dataUtworzenia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_dataUtworzenia.Error = false;
			this.f_dataUtworzenia.Format = "dd.MM.yyyy HH:mm";
			this.f_dataUtworzenia.Location = new System.Drawing.Point(393, 27);
			this.f_dataUtworzenia.Margin = new System.Windows.Forms.Padding(0);
			this.f_dataUtworzenia.Name = "f_dataUtworzenia";
			this.f_dataUtworzenia.OddRow = true;
			this.f_dataUtworzenia.ReadOnly = true;
			this.f_dataUtworzenia.Size = new System.Drawing.Size(392, 25);
			this.f_dataUtworzenia.TabIndex = 3;
			this.f_dataUtworzenia.Value = new System.DateTime(2018, 9, 11, 20, 30, 1, 561);
			// 
			// 
			// 
			this.f_dataUtworzenia.ValueControl.Checked = false;
			this.f_dataUtworzenia.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_dataUtworzenia.ValueControl.Enabled = false;
			this.f_dataUtworzenia.ValueControl.Error = false;
			this.f_dataUtworzenia.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_dataUtworzenia.ValueControl.Location = new System.Drawing.Point(151, 2);
			this.f_dataUtworzenia.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
			this.f_dataUtworzenia.ValueControl.Name = "adDate1";
			this.f_dataUtworzenia.ValueControl.Size = new System.Drawing.Size(1, 21);
			this.f_dataUtworzenia.ValueControl.TabIndex = 2;
			this.f_dataUtworzenia.ValueControl.Value = new System.DateTime(2018, 9, 11, 20, 30, 1, 561);
			this.f_dataUtworzenia.ValueControl.Visible = false;
			// 
			// f_dataAkceptacji
			// 
			this.f_dataAkceptacji.BackColor = System.Drawing.SystemColors.ControlDark;
			this.f_dataAkceptacji.Caption = "Data akceptacji:";
			this.f_dataAkceptacji.CaptionWidth = 150F;
			this.f_dataAkceptacji.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_dataAkceptacji.Error = false;
			this.f_dataAkceptacji.Format = "dd.MM.yyyy HH:mm";
			this.f_dataAkceptacji.Location = new System.Drawing.Point(393, 53);
			this.f_dataAkceptacji.Margin = new System.Windows.Forms.Padding(0);
			this.f_dataAkceptacji.Name = "f_dataAkceptacji";
			this.f_dataAkceptacji.OddRow = false;
			this.f_dataAkceptacji.ReadOnly = true;
			this.f_dataAkceptacji.Size = new System.Drawing.Size(392, 25);
			this.f_dataAkceptacji.TabIndex = 5;
			this.f_dataAkceptacji.Value = new System.DateTime(2018, 9, 11, 20, 30, 14, 858);
			// 
			// 
			// 
			this.f_dataAkceptacji.ValueControl.Checked = false;
			this.f_dataAkceptacji.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_dataAkceptacji.ValueControl.Enabled = false;
			this.f_dataAkceptacji.ValueControl.Error = false;
			this.f_dataAkceptacji.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_dataAkceptacji.ValueControl.Location = new System.Drawing.Point(151, 2);
			this.f_dataAkceptacji.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
			this.f_dataAkceptacji.ValueControl.Name = "adDate1";
			this.f_dataAkceptacji.ValueControl.Size = new System.Drawing.Size(1, 21);
			this.f_dataAkceptacji.ValueControl.TabIndex = 2;
			this.f_dataAkceptacji.ValueControl.Value = new System.DateTime(2018, 9, 11, 20, 30, 14, 858);
			this.f_dataAkceptacji.ValueControl.Visible = false;
			// 
			// f_status
			// 
			this.f_status.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_status.Caption = "Status:";
			this.f_status.CaptionWidth = 150F;
			this.f_status.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_status.Error = false;
			this.f_status.LinkMode = false;
			this.f_status.Location = new System.Drawing.Point(1, 53);
			this.f_status.Margin = new System.Windows.Forms.Padding(0);
			this.f_status.Name = "f_status";
			this.f_status.OddRow = false;
			this.f_status.ReadOnly = true;
			this.f_status.Size = new System.Drawing.Size(391, 25);
			this.f_status.TabIndex = 1;
			this.f_status.TextBack = "";
			this.f_status.TylkoCyfry = false;
			this.f_status.Value = "";
			// 
			// 
			// 
			this.f_status.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_status.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_status.ValueControl.EditValue = "";
			this.f_status.ValueControl.Error = false;
			this.f_status.ValueControl.LinkMode = false;
			this.f_status.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_status.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_status.ValueControl.Name = "adText21";
			this.f_status.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_status.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this.f_status.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_status.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.f_status.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_status.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_status.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_status.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_status.ValueControl.Properties.AutoHeight = false;
			this.f_status.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_status.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_status.ValueControl.Properties.ReadOnly = true;
			this.f_status.ValueControl.Size = new System.Drawing.Size(237, 21);
			this.f_status.ValueControl.TabIndex = 2;
			this.f_status.ValueControl.TextBack = "";
			// 
			// f_rodzaj
			// 
			this.f_rodzaj.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_rodzaj.Caption = "Rodzaj:";
			this.f_rodzaj.CaptionWidth = 150F;
			this.f_rodzaj.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_rodzaj.Error = false;
			this.f_rodzaj.LinkMode = false;
			this.f_rodzaj.Location = new System.Drawing.Point(1, 27);
			this.f_rodzaj.Margin = new System.Windows.Forms.Padding(0);
			this.f_rodzaj.Name = "f_rodzaj";
			this.f_rodzaj.OddRow = true;
			this.f_rodzaj.ReadOnly = true;
			this.f_rodzaj.Size = new System.Drawing.Size(391, 25);
			this.f_rodzaj.TabIndex = 2;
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
			this.f_rodzaj.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_rodzaj.ValueControl.Properties.ReadOnly = true;
			this.f_rodzaj.ValueControl.Size = new System.Drawing.Size(237, 21);
			this.f_rodzaj.ValueControl.TabIndex = 2;
			this.f_rodzaj.ValueControl.TextBack = "";
			// 
			// f_pracownik
			// 
			this.f_pracownik.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_pracownik.Caption = "Pracownik:";
			this.f_pracownik.CaptionWidth = 150F;
			this.f_pracownik.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_pracownik.Error = false;
			this.f_pracownik.LinkMode = false;
			this.f_pracownik.Location = new System.Drawing.Point(786, 1);
			this.f_pracownik.Margin = new System.Windows.Forms.Padding(0);
			this.f_pracownik.Name = "f_pracownik";
			this.f_pracownik.OddRow = false;
			this.f_pracownik.ReadOnly = true;
			this.f_pracownik.Size = new System.Drawing.Size(393, 25);
			this.f_pracownik.TabIndex = 7;
			this.f_pracownik.TextBack = "";
			this.f_pracownik.TylkoCyfry = false;
			this.f_pracownik.Value = "";
			// 
			// 
			// 
			this.f_pracownik.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_pracownik.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_pracownik.ValueControl.EditValue = "";
			this.f_pracownik.ValueControl.Error = false;
			this.f_pracownik.ValueControl.LinkMode = false;
			this.f_pracownik.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_pracownik.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_pracownik.ValueControl.Name = "adText21";
			this.f_pracownik.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_pracownik.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this.f_pracownik.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_pracownik.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.f_pracownik.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_pracownik.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_pracownik.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_pracownik.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_pracownik.ValueControl.Properties.AutoHeight = false;
			this.f_pracownik.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_pracownik.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_pracownik.ValueControl.Properties.ReadOnly = true;
			this.f_pracownik.ValueControl.Size = new System.Drawing.Size(239, 21);
			this.f_pracownik.ValueControl.TabIndex = 2;
			this.f_pracownik.ValueControl.TextBack = "";
			// 
			// f_dokument
			// 
			this.f_dokument.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_dokument.Caption = "Dokument:";
			this.f_dokument.CaptionWidth = 150F;
			this.f_dokument.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_dokument.Error = false;
			this.f_dokument.LinkMode = false;
			this.f_dokument.Location = new System.Drawing.Point(1, 79);
			this.f_dokument.Margin = new System.Windows.Forms.Padding(0);
			this.f_dokument.Name = "f_dokument";
			this.f_dokument.OddRow = true;
			this.f_dokument.ReadOnly = true;
			this.f_dokument.Size = new System.Drawing.Size(391, 25);
			this.f_dokument.TabIndex = 8;
			this.f_dokument.TextBack = "";
			this.f_dokument.TylkoCyfry = false;
			this.f_dokument.Value = "";
			// 
			// 
			// 
			this.f_dokument.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_dokument.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_dokument.ValueControl.EditValue = "";
			this.f_dokument.ValueControl.Error = false;
			this.f_dokument.ValueControl.LinkMode = false;
			this.f_dokument.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_dokument.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_dokument.ValueControl.Name = "adText21";
			this.f_dokument.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_dokument.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this.f_dokument.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_dokument.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.f_dokument.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_dokument.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_dokument.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_dokument.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_dokument.ValueControl.Properties.AutoHeight = false;
			this.f_dokument.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_dokument.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_dokument.ValueControl.Properties.ReadOnly = true;
			this.f_dokument.ValueControl.Size = new System.Drawing.Size(237, 21);
			this.f_dokument.ValueControl.TabIndex = 2;
			this.f_dokument.ValueControl.TextBack = "";
			// 
			// f_montaz
			// 
			this.f_montaz.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_montaz.Caption = "Montaż:";
			this.f_montaz.CaptionWidth = 150F;
			this.f_montaz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_montaz.Error = false;
			this.f_montaz.LinkMode = false;
			this.f_montaz.Location = new System.Drawing.Point(393, 79);
			this.f_montaz.Margin = new System.Windows.Forms.Padding(0);
			this.f_montaz.Name = "f_montaz";
			this.f_montaz.OddRow = true;
			this.f_montaz.ReadOnly = true;
			this.f_montaz.Size = new System.Drawing.Size(392, 25);
			this.f_montaz.TabIndex = 9;
			this.f_montaz.TextBack = "";
			this.f_montaz.TylkoCyfry = false;
			this.f_montaz.Value = "";
			// 
			// 
			// 
			this.f_montaz.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_montaz.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_montaz.ValueControl.EditValue = "";
			this.f_montaz.ValueControl.Error = false;
			this.f_montaz.ValueControl.LinkMode = false;
			this.f_montaz.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_montaz.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_montaz.ValueControl.Name = "adText21";
			this.f_montaz.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_montaz.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this.f_montaz.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_montaz.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.f_montaz.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_montaz.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_montaz.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_montaz.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_montaz.ValueControl.Properties.AutoHeight = false;
			this.f_montaz.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_montaz.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_montaz.ValueControl.Properties.ReadOnly = true;
			this.f_montaz.ValueControl.Size = new System.Drawing.Size(238, 21);
			this.f_montaz.ValueControl.TabIndex = 2;
			this.f_montaz.ValueControl.TextBack = "";
			// 
			// f_wp
			// 
			this.f_wp.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_wp.Caption = "Wynik produkcji:";
			this.f_wp.CaptionWidth = 150F;
			this.f_wp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_wp.Error = false;
			this.f_wp.LinkMode = false;
			this.f_wp.Location = new System.Drawing.Point(786, 79);
			this.f_wp.Margin = new System.Windows.Forms.Padding(0);
			this.f_wp.Name = "f_wp";
			this.f_wp.OddRow = true;
			this.f_wp.ReadOnly = true;
			this.f_wp.Size = new System.Drawing.Size(393, 25);
			this.f_wp.TabIndex = 10;
			this.f_wp.TextBack = "";
			this.f_wp.TylkoCyfry = false;
			this.f_wp.Value = "";
			// 
			// 
			// 
			this.f_wp.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_wp.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_wp.ValueControl.EditValue = "";
			this.f_wp.ValueControl.Error = false;
			this.f_wp.ValueControl.LinkMode = false;
			this.f_wp.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_wp.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_wp.ValueControl.Name = "adText21";
			this.f_wp.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
			this.f_wp.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
			this.f_wp.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_wp.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.f_wp.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_wp.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_wp.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_wp.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_wp.ValueControl.Properties.AutoHeight = false;
			this.f_wp.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_wp.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_wp.ValueControl.Properties.ReadOnly = true;
			this.f_wp.ValueControl.Size = new System.Drawing.Size(239, 21);
			this.f_wp.ValueControl.TabIndex = 2;
			this.f_wp.ValueControl.TextBack = "";
			// 
			// f_uwagi
			// 
			this.f_uwagi.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_uwagi.Caption = "Uwagi:";
			this.f_uwagi.CaptionWidth = 150F;
			this.tableLayoutPanel2.SetColumnSpan(this.f_uwagi, 3);
			this.f_uwagi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_uwagi.Error = false;
			this.f_uwagi.LinkMode = false;
			this.f_uwagi.Location = new System.Drawing.Point(1, 105);
			this.f_uwagi.Margin = new System.Windows.Forms.Padding(0);
			this.f_uwagi.Name = "f_uwagi";
			this.f_uwagi.OddRow = false;
			this.f_uwagi.ReadOnly = false;
			this.f_uwagi.Size = new System.Drawing.Size(1178, 25);
			this.f_uwagi.TabIndex = 11;
			this.f_uwagi.TextBack = "";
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
			this.f_uwagi.ValueControl.Location = new System.Drawing.Point(152, 2);
			this.f_uwagi.ValueControl.Margin = new System.Windows.Forms.Padding(1);
			this.f_uwagi.ValueControl.Name = "adText21";
			this.f_uwagi.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.f_uwagi.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
			this.f_uwagi.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
			this.f_uwagi.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.f_uwagi.ValueControl.Properties.Appearance.Options.UseBackColor = true;
			this.f_uwagi.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
			this.f_uwagi.ValueControl.Properties.Appearance.Options.UseFont = true;
			this.f_uwagi.ValueControl.Properties.Appearance.Options.UseForeColor = true;
			this.f_uwagi.ValueControl.Properties.AutoHeight = false;
			this.f_uwagi.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_uwagi.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
			this.f_uwagi.ValueControl.Size = new System.Drawing.Size(1024, 21);
			this.f_uwagi.ValueControl.TabIndex = 2;
			this.f_uwagi.ValueControl.TextBack = "";
			// 
			// adGrupa2
			// 
			this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGrupa2.Appearance.Options.UseBackColor = true;
			this.adGrupa2.Appearance.Options.UseFont = true;
			this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
			this.adGrupa2.AppearanceCaption.Options.UseFont = true;
			this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
			this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
			this.adGrupa2.Controls.Add(this.tableLayoutPanel4);
			this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adGrupa2.HasloWiki = "";
			this.adGrupa2.Location = new System.Drawing.Point(3, 134);
			this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.adGrupa2.Name = "adGrupa2";
			this.adGrupa2.Size = new System.Drawing.Size(1174, 343);
			this.adGrupa2.TabIndex = 1;
			this.adGrupa2.Text = "Elementy masowe";
			this.adGrupa2.Zwiniety = false;
			this.adGrupa2.ZwinOdwrotneIkony = false;
			this.adGrupa2.ZwinRozwin = false;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.f_masowe, 0, 0);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(2, 24);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(1170, 317);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 3;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this.tableLayoutPanel5.Controls.Add(this.f_dopelnij, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.f_dodajPozycje, 2, 0);
			this.tableLayoutPanel5.Controls.Add(this.f_usunPozycje, 1, 0);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 270);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 1;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(1164, 44);
			this.tableLayoutPanel5.TabIndex = 0;
			// 
			// f_dopelnij
			// 
			this.f_dopelnij.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_dopelnij.Appearance.Options.UseFont = true;
			this.f_dopelnij.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_dopelnij.Image = global::Produkcja.Properties.Resources.Business_Package_icon;
			this.f_dopelnij.Location = new System.Drawing.Point(567, 3);
			this.f_dopelnij.Name = "f_dopelnij";
			this.f_dopelnij.Size = new System.Drawing.Size(194, 38);
			this.f_dopelnij.TabIndex = 14;
			this.f_dopelnij.Text = "Dopełnij wszystkie ilości";
			this.f_dopelnij.Click += new System.EventHandler(this.f_dopelnij_Click);
			// 
			// f_dodajPozycje
			// 
			this.f_dodajPozycje.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_dodajPozycje.Appearance.Options.UseFont = true;
			this.f_dodajPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_dodajPozycje.Image = global::Produkcja.Properties.Resources.Add24;
			this.f_dodajPozycje.Location = new System.Drawing.Point(967, 3);
			this.f_dodajPozycje.Name = "f_dodajPozycje";
			this.f_dodajPozycje.Size = new System.Drawing.Size(194, 38);
			this.f_dodajPozycje.TabIndex = 13;
			this.f_dodajPozycje.Text = "&Dodaj pozycje";
			this.f_dodajPozycje.Click += new System.EventHandler(this.f_dodajPozycje_Click);
			// 
			// f_usunPozycje
			// 
			this.f_usunPozycje.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_usunPozycje.Appearance.Options.UseFont = true;
			this.f_usunPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_usunPozycje.Image = global::Produkcja.Properties.Resources.delete;
			this.f_usunPozycje.Location = new System.Drawing.Point(767, 3);
			this.f_usunPozycje.Name = "f_usunPozycje";
			this.f_usunPozycje.Size = new System.Drawing.Size(194, 38);
			this.f_usunPozycje.TabIndex = 13;
			this.f_usunPozycje.Text = "Usuń pozycję";
			this.f_usunPozycje.Click += new System.EventHandler(this.f_usunPozycje_Click);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 255F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
			this.tableLayoutPanel3.Controls.Add(this.f_anuluj, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.f_ZapiszIWydaj, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.f_tylkoZapisz, 1, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 483);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(1174, 49);
			this.tableLayoutPanel3.TabIndex = 2;
			// 
			// f_anuluj
			// 
			this.f_anuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_anuluj.Appearance.Options.UseFont = true;
			this.f_anuluj.Image = global::Produkcja.Properties.Resources.delete;
			this.f_anuluj.Location = new System.Drawing.Point(3, 3);
			this.f_anuluj.Name = "f_anuluj";
			this.f_anuluj.Size = new System.Drawing.Size(224, 43);
			this.f_anuluj.TabIndex = 14;
			this.f_anuluj.Text = "&Anuluj to wydanie";
			this.f_anuluj.Visible = false;
			// 
			// f_ZapiszIWydaj
			// 
			this.f_ZapiszIWydaj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_ZapiszIWydaj.Appearance.Options.UseFont = true;
			this.f_ZapiszIWydaj.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_ZapiszIWydaj.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
			this.f_ZapiszIWydaj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.f_ZapiszIWydaj.Location = new System.Drawing.Point(947, 3);
			this.f_ZapiszIWydaj.Name = "f_ZapiszIWydaj";
			this.f_ZapiszIWydaj.Size = new System.Drawing.Size(224, 43);
			this.f_ZapiszIWydaj.TabIndex = 13;
			this.f_ZapiszIWydaj.Text = "&Zapisz i wydaj";
			this.f_ZapiszIWydaj.Click += new System.EventHandler(this.f_ZapiszIWydaj_Click);
			// 
			// f_tylkoZapisz
			// 
			this.f_tylkoZapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_tylkoZapisz.Appearance.Options.UseFont = true;
			this.f_tylkoZapisz.Dock = System.Windows.Forms.DockStyle.Right;
			this.f_tylkoZapisz.Image = global::Produkcja.Properties.Resources.save_icon;
			this.f_tylkoZapisz.Location = new System.Drawing.Point(717, 3);
			this.f_tylkoZapisz.Name = "f_tylkoZapisz";
			this.f_tylkoZapisz.Size = new System.Drawing.Size(224, 43);
			this.f_tylkoZapisz.TabIndex = 13;
			this.f_tylkoZapisz.Text = "&Tylko zapisz";
			this.f_tylkoZapisz.Visible = false;
			// 
			// f_masowe
			// 
			this.f_masowe.AllowUserToAddRows = false;
			this.f_masowe.AllowUserToDeleteRows = false;
			this.f_masowe.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.f_masowe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.f_masowe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.f_masowe.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.f_masowe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.f_masowe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.f_masowe.ColumnHeadersHeight = 36;
			this.f_masowe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.f_masowe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column14,
			this.Column15,
			this.Column16,
			this.Column17,
			this.Column18,
			this.Column19,
			this.Column20,
			this.Column21,
			this.Column22,
			this.Column1,
			this.Column23});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.f_masowe.DefaultCellStyle = dataGridViewCellStyle3;
			this.f_masowe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_masowe.Location = new System.Drawing.Point(3, 3);
			this.f_masowe.Name = "f_masowe";
			this.f_masowe.RowHeadersWidth = 18;
			this.f_masowe.RowTemplate.Height = 33;
			this.f_masowe.Size = new System.Drawing.Size(1164, 261);
			this.f_masowe.TabIndex = 1;
			this.f_masowe.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_masowe_CellContentClick);
			this.f_masowe.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_masowe_CellValueChanged);
			// 
			// Column14
			// 
			this.Column14.HeaderText = "Pozycja";
			this.Column14.Name = "Column14";
			this.Column14.ReadOnly = true;
			this.Column14.Visible = false;
			// 
			// Column15
			// 
			this.Column15.FillWeight = 200F;
			this.Column15.HeaderText = "Symbol | Nazwa";
			this.Column15.Name = "Column15";
			this.Column15.ReadOnly = true;
			// 
			// Column16
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Column16.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column16.FillWeight = 125F;
			this.Column16.HeaderText = "Stan na Stanowisku | Stan na magazyn mag";
			this.Column16.Name = "Column16";
			this.Column16.ReadOnly = true;
			// 
			// Column17
			// 
			this.Column17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column17.FillWeight = 40F;
			this.Column17.HeaderText = "Jm";
			this.Column17.Name = "Column17";
			this.Column17.ReadOnly = true;
			this.Column17.Width = 40;
			// 
			// Column18
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Column18.DefaultCellStyle = dataGridViewCellStyle5;
			this.Column18.HeaderText = "Stan min. | Stan max.";
			this.Column18.Name = "Column18";
			this.Column18.ReadOnly = true;
			// 
			// Column19
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Column19.DefaultCellStyle = dataGridViewCellStyle6;
			this.Column19.HeaderText = "Brakuje";
			this.Column19.Name = "Column19";
			this.Column19.ReadOnly = true;
			// 
			// Column20
			// 
			this.Column20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column20.FillWeight = 35F;
			this.Column20.HeaderText = " ";
			this.Column20.Name = "Column20";
			this.Column20.ReadOnly = true;
			this.Column20.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column20.Width = 35;
			// 
			// Column21
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle7.Format = "N3";
			dataGridViewCellStyle7.NullValue = null;
			this.Column21.DefaultCellStyle = dataGridViewCellStyle7;
			this.Column21.FillWeight = 80F;
			this.Column21.HeaderText = "Ilość";
			this.Column21.Name = "Column21";
			// 
			// Column22
			// 
			this.Column22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column22.FillWeight = 35F;
			this.Column22.HeaderText = " ";
			this.Column22.Name = "Column22";
			this.Column22.ReadOnly = true;
			this.Column22.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column22.Width = 35;
			// 
			// Column1
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "N3";
			dataGridViewCellStyle8.NullValue = null;
			this.Column1.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column1.FillWeight = 80F;
			this.Column1.HeaderText = "Masa kg";
			this.Column1.Name = "Column1";
			// 
			// Column23
			// 
			this.Column23.HeaderText = "Kod dostawy";
			this.Column23.Name = "Column23";
			// 
			// F_RuchNaStanowisko
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1184, 561);
			this.Controls.Add(this.adGrupa1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "F_RuchNaStanowisko";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ruch na Stanowisko";
			((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
			this.adGrupa1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_utworzyl.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_akceptowal.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_status.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_pracownik.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_dokument.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_montaz.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_wp.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_uwagi.ValueControl.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
			this.adGrupa2.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_masowe)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private adKontrolki.adGrupa adGrupa1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private adKontrolki.Layout.adPoleList f_stanowiska;
		private adKontrolki.Layout.adPoleText2 f_utworzyl;
		private adKontrolki.Layout.adPoleText2 f_akceptowal;
		private adKontrolki.Layout.adPoleDate f_dataUtworzenia;
		private adKontrolki.Layout.adPoleDate f_dataAkceptacji;
		private adKontrolki.Layout.adPoleText2 f_status;
		private adKontrolki.Layout.adPoleText2 f_rodzaj;
		private adKontrolki.Layout.adPoleText2 f_pracownik;
		private adKontrolki.Layout.adPoleText2 f_dokument;
		private adKontrolki.Layout.adPoleText2 f_montaz;
		private adKontrolki.Layout.adPoleText2 f_wp;
		private adKontrolki.Layout.adPoleText2 f_uwagi;
		private adKontrolki.adGrupa adGrupa2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private Produkcja.Interfejs.Kontrolki.adDoubleGridView f_masowe;
		private DevExpress.XtraEditors.SimpleButton f_dopelnij;
		private DevExpress.XtraEditors.SimpleButton f_dodajPozycje;
		private DevExpress.XtraEditors.SimpleButton f_usunPozycje;
		private DevExpress.XtraEditors.SimpleButton f_anuluj;
		private DevExpress.XtraEditors.SimpleButton f_tylkoZapisz;
		private DevExpress.XtraEditors.SimpleButton f_ZapiszIWydaj;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
		private System.Windows.Forms.DataGridViewButtonColumn Column20;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
		private System.Windows.Forms.DataGridViewButtonColumn Column22;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
	}
}
