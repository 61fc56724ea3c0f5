namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class F_GrupaKosztow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_GrupaKosztow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_opis = new adKontrolki.Layout.adPoleText2();
            this.f_aktywna = new adKontrolki.Layout.adPoleCheckBox();
            this.f_parametr = new adKontrolki.Layout.adPoleNumeric();
            this.f_jm = new adKontrolki.Layout.adPoleText2();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywna.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_parametr.ValueControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_parametr.ValueDisabledControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_jm.ValueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_naglowek, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 204);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 152);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(794, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_zapisz.Location = new System.Drawing.Point(567, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 0;
            this.f_zapisz.Text = "&Dodaj grupę";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // f_naglowek
            // 
            this.f_naglowek.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.f_naglowek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.Appearance.Options.UseBackColor = true;
            this.f_naglowek.Appearance.Options.UseFont = true;
            this.f_naglowek.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_naglowek.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_naglowek.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.AppearanceCaption.Options.UseBackColor = true;
            this.f_naglowek.AppearanceCaption.Options.UseFont = true;
            this.f_naglowek.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_naglowek.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(794, 143);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Grupa kosztów";
            this.f_naglowek.Zwiniety = false;
            this.f_naglowek.ZwinOdwrotneIkony = false;
            this.f_naglowek.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_opis, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_aktywna, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_parametr, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.f_jm, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(790, 117);
            this.tableLayoutPanel2.TabIndex = 20;
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa:";
            this.f_nazwa.CaptionWidth = 150F;
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new System.Drawing.Point(395, 1);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = false;
            this.f_nazwa.ReadOnly = false;
            this.f_nazwa.Size = new System.Drawing.Size(394, 25);
            this.f_nazwa.TabIndex = 5;
            this.f_nazwa.TextBack = "";
            this.f_nazwa.TylkoCyfry = false;
            this.f_nazwa.Value = "";
            this.f_nazwa.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_nazwa.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.ValueControl.EditValue = "";
            this.f_nazwa.ValueControl.Error = false;
            this.f_nazwa.ValueControl.LinkMode = false;
            this.f_nazwa.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_nazwa.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_nazwa.ValueControl.Name = "adText21";
            this.f_nazwa.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_nazwa.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_nazwa.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_nazwa.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_nazwa.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_nazwa.ValueControl.Properties.AutoHeight = false;
            this.f_nazwa.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_nazwa.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size(240, 21);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_opis
            // 
            this.f_opis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_opis.Caption = "Opis:";
            this.f_opis.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_opis, 2);
            this.f_opis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.Error = false;
            this.f_opis.LinkMode = false;
            this.f_opis.Location = new System.Drawing.Point(1, 27);
            this.f_opis.Margin = new System.Windows.Forms.Padding(0);
            this.f_opis.Name = "f_opis";
            this.f_opis.OddRow = true;
            this.f_opis.ReadOnly = false;
            this.f_opis.Size = new System.Drawing.Size(788, 25);
            this.f_opis.TabIndex = 6;
            this.f_opis.TextBack = "";
            this.f_opis.TylkoCyfry = false;
            this.f_opis.Value = "";
            this.f_opis.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_opis.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.ValueControl.EditValue = "";
            this.f_opis.ValueControl.Error = false;
            this.f_opis.ValueControl.LinkMode = false;
            this.f_opis.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_opis.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_opis.ValueControl.Name = "adText21";
            this.f_opis.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_opis.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_opis.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_opis.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_opis.ValueControl.Properties.AutoHeight = false;
            this.f_opis.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_opis.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_opis.ValueControl.Size = new System.Drawing.Size(634, 21);
            this.f_opis.ValueControl.TabIndex = 2;
            this.f_opis.ValueControl.TextBack = "";
            // 
            // f_aktywna
            // 
            this.f_aktywna.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywna.Caption = "Aktywna:";
            this.f_aktywna.CaptionWidth = 150F;
            this.f_aktywna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna.Error = false;
            this.f_aktywna.FalseText = "(nieaktywna)";
            this.f_aktywna.Location = new System.Drawing.Point(1, 1);
            this.f_aktywna.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywna.Name = "f_aktywna";
            this.f_aktywna.OddRow = false;
            this.f_aktywna.ReadOnly = false;
            this.f_aktywna.Size = new System.Drawing.Size(393, 25);
            this.f_aktywna.TabIndex = 11;
            this.f_aktywna.TrueText = "(aktywna)";
            this.f_aktywna.Value = false;
            this.f_aktywna.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna.ValueControl.Error = false;
            this.f_aktywna.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_aktywna.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_aktywna.ValueControl.Name = "adCheckBox1";
            this.f_aktywna.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_aktywna.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_aktywna.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_aktywna.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_aktywna.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_aktywna.ValueControl.Properties.Caption = "(nieaktywna)";
            this.f_aktywna.ValueControl.Size = new System.Drawing.Size(239, 21);
            this.f_aktywna.ValueControl.TabIndex = 2;
            // 
            // f_parametr
            // 
            this.f_parametr.BackColor = System.Drawing.SystemColors.ControlDark;
            this.f_parametr.Caption = "Parametr:";
            this.f_parametr.CaptionWidth = 150F;
            this.f_parametr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_parametr.Error = false;
            this.f_parametr.Location = new System.Drawing.Point(1, 79);
            this.f_parametr.Margin = new System.Windows.Forms.Padding(0);
            this.f_parametr.Name = "f_parametr";
            this.f_parametr.OddRow = false;
            this.f_parametr.ReadOnly = false;
            this.f_parametr.Size = new System.Drawing.Size(393, 37);
            this.f_parametr.TabIndex = 12;
            this.f_parametr.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.f_parametr.ValueControl.DecimalPlaces = 3;
            this.f_parametr.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_parametr.ValueControl.Error = false;
            this.f_parametr.ValueControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_parametr.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_parametr.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_parametr.ValueControl.Name = "adNumeric1";
            this.f_parametr.ValueControl.Size = new System.Drawing.Size(239, 21);
            this.f_parametr.ValueControl.TabIndex = 4;
            this.f_parametr.ValueControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.f_parametr.ValueDisabledControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_parametr.ValueDisabledControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_parametr.ValueDisabledControl.EditValue = " 0";
            this.f_parametr.ValueDisabledControl.Error = false;
            this.f_parametr.ValueDisabledControl.LinkMode = false;
            this.f_parametr.ValueDisabledControl.Location = new System.Drawing.Point(323, 2);
            this.f_parametr.ValueDisabledControl.Margin = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.f_parametr.ValueDisabledControl.Name = "adText1";
            this.f_parametr.ValueDisabledControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_parametr.ValueDisabledControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_parametr.ValueDisabledControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_parametr.ValueDisabledControl.Properties.Appearance.Options.UseFont = true;
            this.f_parametr.ValueDisabledControl.Properties.Appearance.Options.UseTextOptions = true;
            this.f_parametr.ValueDisabledControl.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_parametr.ValueDisabledControl.Properties.AutoHeight = false;
            this.f_parametr.ValueDisabledControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_parametr.ValueDisabledControl.Properties.ReadOnly = true;
            this.f_parametr.ValueDisabledControl.Size = new System.Drawing.Size(1, 21);
            this.f_parametr.ValueDisabledControl.TabIndex = 3;
            this.f_parametr.ValueDisabledControl.TextBack = "";
            this.f_parametr.ValueDisabledControl.Visible = false;
            this.f_parametr.Visible = false;
            // 
            // f_jm
            // 
            this.f_jm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_jm.Caption = "Jm:";
            this.f_jm.CaptionWidth = 150F;
            this.f_jm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_jm.Error = false;
            this.f_jm.LinkMode = false;
            this.f_jm.Location = new System.Drawing.Point(1, 53);
            this.f_jm.Margin = new System.Windows.Forms.Padding(0);
            this.f_jm.Name = "f_jm";
            this.f_jm.OddRow = false;
            this.f_jm.ReadOnly = false;
            this.f_jm.Size = new System.Drawing.Size(393, 25);
            this.f_jm.TabIndex = 13;
            this.f_jm.TextBack = "";
            this.f_jm.TylkoCyfry = false;
            this.f_jm.Value = "";
            this.f_jm.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_jm.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_jm.ValueControl.Error = false;
            this.f_jm.ValueControl.LinkMode = false;
            this.f_jm.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_jm.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_jm.ValueControl.Name = "adText21";
            this.f_jm.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_jm.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_jm.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_jm.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_jm.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_jm.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_jm.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_jm.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_jm.ValueControl.Properties.AutoHeight = false;
            this.f_jm.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_jm.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_jm.ValueControl.Size = new System.Drawing.Size(239, 21);
            this.f_jm.ValueControl.TabIndex = 2;
            this.f_jm.ValueControl.TextBack = "";
            // 
            // F_GrupaKosztow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 204);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_GrupaKosztow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupa kosztów";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywna.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_parametr.ValueControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_parametr.ValueDisabledControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_jm.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleText2 f_opis;
        private adKontrolki.Layout.adPoleCheckBox f_aktywna;
        private adKontrolki.Layout.adPoleNumeric f_parametr;
        private adKontrolki.Layout.adPoleText2 f_jm;
    }
}
