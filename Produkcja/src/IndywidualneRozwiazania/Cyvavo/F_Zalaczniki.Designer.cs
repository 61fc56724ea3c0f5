namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    partial class F_Zalaczniki
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Zalaczniki));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tileControl2 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.f_zamknij = new DevExpress.XtraEditors.TileItem();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.f_poprzedni = new DevExpress.XtraEditors.TileItem();
            this.f_drukuj = new DevExpress.XtraEditors.TileItem();
            this.f_nastepny = new DevExpress.XtraEditors.TileItem();
            this.f_zakladki = new DevExpress.XtraTab.XtraTabControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_zakladki)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tileControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tileControl1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_zakladki, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1185, 585);
            this.tableLayoutPanel1.TabIndex = 0;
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
            this.tileControl2.Location = new System.Drawing.Point(0, 465);
            this.tileControl2.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tileControl2.MaxId = 47;
            this.tileControl2.Name = "tileControl2";
            this.tileControl2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tileControl2.Size = new System.Drawing.Size(197, 120);
            this.tileControl2.TabIndex = 47;
            this.tileControl2.Text = "tileControl2";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.f_zamknij);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = null;
            // 
            // f_zamknij
            // 
            this.f_zamknij.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            this.f_zamknij.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_zamknij.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_zamknij.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement1.Text = "Zamknij";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_zamknij.Elements.Add(tileItemElement1);
            this.f_zamknij.Id = 46;
            this.f_zamknij.Name = "f_zamknij";
            this.f_zamknij.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zamknij_ItemClick);
            this.f_zamknij.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zamknij_ItemPress);
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.BackColor = System.Drawing.Color.White;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.IndentBetweenItems = 70;
            this.tileControl1.ItemPadding = new System.Windows.Forms.Padding(10);
            this.tileControl1.ItemSize = 100;
            this.tileControl1.Location = new System.Drawing.Point(200, 465);
            this.tileControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tileControl1.MaxId = 48;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tileControl1.Size = new System.Drawing.Size(982, 120);
            this.tileControl1.TabIndex = 46;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.f_poprzedni);
            this.tileGroup1.Items.Add(this.f_drukuj);
            this.tileGroup1.Items.Add(this.f_nastepny);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = null;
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
            this.f_drukuj.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_drukuj_ItemClick);
            this.f_drukuj.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_drukuj_ItemPress);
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
            // f_zakladki
            // 
            this.f_zakladki.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.f_zakladki.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
            this.f_zakladki.Appearance.Options.UseBackColor = true;
            this.f_zakladki.AppearancePage.Header.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.f_zakladki.AppearancePage.Header.BackColor2 = System.Drawing.SystemColors.GradientInactiveCaption;
            this.f_zakladki.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zakladki.AppearancePage.Header.Options.UseBackColor = true;
            this.f_zakladki.AppearancePage.Header.Options.UseFont = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_zakladki, 2);
            this.f_zakladki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zakladki.Location = new System.Drawing.Point(3, 3);
            this.f_zakladki.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.f_zakladki.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_zakladki.Name = "f_zakladki";
            this.f_zakladki.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.f_zakladki.Size = new System.Drawing.Size(1179, 459);
            this.f_zakladki.TabIndex = 1;
            // 
            // F_Zalaczniki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1185, 585);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Zalaczniki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Załączniki";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_zakladki)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraTab.XtraTabControl f_zakladki;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem f_poprzedni;
        private DevExpress.XtraEditors.TileItem f_drukuj;
        private DevExpress.XtraEditors.TileControl tileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem f_zamknij;
        private DevExpress.XtraEditors.TileItem f_nastepny;
    }
}
