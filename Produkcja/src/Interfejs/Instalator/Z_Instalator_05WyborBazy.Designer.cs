namespace Produkcja.Interfejs.Instalator
{
    partial class Z_Instalator_05WyborBazy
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            panel1 = new System.Windows.Forms.Panel();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.f_dalej = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            this.adPomoc1 = new adKontrolki.adPomoc();
            this.gcUstawiniaBazyDanych = new DevExpress.XtraEditors.GroupControl();
            this.cbBazaDanych = new DevExpress.XtraEditors.ComboBoxEdit();
            this.adLabel2 = new adKontrolki.GridScheme.adLabel();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_nazwa = new System.Windows.Forms.TextBox();
            this.f_op_Istniejaca = new System.Windows.Forms.RadioButton();
            this.f_op_Nowa = new System.Windows.Forms.RadioButton();
            this.f_sprawdz = new System.Windows.Forms.Button();
            this.adLabelShow2 = new adKontrolki.adLabelShow();
            this.adLabelShow1 = new adKontrolki.adLabelShow();
            tableLayoutPanel1.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUstawiniaBazyDanych)).BeginInit();
            this.gcUstawiniaBazyDanych.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBazaDanych.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.5F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.5F));
            tableLayoutPanel1.Controls.Add(panel3, 0, 1);
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(panel1, 1, 1);
            tableLayoutPanel1.Controls.Add(panel2, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(950, 455);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.White;
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(this.pictureBox2);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 415);
            panel3.Margin = new System.Windows.Forms.Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(270, 40);
            panel3.TabIndex = 0;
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
            pictureBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.Image = global::Produkcja.Properties.Resources.pudelko;
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(270, 415);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(this.f_anuluj);
            panel1.Controls.Add(this.f_dalej);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(270, 415);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(4);
            panel1.Size = new System.Drawing.Size(680, 40);
            panel1.TabIndex = 1;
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
            panel2.BackColor = System.Drawing.Color.White;
            panel2.Controls.Add(this.adPomoc1);
            panel2.Controls.Add(this.gcUstawiniaBazyDanych);
            panel2.Controls.Add(this.f_sprawdz);
            panel2.Controls.Add(this.adLabelShow2);
            panel2.Controls.Add(this.adLabelShow1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(270, 0);
            panel2.Margin = new System.Windows.Forms.Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(680, 415);
            panel2.TabIndex = 2;
            // 
            // adPomoc1
            // 
            this.adPomoc1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adPomoc1.HasloWiki = "Kreator_instalacji-wybór_bazy_danych";
            this.adPomoc1.Location = new System.Drawing.Point(654, 3);
            this.adPomoc1.Name = "adPomoc1";
            this.adPomoc1.Size = new System.Drawing.Size(23, 23);
            this.adPomoc1.TabIndex = 7;
            // 
            // gcUstawiniaBazyDanych
            // 
            this.gcUstawiniaBazyDanych.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcUstawiniaBazyDanych.Controls.Add(this.cbBazaDanych);
            this.gcUstawiniaBazyDanych.Controls.Add(this.adLabel2);
            this.gcUstawiniaBazyDanych.Controls.Add(this.adLabel1);
            this.gcUstawiniaBazyDanych.Controls.Add(this.f_nazwa);
            this.gcUstawiniaBazyDanych.Controls.Add(this.f_op_Istniejaca);
            this.gcUstawiniaBazyDanych.Controls.Add(this.f_op_Nowa);
            this.gcUstawiniaBazyDanych.Location = new System.Drawing.Point(20, 95);
            this.gcUstawiniaBazyDanych.Name = "gcUstawiniaBazyDanych";
            this.gcUstawiniaBazyDanych.Size = new System.Drawing.Size(640, 154);
            this.gcUstawiniaBazyDanych.TabIndex = 6;
            this.gcUstawiniaBazyDanych.Text = "Parametry bazy danych";
            // 
            // cbBazaDanych
            // 
            this.cbBazaDanych.Enabled = false;
            this.cbBazaDanych.Location = new System.Drawing.Point(170, 110);
            this.cbBazaDanych.Name = "cbBazaDanych";
            this.cbBazaDanych.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBazaDanych.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbBazaDanych.Size = new System.Drawing.Size(230, 20);
            this.cbBazaDanych.TabIndex = 5;
            this.cbBazaDanych.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbBazaDanych_QueryPopUp);
            this.cbBazaDanych.Validating += new System.ComponentModel.CancelEventHandler(this.cbBazaDanych_Validating);
            // 
            // adLabel2
            // 
            this.adLabel2.AutoSize = true;
            this.adLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel2.Location = new System.Drawing.Point(23, 111);
            this.adLabel2.Name = "adLabel2";
            this.adLabel2.Size = new System.Drawing.Size(142, 16);
            this.adLabel2.TabIndex = 4;
            this.adLabel2.Text = "Wybór istniejącej bazy:";
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(23, 48);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(141, 16);
            this.adLabel1.TabIndex = 1;
            this.adLabel1.Text = "Nazwa dla nowej bazy:";
            // 
            // f_nazwa
            // 
            this.f_nazwa.Enabled = false;
            this.f_nazwa.Location = new System.Drawing.Point(170, 47);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.Size = new System.Drawing.Size(230, 20);
            this.f_nazwa.TabIndex = 2;
            // 
            // f_op_Istniejaca
            // 
            this.f_op_Istniejaca.AutoSize = true;
            this.f_op_Istniejaca.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_op_Istniejaca.Location = new System.Drawing.Point(5, 86);
            this.f_op_Istniejaca.Name = "f_op_Istniejaca";
            this.f_op_Istniejaca.Size = new System.Drawing.Size(221, 22);
            this.f_op_Istniejaca.TabIndex = 3;
            this.f_op_Istniejaca.TabStop = true;
            this.f_op_Istniejaca.Text = "Dodaj do isteniejącej już bazy";
            this.f_op_Istniejaca.UseVisualStyleBackColor = true;
            this.f_op_Istniejaca.CheckedChanged += new System.EventHandler(this.f_op_Istniejaca_CheckedChanged);
            // 
            // f_op_Nowa
            // 
            this.f_op_Nowa.AutoSize = true;
            this.f_op_Nowa.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_op_Nowa.Location = new System.Drawing.Point(5, 24);
            this.f_op_Nowa.Name = "f_op_Nowa";
            this.f_op_Nowa.Size = new System.Drawing.Size(261, 22);
            this.f_op_Nowa.TabIndex = 0;
            this.f_op_Nowa.TabStop = true;
            this.f_op_Nowa.Text = "Załóż nową bazę danych (zalecane)";
            this.f_op_Nowa.UseVisualStyleBackColor = true;
            this.f_op_Nowa.CheckedChanged += new System.EventHandler(this.f_op_Nowa_CheckedChanged);
            // 
            // f_sprawdz
            // 
            this.f_sprawdz.Location = new System.Drawing.Point(20, 255);
            this.f_sprawdz.Name = "f_sprawdz";
            this.f_sprawdz.Size = new System.Drawing.Size(105, 23);
            this.f_sprawdz.TabIndex = 0;
            this.f_sprawdz.Text = "&Sprawdź";
            this.f_sprawdz.UseVisualStyleBackColor = true;
            this.f_sprawdz.Click += new System.EventHandler(this.f_sprawdz_Click);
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
            this.adLabelShow2.Size = new System.Drawing.Size(618, 18);
            this.adLabelShow2.TabIndex = 2;
            this.adLabelShow2.Text = "Wybierz bazę danych w której zostaną utworzone tabele dla danych programu Produkc" +
                "ja GT.";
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
            this.adLabelShow1.Size = new System.Drawing.Size(306, 29);
            this.adLabelShow1.TabIndex = 0;
            this.adLabelShow1.Text = "Krok 5. Wybór bazy danych";
            // 
            // Z_Instalator_05WyborBazy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(tableLayoutPanel1);
            this.Name = "Z_Instalator_05WyborBazy";
            this.Size = new System.Drawing.Size(950, 455);
            tableLayoutPanel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUstawiniaBazyDanych)).EndInit();
            this.gcUstawiniaBazyDanych.ResumeLayout(false);
            this.gcUstawiniaBazyDanych.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBazaDanych.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private adKontrolki.adLabelShow adLabelShow1;
        private adKontrolki.adLabelShow adLabelShow2;
        private DevExpress.XtraEditors.GroupControl gcUstawiniaBazyDanych;
        private adKontrolki.GridScheme.adLabel adLabel2;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private System.Windows.Forms.TextBox f_nazwa;
        private System.Windows.Forms.RadioButton f_op_Istniejaca;
        private System.Windows.Forms.RadioButton f_op_Nowa;
        private DevExpress.XtraEditors.ComboBoxEdit cbBazaDanych;
        private System.Windows.Forms.Button f_sprawdz;
        private System.Windows.Forms.Button f_dalej;
        private System.Windows.Forms.Button f_anuluj;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private adKontrolki.adPomoc adPomoc1;
    }
}
