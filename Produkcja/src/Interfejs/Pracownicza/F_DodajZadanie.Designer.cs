namespace Produkcja.Interfejs.Pracownicza
{
    partial class F_DodajZadanie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_DodajZadanie));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_testNapis2 = new adKontrolki.GridScheme.adLabel();
            this.f_minus = new System.Windows.Forms.Button();
            this.f_plus = new System.Windows.Forms.Button();
            this.f_ilosc = new adKontrolki.adNumericUpDownWitoutButtons();
            this.tileControl2 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.f_ile1 = new DevExpress.XtraEditors.TileItem();
            this.f_ile2 = new DevExpress.XtraEditors.TileItem();
            this.f_ile3 = new DevExpress.XtraEditors.TileItem();
            this.f_ile4 = new DevExpress.XtraEditors.TileItem();
            this.f_ile5 = new DevExpress.XtraEditors.TileItem();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.f_ok = new DevExpress.XtraEditors.TileItem();
            this.tileControl13 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup15 = new DevExpress.XtraEditors.TileGroup();
            this.f_anuluj = new DevExpress.XtraEditors.TileItem();
            this.adGrupa3 = new adKontrolki.adGrupa();
            this.f_uwagi = new adKontrolki.adTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adGrupa4 = new adKontrolki.adGrupa();
            this.adTileControl1 = new adKontrolki.adTileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.f_stanowisko = new DevExpress.XtraEditors.TileItem();
            this.adGrupa2 = new adKontrolki.adGrupa();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.f_symbol = new adKontrolki.Layout.adPoleText2();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_norma = new adKontrolki.Layout.adPoleText2();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).BeginInit();
            this.adGrupa3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).BeginInit();
            this.adGrupa4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).BeginInit();
            this.adGrupa2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma.ValueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.adGrupa1.Appearance.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding( -3, -1, 0, 0 );
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa1.Controls.Add( this.tableLayoutPanel2 );
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point( 3, 284 );
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size( 888, 273 );
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Zadana ilość";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.tableLayoutPanel2.Controls.Add( this.tableLayoutPanel3, 0, 1 );
            this.tableLayoutPanel2.Controls.Add( this.tileControl2, 0, 0 );
            this.tableLayoutPanel2.Controls.Add( this.tileControl1, 2, 3 );
            this.tableLayoutPanel2.Controls.Add( this.tileControl13, 0, 3 );
            this.tableLayoutPanel2.Controls.Add( this.adGrupa3, 1, 3 );
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point( 2, 24 );
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 75F ) );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 50F ) );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 120F ) );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tableLayoutPanel2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.tableLayoutPanel2.Size = new System.Drawing.Size( 884, 247 );
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel2.SetColumnSpan( this.tableLayoutPanel3, 3 );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 60F ) );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 150F ) );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 60F ) );
            this.tableLayoutPanel3.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel3.Controls.Add( this.f_testNapis2, 0, 0 );
            this.tableLayoutPanel3.Controls.Add( this.f_minus, 1, 0 );
            this.tableLayoutPanel3.Controls.Add( this.f_plus, 3, 0 );
            this.tableLayoutPanel3.Controls.Add( this.f_ilosc, 2, 0 );
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point( 3, 75 );
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 0 );
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel3.Size = new System.Drawing.Size( 878, 50 );
            this.tableLayoutPanel3.TabIndex = 48;
            // 
            // f_testNapis2
            // 
            this.f_testNapis2.AutoSize = true;
            this.f_testNapis2.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_testNapis2.Font = new System.Drawing.Font( "Tahoma", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_testNapis2.ForeColor = System.Drawing.Color.Black;
            this.f_testNapis2.Location = new System.Drawing.Point( 181, 0 );
            this.f_testNapis2.Margin = new System.Windows.Forms.Padding( 0 );
            this.f_testNapis2.Name = "f_testNapis2";
            this.f_testNapis2.Size = new System.Drawing.Size( 123, 50 );
            this.f_testNapis2.TabIndex = 9;
            this.f_testNapis2.Text = "Zadana ilość:";
            this.f_testNapis2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_testNapis2.Visible = false;
            // 
            // f_minus
            // 
            this.f_minus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_minus.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_minus.Location = new System.Drawing.Point( 307, 3 );
            this.f_minus.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 0 );
            this.f_minus.Name = "f_minus";
            this.f_minus.Size = new System.Drawing.Size( 54, 44 );
            this.f_minus.TabIndex = 2;
            this.f_minus.Text = "-";
            this.f_minus.UseVisualStyleBackColor = false;
            this.f_minus.Click += new System.EventHandler( this.f_minus_Click );
            // 
            // f_plus
            // 
            this.f_plus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_plus.Font = new System.Drawing.Font( "Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_plus.Location = new System.Drawing.Point( 517, 3 );
            this.f_plus.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 0 );
            this.f_plus.Name = "f_plus";
            this.f_plus.Size = new System.Drawing.Size( 54, 44 );
            this.f_plus.TabIndex = 3;
            this.f_plus.Text = "+";
            this.f_plus.UseVisualStyleBackColor = false;
            this.f_plus.Click += new System.EventHandler( this.f_plus_Click );
            // 
            // f_ilosc
            // 
            this.f_ilosc.BackColor = System.Drawing.Color.White;
            this.f_ilosc.DecimalPlaces = 3;
            this.f_ilosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_ilosc.Location = new System.Drawing.Point( 367, 9 );
            this.f_ilosc.Margin = new System.Windows.Forms.Padding( 3, 9, 3, 3 );
            this.f_ilosc.Maximum = new decimal( new int[] {
            1215752192,
            23,
            0,
            0} );
            this.f_ilosc.Name = "f_ilosc";
            this.f_ilosc.Size = new System.Drawing.Size( 144, 31 );
            this.f_ilosc.Sufix = "";
            this.f_ilosc.TabIndex = 4;
            this.f_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f_ilosc.ThousandsSeparator = true;
            this.f_ilosc.ValueChanged += new System.EventHandler( this.f_ilosc_ValueChanged );
            this.f_ilosc.Enter += new System.EventHandler( this.f_ilosc_Enter );
            // 
            // tileControl2
            // 
            this.tileControl2.AllowDrag = false;
            this.tableLayoutPanel2.SetColumnSpan( this.tileControl2, 3 );
            this.tileControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl2.Groups.Add( this.tileGroup3 );
            this.tileControl2.ItemSize = 66;
            this.tileControl2.Location = new System.Drawing.Point( 0, 0 );
            this.tileControl2.Margin = new System.Windows.Forms.Padding( 0 );
            this.tileControl2.MaxId = 6;
            this.tileControl2.Name = "tileControl2";
            this.tileControl2.Padding = new System.Windows.Forms.Padding( 0 );
            this.tileControl2.Size = new System.Drawing.Size( 884, 75 );
            this.tileControl2.TabIndex = 47;
            this.tileControl2.Text = "tileControl2";
            // 
            // tileGroup3
            // 
            this.tileGroup3.Items.Add( this.f_ile1 );
            this.tileGroup3.Items.Add( this.f_ile2 );
            this.tileGroup3.Items.Add( this.f_ile3 );
            this.tileGroup3.Items.Add( this.f_ile4 );
            this.tileGroup3.Items.Add( this.f_ile5 );
            this.tileGroup3.Name = "tileGroup3";
            this.tileGroup3.Text = null;
            // 
            // f_ile1
            // 
            this.f_ile1.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ile1.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_ile1.AppearanceItem.Normal.Font = new System.Drawing.Font( "Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_ile1.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_ile1.AppearanceItem.Normal.Options.UseBackColor = true;
            this.f_ile1.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.Text = "1,000 szt.";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_ile1.Elements.Add( tileItemElement1 );
            this.f_ile1.Id = 3;
            this.f_ile1.IsLarge = true;
            this.f_ile1.Name = "f_ile1";
            this.f_ile1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemClick );
            this.f_ile1.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemPress );
            // 
            // f_ile2
            // 
            this.f_ile2.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ile2.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_ile2.AppearanceItem.Normal.Font = new System.Drawing.Font( "Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_ile2.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_ile2.AppearanceItem.Normal.Options.UseBackColor = true;
            this.f_ile2.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement2.Text = " 1,000 szt.";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_ile2.Elements.Add( tileItemElement2 );
            this.f_ile2.Id = 0;
            this.f_ile2.IsLarge = true;
            this.f_ile2.Name = "f_ile2";
            this.f_ile2.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemClick );
            this.f_ile2.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemPress );
            // 
            // f_ile3
            // 
            this.f_ile3.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ile3.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_ile3.AppearanceItem.Normal.Font = new System.Drawing.Font( "Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_ile3.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_ile3.AppearanceItem.Normal.Options.UseBackColor = true;
            this.f_ile3.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement3.Text = " 1,000 szt.";
            tileItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_ile3.Elements.Add( tileItemElement3 );
            this.f_ile3.Id = 2;
            this.f_ile3.IsLarge = true;
            this.f_ile3.Name = "f_ile3";
            this.f_ile3.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemClick );
            this.f_ile3.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemPress );
            // 
            // f_ile4
            // 
            this.f_ile4.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ile4.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_ile4.AppearanceItem.Normal.Font = new System.Drawing.Font( "Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_ile4.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_ile4.AppearanceItem.Normal.Options.UseBackColor = true;
            this.f_ile4.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement4.Text = " 1,000 szt.";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_ile4.Elements.Add( tileItemElement4 );
            this.f_ile4.Id = 4;
            this.f_ile4.IsLarge = true;
            this.f_ile4.Name = "f_ile4";
            this.f_ile4.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemClick );
            this.f_ile4.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemPress );
            // 
            // f_ile5
            // 
            this.f_ile5.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ile5.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_ile5.AppearanceItem.Normal.Font = new System.Drawing.Font( "Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_ile5.AppearanceItem.Normal.Options.UseBackColor = true;
            this.f_ile5.AppearanceItem.Normal.Options.UseFont = true;
            tileItemElement5.Text = "1000,000 szt.";
            tileItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_ile5.Elements.Add( tileItemElement5 );
            this.f_ile5.Id = 5;
            this.f_ile5.IsLarge = true;
            this.f_ile5.Name = "f_ile5";
            this.f_ile5.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemClick );
            this.f_ile5.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ile1_ItemPress );
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.BackColor = System.Drawing.Color.White;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add( this.tileGroup2 );
            this.tileControl1.IndentBetweenItems = 6;
            this.tileControl1.ItemPadding = new System.Windows.Forms.Padding( 10 );
            this.tileControl1.ItemSize = 100;
            this.tileControl1.Location = new System.Drawing.Point( 684, 127 );
            this.tileControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl1.Margin = new System.Windows.Forms.Padding( 0, 0, 3, 0 );
            this.tileControl1.MaxId = 43;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
            this.tileControl1.Size = new System.Drawing.Size( 197, 120 );
            this.tileControl1.TabIndex = 46;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add( this.f_ok );
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = null;
            // 
            // f_ok
            // 
            this.f_ok.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ok.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_ok.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement6.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon1;
            tileItemElement6.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement6.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement6.Text = "Dodaj";
            tileItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_ok.Elements.Add( tileItemElement6 );
            this.f_ok.Id = 40;
            this.f_ok.Name = "f_ok";
            this.f_ok.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ok_ItemClick );
            this.f_ok.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_ok_ItemPress );
            // 
            // tileControl13
            // 
            this.tileControl13.AllowDrag = false;
            this.tileControl13.BackColor = System.Drawing.Color.White;
            this.tileControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl13.Groups.Add( this.tileGroup15 );
            this.tileControl13.IndentBetweenItems = 6;
            this.tileControl13.ItemPadding = new System.Windows.Forms.Padding( 10 );
            this.tileControl13.ItemSize = 100;
            this.tileControl13.Location = new System.Drawing.Point( 3, 127 );
            this.tileControl13.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl13.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl13.Margin = new System.Windows.Forms.Padding( 3, 0, 0, 0 );
            this.tileControl13.MaxId = 41;
            this.tileControl13.Name = "tileControl13";
            this.tileControl13.Padding = new System.Windows.Forms.Padding( 0 );
            this.tileControl13.Size = new System.Drawing.Size( 197, 120 );
            this.tileControl13.TabIndex = 45;
            this.tileControl13.Text = "tileControl13";
            // 
            // tileGroup15
            // 
            this.tileGroup15.Items.Add( this.f_anuluj );
            this.tileGroup15.Name = "tileGroup15";
            this.tileGroup15.Text = null;
            // 
            // f_anuluj
            // 
            this.f_anuluj.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_anuluj.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_anuluj.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement7.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon;
            tileItemElement7.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement7.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement7.Text = "Anuluj";
            tileItemElement7.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_anuluj.Elements.Add( tileItemElement7 );
            this.f_anuluj.Id = 40;
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_anuluj_ItemClick );
            this.f_anuluj.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_anuluj_ItemPress );
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.adGrupa3.Appearance.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa3.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa3.AppearanceCaption.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new System.Windows.Forms.Padding( -3, -1, 0, 0 );
            this.adGrupa3.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa3.Controls.Add( this.f_uwagi );
            this.adGrupa3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new System.Drawing.Point( 203, 130 );
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new System.Drawing.Size( 478, 114 );
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "Uwagi";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // f_uwagi
            // 
            this.f_uwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_uwagi.Ekranowa = false;
            this.f_uwagi.EkranowaNieUkrywaj = false;
            this.f_uwagi.EkranowaTrybTabletu = false;
            this.f_uwagi.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.f_uwagi.Location = new System.Drawing.Point( 2, 24 );
            this.f_uwagi.Multiline = true;
            this.f_uwagi.Name = "f_uwagi";
            this.f_uwagi.Size = new System.Drawing.Size( 474, 88 );
            this.f_uwagi.TabIndex = 1;
            this.f_uwagi.Click += new System.EventHandler( this.f_uwagi_Click );
            this.f_uwagi.Enter += new System.EventHandler( this.f_uwagi_Enter );
            this.f_uwagi.Leave += new System.EventHandler( this.f_uwagi_Leave );
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Controls.Add( this.adGrupa4, 0, 1 );
            this.tableLayoutPanel1.Controls.Add( this.adGrupa1, 0, 2 );
            this.tableLayoutPanel1.Controls.Add( this.adGrupa2, 0, 0 );
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 111F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 170F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 894, 560 );
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // adGrupa4
            // 
            this.adGrupa4.Appearance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.adGrupa4.Appearance.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = System.Drawing.Color.Olive;
            this.adGrupa4.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.adGrupa4.AppearanceCaption.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new System.Windows.Forms.Padding( -3, -1, 0, 0 );
            this.adGrupa4.CaptionKolor = adKontrolki.ZestawKolorow.Zolty;
            this.adGrupa4.Controls.Add( this.adTileControl1 );
            this.adGrupa4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new System.Drawing.Point( 3, 114 );
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new System.Drawing.Size( 888, 164 );
            this.adGrupa4.TabIndex = 2;
            this.adGrupa4.Text = "Stanowisko";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = false;
            this.adGrupa4.ZwinRozwin = false;
            // 
            // adTileControl1
            // 
            this.adTileControl1.AllowDrag = false;
            this.adTileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTileControl1.Groups.Add( this.tileGroup1 );
            this.adTileControl1.Location = new System.Drawing.Point( 2, 24 );
            this.adTileControl1.Name = "adTileControl1";
            this.adTileControl1.Padding = new System.Windows.Forms.Padding( 18, 9, 18, 9 );
            this.adTileControl1.Size = new System.Drawing.Size( 884, 138 );
            this.adTileControl1.TabIndex = 0;
            this.adTileControl1.Text = "adTileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add( this.f_stanowisko );
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "tileGroup1";
            // 
            // f_stanowisko
            // 
            this.f_stanowisko.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 192 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_stanowisko.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 255 ) ) ) ), ( (int)( ( (byte)( 128 ) ) ) ), ( (int)( ( (byte)( 0 ) ) ) ) );
            this.f_stanowisko.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement8.Image = global::Produkcja.Properties.Resources.construction_workerR;
            tileItemElement8.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            tileItemElement8.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomOutside;
            tileItemElement8.Text = "tileItem1";
            tileItemElement8.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleLeft;
            this.f_stanowisko.Elements.Add( tileItemElement8 );
            this.f_stanowisko.IsLarge = true;
            this.f_stanowisko.Name = "f_stanowisko";
            this.f_stanowisko.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler( this.f_stanowisko_ItemClick );
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ), ( (int)( ( (byte)( 224 ) ) ) ) );
            this.adGrupa2.Appearance.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa2.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa2.AppearanceCaption.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new System.Windows.Forms.Padding( -3, -1, 0, 0 );
            this.adGrupa2.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.adGrupa2.Controls.Add( this.tableLayoutPanel4 );
            this.adGrupa2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new System.Drawing.Point( 3, 3 );
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new System.Drawing.Size( 888, 105 );
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "Wyrób";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel4.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.tableLayoutPanel4.Controls.Add( this.f_symbol, 0, 0 );
            this.tableLayoutPanel4.Controls.Add( this.f_nazwa, 0, 1 );
            this.tableLayoutPanel4.Controls.Add( this.f_norma, 0, 2 );
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point( 2, 24 );
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 25F ) );
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 25F ) );
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 25F ) );
            this.tableLayoutPanel4.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel4.Size = new System.Drawing.Size( 884, 79 );
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // f_symbol
            // 
            this.f_symbol.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_symbol.Caption = "Symbol:";
            this.f_symbol.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan( this.f_symbol, 2 );
            this.f_symbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_symbol.Error = false;
            this.f_symbol.LinkMode = false;
            this.f_symbol.Location = new System.Drawing.Point( 1, 1 );
            this.f_symbol.Margin = new System.Windows.Forms.Padding( 0 );
            this.f_symbol.Name = "f_symbol";
            this.f_symbol.OddRow = false;
            this.f_symbol.ReadOnly = true;
            this.f_symbol.Size = new System.Drawing.Size( 882, 25 );
            this.f_symbol.TabIndex = 0;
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
            this.f_symbol.ValueControl.Location = new System.Drawing.Point( 152, 2 );
            this.f_symbol.ValueControl.Margin = new System.Windows.Forms.Padding( 1 );
            this.f_symbol.ValueControl.Name = "adText21";
            this.f_symbol.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 245 ) ) ) ), ( (int)( ( (byte)( 245 ) ) ) ), ( (int)( ( (byte)( 245 ) ) ) ) );
            this.f_symbol.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_symbol.ValueControl.Properties.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Italic );
            this.f_symbol.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_symbol.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_symbol.ValueControl.Properties.AutoHeight = false;
            this.f_symbol.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_symbol.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_symbol.ValueControl.Properties.ReadOnly = true;
            this.f_symbol.ValueControl.Size = new System.Drawing.Size( 728, 21 );
            this.f_symbol.ValueControl.TabIndex = 2;
            this.f_symbol.ValueControl.TextBack = "";
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa:";
            this.f_nazwa.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan( this.f_nazwa, 2 );
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new System.Drawing.Point( 1, 27 );
            this.f_nazwa.Margin = new System.Windows.Forms.Padding( 0 );
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = true;
            this.f_nazwa.ReadOnly = true;
            this.f_nazwa.Size = new System.Drawing.Size( 882, 25 );
            this.f_nazwa.TabIndex = 1;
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
            this.f_nazwa.ValueControl.Location = new System.Drawing.Point( 152, 2 );
            this.f_nazwa.ValueControl.Margin = new System.Windows.Forms.Padding( 1 );
            this.f_nazwa.ValueControl.Name = "adText21";
            this.f_nazwa.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 245 ) ) ) ), ( (int)( ( (byte)( 245 ) ) ) ), ( (int)( ( (byte)( 245 ) ) ) ) );
            this.f_nazwa.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_nazwa.ValueControl.Properties.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Italic );
            this.f_nazwa.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa.ValueControl.Properties.ReadOnly = true;
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size( 728, 21 );
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_norma
            // 
            this.f_norma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_norma.Caption = "Norma produkcji:";
            this.f_norma.CaptionWidth = 150F;
            this.tableLayoutPanel4.SetColumnSpan( this.f_norma, 2 );
            this.f_norma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_norma.Error = false;
            this.f_norma.LinkMode = false;
            this.f_norma.Location = new System.Drawing.Point( 1, 53 );
            this.f_norma.Margin = new System.Windows.Forms.Padding( 0 );
            this.f_norma.Name = "f_norma";
            this.f_norma.OddRow = false;
            this.f_norma.ReadOnly = true;
            this.f_norma.Size = new System.Drawing.Size( 882, 25 );
            this.f_norma.TabIndex = 2;
            this.f_norma.TextBack = "";
            this.f_norma.TylkoCyfry = false;
            this.f_norma.Value = "";
            // 
            // f_norma.ValueControl
            // 
            this.f_norma.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_norma.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_norma.ValueControl.EditValue = "";
            this.f_norma.ValueControl.Error = false;
            this.f_norma.ValueControl.LinkMode = false;
            this.f_norma.ValueControl.Location = new System.Drawing.Point( 152, 2 );
            this.f_norma.ValueControl.Margin = new System.Windows.Forms.Padding( 1 );
            this.f_norma.ValueControl.Name = "adText21";
            this.f_norma.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 245 ) ) ) ), ( (int)( ( (byte)( 245 ) ) ) ), ( (int)( ( (byte)( 245 ) ) ) ) );
            this.f_norma.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_norma.ValueControl.Properties.Appearance.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Italic );
            this.f_norma.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ), ( (int)( ( (byte)( 64 ) ) ) ) );
            this.f_norma.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_norma.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_norma.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_norma.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_norma.ValueControl.Properties.AutoHeight = false;
            this.f_norma.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_norma.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_norma.ValueControl.Properties.ReadOnly = true;
            this.f_norma.ValueControl.Size = new System.Drawing.Size( 728, 21 );
            this.f_norma.ValueControl.TabIndex = 2;
            this.f_norma.ValueControl.TextBack = "";
            // 
            // F_DodajZadanie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 894, 560 );
            this.Controls.Add( this.tableLayoutPanel1 );
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.Name = "F_DodajZadanie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodawanie zadania";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.F_IloscPalety_FormClosed );
            this.Shown += new System.EventHandler( this.F_IloscPalety_Shown );
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout( false );
            this.tableLayoutPanel2.ResumeLayout( false );
            this.tableLayoutPanel3.ResumeLayout( false );
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_ilosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa3)).EndInit();
            this.adGrupa3.ResumeLayout( false );
            this.adGrupa3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa4)).EndInit();
            this.adGrupa4.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa2)).EndInit();
            this.adGrupa2.ResumeLayout( false );
            this.tableLayoutPanel4.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.f_symbol.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma.ValueControl.Properties)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.TileControl tileControl13;
        private DevExpress.XtraEditors.TileGroup tileGroup15;
        private DevExpress.XtraEditors.TileItem f_anuluj;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem f_ile1;
        private DevExpress.XtraEditors.TileItem f_ile2;
        private DevExpress.XtraEditors.TileItem f_ile3;
        private DevExpress.XtraEditors.TileItem f_ile4;
        private DevExpress.XtraEditors.TileItem f_ile5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        public adKontrolki.GridScheme.adLabel f_testNapis2;
        private System.Windows.Forms.Button f_minus;
        private System.Windows.Forms.Button f_plus;
        private adKontrolki.adNumericUpDownWitoutButtons f_ilosc;
        private adKontrolki.adGrupa adGrupa3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolki.Layout.adPoleText2 f_symbol;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleText2 f_norma;
        public DevExpress.XtraEditors.TileItem f_ok;
        private adKontrolki.adGrupa adGrupa4;
        private adKontrolki.adTileControl adTileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem f_stanowisko;
        public adKontrolki.adTextBox f_uwagi;
    }
}
