namespace Produkcja.Interfejs.Pracownicza
{
    partial class F_KonczenieBloczka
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
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_KonczenieBloczka));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.f_ok = new DevExpress.XtraEditors.TileItem();
            this.tileControl13 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup15 = new DevExpress.XtraEditors.TileGroup();
            this.f_anuluj = new DevExpress.XtraEditors.TileItem();
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_dataOd = new adKontrolki.Layout.adPoleDate();
            this.f_dataDo = new adKontrolki.Layout.adPoleDate();
            this.f_czas = new adKontrolki.Layout.adPoleText2();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.panel1 = new System.Windows.Forms.Panel();
            this.c_PolaWlasne1 = new Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe.C_PolaWlasne();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataOd.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataDo.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czas.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.tileControl1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tileControl13, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(984, 561);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.BackColor = System.Drawing.Color.White;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.IndentBetweenItems = 6;
            this.tileControl1.ItemPadding = new System.Windows.Forms.Padding(10);
            this.tileControl1.ItemSize = 100;
            this.tileControl1.Location = new System.Drawing.Point(784, 441);
            this.tileControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tileControl1.MaxId = 43;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tileControl1.Size = new System.Drawing.Size(197, 120);
            this.tileControl1.TabIndex = 45;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.f_ok);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = null;
            // 
            // f_ok
            // 
            this.f_ok.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ok.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_ok.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon1;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement1.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement1.Text = "Dalej";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_ok.Elements.Add(tileItemElement1);
            this.f_ok.Id = 40;
            this.f_ok.Name = "f_ok";
            this.f_ok.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_ok_ItemClick);
            this.f_ok.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_ok_ItemPress);
            // 
            // tileControl13
            // 
            this.tileControl13.AllowDrag = false;
            this.tileControl13.BackColor = System.Drawing.Color.White;
            this.tileControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl13.Groups.Add(this.tileGroup15);
            this.tileControl13.IndentBetweenItems = 6;
            this.tileControl13.ItemPadding = new System.Windows.Forms.Padding(10);
            this.tileControl13.ItemSize = 100;
            this.tileControl13.Location = new System.Drawing.Point(3, 441);
            this.tileControl13.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl13.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl13.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tileControl13.MaxId = 41;
            this.tileControl13.Name = "tileControl13";
            this.tileControl13.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl13.Size = new System.Drawing.Size(197, 120);
            this.tileControl13.TabIndex = 44;
            this.tileControl13.Text = "tileControl13";
            // 
            // tileGroup15
            // 
            this.tileGroup15.Items.Add(this.f_anuluj);
            this.tileGroup15.Name = "tileGroup15";
            this.tileGroup15.Text = null;
            // 
            // f_anuluj
            // 
            this.f_anuluj.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_anuluj.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_anuluj.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement2.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement2.Text = "Anuluj";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_anuluj.Elements.Add(tileItemElement2);
            this.f_anuluj.Id = 40;
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Visible = false;
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.tableLayoutPanel1.SetColumnSpan(this.adGrupa1, 3);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(3, 3);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(978, 80);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Odcinek czasu";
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
            this.tableLayoutPanel2.Controls.Add(this.f_dataOd, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_dataDo, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_czas, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(974, 54);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_dataOd
            // 
            this.f_dataOd.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_dataOd.Caption = "Data rozpoczęscia:";
            this.f_dataOd.CaptionWidth = 200F;
            this.f_dataOd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataOd.Error = false;
            this.f_dataOd.Format = "dd.MM.yyyy HH:mm";
            this.f_dataOd.Location = new System.Drawing.Point(1, 1);
            this.f_dataOd.Margin = new System.Windows.Forms.Padding(0);
            this.f_dataOd.Name = "f_dataOd";
            this.f_dataOd.OddRow = false;
            this.f_dataOd.ReadOnly = true;
            this.f_dataOd.Size = new System.Drawing.Size(485, 25);
            this.f_dataOd.TabIndex = 0;
            this.f_dataOd.Value = new System.DateTime(2022, 12, 1, 12, 31, 43, 965);
            // 
            // 
            // 
            this.f_dataOd.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataOd.ValueControl.Enabled = false;
            this.f_dataOd.ValueControl.Error = false;
            this.f_dataOd.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataOd.ValueControl.Location = new System.Drawing.Point(101, 2);
            this.f_dataOd.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_dataOd.ValueControl.Name = "adDate1";
            this.f_dataOd.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_dataOd.ValueControl.TabIndex = 2;
            this.f_dataOd.ValueControl.Value = new System.DateTime(2022, 12, 1, 12, 31, 43, 965);
            this.f_dataOd.ValueControl.Visible = false;
            // 
            // 
            // 
            this.f_dataOd.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_dataOd.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataOd.ValueDisabledControl.EditValue = "01.12.2022 12:31";
            this.f_dataOd.ValueDisabledControl.Error = false;
            this.f_dataOd.ValueDisabledControl.LinkMode = false;
            this.f_dataOd.ValueDisabledControl.Location = new System.Drawing.Point(202, 2);
            this.f_dataOd.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_dataOd.ValueDisabledControl.Name = "adText1";
            this.f_dataOd.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dataOd.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataOd.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dataOd.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_dataOd.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_dataOd.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_dataOd.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_dataOd.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_dataOd.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_dataOd.ValueDisabledControl.Size = new System.Drawing.Size(281, 21);
            this.f_dataOd.ValueDisabledControl.TabIndex = 3;
            this.f_dataOd.ValueDisabledControl.TextBack = "";
            // 
            // f_dataDo
            // 
            this.f_dataDo.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_dataDo.Caption = "Data zakończenia:";
            this.f_dataDo.CaptionWidth = 200F;
            this.f_dataDo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataDo.Error = false;
            this.f_dataDo.Format = "dd.MM.yyyy HH:mm";
            this.f_dataDo.Location = new System.Drawing.Point(487, 1);
            this.f_dataDo.Margin = new System.Windows.Forms.Padding(0);
            this.f_dataDo.Name = "f_dataDo";
            this.f_dataDo.OddRow = false;
            this.f_dataDo.ReadOnly = true;
            this.f_dataDo.Size = new System.Drawing.Size(486, 25);
            this.f_dataDo.TabIndex = 0;
            this.f_dataDo.Value = new System.DateTime(2022, 12, 1, 12, 31, 43, 965);
            // 
            // 
            // 
            this.f_dataDo.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataDo.ValueControl.Enabled = false;
            this.f_dataDo.ValueControl.Error = false;
            this.f_dataDo.ValueControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataDo.ValueControl.Location = new System.Drawing.Point(101, 2);
            this.f_dataDo.ValueControl.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_dataDo.ValueControl.Name = "adDate1";
            this.f_dataDo.ValueControl.Size = new System.Drawing.Size(1, 21);
            this.f_dataDo.ValueControl.TabIndex = 2;
            this.f_dataDo.ValueControl.Value = new System.DateTime(2022, 12, 1, 12, 31, 43, 965);
            this.f_dataDo.ValueControl.Visible = false;
            // 
            // 
            // 
            this.f_dataDo.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_dataDo.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataDo.ValueDisabledControl.EditValue = "01.12.2022 12:31";
            this.f_dataDo.ValueDisabledControl.Error = false;
            this.f_dataDo.ValueDisabledControl.LinkMode = false;
            this.f_dataDo.ValueDisabledControl.Location = new System.Drawing.Point(202, 2);
            this.f_dataDo.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_dataDo.ValueDisabledControl.Name = "adText1";
            this.f_dataDo.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_dataDo.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataDo.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_dataDo.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_dataDo.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_dataDo.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_dataDo.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_dataDo.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_dataDo.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_dataDo.ValueDisabledControl.Size = new System.Drawing.Size(282, 21);
            this.f_dataDo.ValueDisabledControl.TabIndex = 3;
            this.f_dataDo.ValueDisabledControl.TextBack = "";
            // 
            // f_czas
            // 
            this.f_czas.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_czas.Caption = "Czas trwania:";
            this.f_czas.CaptionWidth = 200F;
            this.f_czas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas.Error = false;
            this.f_czas.LinkMode = false;
            this.f_czas.Location = new System.Drawing.Point(1, 27);
            this.f_czas.Margin = new System.Windows.Forms.Padding(0);
            this.f_czas.Name = "f_czas";
            this.f_czas.OddRow = true;
            this.f_czas.ReadOnly = true;
            this.f_czas.Size = new System.Drawing.Size(485, 25);
            this.f_czas.TabIndex = 1;
            this.f_czas.TextBack = "";
            this.f_czas.TylkoCyfry = false;
            this.f_czas.Value = "fsdfsdfd";
            // 
            // 
            // 
            this.f_czas.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_czas.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas.ValueControl.EditValue = "fsdfsdfd";
            this.f_czas.ValueControl.Error = false;
            this.f_czas.ValueControl.LinkMode = false;
            this.f_czas.ValueControl.Location = new System.Drawing.Point(202, 2);
            this.f_czas.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_czas.ValueControl.Name = "adText21";
            this.f_czas.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_czas.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_czas.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_czas.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_czas.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_czas.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_czas.ValueControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_czas.ValueControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_czas.ValueControl.Properties.AutoHeight = false;
            this.f_czas.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_czas.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_czas.ValueControl.Properties.ReadOnly = true;
            this.f_czas.ValueControl.Size = new System.Drawing.Size(281, 21);
            this.f_czas.ValueControl.TabIndex = 2;
            this.f_czas.ValueControl.TextBack = "";
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.tableLayoutPanel1.SetColumnSpan(this.adGrupa2, 3);
            this.adGrupa2.Controls.Add(this.panel1);
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point(3, 89);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size(978, 349);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Dane dodatkowe";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.c_PolaWlasne1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(974, 323);
            this.panel1.TabIndex = 1;
            // 
            // c_PolaWlasne1
            // 
            this.c_PolaWlasne1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c_PolaWlasne1.Location = new System.Drawing.Point(0, 0);
            this.c_PolaWlasne1.Name = "c_PolaWlasne1";
            this.c_PolaWlasne1.Size = new System.Drawing.Size(974, 131);
            this.c_PolaWlasne1.TabIndex = 0;
            // 
            // F_KonczenieBloczka
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_KonczenieBloczka";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dane o odcinku czasu";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_dataOd.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataDo.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_czas.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileControl tileControl13;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileGroup tileGroup15;
        private DevExpress.XtraEditors.TileItem f_ok;
        private DevExpress.XtraEditors.TileItem f_anuluj;
        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleDate f_dataOd;
        private adKontrolki.Layout.adPoleDate f_dataDo;
        private adKontrolki.Layout.adPoleText2 f_czas;
        private adKontrolki.adGrupa adGrupa2;
        private Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe.C_PolaWlasne c_PolaWlasne1;
        private System.Windows.Forms.Panel panel1;
    }
}
