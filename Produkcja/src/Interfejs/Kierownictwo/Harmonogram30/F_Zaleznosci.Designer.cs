namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    partial class F_Zaleznosci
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Zaleznosci));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_pozycje = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.f_kontynuuj = new DevExpress.XtraEditors.SimpleButton();
            this.f_ustawC = new adKontrolki.adSimpleButton();
            this.f_ustawY = new adKontrolki.adSimpleButton();
            this.f_ustawG = new adKontrolki.adSimpleButton();
            this.f_napis = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).BeginInit();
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
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(884, 361);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Zależności";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_pozycje, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_napis, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(880, 335);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_pozycje
            // 
            this.f_pozycje.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8});
            this.f_pozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozycje.Location = new System.Drawing.Point(3, 33);
            this.f_pozycje.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_pozycje.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_pozycje.Name = "f_pozycje";
            this.f_pozycje.OptionsBehavior.Editable = false;
            this.f_pozycje.Size = new System.Drawing.Size(874, 244);
            this.f_pozycje.StateImageList = this.imageList1;
            this.f_pozycje.TabIndex = 1;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Pozycja zlecenia";
            this.treeListColumn1.FieldName = "Pozycja zlecenia";
            this.treeListColumn1.MinWidth = 35;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 170;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Symbol";
            this.treeListColumn2.FieldName = "Symbol";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 100;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Nazwa";
            this.treeListColumn3.FieldName = "Nazwa";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.ReadOnly = true;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 150;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Kod dostawy";
            this.treeListColumn4.FieldName = "Kod dostawy";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.ReadOnly = true;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 100;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn5.Caption = "Zlecona ilość";
            this.treeListColumn5.FieldName = "Zlecona ilość";
            this.treeListColumn5.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.ReadOnly = true;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 80;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn6.Caption = "Przydzielono";
            this.treeListColumn6.FieldName = "Przydzielono";
            this.treeListColumn6.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsColumn.ReadOnly = true;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            this.treeListColumn6.Width = 80;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn7.Caption = "Wyprodukowano";
            this.treeListColumn7.FieldName = "Wyprodukowano";
            this.treeListColumn7.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn7.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.AllowMove = false;
            this.treeListColumn7.OptionsColumn.ReadOnly = true;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 6;
            this.treeListColumn7.Width = 80;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn8.Caption = "Zaakceptowano";
            this.treeListColumn8.FieldName = "Zaakceptowano";
            this.treeListColumn8.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn8.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowEdit = false;
            this.treeListColumn8.OptionsColumn.AllowMove = false;
            this.treeListColumn8.OptionsColumn.ReadOnly = true;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            this.treeListColumn8.Width = 80;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "100.png");
            this.imageList1.Images.SetKeyName(1, "11.png");
            this.imageList1.Images.SetKeyName(2, "10.png");
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel2.Controls.Add(this.f_anuluj, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_kontynuuj, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_ustawC, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_ustawY, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_ustawG, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 283);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(874, 49);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_anuluj
            // 
            this.f_anuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Appearance.Options.UseFont = true;
            this.f_anuluj.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_anuluj.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.f_anuluj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_anuluj.Location = new System.Drawing.Point(3, 3);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(214, 43);
            this.f_anuluj.TabIndex = 3;
            this.f_anuluj.Text = "&Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_kontynuuj
            // 
            this.f_kontynuuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kontynuuj.Appearance.Options.UseFont = true;
            this.f_kontynuuj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_kontynuuj.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_kontynuuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_kontynuuj.Location = new System.Drawing.Point(657, 3);
            this.f_kontynuuj.Name = "f_kontynuuj";
            this.f_kontynuuj.Size = new System.Drawing.Size(214, 43);
            this.f_kontynuuj.TabIndex = 2;
            this.f_kontynuuj.Text = "&Kontynuuj mimo to";
            this.f_kontynuuj.Click += new System.EventHandler(this.f_kontynuuj_Click);
            // 
            // f_ustawC
            // 
            this.f_ustawC.Appearance.Options.UseTextOptions = true;
            this.f_ustawC.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.f_ustawC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ustawC.Image = global::Produkcja.Properties.Resources.lockC2;
            this.f_ustawC.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.f_ustawC.Location = new System.Drawing.Point(607, 3);
            this.f_ustawC.Name = "f_ustawC";
            this.f_ustawC.Size = new System.Drawing.Size(44, 43);
            this.f_ustawC.TabIndex = 4;
            this.f_ustawC.Text = "Ustaw";
            this.f_ustawC.Visible = false;
            this.f_ustawC.Click += new System.EventHandler(this.f_ustawC_Click);
            // 
            // f_ustawY
            // 
            this.f_ustawY.Appearance.Options.UseTextOptions = true;
            this.f_ustawY.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.f_ustawY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ustawY.Image = global::Produkcja.Properties.Resources.lockY2;
            this.f_ustawY.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.f_ustawY.Location = new System.Drawing.Point(557, 3);
            this.f_ustawY.Name = "f_ustawY";
            this.f_ustawY.Size = new System.Drawing.Size(44, 43);
            this.f_ustawY.TabIndex = 4;
            this.f_ustawY.Text = "Ustaw";
            this.f_ustawY.Visible = false;
            this.f_ustawY.Click += new System.EventHandler(this.f_ustawY_Click);
            // 
            // f_ustawG
            // 
            this.f_ustawG.Appearance.Options.UseTextOptions = true;
            this.f_ustawG.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.f_ustawG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ustawG.Image = global::Produkcja.Properties.Resources.lockG2;
            this.f_ustawG.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.f_ustawG.Location = new System.Drawing.Point(507, 3);
            this.f_ustawG.Name = "f_ustawG";
            this.f_ustawG.Size = new System.Drawing.Size(44, 43);
            this.f_ustawG.TabIndex = 4;
            this.f_ustawG.Text = "Ustaw";
            this.f_ustawG.Visible = false;
            this.f_ustawG.Click += new System.EventHandler(this.f_ustawG_Click);
            // 
            // f_napis
            // 
            this.f_napis.AutoSize = true;
            this.f_napis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_napis.ForeColor = System.Drawing.Color.Maroon;
            this.f_napis.Location = new System.Drawing.Point(3, 0);
            this.f_napis.Name = "f_napis";
            this.f_napis.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.f_napis.Size = new System.Drawing.Size(674, 24);
            this.f_napis.TabIndex = 2;
            this.f_napis.Text = "Wybrana pozycja jest zależna od innych pozycji zlecenia i powinna oczekiwać na ich realizację.";
            // 
            // F_Zaleznosci
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(884, 361);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Zaleznosci";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zależności pozycji";
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraTreeList.TreeList f_pozycje;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private DevExpress.XtraEditors.SimpleButton f_kontynuuj;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private System.Windows.Forms.Label f_napis;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private adKontrolki.adSimpleButton f_ustawC;
        private adKontrolki.adSimpleButton f_ustawY;
        private adKontrolki.adSimpleButton f_ustawG;
    }
}
