namespace Produkcja.Interfejs.Pracownicza
    {
    partial class C_PinPad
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement7 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement8 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement9 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement10 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement11 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement12 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement13 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement14 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement15 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement16 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement17 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement18 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement19 = new DevExpress.XtraEditors.TileItemElement();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tileControl5 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup13 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem13 = new DevExpress.XtraEditors.TileItem();
            this.tileControl4 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup10 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem10 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup11 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem11 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup12 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem12 = new DevExpress.XtraEditors.TileItem();
            this.tileControl3 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup7 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem7 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup8 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem8 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup9 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem9 = new DevExpress.XtraEditors.TileItem();
            this.tileControl2 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem4 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup5 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem5 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup6 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem6 = new DevExpress.XtraEditors.TileItem();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem1 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem2 = new DevExpress.XtraEditors.TileItem();
            this.tileGroup4 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem3 = new DevExpress.XtraEditors.TileItem();
            this.f_gora = new System.Windows.Forms.Label();
            this.adTextBox1 = new adKontrolki.adTextBox();
            this.f_pracownicy = new DevExpress.XtraEditors.TileControl();
            this.tileGroup16 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem17 = new DevExpress.XtraEditors.TileItem();
            this.tileItem18 = new DevExpress.XtraEditors.TileItem();
            this.tileControl10 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup19 = new DevExpress.XtraEditors.TileGroup();
            this.f_odswiez = new DevExpress.XtraEditors.TileItem();
            this.f_zamknij = new DevExpress.XtraEditors.TileItem();
            this.adSliderPanel1 = new adKontrolki.adSliderPanel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.f_wybrany_kierownik = new adKontrolki.GridScheme.adLabel();
            this.tileControl8 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup18 = new DevExpress.XtraEditors.TileGroup();
            this.tileControl6 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup14 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem14 = new DevExpress.XtraEditors.TileItem();
            this.tileControl7 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup17 = new DevExpress.XtraEditors.TileGroup();
            this.f_OKOK = new DevExpress.XtraEditors.TileItem();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_haslo = new adKontrolki.adTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.adSliderPanel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tableLayoutPanel1.Controls.Add(this.tileControl5, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tileControl4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.tileControl3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.tileControl2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tileControl1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_gora, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.adTextBox1, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.f_pracownicy, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tileControl10, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(986, 618);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tileControl5
            // 
            this.tileControl5.AllowDrag = false;
            this.tileControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl5.Groups.Add(this.tileGroup13);
            this.tileControl5.IndentBetweenGroups = 6;
            this.tileControl5.ItemSize = 105;
            this.tileControl5.Location = new System.Drawing.Point(140, 425);
            this.tileControl5.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl5.MaxId = 20;
            this.tileControl5.Name = "tileControl5";
            this.tileControl5.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl5.Size = new System.Drawing.Size(130, 115);
            this.tileControl5.TabIndex = 5;
            this.tileControl5.Text = "tileControl5";
            // 
            // tileGroup13
            // 
            this.tileGroup13.Items.Add(this.tileItem13);
            this.tileGroup13.Name = "tileGroup13";
            this.tileGroup13.Text = null;
            // 
            // tileItem13
            // 
            this.tileItem13.AppearanceItem.Normal.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.tileItem13.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 164, 0);
            this.tileItem13.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem13.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Kier_Bryg100;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.ImageToTextIndent = 0;
            tileItemElement1.Text = "";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem13.Elements.Add(tileItemElement1);
            this.tileItem13.Id = 0;
            this.tileItem13.Name = "tileItem13";
            this.tileItem13.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem13_ItemClick);
            this.tileItem13.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem13_ItemPress);
            // 
            // tileControl4
            // 
            this.tileControl4.AllowDrag = false;
            this.tileControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl4.Groups.Add(this.tileGroup10);
            this.tileControl4.Groups.Add(this.tileGroup11);
            this.tileControl4.Groups.Add(this.tileGroup12);
            this.tileControl4.IndentBetweenGroups = 6;
            this.tileControl4.ItemSize = 105;
            this.tileControl4.Location = new System.Drawing.Point(270, 425);
            this.tileControl4.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl4.MaxId = 20;
            this.tileControl4.Name = "tileControl4";
            this.tileControl4.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl4.Size = new System.Drawing.Size(446, 115);
            this.tileControl4.TabIndex = 3;
            this.tileControl4.Text = "tileControl4";
            // 
            // tileGroup10
            // 
            this.tileGroup10.Items.Add(this.tileItem10);
            this.tileGroup10.Name = "tileGroup10";
            this.tileGroup10.Text = null;
            // 
            // tileItem10
            // 
            this.tileItem10.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.tileItem10.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            this.tileItem10.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem10.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Text = "<size=40><b>CL</b></size>";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem10.Elements.Add(tileItemElement2);
            this.tileItem10.Id = 0;
            this.tileItem10.Name = "tileItem10";
            this.tileItem10.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem10_ItemClick);
            this.tileItem10.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem10_ItemPress);
            // 
            // tileGroup11
            // 
            this.tileGroup11.Items.Add(this.tileItem11);
            this.tileGroup11.Name = "tileGroup11";
            this.tileGroup11.Text = null;
            // 
            // tileItem11
            // 
            this.tileItem11.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem11.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem11.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem11.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Text = "<size=60><b>0</b></size>";
            tileItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem11.Elements.Add(tileItemElement3);
            this.tileItem11.Id = 17;
            this.tileItem11.Name = "tileItem11";
            this.tileItem11.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem11_ItemClick);
            this.tileItem11.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem11_ItemPress);
            // 
            // tileGroup12
            // 
            this.tileGroup12.Items.Add(this.tileItem12);
            this.tileGroup12.Name = "tileGroup12";
            this.tileGroup12.Text = null;
            // 
            // tileItem12
            // 
            this.tileItem12.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.tileItem12.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.tileItem12.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem12.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Text = "<size=40><b>OK</b></size>";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem12.Elements.Add(tileItemElement4);
            this.tileItem12.Id = 18;
            this.tileItem12.Name = "tileItem12";
            this.tileItem12.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem12_ItemClick);
            this.tileItem12.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem12_ItemPress);
            // 
            // tileControl3
            // 
            this.tileControl3.AllowDrag = false;
            this.tileControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl3.Groups.Add(this.tileGroup7);
            this.tileControl3.Groups.Add(this.tileGroup8);
            this.tileControl3.Groups.Add(this.tileGroup9);
            this.tileControl3.IndentBetweenGroups = 6;
            this.tileControl3.ItemSize = 105;
            this.tileControl3.Location = new System.Drawing.Point(270, 310);
            this.tileControl3.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl3.MaxId = 20;
            this.tileControl3.Name = "tileControl3";
            this.tileControl3.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl3.Size = new System.Drawing.Size(446, 115);
            this.tileControl3.TabIndex = 2;
            this.tileControl3.Text = "tileControl3";
            // 
            // tileGroup7
            // 
            this.tileGroup7.Items.Add(this.tileItem7);
            this.tileGroup7.Name = "tileGroup7";
            this.tileGroup7.Text = null;
            // 
            // tileItem7
            // 
            this.tileItem7.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem7.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem7.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem7.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement5.Text = "<size=60><b>7</b></size>";
            tileItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem7.Elements.Add(tileItemElement5);
            this.tileItem7.Id = 0;
            this.tileItem7.Name = "tileItem7";
            this.tileItem7.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem7_ItemClick);
            this.tileItem7.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem7_ItemPress);
            // 
            // tileGroup8
            // 
            this.tileGroup8.Items.Add(this.tileItem8);
            this.tileGroup8.Name = "tileGroup8";
            this.tileGroup8.Text = null;
            // 
            // tileItem8
            // 
            this.tileItem8.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem8.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem8.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem8.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement6.Text = "<size=60><b>8</b></size>";
            tileItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem8.Elements.Add(tileItemElement6);
            this.tileItem8.Id = 17;
            this.tileItem8.Name = "tileItem8";
            this.tileItem8.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem8_ItemClick);
            this.tileItem8.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem8_ItemPress);
            // 
            // tileGroup9
            // 
            this.tileGroup9.Items.Add(this.tileItem9);
            this.tileGroup9.Name = "tileGroup9";
            this.tileGroup9.Text = null;
            // 
            // tileItem9
            // 
            this.tileItem9.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem9.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem9.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem9.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement7.Text = "<size=60><b>9</b></size>";
            tileItemElement7.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem9.Elements.Add(tileItemElement7);
            this.tileItem9.Id = 18;
            this.tileItem9.Name = "tileItem9";
            this.tileItem9.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem9_ItemClick);
            this.tileItem9.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem9_ItemPress);
            // 
            // tileControl2
            // 
            this.tileControl2.AllowDrag = false;
            this.tileControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl2.Groups.Add(this.tileGroup1);
            this.tileControl2.Groups.Add(this.tileGroup5);
            this.tileControl2.Groups.Add(this.tileGroup6);
            this.tileControl2.IndentBetweenGroups = 6;
            this.tileControl2.ItemSize = 105;
            this.tileControl2.Location = new System.Drawing.Point(270, 195);
            this.tileControl2.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl2.MaxId = 20;
            this.tileControl2.Name = "tileControl2";
            this.tileControl2.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl2.Size = new System.Drawing.Size(446, 115);
            this.tileControl2.TabIndex = 1;
            this.tileControl2.Text = "tileControl2";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tileItem4);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = null;
            // 
            // tileItem4
            // 
            this.tileItem4.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem4.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem4.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem4.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement8.Text = "<size=60><b>4</b></size>";
            tileItemElement8.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem4.Elements.Add(tileItemElement8);
            this.tileItem4.Id = 0;
            this.tileItem4.Name = "tileItem4";
            this.tileItem4.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem4_ItemClick);
            this.tileItem4.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem4_ItemPress);
            // 
            // tileGroup5
            // 
            this.tileGroup5.Items.Add(this.tileItem5);
            this.tileGroup5.Name = "tileGroup5";
            this.tileGroup5.Text = null;
            // 
            // tileItem5
            // 
            this.tileItem5.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem5.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem5.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem5.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement9.Text = "<size=60><b>5</b></size>";
            tileItemElement9.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem5.Elements.Add(tileItemElement9);
            this.tileItem5.Id = 17;
            this.tileItem5.Name = "tileItem5";
            this.tileItem5.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem5_ItemClick);
            this.tileItem5.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem5_ItemPress);
            // 
            // tileGroup6
            // 
            this.tileGroup6.Items.Add(this.tileItem6);
            this.tileGroup6.Name = "tileGroup6";
            this.tileGroup6.Text = null;
            // 
            // tileItem6
            // 
            this.tileItem6.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem6.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem6.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem6.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement10.Text = "<size=60><b>6</b></size>";
            tileItemElement10.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem6.Elements.Add(tileItemElement10);
            this.tileItem6.Id = 18;
            this.tileItem6.Name = "tileItem6";
            this.tileItem6.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem6_ItemClick);
            this.tileItem6.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem6_ItemPress);
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup2);
            this.tileControl1.Groups.Add(this.tileGroup3);
            this.tileControl1.Groups.Add(this.tileGroup4);
            this.tileControl1.IndentBetweenGroups = 6;
            this.tileControl1.ItemSize = 105;
            this.tileControl1.Location = new System.Drawing.Point(270, 69);
            this.tileControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl1.MaxId = 20;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl1.Size = new System.Drawing.Size(446, 126);
            this.tileControl1.TabIndex = 0;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.tileItem1);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = null;
            // 
            // tileItem1
            // 
            this.tileItem1.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem1.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem1.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem1.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement11.Text = "<size=60><b>1</b></size>";
            tileItemElement11.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem1.Elements.Add(tileItemElement11);
            this.tileItem1.Id = 0;
            this.tileItem1.Name = "tileItem1";
            this.tileItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemClick);
            this.tileItem1.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemPress);
            // 
            // tileGroup3
            // 
            this.tileGroup3.Items.Add(this.tileItem2);
            this.tileGroup3.Name = "tileGroup3";
            this.tileGroup3.Text = null;
            // 
            // tileItem2
            // 
            this.tileItem2.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem2.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem2.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem2.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement12.Text = "<size=60><b>2</b></size>";
            tileItemElement12.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem2.Elements.Add(tileItemElement12);
            this.tileItem2.Id = 17;
            this.tileItem2.Name = "tileItem2";
            this.tileItem2.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem2_ItemClick);
            this.tileItem2.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem2_ItemPress);
            // 
            // tileGroup4
            // 
            this.tileGroup4.Items.Add(this.tileItem3);
            this.tileGroup4.Name = "tileGroup4";
            this.tileGroup4.Text = null;
            // 
            // tileItem3
            // 
            this.tileItem3.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem3.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem3.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem3.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement13.Text = "<size=60><b>3</b></size>";
            tileItemElement13.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem3.Elements.Add(tileItemElement13);
            this.tileItem3.Id = 18;
            this.tileItem3.Name = "tileItem3";
            this.tileItem3.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem3_ItemClick);
            this.tileItem3.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem3_ItemPress);
            // 
            // f_gora
            // 
            this.f_gora.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.f_gora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_gora.Font = new System.Drawing.Font("Consolas", 45.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_gora.Location = new System.Drawing.Point(273, 0);
            this.f_gora.Name = "f_gora";
            this.f_gora.Size = new System.Drawing.Size(440, 69);
            this.f_gora.TabIndex = 4;
            this.f_gora.Text = "_ _ _ _";
            this.f_gora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.f_gora.Click += new System.EventHandler(this.f_gora_Click);
            // 
            // adTextBox1
            // 
            this.adTextBox1.Ekranowa = true;
            this.adTextBox1.EkranowaNieUkrywaj = false;
            this.adTextBox1.EkranowaTrybTabletu = false;
            this.adTextBox1.Location = new System.Drawing.Point(719, 621);
            this.adTextBox1.Name = "adTextBox1";
            this.adTextBox1.Size = new System.Drawing.Size(100, 20);
            this.adTextBox1.TabIndex = 6;
            this.adTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adTextBox1_KeyDown);
            // 
            // f_pracownicy
            // 
            this.f_pracownicy.AllowDrag = false;
            this.f_pracownicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownicy.Groups.Add(this.tileGroup16);
            this.f_pracownicy.IndentBetweenItems = 3;
            this.f_pracownicy.ItemSize = 111;
            this.f_pracownicy.Location = new System.Drawing.Point(719, 69);
            this.f_pracownicy.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.f_pracownicy.MaxId = 4;
            this.f_pracownicy.Name = "f_pracownicy";
            this.f_pracownicy.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.f_pracownicy.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.SetRowSpan(this.f_pracownicy, 5);
            this.f_pracownicy.Size = new System.Drawing.Size(264, 549);
            this.f_pracownicy.TabIndex = 7;
            this.f_pracownicy.Text = "tileControl9";
            this.f_pracownicy.Visible = false;
            // 
            // tileGroup16
            // 
            this.tileGroup16.Items.Add(this.tileItem17);
            this.tileGroup16.Items.Add(this.tileItem18);
            this.tileGroup16.Name = "tileGroup16";
            this.tileGroup16.Text = null;
            // 
            // tileItem17
            // 
            tileItemElement14.Text = "tileItem17";
            this.tileItem17.Elements.Add(tileItemElement14);
            this.tileItem17.Id = 2;
            this.tileItem17.IsLarge = true;
            this.tileItem17.Name = "tileItem17";
            // 
            // tileItem18
            // 
            tileItemElement15.Text = "tileItem18";
            this.tileItem18.Elements.Add(tileItemElement15);
            this.tileItem18.Id = 3;
            this.tileItem18.IsLarge = true;
            this.tileItem18.Name = "tileItem18";
            // 
            // tileControl10
            // 
            this.tileControl10.AllowDrag = false;
            this.tileControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl10.Groups.Add(this.tileGroup19);
            this.tileControl10.ItemPadding = new System.Windows.Forms.Padding(12, 4, 12, 4);
            this.tileControl10.ItemSize = 57;
            this.tileControl10.Location = new System.Drawing.Point(717, 1);
            this.tileControl10.Margin = new System.Windows.Forms.Padding(1);
            this.tileControl10.MaxId = 2;
            this.tileControl10.Name = "tileControl10";
            this.tileControl10.Padding = new System.Windows.Forms.Padding(3);
            this.tileControl10.Size = new System.Drawing.Size(268, 67);
            this.tileControl10.TabIndex = 8;
            this.tileControl10.Text = "tileControl10";
            // 
            // tileGroup19
            // 
            this.tileGroup19.Items.Add(this.f_odswiez);
            this.tileGroup19.Items.Add(this.f_zamknij);
            this.tileGroup19.Name = "tileGroup19";
            this.tileGroup19.Text = null;
            // 
            // f_odswiez
            // 
            this.f_odswiez.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_odswiez.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_odswiez.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_odswiez.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement16.Image = global::Produkcja.Properties.Resources.refresh;
            tileItemElement16.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement16.Text = "odśwież stanowisko";
            tileItemElement16.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_odswiez.Elements.Add(tileItemElement16);
            this.f_odswiez.Id = 0;
            this.f_odswiez.IsLarge = true;
            this.f_odswiez.Name = "f_odswiez";
            this.f_odswiez.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_odswiez_ItemClick);
            this.f_odswiez.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_odswiez_ItemPress);
            // 
            // f_zamknij
            // 
            this.f_zamknij.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.f_zamknij.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            this.f_zamknij.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement17.Image = global::Produkcja.Properties.Resources.close32;
            tileItemElement17.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement17.Text = "zamknij zakładkę";
            tileItemElement17.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_zamknij.Elements.Add(tileItemElement17);
            this.f_zamknij.Id = 1;
            this.f_zamknij.IsLarge = true;
            this.f_zamknij.Name = "f_zamknij";
            this.f_zamknij.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zamknij_ItemClick);
            this.f_zamknij.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zamknij_ItemPress);
            // 
            // adSliderPanel1
            // 
            this.adSliderPanel1.Controls.Add(this.tabPage1);
            this.adSliderPanel1.Controls.Add(this.tabPage2);
            this.adSliderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adSliderPanel1.Location = new System.Drawing.Point(0, 0);
            this.adSliderPanel1.Name = "adSliderPanel1";
            this.adSliderPanel1.SelectedIndex = 0;
            this.adSliderPanel1.Size = new System.Drawing.Size(1000, 650);
            this.adSliderPanel1.TabIndex = 1;
            this.adSliderPanel1.WylaczPrzewijanie = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(992, 624);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(992, 624);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.adLabel3, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_wybrany_kierownik, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.tileControl8, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tileControl6, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.tileControl7, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.adLabel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_haslo, 2, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(986, 618);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(233, 387);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new System.Drawing.Size(520, 30);
            this.adLabel3.TabIndex = 9;
            this.adLabel3.Text = "Hasło lub pin:";
            this.adLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // f_wybrany_kierownik
            // 
            this.f_wybrany_kierownik.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.f_wybrany_kierownik, 3);
            this.f_wybrany_kierownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wybrany_kierownik.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wybrany_kierownik.Location = new System.Drawing.Point(113, 357);
            this.f_wybrany_kierownik.Name = "f_wybrany_kierownik";
            this.f_wybrany_kierownik.Size = new System.Drawing.Size(760, 30);
            this.f_wybrany_kierownik.TabIndex = 8;
            this.f_wybrany_kierownik.Text = "-";
            this.f_wybrany_kierownik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tileControl8
            // 
            this.tileControl8.AllowDrag = false;
            this.tableLayoutPanel2.SetColumnSpan(this.tileControl8, 3);
            this.tileControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl8.Groups.Add(this.tileGroup18);
            this.tileControl8.IndentBetweenGroups = 6;
            this.tileControl8.ItemSize = 140;
            this.tileControl8.Location = new System.Drawing.Point(110, 47);
            this.tileControl8.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl8.MaxId = 22;
            this.tileControl8.Name = "tileControl8";
            this.tileControl8.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl8.Size = new System.Drawing.Size(766, 310);
            this.tileControl8.TabIndex = 6;
            this.tileControl8.Text = "tileControl8";
            // 
            // tileGroup18
            // 
            this.tileGroup18.Name = "tileGroup18";
            this.tileGroup18.Text = null;
            // 
            // tileControl6
            // 
            this.tileControl6.AllowDrag = false;
            this.tileControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl6.Groups.Add(this.tileGroup14);
            this.tileControl6.IndentBetweenGroups = 6;
            this.tileControl6.ItemSize = 105;
            this.tileControl6.Location = new System.Drawing.Point(110, 417);
            this.tileControl6.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl6.MaxId = 20;
            this.tileControl6.Name = "tileControl6";
            this.tileControl6.Padding = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.SetRowSpan(this.tileControl6, 2);
            this.tileControl6.Size = new System.Drawing.Size(120, 115);
            this.tileControl6.TabIndex = 5;
            this.tileControl6.Text = "tileControl6";
            // 
            // tileGroup14
            // 
            this.tileGroup14.Items.Add(this.tileItem14);
            this.tileGroup14.Name = "tileGroup14";
            this.tileGroup14.Text = null;
            // 
            // tileItem14
            // 
            this.tileItem14.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.tileItem14.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            this.tileItem14.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem14.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement18.Image = global::Produkcja.Properties.Resources.worker100;
            tileItemElement18.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement18.ImageToTextIndent = 0;
            tileItemElement18.Text = "";
            tileItemElement18.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tileItem14.Elements.Add(tileItemElement18);
            this.tileItem14.Id = 0;
            this.tileItem14.Name = "tileItem14";
            this.tileItem14.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem14_ItemClick);
            this.tileItem14.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem14_ItemPress);
            // 
            // tileControl7
            // 
            this.tileControl7.AllowDrag = false;
            this.tileControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl7.Groups.Add(this.tileGroup17);
            this.tileControl7.IndentBetweenGroups = 6;
            this.tileControl7.ItemSize = 105;
            this.tileControl7.Location = new System.Drawing.Point(756, 417);
            this.tileControl7.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl7.MaxId = 20;
            this.tileControl7.Name = "tileControl7";
            this.tileControl7.Padding = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.SetRowSpan(this.tileControl7, 2);
            this.tileControl7.Size = new System.Drawing.Size(120, 115);
            this.tileControl7.TabIndex = 3;
            this.tileControl7.Text = "tileControl7";
            // 
            // tileGroup17
            // 
            this.tileGroup17.Items.Add(this.f_OKOK);
            this.tileGroup17.Name = "tileGroup17";
            this.tileGroup17.Text = null;
            // 
            // f_OKOK
            // 
            this.f_OKOK.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_OKOK.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.f_OKOK.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_OKOK.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement19.Text = "<size=40><b>OK</b></size>";
            tileItemElement19.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_OKOK.Elements.Add(tileItemElement19);
            this.f_OKOK.Enabled = false;
            this.f_OKOK.Id = 18;
            this.f_OKOK.Name = "f_OKOK";
            this.f_OKOK.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_OKOK_ItemClick_1);
            this.f_OKOK.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_OKOK_ItemPress);
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.adLabel1, 3);
            this.adLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(185, 0);
            this.adLabel1.Margin = new System.Windows.Forms.Padding(75, 0, 75, 0);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Padding = new System.Windows.Forms.Padding(45, 0, 45, 0);
            this.adLabel1.Size = new System.Drawing.Size(616, 47);
            this.adLabel1.TabIndex = 7;
            this.adLabel1.Text = "Zaloguj się na konto Pracownika korzystając z loginu i hasła jego Kierownika lub Brygadzisty ";
            this.adLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f_haslo
            // 
            this.f_haslo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.f_haslo.Ekranowa = true;
            this.f_haslo.EkranowaNieUkrywaj = false;
            this.f_haslo.EkranowaTrybTabletu = false;
            this.f_haslo.Enabled = false;
            this.f_haslo.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_haslo.Location = new System.Drawing.Point(280, 422);
            this.f_haslo.Margin = new System.Windows.Forms.Padding(50, 5, 50, 0);
            this.f_haslo.Name = "f_haslo";
            this.f_haslo.PasswordChar = '*';
            this.f_haslo.Size = new System.Drawing.Size(426, 40);
            this.f_haslo.TabIndex = 27;
            this.f_haslo.Enter += new System.EventHandler(this.f_haslo_Enter);
            this.f_haslo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_haslo_KeyDown);
            this.f_haslo.Leave += new System.EventHandler(this.f_haslo_Leave);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // C_PinPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adSliderPanel1);
            this.Name = "C_PinPad";
            this.Size = new System.Drawing.Size(1000, 650);
            this.Load += new System.EventHandler(this.C_PinPad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.C_PinPad_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.adSliderPanel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileControl tileControl4;
        private DevExpress.XtraEditors.TileGroup tileGroup10;
        private DevExpress.XtraEditors.TileItem tileItem10;
        private DevExpress.XtraEditors.TileGroup tileGroup11;
        private DevExpress.XtraEditors.TileItem tileItem11;
        private DevExpress.XtraEditors.TileGroup tileGroup12;
        private DevExpress.XtraEditors.TileItem tileItem12;
        private DevExpress.XtraEditors.TileControl tileControl3;
        private DevExpress.XtraEditors.TileGroup tileGroup7;
        private DevExpress.XtraEditors.TileItem tileItem7;
        private DevExpress.XtraEditors.TileGroup tileGroup8;
        private DevExpress.XtraEditors.TileItem tileItem8;
        private DevExpress.XtraEditors.TileGroup tileGroup9;
        private DevExpress.XtraEditors.TileItem tileItem9;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem tileItem4;
        private DevExpress.XtraEditors.TileGroup tileGroup5;
        private DevExpress.XtraEditors.TileItem tileItem5;
        private DevExpress.XtraEditors.TileGroup tileGroup6;
        private DevExpress.XtraEditors.TileItem tileItem6;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem tileItem2;
        private DevExpress.XtraEditors.TileGroup tileGroup4;
        private DevExpress.XtraEditors.TileItem tileItem3;
        private System.Windows.Forms.Label f_gora;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevExpress.XtraEditors.TileControl tileControl5;
        private DevExpress.XtraEditors.TileGroup tileGroup13;
        private DevExpress.XtraEditors.TileItem tileItem13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.TileControl tileControl6;
        private DevExpress.XtraEditors.TileGroup tileGroup14;
        private DevExpress.XtraEditors.TileItem tileItem14;
        private DevExpress.XtraEditors.TileControl tileControl7;
        private DevExpress.XtraEditors.TileGroup tileGroup17;
        private DevExpress.XtraEditors.TileItem f_OKOK;
        private DevExpress.XtraEditors.TileControl tileControl8;
        private DevExpress.XtraEditors.TileGroup tileGroup18;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel f_wybrany_kierownik;
        private adKontrolki.adTextBox f_haslo;
        internal adKontrolki.adSliderPanel adSliderPanel1;
        private adKontrolki.adTextBox adTextBox1;
        private DevExpress.XtraEditors.TileControl f_pracownicy;
        private DevExpress.XtraEditors.TileGroup tileGroup16;
        private DevExpress.XtraEditors.TileItem tileItem17;
        private DevExpress.XtraEditors.TileItem tileItem18;
        private DevExpress.XtraEditors.TileControl tileControl10;
        private DevExpress.XtraEditors.TileGroup tileGroup19;
        private DevExpress.XtraEditors.TileItem f_odswiez;
        private DevExpress.XtraEditors.TileItem f_zamknij;
        private System.Windows.Forms.Timer timer1;
        }
    }
