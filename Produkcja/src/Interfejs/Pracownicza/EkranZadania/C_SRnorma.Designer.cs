namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    partial class C_SRnorma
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
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement3 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement4 = new DevExpress.XtraEditors.TileItemElement();
            this.f_norma_grupa = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_norma = new DevExpress.XtraGrid.GridControl();
            this.f_norma_view = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adTileControl1 = new adKontrolki.adTileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.VV = new DevExpress.XtraEditors.TileItem();
            this.V = new DevExpress.XtraEditors.TileItem();
            this.X = new DevExpress.XtraEditors.TileItem();
            this.XX = new DevExpress.XtraEditors.TileItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma_grupa)).BeginInit();
            this.f_norma_grupa.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma_view)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // f_norma_grupa
            // 
            this.f_norma_grupa.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_norma_grupa.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_norma_grupa.Appearance.Options.UseBackColor = true;
            this.f_norma_grupa.Appearance.Options.UseFont = true;
            this.f_norma_grupa.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_norma_grupa.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_norma_grupa.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_norma_grupa.AppearanceCaption.Options.UseBackColor = true;
            this.f_norma_grupa.AppearanceCaption.Options.UseFont = true;
            this.f_norma_grupa.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_norma_grupa.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_norma_grupa.Controls.Add(this.tableLayoutPanel1);
            this.f_norma_grupa.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_norma_grupa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_norma_grupa.HasloWiki = "";
            this.f_norma_grupa.Location = new System.Drawing.Point(0, 0);
            this.f_norma_grupa.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_norma_grupa.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_norma_grupa.Margin = new System.Windows.Forms.Padding(0);
            this.f_norma_grupa.Name = "f_norma_grupa";
            this.f_norma_grupa.Size = new System.Drawing.Size(497, 580);
            this.f_norma_grupa.TabIndex = 1;
            this.f_norma_grupa.Text = "Norma produkcji";
            this.f_norma_grupa.Zwiniety = false;
            this.f_norma_grupa.ZwinOdwrotneIkony = false;
            this.f_norma_grupa.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_norma, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adTileControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(493, 554);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // f_norma
            // 
            this.f_norma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_norma.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_norma.Location = new System.Drawing.Point(1, 1);
            this.f_norma.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_norma.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_norma.MainView = this.f_norma_view;
            this.f_norma.Margin = new System.Windows.Forms.Padding(1);
            this.f_norma.Name = "f_norma";
            this.f_norma.Size = new System.Drawing.Size(491, 512);
            this.f_norma.TabIndex = 0;
            this.f_norma.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.f_norma_view});
            this.f_norma.Click += new System.EventHandler(this.f_norma_Click);
            // 
            // f_norma_view
            // 
            this.f_norma_view.GridControl = this.f_norma;
            this.f_norma_view.Name = "f_norma_view";
            this.f_norma_view.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_norma_view.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.f_norma_view.OptionsBehavior.Editable = false;
            this.f_norma_view.OptionsCustomization.AllowColumnMoving = false;
            this.f_norma_view.OptionsCustomization.AllowFilter = false;
            this.f_norma_view.OptionsCustomization.AllowGroup = false;
            this.f_norma_view.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_norma_view.OptionsFind.AllowFindPanel = false;
            this.f_norma_view.OptionsSelection.MultiSelect = true;
            this.f_norma_view.OptionsView.ShowGroupPanel = false;
            this.f_norma_view.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.f_norma_view_RowCellStyle);
            // 
            // adTileControl1
            // 
            this.adTileControl1.AllowDrag = false;
            this.adTileControl1.BackColor = System.Drawing.Color.White;
            this.adTileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTileControl1.Groups.Add(this.tileGroup1);
            this.adTileControl1.ItemPadding = new System.Windows.Forms.Padding(12, 4, 12, 8);
            this.adTileControl1.ItemSize = 40;
            this.adTileControl1.Location = new System.Drawing.Point(0, 514);
            this.adTileControl1.Margin = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Name = "adTileControl1";
            this.adTileControl1.Padding = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Size = new System.Drawing.Size(493, 40);
            this.adTileControl1.TabIndex = 1;
            this.adTileControl1.Text = "adTileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.VV);
            this.tileGroup1.Items.Add(this.V);
            this.tileGroup1.Items.Add(this.X);
            this.tileGroup1.Items.Add(this.XX);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "tileGroup1";
            // 
            // VV
            // 
            this.VV.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.VV.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.VV.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.VV.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.VV;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.Text = "";
            this.VV.Elements.Add(tileItemElement1);
            this.VV.IsLarge = true;
            this.VV.Name = "VV";
            this.VV.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.VV_ItemClick);
            this.VV.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.VV_ItemPress);
            // 
            // V
            // 
            this.V.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.V.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.V.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.V.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.V;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement2.Text = "";
            this.V.Elements.Add(tileItemElement2);
            this.V.IsLarge = true;
            this.V.Name = "V";
            this.V.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.V_ItemClick);
            this.V.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.V_ItemPress);
            // 
            // X
            // 
            this.X.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.X.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.X.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.X.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Image = global::Produkcja.Properties.Resources.X;
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement3.Text = "";
            this.X.Elements.Add(tileItemElement3);
            this.X.IsLarge = true;
            this.X.Name = "X";
            this.X.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.X_ItemClick);
            this.X.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.X_ItemPress);
            // 
            // XX
            // 
            this.XX.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.XX.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.XX.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.XX.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Image = global::Produkcja.Properties.Resources.XX;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement4.Text = "";
            this.XX.Elements.Add(tileItemElement4);
            this.XX.IsLarge = true;
            this.XX.Name = "XX";
            this.XX.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.XX_ItemClick);
            this.XX.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.XX_ItemPress);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.f_norma_grupa, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(497, 580);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(493, 261);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // C_SRnorma
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "C_SRnorma";
            this.Size = new System.Drawing.Size(497, 580);
            ((System.ComponentModel.ISupportInitialize)(this.f_norma_grupa)).EndInit();
            this.f_norma_grupa.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_norma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_norma_view)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adGrupa f_norma_grupa;
        private DevExpress.XtraGrid.GridControl f_norma;
        private DevExpress.XtraGrid.Views.Grid.GridView f_norma_view;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adTileControl adTileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem VV;
        private DevExpress.XtraEditors.TileItem V;
        private DevExpress.XtraEditors.TileItem X;
        private DevExpress.XtraEditors.TileItem XX;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
