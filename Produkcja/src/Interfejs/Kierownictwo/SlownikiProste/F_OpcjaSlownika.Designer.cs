namespace Produkcja.Interfejs.Kierownictwo.SlownikiProste
{
    partial class F_OpcjaSlownika
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_OpcjaSlownika));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_naglowek = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_nazwa = new adKontrolki.Layout.adPoleText2();
            this.f_wartosc2 = new adKontrolki.Layout.adPoleText2();
            this.f_aktywna = new adKontrolki.Layout.adPoleCheckBox();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).BeginInit();
            this.f_naglowek.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wartosc2.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywna.ValueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_zapisz, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 309);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(928, 49);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(701, 3);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(224, 43);
            this.f_zapisz.TabIndex = 0;
            this.f_zapisz.Text = "&Dodaj przerwę";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(934, 361);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // f_naglowek
            // 
            this.f_naglowek.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.f_naglowek.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.Appearance.Options.UseBackColor = true;
            this.f_naglowek.Appearance.Options.UseFont = true;
            this.f_naglowek.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.f_naglowek.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.f_naglowek.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_naglowek.AppearanceCaption.Options.UseBackColor = true;
            this.f_naglowek.AppearanceCaption.Options.UseFont = true;
            this.f_naglowek.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.f_naglowek.CaptionKolor = adKontrolki.ZestawKolorow.Niebieski;
            this.f_naglowek.Controls.Add(this.tableLayoutPanel2);
            this.f_naglowek.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_naglowek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_naglowek.HasloWiki = "Okno_przerwa";
            this.f_naglowek.Location = new System.Drawing.Point(3, 3);
            this.f_naglowek.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.f_naglowek.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_naglowek.Name = "f_naglowek";
            this.f_naglowek.Size = new System.Drawing.Size(928, 300);
            this.f_naglowek.TabIndex = 0;
            this.f_naglowek.Text = "Parametry nowej przerwy";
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
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.f_nazwa, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_wartosc2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_aktywna, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(924, 274);
            this.tableLayoutPanel2.TabIndex = 17;
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_nazwa.Caption = "Nazwa:";
            this.f_nazwa.CaptionWidth = 150F;
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Error = false;
            this.f_nazwa.LinkMode = false;
            this.f_nazwa.Location = new System.Drawing.Point(1, 1);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.OddRow = false;
            this.f_nazwa.ReadOnly = false;
            this.f_nazwa.Size = new System.Drawing.Size(460, 25);
            this.f_nazwa.TabIndex = 14;
            this.f_nazwa.TextBack = "";
            this.f_nazwa.TylkoCyfry = false;
            this.f_nazwa.Value = "";
            // 
            // f_nazwa.ValueControl
            // 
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
            this.f_nazwa.ValueControl.Size = new System.Drawing.Size(306, 21);
            this.f_nazwa.ValueControl.TabIndex = 2;
            this.f_nazwa.ValueControl.TextBack = "";
            // 
            // f_wartosc2
            // 
            this.f_wartosc2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_wartosc2.Caption = "Opis:";
            this.f_wartosc2.CaptionWidth = 150F;
            this.tableLayoutPanel2.SetColumnSpan(this.f_wartosc2, 2);
            this.f_wartosc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wartosc2.Error = false;
            this.f_wartosc2.LinkMode = false;
            this.f_wartosc2.Location = new System.Drawing.Point(1, 27);
            this.f_wartosc2.Margin = new System.Windows.Forms.Padding(0);
            this.f_wartosc2.Name = "f_wartosc2";
            this.f_wartosc2.OddRow = true;
            this.f_wartosc2.ReadOnly = false;
            this.f_wartosc2.Size = new System.Drawing.Size(922, 25);
            this.f_wartosc2.TabIndex = 14;
            this.f_wartosc2.TextBack = "";
            this.f_wartosc2.TylkoCyfry = false;
            this.f_wartosc2.Value = "";
            // 
            // f_wartosc2.ValueControl
            // 
            this.f_wartosc2.ValueControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.f_wartosc2.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_wartosc2.ValueControl.EditValue = "";
            this.f_wartosc2.ValueControl.Error = false;
            this.f_wartosc2.ValueControl.LinkMode = false;
            this.f_wartosc2.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_wartosc2.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_wartosc2.ValueControl.Name = "adText21";
            this.f_wartosc2.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.f_wartosc2.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_wartosc2.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_wartosc2.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_wartosc2.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_wartosc2.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_wartosc2.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_wartosc2.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_wartosc2.ValueControl.Properties.AutoHeight = false;
            this.f_wartosc2.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_wartosc2.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_wartosc2.ValueControl.Size = new System.Drawing.Size(768, 21);
            this.f_wartosc2.ValueControl.TabIndex = 2;
            this.f_wartosc2.ValueControl.TextBack = "";
            // 
            // f_aktywna
            // 
            this.f_aktywna.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_aktywna.Caption = "Aktywna:";
            this.f_aktywna.CaptionWidth = 150F;
            this.f_aktywna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywna.Error = false;
            this.f_aktywna.FalseText = "(nie aktywna)";
            this.f_aktywna.Location = new System.Drawing.Point(462, 1);
            this.f_aktywna.Margin = new System.Windows.Forms.Padding(0);
            this.f_aktywna.Name = "f_aktywna";
            this.f_aktywna.OddRow = true;
            this.f_aktywna.ReadOnly = false;
            this.f_aktywna.Size = new System.Drawing.Size(461, 25);
            this.f_aktywna.TabIndex = 15;
            this.f_aktywna.TrueText = "(aktywna)";
            this.f_aktywna.Value = false;
            // 
            // f_aktywna.ValueControl
            // 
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
            this.f_aktywna.ValueControl.Properties.Caption = "(nie aktywna)";
            this.f_aktywna.ValueControl.Size = new System.Drawing.Size(307, 21);
            this.f_aktywna.ValueControl.TabIndex = 2;
            // 
            // F_OpcjaSlownika
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(934, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "F_OpcjaSlownika";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dodaj nową przerwę";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_naglowek)).EndInit();
            this.f_naglowek.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_nazwa.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_wartosc2.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_aktywna.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa f_naglowek;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.Layout.adPoleText2 f_nazwa;
        private adKontrolki.Layout.adPoleCheckBox f_aktywna;
        private adKontrolki.Layout.adPoleText2 f_wartosc2;
    }
}
