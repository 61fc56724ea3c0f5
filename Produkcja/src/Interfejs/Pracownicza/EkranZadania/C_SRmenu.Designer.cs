namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    partial class C_SRmenu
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

        #region Component Designer generated code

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
            this.adTileControl1 = new adKontrolki.adTileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.f_blokada = new DevExpress.XtraEditors.TileItem();
            this.f_historia = new DevExpress.XtraEditors.TileItem();
            this.f_odswiez = new DevExpress.XtraEditors.TileItem();
            this.f_oddajStanowisko = new DevExpress.XtraEditors.TileItem();
            this.SuspendLayout();
            // 
            // adTileControl1
            // 
            this.adTileControl1.AllowDrag = false;
            this.adTileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTileControl1.Groups.Add(this.tileGroup1);
            this.adTileControl1.IndentBetweenItems = 3;
            this.adTileControl1.ItemPadding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.adTileControl1.ItemSize = 48;
            this.adTileControl1.Location = new System.Drawing.Point(0, 0);
            this.adTileControl1.Margin = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Name = "adTileControl1";
            this.adTileControl1.Padding = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Size = new System.Drawing.Size(462, 50);
            this.adTileControl1.TabIndex = 0;
            this.adTileControl1.Text = "adTileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.f_blokada);
            this.tileGroup1.Items.Add(this.f_historia);
            this.tileGroup1.Items.Add(this.f_odswiez);
            this.tileGroup1.Items.Add(this.f_oddajStanowisko);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "tileGroup1";
            // 
            // f_blokada
            // 
            this.f_blokada.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_blokada.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_blokada.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_blokada.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources._lock;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.Text = "zablokuj";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomRight;
            this.f_blokada.Elements.Add(tileItemElement1);
            this.f_blokada.IsLarge = true;
            this.f_blokada.Name = "f_blokada";
            this.f_blokada.Padding = new System.Windows.Forms.Padding(-1, 1, -1, -26);
            this.f_blokada.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_blokada_ItemClick);
            this.f_blokada.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_blokada_ItemPress);
            // 
            // f_historia
            // 
            this.f_historia.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_historia.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_historia.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_historia.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.combo;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement2.Text = "raporty";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomRight;
            this.f_historia.Elements.Add(tileItemElement2);
            this.f_historia.IsLarge = true;
            this.f_historia.Name = "f_historia";
            this.f_historia.Padding = new System.Windows.Forms.Padding(-1, 1, -1, -26);
            this.f_historia.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_historia_ItemClick);
            this.f_historia.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_historia_ItemPress);
            // 
            // f_odswiez
            // 
            this.f_odswiez.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_odswiez.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_odswiez.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_odswiez.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Image = global::Produkcja.Properties.Resources.refresh;
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement3.Text = "odśwież";
            tileItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomRight;
            this.f_odswiez.Elements.Add(tileItemElement3);
            this.f_odswiez.IsLarge = true;
            this.f_odswiez.Name = "f_odswiez";
            this.f_odswiez.Padding = new System.Windows.Forms.Padding(-1, 1, -1, -26);
            this.f_odswiez.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_odswiez_ItemClick);
            this.f_odswiez.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_odswiez_ItemPress);
            // 
            // f_oddajStanowisko
            // 
            this.f_oddajStanowisko.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.f_oddajStanowisko.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_oddajStanowisko.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_oddajStanowisko.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Image = global::Produkcja.Properties.Resources.construction_worker;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement4.Text = "przekaż stanowisko";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomRight;
            this.f_oddajStanowisko.Elements.Add(tileItemElement4);
            this.f_oddajStanowisko.IsLarge = true;
            this.f_oddajStanowisko.Name = "f_oddajStanowisko";
            this.f_oddajStanowisko.Padding = new System.Windows.Forms.Padding(-1, 1, -1, -26);
            this.f_oddajStanowisko.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_oddajStanowisko_ItemClick);
            this.f_oddajStanowisko.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_oddajStanowisko_ItemPress);
            // 
            // C_SRmenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adTileControl1);
            this.Name = "C_SRmenu";
            this.Size = new System.Drawing.Size(462, 50);
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adTileControl adTileControl1;
        private DevExpress.XtraEditors.TileItem f_blokada;
        private DevExpress.XtraEditors.TileItem f_historia;
        private DevExpress.XtraEditors.TileItem f_odswiez;
        private DevExpress.XtraEditors.TileItem f_oddajStanowisko;
        private DevExpress.XtraEditors.TileGroup tileGroup1;

    }
}
