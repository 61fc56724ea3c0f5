namespace Produkcja.Interfejs.Powitalny
{
    partial class Z_Powitalny_Uzytkownicy_Przyciski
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
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup6 = new DevExpress.XtraEditors.TileGroup();
            this.f_powrot_menu = new DevExpress.XtraEditors.TileItem();
            this.SuspendLayout();
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.BackColor = System.Drawing.Color.White;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup6);
            this.tileControl1.IndentBetweenItems = 7;
            this.tileControl1.ItemPadding = new System.Windows.Forms.Padding(10);
            this.tileControl1.ItemSize = 100;
            this.tileControl1.Location = new System.Drawing.Point(0, 0);
            this.tileControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            this.tileControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tileControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl1.MaxId = 41;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tileControl1.Size = new System.Drawing.Size(218, 111);
            this.tileControl1.TabIndex = 25;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup6
            // 
            this.tileGroup6.Items.Add(this.f_powrot_menu);
            this.tileGroup6.Name = "tileGroup6";
            this.tileGroup6.Text = null;
            // 
            // f_powrot_menu
            // 
            this.f_powrot_menu.AppearanceItem.Normal.BackColor = System.Drawing.Color.DodgerBlue;
            this.f_powrot_menu.AppearanceItem.Normal.BackColor2 = System.Drawing.SystemColors.MenuHighlight;
            this.f_powrot_menu.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_powrot_menu.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.left2;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Stretch;
            tileItemElement1.Text = "";
            this.f_powrot_menu.Elements.Add(tileItemElement1);
            this.f_powrot_menu.Id = 29;
            this.f_powrot_menu.Name = "f_powrot_menu";
            this.f_powrot_menu.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_powrot_menu_ItemClick);
            // 
            // Z_Powitalny_Uzytkownicy_Przyciski
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tileControl1);
            this.Name = "Z_Powitalny_Uzytkownicy_Przyciski";
            this.Size = new System.Drawing.Size(218, 111);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup6;
        private DevExpress.XtraEditors.TileItem f_powrot_menu;
    }
}
