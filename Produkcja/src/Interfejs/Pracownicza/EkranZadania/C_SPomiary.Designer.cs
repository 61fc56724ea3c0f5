namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    partial class C_SPomiary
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
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adTileControl2 = new adKontrolki.adTileControl();
            this.tileGroup2 = new DevExpress.XtraEditors.TileGroup();
            this.f_dodaj = new DevExpress.XtraEditors.TileItem();
            this.f_podglad = new DevExpress.XtraEditors.TileItem();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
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
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Wyszarzony;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel3);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(411, 437);
            this.adGrupa1.TabIndex = 2;
            this.adGrupa1.Text = "Pomiary";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.gridControl1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.adTileControl2, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(407, 411);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridControl1.Location = new System.Drawing.Point(1, 1);
            this.gridControl1.LookAndFeel.SkinName = "Office 2010 Silver";
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(1);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(405, 336);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsFind.AllowFindPanel = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // adTileControl2
            // 
            this.adTileControl2.AllowDrag = false;
            this.adTileControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTileControl2.Groups.Add(this.tileGroup2);
            this.adTileControl2.IndentBetweenGroups = 0;
            this.adTileControl2.ItemSize = 60;
            this.adTileControl2.Location = new System.Drawing.Point(0, 338);
            this.adTileControl2.Margin = new System.Windows.Forms.Padding(0);
            this.adTileControl2.MaxId = 1;
            this.adTileControl2.Name = "adTileControl2";
            this.adTileControl2.Padding = new System.Windows.Forms.Padding(0);
            this.adTileControl2.Size = new System.Drawing.Size(407, 73);
            this.adTileControl2.TabIndex = 1;
            this.adTileControl2.Text = "adTileControl2";
            // 
            // tileGroup2
            // 
            this.tileGroup2.Items.Add(this.f_dodaj);
            this.tileGroup2.Items.Add(this.f_podglad);
            this.tileGroup2.Name = "tileGroup2";
            this.tileGroup2.Text = "tileGroup1";
            // 
            // f_dodaj
            // 
            this.f_dodaj.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_dodaj.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.f_dodaj.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_dodaj.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Add24;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement1.Text = "dodaj pomiar";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_dodaj.Elements.Add(tileItemElement1);
            this.f_dodaj.IsLarge = true;
            this.f_dodaj.Name = "f_dodaj";
            this.f_dodaj.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_dodaj_ItemClick);
            this.f_dodaj.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_dodaj_ItemPress);
            // 
            // f_podglad
            // 
            this.f_podglad.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_podglad.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_podglad.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_podglad.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.hide32;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement2.Text = "podgląd pomiarów";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_podglad.Elements.Add(tileItemElement2);
            this.f_podglad.Id = 0;
            this.f_podglad.IsLarge = true;
            this.f_podglad.Name = "f_podglad";
            this.f_podglad.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_podglad_ItemClick);
            this.f_podglad.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_podglad_ItemPress);
            // 
            // C_SPomiary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adGrupa1);
            this.Name = "C_SPomiary";
            this.Size = new System.Drawing.Size(411, 437);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private adKontrolki.adTileControl adTileControl2;
        private DevExpress.XtraEditors.TileGroup tileGroup2;
        private DevExpress.XtraEditors.TileItem f_dodaj;
        private DevExpress.XtraEditors.TileItem f_podglad;
    }
}
