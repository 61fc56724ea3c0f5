namespace Produkcja.Interfejs.Kierownictwo.Uzytkownicy
{
	partial class Z_Modularze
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Modularze));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl14 = new adKontrolki.adGrupa();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.f_grHandlowcy = new adKontrolki.adGrupa();
			this.f_handlowcy = new DevExpress.XtraEditors.ListBoxControl();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.f_dodajL = new DevExpress.XtraEditors.SimpleButton();
			this.f_zdejmijL = new DevExpress.XtraEditors.SimpleButton();
			this.f_dodajM = new DevExpress.XtraEditors.SimpleButton();
			this.f_zdejmijM = new DevExpress.XtraEditors.SimpleButton();
			this.f_grTechnolodzy = new adKontrolki.adGrupa();
			this.f_technolodzy = new DevExpress.XtraEditors.ListBoxControl();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.f_dodajT = new DevExpress.XtraEditors.SimpleButton();
			this.f_zdejmijT = new DevExpress.XtraEditors.SimpleButton();
			this.f_dodajH = new DevExpress.XtraEditors.SimpleButton();
			this.f_zdejmijH = new DevExpress.XtraEditors.SimpleButton();
			this.f_grLogistycy = new adKontrolki.adGrupa();
			this.f_logistycy = new DevExpress.XtraEditors.ListBoxControl();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.f_uzytkownicy = new DevExpress.XtraEditors.ListBoxControl();
			this.f_grMagazynierzy = new adKontrolki.adGrupa();
			this.f_magazynierzy = new DevExpress.XtraEditors.ListBoxControl();
			this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl14)).BeginInit();
			this.groupControl14.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_grHandlowcy)).BeginInit();
			this.f_grHandlowcy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_handlowcy)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_grTechnolodzy)).BeginInit();
			this.f_grTechnolodzy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_technolodzy)).BeginInit();
			this.tableLayoutPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_grLogistycy)).BeginInit();
			this.f_grLogistycy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_logistycy)).BeginInit();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_uzytkownicy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.f_grMagazynierzy)).BeginInit();
			this.f_grMagazynierzy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.f_magazynierzy)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.groupControl14, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1213, 567);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// groupControl14
			// 
			this.groupControl14.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.groupControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupControl14.Appearance.Options.UseBackColor = true;
			this.groupControl14.Appearance.Options.UseFont = true;
			this.groupControl14.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
			this.groupControl14.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
			this.groupControl14.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupControl14.AppearanceCaption.Options.UseBackColor = true;
			this.groupControl14.AppearanceCaption.Options.UseFont = true;
			this.groupControl14.CaptionImage = global::Produkcja.Properties.Resources.M_ModularzeM;
			this.groupControl14.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
			this.groupControl14.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
			this.groupControl14.Controls.Add(this.panel1);
			this.groupControl14.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.groupControl14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl14.HasloWiki = "Zakładka_dostęp_do_modułów";
			this.groupControl14.Location = new System.Drawing.Point(3, 3);
			this.groupControl14.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.groupControl14.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControl14.Name = "groupControl14";
			this.groupControl14.Size = new System.Drawing.Size(1207, 561);
			this.groupControl14.TabIndex = 7;
			this.groupControl14.Text = "Dostęp do modułów";
			this.groupControl14.Zwiniety = false;
			this.groupControl14.ZwinOdwrotneIkony = false;
			this.groupControl14.ZwinRozwin = false;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.tableLayoutPanel5);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(2, 29);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1203, 530);
			this.panel1.TabIndex = 0;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.BackColor = System.Drawing.Color.Silver;
			this.tableLayoutPanel5.ColumnCount = 2;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel5.Controls.Add(this.f_grHandlowcy, 1, 2);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 0, 3);
			this.tableLayoutPanel5.Controls.Add(this.f_grTechnolodzy, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.f_grLogistycy, 1, 4);
			this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel3, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.f_grMagazynierzy, 0, 4);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 5;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(1203, 530);
			this.tableLayoutPanel5.TabIndex = 3;
			// 
			// f_grHandlowcy
			// 
			this.f_grHandlowcy.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.f_grHandlowcy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grHandlowcy.Appearance.Options.UseBackColor = true;
			this.f_grHandlowcy.Appearance.Options.UseFont = true;
			this.f_grHandlowcy.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.f_grHandlowcy.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.f_grHandlowcy.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grHandlowcy.AppearanceCaption.Options.UseBackColor = true;
			this.f_grHandlowcy.AppearanceCaption.Options.UseFont = true;
			this.f_grHandlowcy.CaptionImage = global::Produkcja.Properties.Resources.collaborator2;
			this.f_grHandlowcy.CaptionImagePadding = new System.Windows.Forms.Padding(-2, 0, 0, 0);
			this.f_grHandlowcy.CaptionKolor = adKontrolki.ZestawKolorow.Zolty;
			this.f_grHandlowcy.Controls.Add(this.f_handlowcy);
			this.f_grHandlowcy.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_grHandlowcy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_grHandlowcy.HasloWiki = "Handlowiec";
			this.f_grHandlowcy.Location = new System.Drawing.Point(604, 222);
			this.f_grHandlowcy.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.f_grHandlowcy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_grHandlowcy.Name = "f_grHandlowcy";
			this.f_grHandlowcy.Size = new System.Drawing.Size(596, 131);
			this.f_grHandlowcy.TabIndex = 8;
			this.f_grHandlowcy.Text = "Handlowcy";
			this.f_grHandlowcy.Zwiniety = false;
			this.f_grHandlowcy.ZwinOdwrotneIkony = false;
			this.f_grHandlowcy.ZwinRozwin = false;
			// 
			// f_handlowcy
			// 
			this.f_handlowcy.Appearance.BackColor = System.Drawing.Color.White;
			this.f_handlowcy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_handlowcy.Appearance.Options.UseBackColor = true;
			this.f_handlowcy.Appearance.Options.UseFont = true;
			this.f_handlowcy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_handlowcy.ItemHeight = 20;
			this.f_handlowcy.Items.AddRange(new object[] {
            " "});
			this.f_handlowcy.Location = new System.Drawing.Point(2, 26);
			this.f_handlowcy.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_handlowcy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_handlowcy.Name = "f_handlowcy";
			this.f_handlowcy.Size = new System.Drawing.Size(592, 103);
			this.f_handlowcy.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 7;
			this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel2, 2);
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.f_dodajL, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.f_zdejmijL, 5, 0);
			this.tableLayoutPanel2.Controls.Add(this.f_dodajM, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.f_zdejmijM, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.simpleButton5, 3, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 356);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1203, 36);
			this.tableLayoutPanel2.TabIndex = 6;
			// 
			// f_dodajL
			// 
			this.f_dodajL.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_dodajL.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_dodajL.Appearance.Options.UseBackColor = true;
			this.f_dodajL.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_dodajL.Image = ((System.Drawing.Image)(resources.GetObject("f_dodajL.Image")));
			this.f_dodajL.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_dodajL.Location = new System.Drawing.Point(868, 2);
			this.f_dodajL.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_dodajL.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_dodajL.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_dodajL.Name = "f_dodajL";
			this.f_dodajL.Size = new System.Drawing.Size(32, 32);
			this.f_dodajL.TabIndex = 0;
			this.f_dodajL.Text = " ";
			this.f_dodajL.Click += new System.EventHandler(this.f_dodajL_Click);
			// 
			// f_zdejmijL
			// 
			this.f_zdejmijL.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_zdejmijL.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_zdejmijL.Appearance.Options.UseBackColor = true;
			this.f_zdejmijL.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_zdejmijL.Image = ((System.Drawing.Image)(resources.GetObject("f_zdejmijL.Image")));
			this.f_zdejmijL.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_zdejmijL.Location = new System.Drawing.Point(903, 2);
			this.f_zdejmijL.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_zdejmijL.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_zdejmijL.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_zdejmijL.Name = "f_zdejmijL";
			this.f_zdejmijL.Size = new System.Drawing.Size(32, 32);
			this.f_zdejmijL.TabIndex = 0;
			this.f_zdejmijL.Text = " ";
			this.f_zdejmijL.Click += new System.EventHandler(this.f_zdejmijL_Click);
			// 
			// f_dodajM
			// 
			this.f_dodajM.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_dodajM.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_dodajM.Appearance.Options.UseBackColor = true;
			this.f_dodajM.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_dodajM.Image = ((System.Drawing.Image)(resources.GetObject("f_dodajM.Image")));
			this.f_dodajM.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_dodajM.Location = new System.Drawing.Point(267, 2);
			this.f_dodajM.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_dodajM.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_dodajM.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_dodajM.Name = "f_dodajM";
			this.f_dodajM.Size = new System.Drawing.Size(32, 32);
			this.f_dodajM.TabIndex = 0;
			this.f_dodajM.Text = " ";
			this.f_dodajM.Click += new System.EventHandler(this.f_dodajM_Click);
			// 
			// f_zdejmijM
			// 
			this.f_zdejmijM.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_zdejmijM.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_zdejmijM.Appearance.Options.UseBackColor = true;
			this.f_zdejmijM.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_zdejmijM.Image = ((System.Drawing.Image)(resources.GetObject("f_zdejmijM.Image")));
			this.f_zdejmijM.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_zdejmijM.Location = new System.Drawing.Point(302, 2);
			this.f_zdejmijM.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_zdejmijM.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_zdejmijM.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_zdejmijM.Name = "f_zdejmijM";
			this.f_zdejmijM.Size = new System.Drawing.Size(32, 32);
			this.f_zdejmijM.TabIndex = 0;
			this.f_zdejmijM.Text = " ";
			this.f_zdejmijM.Click += new System.EventHandler(this.f_zdejmijM_Click);
			// 
			// f_grTechnolodzy
			// 
			this.f_grTechnolodzy.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.f_grTechnolodzy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grTechnolodzy.Appearance.Options.UseBackColor = true;
			this.f_grTechnolodzy.Appearance.Options.UseFont = true;
			this.f_grTechnolodzy.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.f_grTechnolodzy.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.f_grTechnolodzy.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grTechnolodzy.AppearanceCaption.Options.UseBackColor = true;
			this.f_grTechnolodzy.AppearanceCaption.Options.UseFont = true;
			this.f_grTechnolodzy.CaptionImage = ((System.Drawing.Image)(resources.GetObject("f_grTechnolodzy.CaptionImage")));
			this.f_grTechnolodzy.CaptionImagePadding = new System.Windows.Forms.Padding(-2, 0, 0, 0);
			this.f_grTechnolodzy.CaptionKolor = adKontrolki.ZestawKolorow.Fioletowy;
			this.f_grTechnolodzy.Controls.Add(this.f_technolodzy);
			this.f_grTechnolodzy.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_grTechnolodzy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_grTechnolodzy.HasloWiki = "Technolog";
			this.f_grTechnolodzy.Location = new System.Drawing.Point(3, 222);
			this.f_grTechnolodzy.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.f_grTechnolodzy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_grTechnolodzy.Name = "f_grTechnolodzy";
			this.f_grTechnolodzy.Size = new System.Drawing.Size(595, 131);
			this.f_grTechnolodzy.TabIndex = 3;
			this.f_grTechnolodzy.Text = "Technolodzy";
			this.f_grTechnolodzy.Zwiniety = false;
			this.f_grTechnolodzy.ZwinOdwrotneIkony = false;
			this.f_grTechnolodzy.ZwinRozwin = false;
			// 
			// f_technolodzy
			// 
			this.f_technolodzy.Appearance.BackColor = System.Drawing.Color.White;
			this.f_technolodzy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_technolodzy.Appearance.Options.UseBackColor = true;
			this.f_technolodzy.Appearance.Options.UseFont = true;
			this.f_technolodzy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_technolodzy.ItemHeight = 20;
			this.f_technolodzy.Items.AddRange(new object[] {
            " "});
			this.f_technolodzy.Location = new System.Drawing.Point(2, 26);
			this.f_technolodzy.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_technolodzy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_technolodzy.Name = "f_technolodzy";
			this.f_technolodzy.Size = new System.Drawing.Size(591, 103);
			this.f_technolodzy.TabIndex = 0;
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.ColumnCount = 7;
			this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel6, 2);
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel6.Controls.Add(this.f_dodajT, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.f_zdejmijT, 2, 0);
			this.tableLayoutPanel6.Controls.Add(this.f_dodajH, 4, 0);
			this.tableLayoutPanel6.Controls.Add(this.f_zdejmijH, 5, 0);
			this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 183);
			this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 1;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(1203, 36);
			this.tableLayoutPanel6.TabIndex = 1;
			// 
			// f_dodajT
			// 
			this.f_dodajT.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_dodajT.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_dodajT.Appearance.Options.UseBackColor = true;
			this.f_dodajT.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_dodajT.Image = global::Produkcja.Properties.Resources.arrow_down;
			this.f_dodajT.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_dodajT.Location = new System.Drawing.Point(267, 2);
			this.f_dodajT.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_dodajT.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_dodajT.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_dodajT.Name = "f_dodajT";
			this.f_dodajT.Size = new System.Drawing.Size(32, 32);
			this.f_dodajT.TabIndex = 0;
			this.f_dodajT.Text = " ";
			this.f_dodajT.Click += new System.EventHandler(this.f_dodajT_Click);
			// 
			// f_zdejmijT
			// 
			this.f_zdejmijT.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_zdejmijT.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_zdejmijT.Appearance.Options.UseBackColor = true;
			this.f_zdejmijT.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_zdejmijT.Image = global::Produkcja.Properties.Resources.arrow_up;
			this.f_zdejmijT.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_zdejmijT.Location = new System.Drawing.Point(302, 2);
			this.f_zdejmijT.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_zdejmijT.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_zdejmijT.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_zdejmijT.Name = "f_zdejmijT";
			this.f_zdejmijT.Size = new System.Drawing.Size(32, 32);
			this.f_zdejmijT.TabIndex = 0;
			this.f_zdejmijT.Text = " ";
			this.f_zdejmijT.Click += new System.EventHandler(this.f_zdejmijT_Click);
			// 
			// f_dodajH
			// 
			this.f_dodajH.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_dodajH.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_dodajH.Appearance.Options.UseBackColor = true;
			this.f_dodajH.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_dodajH.Image = ((System.Drawing.Image)(resources.GetObject("f_dodajH.Image")));
			this.f_dodajH.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_dodajH.Location = new System.Drawing.Point(868, 2);
			this.f_dodajH.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_dodajH.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_dodajH.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_dodajH.Name = "f_dodajH";
			this.f_dodajH.Size = new System.Drawing.Size(32, 32);
			this.f_dodajH.TabIndex = 0;
			this.f_dodajH.Text = " ";
			this.f_dodajH.Click += new System.EventHandler(this.f_dodajH_Click);
			// 
			// f_zdejmijH
			// 
			this.f_zdejmijH.Appearance.BackColor = System.Drawing.Color.Silver;
			this.f_zdejmijH.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.f_zdejmijH.Appearance.Options.UseBackColor = true;
			this.f_zdejmijH.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.f_zdejmijH.Image = ((System.Drawing.Image)(resources.GetObject("f_zdejmijH.Image")));
			this.f_zdejmijH.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.f_zdejmijH.Location = new System.Drawing.Point(903, 2);
			this.f_zdejmijH.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.f_zdejmijH.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_zdejmijH.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.f_zdejmijH.Name = "f_zdejmijH";
			this.f_zdejmijH.Size = new System.Drawing.Size(32, 32);
			this.f_zdejmijH.TabIndex = 0;
			this.f_zdejmijH.Text = " ";
			this.f_zdejmijH.Click += new System.EventHandler(this.f_zdejmijH_Click);
			// 
			// f_grLogistycy
			// 
			this.f_grLogistycy.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.f_grLogistycy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grLogistycy.Appearance.Options.UseBackColor = true;
			this.f_grLogistycy.Appearance.Options.UseFont = true;
			this.f_grLogistycy.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.f_grLogistycy.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.f_grLogistycy.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grLogistycy.AppearanceCaption.Options.UseBackColor = true;
			this.f_grLogistycy.AppearanceCaption.Options.UseFont = true;
			this.f_grLogistycy.CaptionImage = global::Produkcja.Properties.Resources.collaborator2;
			this.f_grLogistycy.CaptionImagePadding = new System.Windows.Forms.Padding(-2, 0, 0, 0);
			this.f_grLogistycy.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
			this.f_grLogistycy.Controls.Add(this.f_logistycy);
			this.f_grLogistycy.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_grLogistycy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_grLogistycy.HasloWiki = "Logistyk";
			this.f_grLogistycy.Location = new System.Drawing.Point(604, 395);
			this.f_grLogistycy.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.f_grLogistycy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_grLogistycy.Name = "f_grLogistycy";
			this.f_grLogistycy.Size = new System.Drawing.Size(596, 132);
			this.f_grLogistycy.TabIndex = 5;
			this.f_grLogistycy.Text = "Logistycy";
			this.f_grLogistycy.Zwiniety = false;
			this.f_grLogistycy.ZwinOdwrotneIkony = false;
			this.f_grLogistycy.ZwinRozwin = false;
			// 
			// f_logistycy
			// 
			this.f_logistycy.Appearance.BackColor = System.Drawing.Color.White;
			this.f_logistycy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_logistycy.Appearance.Options.UseBackColor = true;
			this.f_logistycy.Appearance.Options.UseFont = true;
			this.f_logistycy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_logistycy.ItemHeight = 20;
			this.f_logistycy.Items.AddRange(new object[] {
            " "});
			this.f_logistycy.Location = new System.Drawing.Point(2, 26);
			this.f_logistycy.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_logistycy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_logistycy.Name = "f_logistycy";
			this.f_logistycy.Size = new System.Drawing.Size(592, 104);
			this.f_logistycy.TabIndex = 0;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel3, 2);
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel3.Controls.Add(this.groupControl2, 1, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(1197, 177);
			this.tableLayoutPanel3.TabIndex = 9;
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
			this.groupControl2.CaptionImage = global::Produkcja.Properties.Resources._1398397999_group1;
			this.groupControl2.CaptionImagePadding = new System.Windows.Forms.Padding(-2, -1, 0, 0);
			this.groupControl2.Controls.Add(this.f_uzytkownicy);
			this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl2.Location = new System.Drawing.Point(302, 3);
			this.groupControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.groupControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(592, 171);
			this.groupControl2.TabIndex = 2;
			this.groupControl2.Text = "Użytkownicy";
			// 
			// f_uzytkownicy
			// 
			this.f_uzytkownicy.Appearance.BackColor = System.Drawing.Color.White;
			this.f_uzytkownicy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_uzytkownicy.Appearance.Options.UseBackColor = true;
			this.f_uzytkownicy.Appearance.Options.UseFont = true;
			this.f_uzytkownicy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_uzytkownicy.ItemHeight = 20;
			this.f_uzytkownicy.Items.AddRange(new object[] {
            " "});
			this.f_uzytkownicy.Location = new System.Drawing.Point(2, 25);
			this.f_uzytkownicy.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_uzytkownicy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_uzytkownicy.Name = "f_uzytkownicy";
			this.f_uzytkownicy.Size = new System.Drawing.Size(588, 144);
			this.f_uzytkownicy.TabIndex = 0;
			// 
			// f_grMagazynierzy
			// 
			this.f_grMagazynierzy.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.f_grMagazynierzy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grMagazynierzy.Appearance.Options.UseBackColor = true;
			this.f_grMagazynierzy.Appearance.Options.UseFont = true;
			this.f_grMagazynierzy.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.f_grMagazynierzy.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			this.f_grMagazynierzy.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_grMagazynierzy.AppearanceCaption.Options.UseBackColor = true;
			this.f_grMagazynierzy.AppearanceCaption.Options.UseFont = true;
			this.f_grMagazynierzy.CaptionImage = ((System.Drawing.Image)(resources.GetObject("f_grMagazynierzy.CaptionImage")));
			this.f_grMagazynierzy.CaptionImagePadding = new System.Windows.Forms.Padding(-2, 0, 0, 0);
			this.f_grMagazynierzy.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
			this.f_grMagazynierzy.Controls.Add(this.f_magazynierzy);
			this.f_grMagazynierzy.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.f_grMagazynierzy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_grMagazynierzy.HasloWiki = "Magazynier";
			this.f_grMagazynierzy.Location = new System.Drawing.Point(3, 395);
			this.f_grMagazynierzy.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.f_grMagazynierzy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_grMagazynierzy.Name = "f_grMagazynierzy";
			this.f_grMagazynierzy.Size = new System.Drawing.Size(595, 132);
			this.f_grMagazynierzy.TabIndex = 4;
			this.f_grMagazynierzy.Text = "Magazynierzy";
			this.f_grMagazynierzy.Zwiniety = false;
			this.f_grMagazynierzy.ZwinOdwrotneIkony = false;
			this.f_grMagazynierzy.ZwinRozwin = false;
			// 
			// f_magazynierzy
			// 
			this.f_magazynierzy.Appearance.BackColor = System.Drawing.Color.White;
			this.f_magazynierzy.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.f_magazynierzy.Appearance.Options.UseBackColor = true;
			this.f_magazynierzy.Appearance.Options.UseFont = true;
			this.f_magazynierzy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.f_magazynierzy.ItemHeight = 20;
			this.f_magazynierzy.Items.AddRange(new object[] {
            " "});
			this.f_magazynierzy.Location = new System.Drawing.Point(2, 26);
			this.f_magazynierzy.LookAndFeel.SkinName = "Office 2010 Silver";
			this.f_magazynierzy.LookAndFeel.UseDefaultLookAndFeel = false;
			this.f_magazynierzy.Name = "f_magazynierzy";
			this.f_magazynierzy.Size = new System.Drawing.Size(591, 104);
			this.f_magazynierzy.TabIndex = 0;
			// 
			// simpleButton5
			// 
			this.simpleButton5.Appearance.BackColor = System.Drawing.Color.Silver;
			this.simpleButton5.Appearance.BackColor2 = System.Drawing.Color.Silver;
			this.simpleButton5.Appearance.Options.UseBackColor = true;
			this.simpleButton5.Image = global::Produkcja.Properties.Resources.edit;
			this.simpleButton5.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton5.Location = new System.Drawing.Point(337, 2);
			this.simpleButton5.Margin = new System.Windows.Forms.Padding(2, 2, 1, 1);
			this.simpleButton5.Name = "simpleButton5";
			this.simpleButton5.Size = new System.Drawing.Size(32, 32);
			this.simpleButton5.TabIndex = 1;
			this.simpleButton5.Text = " ";
			this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
			// 
			// Z_Modularze
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "Z_Modularze";
			this.Size = new System.Drawing.Size(1213, 567);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl14)).EndInit();
			this.groupControl14.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_grHandlowcy)).EndInit();
			this.f_grHandlowcy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_handlowcy)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_grTechnolodzy)).EndInit();
			this.f_grTechnolodzy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_technolodzy)).EndInit();
			this.tableLayoutPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_grLogistycy)).EndInit();
			this.f_grLogistycy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_logistycy)).EndInit();
			this.tableLayoutPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_uzytkownicy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.f_grMagazynierzy)).EndInit();
			this.f_grMagazynierzy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.f_magazynierzy)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private adKontrolki.adGrupa groupControl14;
		private System.Windows.Forms.Panel panel1;
		private adKontrolki.adGrupa f_grLogistycy;
		private DevExpress.XtraEditors.ListBoxControl f_logistycy;
		private adKontrolki.adGrupa f_grTechnolodzy;
		private DevExpress.XtraEditors.ListBoxControl f_technolodzy;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.ListBoxControl f_uzytkownicy;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private DevExpress.XtraEditors.SimpleButton f_dodajT;
		private DevExpress.XtraEditors.SimpleButton f_zdejmijT;
		private DevExpress.XtraEditors.SimpleButton f_dodajM;
		private DevExpress.XtraEditors.SimpleButton f_zdejmijM;
		private DevExpress.XtraEditors.SimpleButton f_dodajH;
		private DevExpress.XtraEditors.SimpleButton f_zdejmijH;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private DevExpress.XtraEditors.SimpleButton f_dodajL;
		private DevExpress.XtraEditors.SimpleButton f_zdejmijL;
		private adKontrolki.adGrupa f_grHandlowcy;
		private DevExpress.XtraEditors.ListBoxControl f_handlowcy;
		public System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private adKontrolki.adGrupa f_grMagazynierzy;
		private DevExpress.XtraEditors.ListBoxControl f_magazynierzy;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private DevExpress.XtraEditors.SimpleButton simpleButton5;
	}
}
