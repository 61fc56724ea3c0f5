namespace Produkcja.Interfejs.Pracownicza
{
    partial class F_Pomiary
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
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Pomiary));
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.z_Pomiar1 = new Produkcja.Interfejs.Pracownicza.EkranZadania.Z_Pomiar();
            this.tileControl3 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup3 = new DevExpress.XtraEditors.TileGroup();
            this.f_zamknij = new DevExpress.XtraEditors.TileItem();
            this.tileControl2 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.f_poprzedni = new DevExpress.XtraEditors.TileItem();
            this.f_drukuj = new DevExpress.XtraEditors.TileItem();
            this.f_nastepny = new DevExpress.XtraEditors.TileItem();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.f_ok = new DevExpress.XtraEditors.TileItem();
            this.f_usun = new DevExpress.XtraEditors.TileItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // adXtraTabControl1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.adXtraTabControl1, 3);
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Location = new System.Drawing.Point(3, 3);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.adXtraTabControl1.Size = new System.Drawing.Size(1078, 555);
            this.adXtraTabControl1.TabIndex = 0;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            this.adXtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.adXtraTabControl1_SelectedPageChanged);
            this.adXtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.adXtraTabControl1_SelectedPageChanging);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.z_Pomiar1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_Text;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1072, 515);
            this.xtraTabPage1.Text = "Nowy pomiar";
            // 
            // z_Pomiar1
            // 
            this.z_Pomiar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.z_Pomiar1.Location = new System.Drawing.Point(0, 0);
            this.z_Pomiar1.Margin = new System.Windows.Forms.Padding(0);
            this.z_Pomiar1.Name = "z_Pomiar1";
            this.z_Pomiar1.Size = new System.Drawing.Size(1072, 515);
            this.z_Pomiar1.TabIndex = 0;
            // 
            // tileControl3
            // 
            this.tileControl3.AllowDrag = false;
            this.tileControl3.BackColor = System.Drawing.Color.White;
            this.tileControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl3.Groups.Add(this.tileGroup3);
            this.tileControl3.IndentBetweenItems = 70;
            this.tileControl3.ItemPadding = new System.Windows.Forms.Padding(10);
            this.tileControl3.ItemSize = 100;
            this.tileControl3.Location = new System.Drawing.Point(0, 561);
            this.tileControl3.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tileControl3.MaxId = 47;
            this.tileControl3.Name = "tileControl3";
            this.tileControl3.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tileControl3.Size = new System.Drawing.Size(197, 110);
            this.tileControl3.TabIndex = 48;
            this.tileControl3.Text = "tileControl3";
            // 
            // tileGroup3
            // 
            this.tileGroup3.Items.Add(this.f_zamknij);
            this.tileGroup3.Name = "tileGroup3";
            this.tileGroup3.Text = null;
            // 
            // f_zamknij
            // 
            this.f_zamknij.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            this.f_zamknij.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_zamknij.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_zamknij.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement1.Text = "Anuluj";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_zamknij.Elements.Add(tileItemElement1);
            this.f_zamknij.Id = 46;
            this.f_zamknij.Name = "f_zamknij";
            this.f_zamknij.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zamknij_ItemClick);
            this.f_zamknij.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zamknij_ItemPress);
            // 
            // tileControl2
            // 
            this.tileControl2.AllowDrag = false;
            this.tileControl2.BackColor = System.Drawing.Color.White;
            this.tileControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl2.Groups.Add(this.tileGroup2);
            this.tileControl2.IndentBetweenItems = 70;
            this.tileControl2.ItemPadding = new System.Windows.Forms.Padding(10);
            this.tileControl2.ItemSize = 100;
            this.tileControl2.Location = new System.Drawing.Point(200, 561);
            this.tileControl2.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tileControl2.MaxId = 48;
            this.tileControl2.Name = "tileControl2";
            this.tileControl2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tileControl2.Size = new System.Drawing.Size(681, 110);
            this.tileControl2.TabIndex = 47;
            this.tileControl2.Text = "tileControl2";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.f_poprzedni);
            this.tileGroup2.Items.Add(this.f_drukuj);
            this.tileGroup2.Items.Add(this.f_nastepny);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = null;
            // 
            // f_poprzedni
            // 
            this.f_poprzedni.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            this.f_poprzedni.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_poprzedni.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_poprzedni.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.arrow_left;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement2.Text = "Poprzedni";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_poprzedni.Elements.Add(tileItemElement2);
            this.f_poprzedni.Enabled = false;
            this.f_poprzedni.Id = 46;
            this.f_poprzedni.Name = "f_poprzedni";
            this.f_poprzedni.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_poprzedni_ItemClick);
            this.f_poprzedni.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_poprzedni_ItemPress);
            // 
            // f_drukuj
            // 
            this.f_drukuj.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_drukuj.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_drukuj.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Image = global::Produkcja.Properties.Resources.print48;
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement3.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement3.Text = "Drukuj";
            tileItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_drukuj.Elements.Add(tileItemElement3);
            this.f_drukuj.Enabled = false;
            this.f_drukuj.Id = 1;
            this.f_drukuj.Name = "f_drukuj";
            this.f_drukuj.Visible = false;
            // 
            // f_nastepny
            // 
            this.f_nastepny.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_nastepny.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_nastepny.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Image = global::Produkcja.Properties.Resources.arrow_right;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement4.Text = "Następny";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_nastepny.Elements.Add(tileItemElement4);
            this.f_nastepny.Enabled = false;
            this.f_nastepny.Id = 47;
            this.f_nastepny.Name = "f_nastepny";
            this.f_nastepny.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_nastepny_ItemClick);
            this.f_nastepny.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_nastepny_ItemPress);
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
            this.tileControl1.Location = new System.Drawing.Point(884, 561);
            this.tileControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tileControl1.MaxId = 44;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tileControl1.Size = new System.Drawing.Size(197, 110);
            this.tileControl1.TabIndex = 46;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.f_ok);
            this.tileGroup1.Items.Add(this.f_usun);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = null;
            // 
            // f_ok
            // 
            this.f_ok.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_ok.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_ok.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement5.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon1;
            tileItemElement5.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement5.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Squeeze;
            tileItemElement5.Text = "Zapisz";
            tileItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_ok.Elements.Add(tileItemElement5);
            this.f_ok.Id = 40;
            this.f_ok.Name = "f_ok";
            this.f_ok.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_ok_ItemClick);
            this.f_ok.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_ok_ItemPress);
            // 
            // f_usun
            // 
            this.f_usun.AppearanceItem.Normal.BackColor = System.Drawing.Color.Red;
            this.f_usun.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.f_usun.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement6.Image = global::Produkcja.Properties.Resources.delete;
            tileItemElement6.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement6.Text = "Usuń pomiar";
            tileItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_usun.Elements.Add(tileItemElement6);
            this.f_usun.Id = 43;
            this.f_usun.Name = "f_usun";
            this.f_usun.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_usun_ItemClick);
            this.f_usun.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_usun_ItemPress);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.Controls.Add(this.tileControl2, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.adXtraTabControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tileControl3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tileControl1, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1084, 671);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // F_Pomiary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1084, 671);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Pomiary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pomiary";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Pomiary_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Produkcja.Interfejs.Pracownicza.EkranZadania.Z_Pomiar z_Pomiar1;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem f_ok;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem f_poprzedni;
        private DevExpress.XtraEditors.TileItem f_drukuj;
        private DevExpress.XtraEditors.TileItem f_nastepny;
        private DevExpress.XtraEditors.TileControl tileControl3;
        private DevExpress.XtraEditors.TileGroup tileGroup3;
        private DevExpress.XtraEditors.TileItem f_zamknij;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.TileItem f_usun;
    }
}
