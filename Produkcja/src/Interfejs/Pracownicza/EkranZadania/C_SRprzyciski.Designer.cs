namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    partial class C_SRprzyciski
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
            DevExpress.XtraEditors.TileItemElement tileItemElement5 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement6 = new DevExpress.XtraEditors.TileItemElement();
            this.adTileControl1 = new adKontrolki.adTileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.f_start = new DevExpress.XtraEditors.TileItem();
            this.f_pauza = new DevExpress.XtraEditors.TileItem();
            this.f_zakoncz = new DevExpress.XtraEditors.TileItem();
            this.f_uwolnij = new DevExpress.XtraEditors.TileItem();
            this.f_blokada = new DevExpress.XtraEditors.TileItem();
            this.f_anuluj = new DevExpress.XtraEditors.TileItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_pracownik = new System.Windows.Forms.Label();
            this.f_czas = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // adTileControl1
            // 
            this.adTileControl1.AllowDrag = false;
            this.adTileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adTileControl1.Groups.Add(this.tileGroup1);
            this.adTileControl1.IndentBetweenGroups = 0;
            this.adTileControl1.ItemSize = 60;
            this.adTileControl1.Location = new System.Drawing.Point(0, 50);
            this.adTileControl1.Margin = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Name = "adTileControl1";
            this.adTileControl1.Padding = new System.Windows.Forms.Padding(0);
            this.adTileControl1.Size = new System.Drawing.Size(426, 71);
            this.adTileControl1.TabIndex = 0;
            this.adTileControl1.Text = "adTileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.f_start);
            this.tileGroup1.Items.Add(this.f_pauza);
            this.tileGroup1.Items.Add(this.f_zakoncz);
            this.tileGroup1.Items.Add(this.f_uwolnij);
            this.tileGroup1.Items.Add(this.f_blokada);
            this.tileGroup1.Items.Add(this.f_anuluj);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = "tileGroup1";
            // 
            // f_start
            // 
            this.f_start.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.f_start.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            this.f_start.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_start.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Media_Controls_Play_icon;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement1.Text = "rozpocznij zadanie";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_start.Elements.Add(tileItemElement1);
            this.f_start.IsLarge = true;
            this.f_start.Name = "f_start";
            this.f_start.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_start_ItemClick);
            this.f_start.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_start_ItemPress);
            // 
            // f_pauza
            // 
            this.f_pauza.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.f_pauza.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            this.f_pauza.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_pauza.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Image = global::Produkcja.Properties.Resources.pause;
            tileItemElement2.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement2.Text = "spauzuj zadanie";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_pauza.Elements.Add(tileItemElement2);
            this.f_pauza.IsLarge = true;
            this.f_pauza.Name = "f_pauza";
            this.f_pauza.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_pauza_ItemClick);
            this.f_pauza.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_pauza_ItemPress);
            // 
            // f_zakoncz
            // 
            this.f_zakoncz.AppearanceItem.Normal.BackColor = System.Drawing.Color.Green;
            this.f_zakoncz.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.f_zakoncz.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_zakoncz.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement3.Image = global::Produkcja.Properties.Resources.playback_stop_icon;
            tileItemElement3.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement3.Text = "zakończ zadanie";
            tileItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_zakoncz.Elements.Add(tileItemElement3);
            this.f_zakoncz.IsLarge = true;
            this.f_zakoncz.Name = "f_zakoncz";
            this.f_zakoncz.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zakoncz_ItemClick);
            this.f_zakoncz.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_zakoncz_ItemPress);
            // 
            // f_uwolnij
            // 
            this.f_uwolnij.AppearanceItem.Normal.BackColor = System.Drawing.Color.SlateBlue;
            this.f_uwolnij.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(128, 128, 255);
            this.f_uwolnij.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_uwolnij.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement4.Image = global::Produkcja.Properties.Resources.Checked_52;
            tileItemElement4.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement4.Text = "uwolnij przydział";
            tileItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_uwolnij.Elements.Add(tileItemElement4);
            this.f_uwolnij.IsLarge = true;
            this.f_uwolnij.Name = "f_uwolnij";
            this.f_uwolnij.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_uwolnij_ItemClick);
            this.f_uwolnij.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_uwolnij_ItemPress);
            // 
            // f_blokada
            // 
            this.f_blokada.AppearanceItem.Normal.BackColor = System.Drawing.Color.Olive;
            this.f_blokada.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(192, 192, 0);
            this.f_blokada.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_blokada.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement5.Image = global::Produkcja.Properties.Resources.lockC;
            tileItemElement5.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement5.Text = "zdejmij blokadę";
            tileItemElement5.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_blokada.Elements.Add(tileItemElement5);
            this.f_blokada.IsLarge = true;
            this.f_blokada.Name = "f_blokada";
            this.f_blokada.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_blokada_ItemClick);
            this.f_blokada.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_blokada_ItemPress);
            // 
            // f_anuluj
            // 
            this.f_anuluj.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.f_anuluj.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_anuluj.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_anuluj.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement6.Image = global::Produkcja.Properties.Resources.playback_stop_icon3;
            tileItemElement6.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            tileItemElement6.Text = "anuluj start";
            tileItemElement6.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.f_anuluj.Elements.Add(tileItemElement6);
            this.f_anuluj.IsLarge = true;
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_anuluj_ItemClick);
            this.f_anuluj.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_anuluj_ItemPress);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.adTileControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_pracownik, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_czas, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(426, 171);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // f_pracownik
            // 
            this.f_pracownik.AutoSize = true;
            this.f_pracownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_pracownik.Location = new System.Drawing.Point(3, 0);
            this.f_pracownik.Name = "f_pracownik";
            this.f_pracownik.Size = new System.Drawing.Size(420, 50);
            this.f_pracownik.TabIndex = 1;
            this.f_pracownik.Text = "- -";
            this.f_pracownik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f_czas
            // 
            this.f_czas.AutoSize = true;
            this.f_czas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_czas.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_czas.Location = new System.Drawing.Point(3, 121);
            this.f_czas.Name = "f_czas";
            this.f_czas.Size = new System.Drawing.Size(420, 50);
            this.f_czas.TabIndex = 2;
            this.f_czas.Text = "Czas do blokady:";
            this.f_czas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // C_SRprzyciski
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_SRprzyciski";
            this.Size = new System.Drawing.Size(426, 171);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adTileControl adTileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem f_start;
        private DevExpress.XtraEditors.TileItem f_pauza;
        private DevExpress.XtraEditors.TileItem f_zakoncz;
        private DevExpress.XtraEditors.TileItem f_uwolnij;
        private DevExpress.XtraEditors.TileItem f_blokada;
        private DevExpress.XtraEditors.TileItem f_anuluj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label f_pracownik;
        private System.Windows.Forms.Label f_czas;
    }
}
