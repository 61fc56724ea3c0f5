namespace Produkcja.Interfejs.Pracownicza
{
    partial class F_Poswiadczenie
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Poswiadczenie));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tileControl1 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup1 = new DevExpress.XtraEditors.TileGroup();
            this.tileItem1 = new DevExpress.XtraEditors.TileItem();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.f_wybrany_kierownik = new adKontrolki.GridScheme.adLabel();
            this.tileControl8 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup18 = new DevExpress.XtraEditors.TileGroup();
            this.tileControl7 = new DevExpress.XtraEditors.TileControl();
            this.tileGroup17 = new DevExpress.XtraEditors.TileGroup();
            this.f_OKOK = new DevExpress.XtraEditors.TileItem();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_haslo = new adKontrolki.adTextBox();
            this.f_rfid = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(884, 661);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Poświadczenie kierownika lub brygadzisty";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.Controls.Add(this.tileControl1, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.adLabel3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_wybrany_kierownik, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tileControl8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tileControl7, 2, 5);
            this.tableLayoutPanel2.Controls.Add(this.adLabel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_haslo, 1, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(880, 635);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // tileControl1
            // 
            this.tileControl1.AllowDrag = false;
            this.tileControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl1.Groups.Add(this.tileGroup1);
            this.tileControl1.IndentBetweenGroups = 6;
            this.tileControl1.ItemSize = 110;
            this.tileControl1.Location = new System.Drawing.Point(120, 515);
            this.tileControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl1.MaxId = 20;
            this.tileControl1.Name = "tileControl1";
            this.tileControl1.Padding = new System.Windows.Forms.Padding(0, 0, 110, 0);
            this.tileControl1.Size = new System.Drawing.Size(320, 120);
            this.tileControl1.TabIndex = 28;
            this.tileControl1.Text = "tileControl1";
            // 
            // tileGroup1
            // 
            this.tileGroup1.Items.Add(this.tileItem1);
            this.tileGroup1.Name = "tileGroup1";
            this.tileGroup1.Text = null;
            // 
            // tileItem1
            // 
            this.tileItem1.AppearanceItem.Normal.BackColor = System.Drawing.Color.SteelBlue;
            this.tileItem1.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.tileItem1.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.tileItem1.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement1.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon;
            tileItemElement1.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileItemElement1.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.NoScale;
            tileItemElement1.Text = "Anuluj";
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.tileItem1.Elements.Add(tileItemElement1);
            this.tileItem1.Id = 18;
            this.tileItem1.Name = "tileItem1";
            this.tileItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemClick);
            this.tileItem1.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemPress);
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.adLabel3, 2);
            this.adLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(123, 415);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new System.Drawing.Size(634, 50);
            this.adLabel3.TabIndex = 9;
            this.adLabel3.Text = "Hasło lub pin:";
            this.adLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // f_wybrany_kierownik
            // 
            this.f_wybrany_kierownik.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.f_wybrany_kierownik, 4);
            this.f_wybrany_kierownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wybrany_kierownik.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wybrany_kierownik.Location = new System.Drawing.Point(3, 365);
            this.f_wybrany_kierownik.Name = "f_wybrany_kierownik";
            this.f_wybrany_kierownik.Size = new System.Drawing.Size(874, 50);
            this.f_wybrany_kierownik.TabIndex = 8;
            this.f_wybrany_kierownik.Text = "-";
            this.f_wybrany_kierownik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tileControl8
            // 
            this.tileControl8.AllowDrag = false;
            this.tableLayoutPanel2.SetColumnSpan(this.tileControl8, 4);
            this.tileControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl8.Groups.Add(this.tileGroup18);
            this.tileControl8.IndentBetweenGroups = 6;
            this.tileControl8.ItemSize = 160;
            this.tileControl8.Location = new System.Drawing.Point(0, 55);
            this.tileControl8.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl8.MaxId = 28;
            this.tileControl8.Name = "tileControl8";
            this.tileControl8.Padding = new System.Windows.Forms.Padding(0);
            this.tileControl8.Size = new System.Drawing.Size(880, 310);
            this.tileControl8.TabIndex = 6;
            this.tileControl8.Text = "tileControl8";
            // 
            // tileGroup18
            // 
            this.tileGroup18.Name = "tileGroup18";
            this.tileGroup18.Text = null;
            // 
            // tileControl7
            // 
            this.tileControl7.AllowDrag = false;
            this.tileControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileControl7.Groups.Add(this.tileGroup17);
            this.tileControl7.IndentBetweenGroups = 6;
            this.tileControl7.ItemSize = 110;
            this.tileControl7.Location = new System.Drawing.Point(440, 515);
            this.tileControl7.Margin = new System.Windows.Forms.Padding(0);
            this.tileControl7.MaxId = 20;
            this.tileControl7.Name = "tileControl7";
            this.tileControl7.Padding = new System.Windows.Forms.Padding(110, 0, 0, 0);
            this.tileControl7.Size = new System.Drawing.Size(320, 120);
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
            this.f_OKOK.AppearanceItem.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.f_OKOK.AppearanceItem.Normal.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_OKOK.AppearanceItem.Normal.Options.UseBackColor = true;
            tileItemElement2.Text = "<size=40><b>OK</b></size>";
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.f_OKOK.Elements.Add(tileItemElement2);
            this.f_OKOK.Enabled = false;
            this.f_OKOK.Id = 18;
            this.f_OKOK.Name = "f_OKOK";
            this.f_OKOK.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_OKOK_ItemClick);
            this.f_OKOK.ItemPress += new DevExpress.XtraEditors.TileItemClickEventHandler(this.f_OKOK_ItemPress);
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.adLabel1, 4);
            this.adLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(30, 0);
            this.adLabel1.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.adLabel1.Size = new System.Drawing.Size(820, 55);
            this.adLabel1.TabIndex = 7;
            this.adLabel1.Text = "Aby kontynuować twój Kierownik lub Brygadzista musi poświadczyć taką decyzję";
            this.adLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f_haslo
            // 
            this.f_haslo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel2.SetColumnSpan(this.f_haslo, 2);
            this.f_haslo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_haslo.Ekranowa = true;
            this.f_haslo.EkranowaNieUkrywaj = false;
            this.f_haslo.EkranowaTrybTabletu = false;
            this.f_haslo.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_haslo.Location = new System.Drawing.Point(170, 470);
            this.f_haslo.Margin = new System.Windows.Forms.Padding(50, 5, 50, 0);
            this.f_haslo.Name = "f_haslo";
            this.f_haslo.PasswordChar = '*';
            this.f_haslo.Size = new System.Drawing.Size(540, 40);
            this.f_haslo.TabIndex = 27;
            this.f_haslo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_haslo_KeyDown);
            // 
            // f_rfid
            // 
            this.f_rfid.Tick += new System.EventHandler(this.f_rfid_Tick);
            // 
            // F_Poswiadczenie
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(900, 700);
            this.MinimumSize = new System.Drawing.Size(900, 700);
            this.Name = "F_Poswiadczenie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Poświadczenie kierownika lub brygadzisty";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Poswiadczenie_FormClosed);
            this.Load += new System.EventHandler(this.F_Poswiadczenie_Load);
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel f_wybrany_kierownik;
        private DevExpress.XtraEditors.TileControl tileControl8;
        private DevExpress.XtraEditors.TileGroup tileGroup18;
        private DevExpress.XtraEditors.TileControl tileControl7;
        private DevExpress.XtraEditors.TileGroup tileGroup17;
        private DevExpress.XtraEditors.TileItem f_OKOK;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private adKontrolki.adTextBox f_haslo;
        private DevExpress.XtraEditors.TileControl tileControl1;
        private DevExpress.XtraEditors.TileGroup tileGroup1;
        private DevExpress.XtraEditors.TileItem tileItem1;
        private System.Windows.Forms.Timer f_rfid;
    }
}
