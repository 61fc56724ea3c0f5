namespace Produkcja.Interfejs.Pracownicza
{
    partial class F_DodajPaleteWyjscia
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_DodajPaleteWyjscia));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_dodaj = new System.Windows.Forms.Button();
            this.f_usun = new System.Windows.Forms.Button();
            this.f_pozycje = new Produkcja.Interfejs.Kontrolki.adDoubleGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.f_pojemnosc = new adKontrolki.Layout.adPoleText2();
            this.f_suma = new adKontrolki.Layout.adPoleText2();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.panel2 = new System.Windows.Forms.Panel();
            this.f_PolaWlasne = new Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe.C_PolaWlasne();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.f_uwagi = new adKontrolki.adTextBox();
            this.adTileControl2 = new adKontrolki.adTileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.f_zapisz = new DevExpress.XtraEditors.TileItem();
            this.adTileControl3 = new adKontrolki.adTileControl();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.f_anuluj = new DevExpress.XtraEditors.TileItem();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_sposobPakowania = new adKontrolki.Layout.adPoleText2();
            this.f_kodDostawy = new adKontrolki.Layout.adPoleText2();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_symbol = new adKontrolki.Layout.adPoleText2();
            this.f_raportujacy = new adKontrolki.Layout.adPoleText2();
            this.f_dataUtworzenia = new adKontrolki.Layout.adPoleDate();
            this.panel1 = new System.Windows.Forms.Panel();
            this.f_pakowanie = new System.Windows.Forms.Button();
            this.f_zmien = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pojemnosc.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_suma.ValueControl.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).BeginInit();
            this.adGrupa4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_sposobPakowania.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodDostawy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_raportujacy.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataUtworzenia.ValueDisabledControl.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.Controls.Add(this.adXtraTabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.adTileControl2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.adTileControl3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1084, 661);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // adXtraTabControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.adXtraTabControl1, 3);
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Location = new System.Drawing.Point(0, 137);
            this.adXtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.adXtraTabControl1.Size = new System.Drawing.Size(1084, 404);
            this.adXtraTabControl1.TabIndex = 6;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.adGrupa3);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_ModularzeMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1078, 364);
            this.xtraTabPage1.Text = "Podział na części";
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa3.Controls.Add(this.tableLayoutPanel5);
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point(0, 0);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size(1078, 364);
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "Podział wykonanych części przez Pracowników";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tableLayoutPanel5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel4, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_pozycje, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.f_pojemnosc, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.f_suma, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1074, 338);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.f_dodaj, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.f_usun, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(953, 4);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(120, 270);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // f_dodaj
            // 
            this.f_dodaj.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_dodaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dodaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dodaj.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_dodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.f_dodaj.Location = new System.Drawing.Point(3, 3);
            this.f_dodaj.Name = "f_dodaj";
            this.f_dodaj.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.f_dodaj.Size = new System.Drawing.Size(114, 69);
            this.f_dodaj.TabIndex = 4;
            this.f_dodaj.Text = "Dodaj  ";
            this.f_dodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_dodaj.UseVisualStyleBackColor = false;
            this.f_dodaj.Click += new System.EventHandler(this.f_dodaj_Click);
            // 
            // f_usun
            // 
            this.f_usun.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_usun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_usun.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_usun.Image = global::Produkcja.Properties.Resources.delete;
            this.f_usun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.f_usun.Location = new System.Drawing.Point(3, 78);
            this.f_usun.Name = "f_usun";
            this.f_usun.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.f_usun.Size = new System.Drawing.Size(114, 69);
            this.f_usun.TabIndex = 4;
            this.f_usun.Text = "Usuń  ";
            this.f_usun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_usun.UseVisualStyleBackColor = false;
            this.f_usun.Click += new System.EventHandler(this.f_usun_Click);
            // 
            // f_pozycje
            // 
            this.f_pozycje.AllowUserToAddRows = false;
            this.f_pozycje.AllowUserToDeleteRows = false;
            this.f_pozycje.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pozycje.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.f_pozycje.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pozycje.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.f_pozycje.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.f_pozycje.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.f_pozycje.ColumnHeadersHeight = 40;
            this.f_pozycje.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.f_pozycje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            this.tableLayoutPanel5.SetColumnSpan(this.f_pozycje, 2);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.f_pozycje.DefaultCellStyle = dataGridViewCellStyle3;
            this.f_pozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozycje.Location = new System.Drawing.Point(2, 2);
            this.f_pozycje.Margin = new System.Windows.Forms.Padding(1);
            this.f_pozycje.Name = "f_pozycje";
            this.f_pozycje.RowHeadersWidth = 18;
            this.f_pozycje.RowTemplate.Height = 33;
            this.f_pozycje.Size = new System.Drawing.Size(949, 308);
            this.f_pozycje.TabIndex = 0;
            this.f_pozycje.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycje_CellClick);
            this.f_pozycje.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycje_CellEnter);
            this.f_pozycje.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycje_CellLeave);
            this.f_pozycje.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.f_pozycje_CellValueChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Część";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 180F;
            this.Column2.HeaderText = "Raportujący | Data wprowadzenia";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 180F;
            this.Column3.HeaderText = "Pracownik";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.FillWeight = 180F;
            this.Column4.HeaderText = "Uwagi";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Column5.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column5.FillWeight = 60F;
            this.Column5.HeaderText = " ";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Column6.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column6.HeaderText = "Ilość";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Column7.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column7.FillWeight = 60F;
            this.Column7.HeaderText = " ";
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column7.Width = 60;
            // 
            // f_pojemnosc
            // 
            this.f_pojemnosc.BackColor = System.Drawing.SystemColors.Control;
            this.f_pojemnosc.Caption = "Pojemność nominalna palety:";
            this.f_pojemnosc.CaptionWidth = 200F;
            this.f_pojemnosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pojemnosc.Error = false;
            this.f_pojemnosc.LinkMode = false;
            this.f_pojemnosc.Location = new System.Drawing.Point(1, 312);
            this.f_pojemnosc.Margin = new System.Windows.Forms.Padding(0);
            this.f_pojemnosc.Name = "f_pojemnosc";
            this.f_pojemnosc.OddRow = true;
            this.f_pojemnosc.Padding = new System.Windows.Forms.Padding(50, 0, 1, 0);
            this.f_pojemnosc.ReadOnly = true;
            this.f_pojemnosc.Size = new System.Drawing.Size(475, 25);
            this.f_pojemnosc.TabIndex = 5;
            this.f_pojemnosc.TextBack = "";
            this.f_pojemnosc.TylkoCyfry = false;
            this.f_pojemnosc.Value = "";
            // 
            // f_pojemnosc.ValueControl
            // 
            this.f_pojemnosc.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_pojemnosc.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pojemnosc.ValueControl.EditValue = "";
            this.f_pojemnosc.ValueControl.Error = false;
            this.f_pojemnosc.ValueControl.LinkMode = false;
            this.f_pojemnosc.ValueControl.Location = new System.Drawing.Point(202, 2);
            this.f_pojemnosc.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pojemnosc.ValueControl.Name = "adText21";
            this.f_pojemnosc.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_pojemnosc.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_pojemnosc.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_pojemnosc.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_pojemnosc.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_pojemnosc.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pojemnosc.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pojemnosc.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pojemnosc.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_pojemnosc.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_pojemnosc.ValueControl.Properties.AutoHeight = false;
            this.f_pojemnosc.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pojemnosc.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pojemnosc.ValueControl.Properties.ReadOnly = true;
            this.f_pojemnosc.ValueControl.Size = new System.Drawing.Size(220, 21);
            this.f_pojemnosc.ValueControl.TabIndex = 2;
            this.f_pojemnosc.ValueControl.TextBack = "";
            this.f_pojemnosc.Visible = false;
            // 
            // f_suma
            // 
            this.f_suma.BackColor = System.Drawing.SystemColors.Control;
            this.f_suma.Caption = "Suma:";
            this.f_suma.CaptionWidth = 100F;
            this.f_suma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_suma.Error = false;
            this.f_suma.LinkMode = false;
            this.f_suma.Location = new System.Drawing.Point(477, 312);
            this.f_suma.Margin = new System.Windows.Forms.Padding(0);
            this.f_suma.Name = "f_suma";
            this.f_suma.OddRow = true;
            this.f_suma.Padding = new System.Windows.Forms.Padding(150, 0, 1, 0);
            this.f_suma.ReadOnly = true;
            this.f_suma.Size = new System.Drawing.Size(475, 25);
            this.f_suma.TabIndex = 3;
            this.f_suma.TextBack = "";
            this.f_suma.TylkoCyfry = false;
            this.f_suma.Value = "";
            // 
            // f_suma.ValueControl
            // 
            this.f_suma.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_suma.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_suma.ValueControl.EditValue = "";
            this.f_suma.ValueControl.Error = false;
            this.f_suma.ValueControl.LinkMode = false;
            this.f_suma.ValueControl.Location = new System.Drawing.Point(102, 2);
            this.f_suma.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_suma.ValueControl.Name = "adText21";
            this.f_suma.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_suma.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_suma.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_suma.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_suma.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_suma.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_suma.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_suma.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_suma.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_suma.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_suma.ValueControl.Properties.AutoHeight = false;
            this.f_suma.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_suma.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_suma.ValueControl.Properties.ReadOnly = true;
            this.f_suma.ValueControl.Size = new System.Drawing.Size(220, 21);
            this.f_suma.ValueControl.TabIndex = 2;
            this.f_suma.ValueControl.TextBack = "";
            this.f_suma.ValueControl.TextChanged += new System.EventHandler(this.f_suma_ValueControl_TextChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.adGrupa4);
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.PageEnabled = false;
            this.xtraTabPage2.PageVisible = false;
            this.xtraTabPage2.Size = new System.Drawing.Size(1078, 364);
            this.xtraTabPage2.Text = "Dane rozszerzone";
            // 
            // adGrupa4
            // 
            this.adGrupa4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = System.Drawing.Color.Olive;
            this.adGrupa4.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa4.CaptionKolor = adKontrolki.ZestawKolorow.Zolty;
            this.adGrupa4.Controls.Add(this.panel2);
            this.adGrupa4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new System.Drawing.Point(0, 0);
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new System.Drawing.Size(1078, 364);
            this.adGrupa4.TabIndex = 1;
            this.adGrupa4.Text = "Dane rozszerzone";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = false;
            this.adGrupa4.ZwinRozwin = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.f_PolaWlasne);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1074, 338);
            this.panel2.TabIndex = 1;
            // 
            // f_PolaWlasne
            // 
            this.f_PolaWlasne.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_PolaWlasne.Location = new System.Drawing.Point(0, 0);
            this.f_PolaWlasne.Name = "f_PolaWlasne";
            this.f_PolaWlasne.Size = new System.Drawing.Size(1074, 338);
            this.f_PolaWlasne.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.Appearance.Options.UseBackColor = true;
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl2.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl2.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.f_uwagi);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(221, 542);
            this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl2.Margin = new System.Windows.Forms.Padding(1);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(642, 118);
            this.groupControl2.TabIndex = 43;
            this.groupControl2.Text = "Uwagi";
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
            this.f_uwagi.Size = new System.Drawing.Size(638, 92);
            this.f_uwagi.TabIndex = 0;
            this.f_uwagi.Enter += new System.EventHandler(this.f_uwagi_Enter);
            this.f_uwagi.Leave += new System.EventHandler(this.f_uwagi_Leave);
            // 
            // adTileControl2
            // 
            this.adTileControl2.AllowDrag = false;
            this.adTileControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.adTileControl2.Groups.Add(this.tileGroup2);
            this.adTileControl2.IndentBetweenItems = 6;
            this.adTileControl2.ItemPadding = new System.Windows.Forms.Padding(10);
            this.adTileControl2.ItemSize = 100;
            this.adTileControl2.Location = new System.Drawing.Point(864, 541);
            this.adTileControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.adTileControl2.Name = "adTileControl2";
            this.adTileControl2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.adTileControl2.Size = new System.Drawing.Size(217, 120);
            this.adTileControl2.TabIndex = 6;
            this.adTileControl2.Text = "adTileControl1";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.f_zapisz);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = "tileGroup2";
            // 
            // f_zapisz
            // 
            this.f_zapisz.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_zapisz.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_zapisz.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_zapisz.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement1.Text = "Zapisz";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_zapisz.Elements.Add(tileItemElement1);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zapisz_ItemClick);
            this.f_zapisz.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zapisz_ItemPress);
            // 
            // adTileControl3
            // 
            this.adTileControl3.AllowDrag = false;
            this.adTileControl3.Groups.Add(this.tileGroup3);
            this.adTileControl3.IndentBetweenItems = 6;
            this.adTileControl3.ItemPadding = new System.Windows.Forms.Padding(10);
            this.adTileControl3.ItemSize = 100;
            this.adTileControl3.Location = new System.Drawing.Point(3, 541);
            this.adTileControl3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.adTileControl3.Name = "adTileControl3";
            this.adTileControl3.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.adTileControl3.Size = new System.Drawing.Size(217, 120);
            this.adTileControl3.TabIndex = 5;
            this.adTileControl3.Text = "adTileControl3";
            // 
            // tileGroup3
            // 
            this.tileGroup3.Items.Add(this.f_anuluj);
            this.tileGroup3.Name = "tileGroup3";
            this.tileGroup3.Text = "tileGroup1";
            // 
            // f_anuluj
            // 
            this.f_anuluj.AppearanceItem.Normal.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_anuluj.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.SteelBlue;
            this.f_anuluj.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_anuluj.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            tileItemElement2.Text = "Anuluj";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_anuluj.Elements.Add(tileItemElement2);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_anuluj_ItemClick);
            this.f_anuluj.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_anuluj_ItemPress);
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
            this.tableLayoutPanel1.SetColumnSpan(this.adGrupa1, 3);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(3, 3);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(1078, 131);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Wyrób";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.f_sposobPakowania, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_kodDostawy, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_symbol, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_raportujacy, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_dataUtworzenia, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1074, 105);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_sposobPakowania
            // 
            this.f_sposobPakowania.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_sposobPakowania.Caption = "Sposób pakowania:";
            this.f_sposobPakowania.CaptionWidth = 150F;
            this.f_sposobPakowania.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_sposobPakowania.Error = false;
            this.f_sposobPakowania.LinkMode = false;
            this.f_sposobPakowania.Location = new System.Drawing.Point(537, 53);
            this.f_sposobPakowania.Margin = new System.Windows.Forms.Padding(0);
            this.f_sposobPakowania.Name = "f_sposobPakowania";
            this.f_sposobPakowania.OddRow = false;
            this.f_sposobPakowania.ReadOnly = true;
            this.f_sposobPakowania.Size = new System.Drawing.Size(536, 25);
            this.f_sposobPakowania.TabIndex = 8;
            this.f_sposobPakowania.TextBack = "";
            this.f_sposobPakowania.TylkoCyfry = false;
            this.f_sposobPakowania.Value = "";
            // 
            // f_sposobPakowania.ValueControl
            // 
            this.f_sposobPakowania.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_sposobPakowania.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_sposobPakowania.ValueControl.EditValue = "";
            this.f_sposobPakowania.ValueControl.Error = false;
            this.f_sposobPakowania.ValueControl.LinkMode = false;
            this.f_sposobPakowania.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_sposobPakowania.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_sposobPakowania.ValueControl.Name = "adText21";
            this.f_sposobPakowania.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_sposobPakowania.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_sposobPakowania.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_sposobPakowania.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_sposobPakowania.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_sposobPakowania.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_sposobPakowania.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_sposobPakowania.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_sposobPakowania.ValueControl.Properties.AutoHeight = false;
            this.f_sposobPakowania.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_sposobPakowania.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_sposobPakowania.ValueControl.Properties.ReadOnly = true;
            this.f_sposobPakowania.ValueControl.Size = new System.Drawing.Size(382, 21);
            this.f_sposobPakowania.ValueControl.TabIndex = 2;
            this.f_sposobPakowania.ValueControl.TextBack = "";
            this.f_sposobPakowania.Visible = false;
            // 
            // f_kodDostawy
            // 
            this.f_kodDostawy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_kodDostawy.Caption = "Kod dostawy:";
            this.f_kodDostawy.CaptionWidth = 150F;
            this.f_kodDostawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodDostawy.Error = false;
            this.f_kodDostawy.LinkMode = false;
            this.f_kodDostawy.Location = new System.Drawing.Point(1, 53);
            this.f_kodDostawy.Margin = new System.Windows.Forms.Padding(0);
            this.f_kodDostawy.Name = "f_kodDostawy";
            this.f_kodDostawy.OddRow = false;
            this.f_kodDostawy.ReadOnly = false;
            this.f_kodDostawy.Size = new System.Drawing.Size(535, 25);
            this.f_kodDostawy.TabIndex = 3;
            this.f_kodDostawy.TextBack = "";
            this.f_kodDostawy.TylkoCyfry = false;
            this.f_kodDostawy.Value = "";
            // 
            // f_kodDostawy.ValueControl
            // 
            this.f_kodDostawy.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_kodDostawy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_kodDostawy.ValueControl.EditValue = "";
            this.f_kodDostawy.ValueControl.Error = false;
            this.f_kodDostawy.ValueControl.LinkMode = false;
            this.f_kodDostawy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_kodDostawy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_kodDostawy.ValueControl.Name = "adText21";
            this.f_kodDostawy.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_kodDostawy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_kodDostawy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_kodDostawy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_kodDostawy.ValueControl.Properties.AutoHeight = false;
            this.f_kodDostawy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kodDostawy.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_kodDostawy.ValueControl.Size = new System.Drawing.Size(381, 21);
            this.f_kodDostawy.ValueControl.TabIndex = 2;
            this.f_kodDostawy.ValueControl.TextBack = "";
            this.f_kodDostawy.ValueControl.Enter += new System.EventHandler(this.f_kodDostawy_ValueControl_Enter);
            this.f_kodDostawy.ValueControl.Leave += new System.EventHandler(this.f_kodDostawy_ValueControl_Leave);
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa towaru:";
            this.f_nazwa.CaptionWidth = 150F;
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new System.Drawing.Point(1, 27);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = true;
            this.f_nazwa.ReadOnly = true;
            this.f_nazwa.Size = new System.Drawing.Size(535, 25);
            this.f_nazwa.TabIndex = 2;
            this.f_nazwa.TextBack = "";
            this.f_nazwa.TylkoCyfry = false;
            this.f_nazwa.Value = "";
            // 
            // f_nazwa.ValueControl
            // 
            this.f_nazwa.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_nazwa.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.ValueControl.EditValue = "";
            this.f_nazwa.ValueControl.Error = false;
            this.f_nazwa.ValueControl.LinkMode = false;
            this.f_nazwa.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwa.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwa.ValueControl.Name = "adText21";
            this.f_nazwa.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_nazwa.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwa.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa.ValueControl.Properties.ReadOnly = true;
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size(381, 21);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_symbol
            // 
            this.f_symbol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol.Caption = "Symbol towaru:";
            this.f_symbol.CaptionWidth = 150F;
            this.f_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.Error = false;
            this.f_symbol.LinkMode = false;
            this.f_symbol.Location = new System.Drawing.Point(1, 1);
            this.f_symbol.Margin = new System.Windows.Forms.Padding(0);
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.OddRow = false;
            this.f_symbol.ReadOnly = true;
            this.f_symbol.Size = new System.Drawing.Size(535, 25);
            this.f_symbol.TabIndex = 1;
            this.f_symbol.TextBack = "";
            this.f_symbol.TylkoCyfry = false;
            this.f_symbol.Value = "";
            // 
            // f_symbol.ValueControl
            // 
            this.f_symbol.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_symbol.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.ValueControl.EditValue = "";
            this.f_symbol.ValueControl.Error = false;
            this.f_symbol.ValueControl.LinkMode = false;
            this.f_symbol.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_symbol.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_symbol.ValueControl.Name = "adText21";
            this.f_symbol.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_symbol.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_symbol.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_symbol.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol.ValueControl.Properties.AutoHeight = false;
            this.f_symbol.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbol.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbol.ValueControl.Properties.ReadOnly = true;
            this.f_symbol.ValueControl.Size = new System.Drawing.Size(381, 21);
            this.f_symbol.ValueControl.TabIndex = 2;
            this.f_symbol.ValueControl.TextBack = "";
            // 
            // f_raportujacy
            // 
            this.f_raportujacy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_raportujacy.Caption = "Raportujący:";
            this.f_raportujacy.CaptionWidth = 150F;
            this.f_raportujacy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_raportujacy.Error = false;
            this.f_raportujacy.LinkMode = false;
            this.f_raportujacy.Location = new System.Drawing.Point(537, 79);
            this.f_raportujacy.Margin = new System.Windows.Forms.Padding(0);
            this.f_raportujacy.Name = "f_raportujacy";
            this.f_raportujacy.OddRow = true;
            this.f_raportujacy.ReadOnly = true;
            this.f_raportujacy.Size = new System.Drawing.Size(536, 25);
            this.f_raportujacy.TabIndex = 6;
            this.f_raportujacy.TextBack = "";
            this.f_raportujacy.TylkoCyfry = false;
            this.f_raportujacy.Value = "";
            // 
            // f_raportujacy.ValueControl
            // 
            this.f_raportujacy.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_raportujacy.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_raportujacy.ValueControl.EditValue = "";
            this.f_raportujacy.ValueControl.Error = false;
            this.f_raportujacy.ValueControl.LinkMode = false;
            this.f_raportujacy.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_raportujacy.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_raportujacy.ValueControl.Name = "adText21";
            this.f_raportujacy.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_raportujacy.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_raportujacy.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_raportujacy.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_raportujacy.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_raportujacy.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_raportujacy.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_raportujacy.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_raportujacy.ValueControl.Properties.AutoHeight = false;
            this.f_raportujacy.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_raportujacy.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_raportujacy.ValueControl.Properties.ReadOnly = true;
            this.f_raportujacy.ValueControl.Size = new System.Drawing.Size(382, 21);
            this.f_raportujacy.ValueControl.TabIndex = 2;
            this.f_raportujacy.ValueControl.TextBack = "";
            // 
            // f_dataUtworzenia
            // 
            this.f_dataUtworzenia.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_dataUtworzenia.Caption = "Data utworzenia:";
            this.f_dataUtworzenia.CaptionWidth = 150F;
            this.f_dataUtworzenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataUtworzenia.Error = false;
            this.f_dataUtworzenia.Format = "dd.MM.yyyy HH:mm";
            this.f_dataUtworzenia.Location = new System.Drawing.Point(1, 79);
            this.f_dataUtworzenia.Margin = new System.Windows.Forms.Padding(0);
            this.f_dataUtworzenia.Name = "f_dataUtworzenia";
            this.f_dataUtworzenia.OddRow = true;
            this.f_dataUtworzenia.ReadOnly = true;
            this.f_dataUtworzenia.Size = new System.Drawing.Size(535, 25);
            this.f_dataUtworzenia.TabIndex = 5;
            this.f_dataUtworzenia.Value = new System.DateTime(2019, 12, 12, 13, 6, 43, 225);
            // 
            // f_dataUtworzenia.ValueControl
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
            this.f_dataUtworzenia.ValueControl.Value = new System.DateTime(2019, 12, 12, 13, 6, 43, 225);
            this.f_dataUtworzenia.ValueControl.Visible = false;
            // 
            // f_dataUtworzenia.ValueDisabledControl
            // 
            this.f_dataUtworzenia.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_dataUtworzenia.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataUtworzenia.ValueDisabledControl.EditValue = "12.12.2019 13:06";
            this.f_dataUtworzenia.ValueDisabledControl.Error = false;
            this.f_dataUtworzenia.ValueDisabledControl.LinkMode = false;
            this.f_dataUtworzenia.ValueDisabledControl.Location = new System.Drawing.Point(152, 2);
            this.f_dataUtworzenia.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_dataUtworzenia.ValueDisabledControl.Name = "adText1";
            this.f_dataUtworzenia.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dataUtworzenia.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataUtworzenia.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dataUtworzenia.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_dataUtworzenia.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_dataUtworzenia.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_dataUtworzenia.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_dataUtworzenia.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_dataUtworzenia.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_dataUtworzenia.ValueDisabledControl.Size = new System.Drawing.Size(381, 21);
            this.f_dataUtworzenia.ValueDisabledControl.TabIndex = 3;
            this.f_dataUtworzenia.ValueDisabledControl.TextBack = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.f_pakowanie);
            this.panel1.Controls.Add(this.f_zmien);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(537, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tableLayoutPanel2.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(536, 51);
            this.panel1.TabIndex = 7;
            // 
            // f_pakowanie
            // 
            this.f_pakowanie.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_pakowanie.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_pakowanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_pakowanie.Image = global::Produkcja.Properties.Resources.box32;
            this.f_pakowanie.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.f_pakowanie.Location = new System.Drawing.Point(224, 0);
            this.f_pakowanie.Name = "f_pakowanie";
            this.f_pakowanie.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.f_pakowanie.Size = new System.Drawing.Size(154, 51);
            this.f_pakowanie.TabIndex = 5;
            this.f_pakowanie.Text = "   Zmień     pakowanie";
            this.f_pakowanie.UseVisualStyleBackColor = false;
            this.f_pakowanie.Visible = false;
            this.f_pakowanie.Click += new System.EventHandler(this.f_pakowanie_Click);
            // 
            // f_zmien
            // 
            this.f_zmien.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_zmien.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zmien.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zmien.Image = global::Produkcja.Properties.Resources.Business_Package_icon1;
            this.f_zmien.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.f_zmien.Location = new System.Drawing.Point(378, 0);
            this.f_zmien.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.f_zmien.Name = "f_zmien";
            this.f_zmien.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.f_zmien.Size = new System.Drawing.Size(154, 51);
            this.f_zmien.TabIndex = 4;
            this.f_zmien.Text = "      Zmień wyrób";
            this.f_zmien.UseVisualStyleBackColor = false;
            this.f_zmien.Visible = false;
            this.f_zmien.Click += new System.EventHandler(this.f_wybierz_Click);
            // 
            // F_DodajPaleteWyjscia
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_DodajPaleteWyjscia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj paletę wyjścia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_DodajPaleteWyjscia_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_DodajPaleteWyjscia_FormClosed);
            this.Shown += new System.EventHandler(this.F_DodajPaleteWyjscia_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pojemnosc.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_suma.ValueControl.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).EndInit();
            this.adGrupa4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_sposobPakowania.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_kodDostawy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_raportujacy.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataUtworzenia.ValueDisabledControl.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adTileControl adTileControl3;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem f_anuluj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_symbol;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleText2 f_kodDostawy;
        private System.Windows.Forms.Button f_zmien;
        private adKontrolki.Layout.adPoleText2 f_suma;
        private Kontrolki.adDoubleGridView f_pozycje;
        private adKontrolki.adTileControl adTileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem f_zapisz;
        private adKontrolki.Layout.adPoleDate f_dataUtworzenia;
        private adKontrolki.Layout.adPoleText2 f_raportujacy;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private adKontrolki.adTextBox f_uwagi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button f_dodaj;
        private System.Windows.Forms.Button f_usun;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewButtonColumn Column7;
        private adKontrolki.Layout.adPoleText2 f_pojemnosc;
        private System.Windows.Forms.Button f_pakowanie;
        private adKontrolki.Layout.adPoleText2 f_sposobPakowania;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private adKontrolki.adGrupa adGrupa3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolki.adGrupa adGrupa4;
        private PolaWlasneDotykowe.C_PolaWlasne f_PolaWlasne;
        private System.Windows.Forms.Panel panel2;
    }
}
