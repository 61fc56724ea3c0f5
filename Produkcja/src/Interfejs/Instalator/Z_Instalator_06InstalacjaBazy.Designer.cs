namespace Produkcja.Interfejs.Instalator
{
    partial class Z_Instalator_06InstalacjaBazy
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.f_dalej = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.adPomoc1 = new adKontrolki.adPomoc();
            this.adLabelShow2 = new adKontrolki.adLabelShow();
            this.f_slider = new adKontrolki.adSlider();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_postep = new DevExpress.XtraEditors.ProgressBarControl();
            this.f_potwierdzam = new System.Windows.Forms.CheckBox();
            this.f_start = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.adLabel3 = new adKontrolki.GridScheme.adLabel();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.f_serwer = new adKontrolki.GridScheme.adLabel();
            this.f_baza = new adKontrolki.GridScheme.adLabel();
            this.f_rodzaj = new adKontrolki.GridScheme.adLabel();
            this.adLabelShow1 = new adKontrolki.adLabelShow();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_postep.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.5F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(950, 455);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 415);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(270, 40);
            this.panel3.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::Produkcja.Properties.Resources.logo_male;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(47, 4);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            this.pictureBox2.Size = new System.Drawing.Size(170, 30);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Produkcja.Properties.Resources.pudelko;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(270, 415);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.f_anuluj);
            this.panel1.Controls.Add(this.f_dalej);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(270, 415);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel1.Size = new System.Drawing.Size(680, 40);
            this.panel1.TabIndex = 1;
            // 
            // f_anuluj
            // 
            this.f_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Location = new System.Drawing.Point(4, 4);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(115, 30);
            this.f_anuluj.TabIndex = 0;
            this.f_anuluj.Text = "&Anuluj instalację";
            this.f_anuluj.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.f_anuluj.UseVisualStyleBackColor = true;
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_dalej
            // 
            this.f_dalej.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_dalej.Enabled = false;
            this.f_dalej.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dalej.Image = global::Produkcja.Properties.Resources.arrow_right_sall;
            this.f_dalej.Location = new System.Drawing.Point(559, 4);
            this.f_dalej.Name = "f_dalej";
            this.f_dalej.Size = new System.Drawing.Size(115, 30);
            this.f_dalej.TabIndex = 1;
            this.f_dalej.Text = "&Dalej";
            this.f_dalej.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.f_dalej.UseVisualStyleBackColor = true;
            this.f_dalej.Click += new System.EventHandler(this.f_dalej_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.adPomoc1);
            this.panel2.Controls.Add(this.adLabelShow2);
            this.panel2.Controls.Add(this.f_slider);
            this.panel2.Controls.Add(this.adLabel1);
            this.panel2.Controls.Add(this.f_postep);
            this.panel2.Controls.Add(this.f_potwierdzam);
            this.panel2.Controls.Add(this.f_start);
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Controls.Add(this.adLabelShow1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(270, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(680, 415);
            this.panel2.TabIndex = 2;
            // 
            // adPomoc1
            // 
            this.adPomoc1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adPomoc1.HasloWiki = "Kreator_instalacji-instalacja_bazy_programu_Produkcja_GT";
            this.adPomoc1.Location = new System.Drawing.Point(654, 3);
            this.adPomoc1.Name = "adPomoc1";
            this.adPomoc1.Size = new System.Drawing.Size(23, 23);
            this.adPomoc1.TabIndex = 12;
            // 
            // adLabelShow2
            // 
            this.adLabelShow2.AutoSize = true;
            this.adLabelShow2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow2.ForeColor = System.Drawing.Color.Black;
            this.adLabelShow2.ForeEndColor = System.Drawing.Color.Black;
            this.adLabelShow2.LatencyMS = 1000;
            this.adLabelShow2.Location = new System.Drawing.Point(17, 60);
            this.adLabelShow2.Name = "adLabelShow2";
            this.adLabelShow2.Size = new System.Drawing.Size(635, 18);
            this.adLabelShow2.TabIndex = 11;
            this.adLabelShow2.Text = "Aby kontunuować potwierdź dane połączeniowe, a kreator założy bazę programu Produkcja GT.";
            // 
            // f_slider
            // 
            this.f_slider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.f_slider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.f_slider.Font = new System.Drawing.Font("Lucida Sans Unicode", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f_slider.Location = new System.Drawing.Point(41, 215);
            this.f_slider.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.f_slider.MaximumSize = new System.Drawing.Size(1024, 106);
            this.f_slider.Name = "f_slider";
            this.f_slider.Size = new System.Drawing.Size(592, 106);
            this.f_slider.TabIndex = 10;
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(17, 90);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(124, 16);
            this.adLabel1.TabIndex = 9;
            this.adLabel1.Text = "Dane połączeniowe:";
            // 
            // f_postep
            // 
            this.f_postep.Location = new System.Drawing.Point(152, 185);
            this.f_postep.Name = "f_postep";
            this.f_postep.Size = new System.Drawing.Size(470, 25);
            this.f_postep.TabIndex = 7;
            // 
            // f_potwierdzam
            // 
            this.f_potwierdzam.AutoSize = true;
            this.f_potwierdzam.Location = new System.Drawing.Point(41, 162);
            this.f_potwierdzam.Name = "f_potwierdzam";
            this.f_potwierdzam.Size = new System.Drawing.Size(185, 17);
            this.f_potwierdzam.TabIndex = 0;
            this.f_potwierdzam.Text = "Potwierdzam poprawność danych";
            this.f_potwierdzam.UseVisualStyleBackColor = true;
            this.f_potwierdzam.CheckedChanged += new System.EventHandler(this.f_potwierdzam_CheckedChanged);
            // 
            // f_start
            // 
            this.f_start.Enabled = false;
            this.f_start.Location = new System.Drawing.Point(41, 185);
            this.f_start.Name = "f_start";
            this.f_start.Size = new System.Drawing.Size(105, 23);
            this.f_start.TabIndex = 1;
            this.f_start.Text = "&Załóż bazę";
            this.f_start.UseVisualStyleBackColor = true;
            this.f_start.Click += new System.EventHandler(this.f_start_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.72727F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.27273F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.72727F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.27273F));
            this.tableLayoutPanel2.Controls.Add(this.adLabel2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adLabel3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.adLabel4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_serwer, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_baza, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_rodzaj, 1, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(41, 109);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(592, 47);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new System.Drawing.Point(3, 0);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel2.Size = new System.Drawing.Size(60, 19);
            this.adLabel2.TabIndex = 0;
            this.adLabel2.Text = "Serwer:";
            // 
            // adLabel3
            // 
            this.adLabel3.AutoSize = true;
            this.adLabel3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel3.Location = new System.Drawing.Point(298, 0);
            this.adLabel3.Name = "adLabel3";
            this.adLabel3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel3.Size = new System.Drawing.Size(44, 19);
            this.adLabel3.TabIndex = 0;
            this.adLabel3.Text = "Baza:";
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new System.Drawing.Point(3, 23);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.adLabel4.Size = new System.Drawing.Size(118, 19);
            this.adLabel4.TabIndex = 0;
            this.adLabel4.Text = "Rodzaj instalacji:";
            // 
            // f_serwer
            // 
            this.f_serwer.AutoSize = true;
            this.f_serwer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_serwer.Location = new System.Drawing.Point(137, 0);
            this.f_serwer.Name = "f_serwer";
            this.f_serwer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.f_serwer.Size = new System.Drawing.Size(13, 19);
            this.f_serwer.TabIndex = 0;
            this.f_serwer.Text = "-";
            // 
            // f_baza
            // 
            this.f_baza.AutoSize = true;
            this.f_baza.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_baza.Location = new System.Drawing.Point(432, 0);
            this.f_baza.Name = "f_baza";
            this.f_baza.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.f_baza.Size = new System.Drawing.Size(13, 19);
            this.f_baza.TabIndex = 0;
            this.f_baza.Text = "-";
            // 
            // f_rodzaj
            // 
            this.f_rodzaj.AutoSize = true;
            this.f_rodzaj.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rodzaj.Location = new System.Drawing.Point(137, 23);
            this.f_rodzaj.Name = "f_rodzaj";
            this.f_rodzaj.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.f_rodzaj.Size = new System.Drawing.Size(13, 19);
            this.f_rodzaj.TabIndex = 0;
            this.f_rodzaj.Text = "-";
            // 
            // adLabelShow1
            // 
            this.adLabelShow1.AutoSize = true;
            this.adLabelShow1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.adLabelShow1.ForeEndColor = System.Drawing.SystemColors.HotTrack;
            this.adLabelShow1.LatencyMS = 500;
            this.adLabelShow1.Location = new System.Drawing.Point(15, 16);
            this.adLabelShow1.Name = "adLabelShow1";
            this.adLabelShow1.Size = new System.Drawing.Size(530, 29);
            this.adLabelShow1.TabIndex = 0;
            this.adLabelShow1.Text = "Krok 6. Zakładanie bazy programu Produkcja GT";
            // 
            // Z_Instalator_06InstalacjaBazy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Instalator_06InstalacjaBazy";
            this.Size = new System.Drawing.Size(950, 455);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_postep.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private adKontrolki.adLabelShow adLabelShow1;
        private DevExpress.XtraEditors.ProgressBarControl f_postep;
        private System.Windows.Forms.CheckBox f_potwierdzam;
        private System.Windows.Forms.Button f_start;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private adKontrolki.GridScheme.adLabel adLabel3;
        private adKontrolki.GridScheme.adLabel adLabel4;
        private adKontrolki.GridScheme.adLabel f_serwer;
        private adKontrolki.GridScheme.adLabel f_baza;
        private adKontrolki.GridScheme.adLabel f_rodzaj;
        private adKontrolki.adSlider f_slider;
        private adKontrolki.adLabelShow adLabelShow2;
        private System.Windows.Forms.Button f_dalej;
        private System.Windows.Forms.Button f_anuluj;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private adKontrolki.adPomoc adPomoc1;
    }
}
