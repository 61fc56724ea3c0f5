namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    partial class F_WyjatekPracy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_WyjatekPracy));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.adLabel5 = new adKontrolki.GridScheme.adLabel();
            this.f_mDo = new System.Windows.Forms.NumericUpDown();
            this.f_hDo = new System.Windows.Forms.NumericUpDown();
            this.f_mOd = new System.Windows.Forms.NumericUpDown();
            this.f_hOd = new System.Windows.Forms.NumericUpDown();
            this.f_pracujacy = new System.Windows.Forms.CheckBox();
            this.f_naDzien = new System.Windows.Forms.DateTimePicker();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_opis = new System.Windows.Forms.TextBox();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.f_dodaj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_mDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_mOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hOd)).BeginInit();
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
            this.adGrupa1.Controls.Add(this.adLabel5);
            this.adGrupa1.Controls.Add(this.f_mDo);
            this.adGrupa1.Controls.Add(this.f_hDo);
            this.adGrupa1.Controls.Add(this.f_mOd);
            this.adGrupa1.Controls.Add(this.f_hOd);
            this.adGrupa1.Controls.Add(this.f_pracujacy);
            this.adGrupa1.Controls.Add(this.f_naDzien);
            this.adGrupa1.Controls.Add(this.adLabel4);
            this.adGrupa1.Controls.Add(this.adLabel2);
            this.adGrupa1.Controls.Add(this.adLabel3);
            this.adGrupa1.Controls.Add(this.adLabel1);
            this.adGrupa1.Controls.Add(this.f_opis);
            this.adGrupa1.Controls.Add(this.f_anuluj);
            this.adGrupa1.Controls.Add(this.f_dodaj);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(334, 191);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Dodaj wyjątek pracy";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // adLabel5
            // 
            this.adLabel5.AutoSize = true;
            this.adLabel5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel5.Location = new System.Drawing.Point(209, 117);
            this.adLabel5.Name = "adLabel5";
            this.adLabel5.Size = new System.Drawing.Size(13, 16);
            this.adLabel5.TabIndex = 6;
            this.adLabel5.Text = "-";
            // 
            // f_mDo
            // 
            this.f_mDo.Location = new System.Drawing.Point(274, 117);
            this.f_mDo.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.f_mDo.Name = "f_mDo";
            this.f_mDo.Size = new System.Drawing.Size(40, 20);
            this.f_mDo.TabIndex = 5;
            // 
            // f_hDo
            // 
            this.f_hDo.Location = new System.Drawing.Point(228, 117);
            this.f_hDo.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.f_hDo.Name = "f_hDo";
            this.f_hDo.Size = new System.Drawing.Size(40, 20);
            this.f_hDo.TabIndex = 5;
            // 
            // f_mOd
            // 
            this.f_mOd.Location = new System.Drawing.Point(163, 117);
            this.f_mOd.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.f_mOd.Name = "f_mOd";
            this.f_mOd.Size = new System.Drawing.Size(40, 20);
            this.f_mOd.TabIndex = 5;
            // 
            // f_hOd
            // 
            this.f_hOd.Location = new System.Drawing.Point(117, 117);
            this.f_hOd.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.f_hOd.Name = "f_hOd";
            this.f_hOd.Size = new System.Drawing.Size(40, 20);
            this.f_hOd.TabIndex = 5;
            // 
            // f_pracujacy
            // 
            this.f_pracujacy.AutoSize = true;
            this.f_pracujacy.Checked = true;
            this.f_pracujacy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.f_pracujacy.Location = new System.Drawing.Point(99, 96);
            this.f_pracujacy.Name = "f_pracujacy";
            this.f_pracujacy.Size = new System.Drawing.Size(15, 14);
            this.f_pracujacy.TabIndex = 4;
            this.f_pracujacy.UseVisualStyleBackColor = true;
            this.f_pracujacy.CheckedChanged += new System.EventHandler(this.f_pracujacy_CheckedChanged);
            // 
            // f_naDzien
            // 
            this.f_naDzien.Location = new System.Drawing.Point(99, 44);
            this.f_naDzien.Name = "f_naDzien";
            this.f_naDzien.Size = new System.Drawing.Size(223, 20);
            this.f_naDzien.TabIndex = 3;
            this.f_naDzien.ValueChanged += new System.EventHandler(this.f_naDzien_ValueChanged);
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new System.Drawing.Point(12, 121);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Size = new System.Drawing.Size(57, 16);
            this.adLabel4.TabIndex = 2;
            this.adLabel4.Text = "Godziny:";
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new System.Drawing.Point(12, 48);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Size = new System.Drawing.Size(62, 16);
            this.adLabel2.TabIndex = 2;
            this.adLabel2.Text = "Na dzień:";
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(12, 94);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Size = new System.Drawing.Size(68, 16);
            this.adLabel3.TabIndex = 2;
            this.adLabel3.Text = "Pracujący:";
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(12, 71);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(38, 16);
            this.adLabel1.TabIndex = 2;
            this.adLabel1.Text = "Opis:";
            // 
            // f_opis
            // 
            this.f_opis.Location = new System.Drawing.Point(99, 70);
            this.f_opis.Name = "f_opis";
            this.f_opis.Size = new System.Drawing.Size(223, 20);
            this.f_opis.TabIndex = 1;
            // 
            // f_anuluj
            // 
            this.f_anuluj.Location = new System.Drawing.Point(12, 156);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(100, 23);
            this.f_anuluj.TabIndex = 0;
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.UseVisualStyleBackColor = true;
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_dodaj
            // 
            this.f_dodaj.Location = new System.Drawing.Point(222, 156);
            this.f_dodaj.Name = "f_dodaj";
            this.f_dodaj.Size = new System.Drawing.Size(100, 23);
            this.f_dodaj.TabIndex = 0;
            this.f_dodaj.Text = "Dodaj";
            this.f_dodaj.UseVisualStyleBackColor = true;
            this.f_dodaj.Click += new System.EventHandler(this.f_dodaj_Click);
            // 
            // F_WyjatekPracy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 191);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 230);
            this.MinimumSize = new System.Drawing.Size(350, 230);
            this.Name = "F_WyjatekPracy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj wyjątek pracy";
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.adGrupa1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_mDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_mOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_hOd)).EndInit();
            this.ResumeLayout(false);
        }

        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.GridScheme.adLabel adLabel5;
        private System.Windows.Forms.NumericUpDown f_mDo;
        private System.Windows.Forms.NumericUpDown f_hDo;
        private System.Windows.Forms.NumericUpDown f_mOd;
        private System.Windows.Forms.NumericUpDown f_hOd;
        private System.Windows.Forms.CheckBox f_pracujacy;
        private System.Windows.Forms.DateTimePicker f_naDzien;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private System.Windows.Forms.TextBox f_opis;
        private System.Windows.Forms.Button f_anuluj;
        private System.Windows.Forms.Button f_dodaj;
    }
}
