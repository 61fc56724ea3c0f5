namespace Produkcja.Interfejs.Instalator
{
    partial class Z_Instalator_13Magazyny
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.f_wstecz = new System.Windows.Forms.Button();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.f_dalej = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.adPomoc1 = new adKontrolki.adPomoc();
            this.f_odswiez = new DevExpress.XtraEditors.SimpleButton();
            this.f_magazyny = new System.Windows.Forms.ComboBox();
            this.adLabelShow3 = new adKontrolki.adLabelShow();
            this.adLabelShow2 = new adKontrolki.adLabelShow();
            this.adLabelShow1 = new adKontrolki.adLabelShow();
            this.adLabelShow4 = new adKontrolki.adLabelShow();
            this.f_magazyny2 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(950, 455);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.f_wstecz);
            this.panel1.Controls.Add(this.f_anuluj);
            this.panel1.Controls.Add(this.f_dalej);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 415);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel1.Size = new System.Drawing.Size(950, 40);
            this.panel1.TabIndex = 1;
            // 
            // f_wstecz
            // 
            this.f_wstecz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.f_wstecz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_wstecz.Image = global::Produkcja.Properties.Resources.arrow_left_sall;
            this.f_wstecz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.f_wstecz.Location = new System.Drawing.Point(705, 4);
            this.f_wstecz.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.f_wstecz.Name = "f_wstecz";
            this.f_wstecz.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.f_wstecz.Size = new System.Drawing.Size(115, 30);
            this.f_wstecz.TabIndex = 1;
            this.f_wstecz.Text = "     &Wstecz";
            this.f_wstecz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_wstecz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.f_wstecz.UseVisualStyleBackColor = true;
            this.f_wstecz.Click += new System.EventHandler(this.f_wstecz_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Location = new System.Drawing.Point(4, 4);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(115, 30);
            this.f_anuluj.TabIndex = 2;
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
            this.f_dalej.Location = new System.Drawing.Point(829, 4);
            this.f_dalej.Name = "f_dalej";
            this.f_dalej.Size = new System.Drawing.Size(115, 30);
            this.f_dalej.TabIndex = 0;
            this.f_dalej.Text = "&Dalej";
            this.f_dalej.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.f_dalej.UseVisualStyleBackColor = true;
            this.f_dalej.Click += new System.EventHandler(this.f_dalej_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.adPomoc1);
            this.panel2.Controls.Add(this.f_odswiez);
            this.panel2.Controls.Add(this.f_magazyny2);
            this.panel2.Controls.Add(this.adLabelShow4);
            this.panel2.Controls.Add(this.f_magazyny);
            this.panel2.Controls.Add(this.adLabelShow3);
            this.panel2.Controls.Add(this.adLabelShow2);
            this.panel2.Controls.Add(this.adLabelShow1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(950, 415);
            this.panel2.TabIndex = 2;
            // 
            // adPomoc1
            // 
            this.adPomoc1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.adPomoc1.HasloWiki = "Kreator_instalacji-wybór_magazynu";
            this.adPomoc1.Location = new System.Drawing.Point(924, 3);
            this.adPomoc1.Name = "adPomoc1";
            this.adPomoc1.Size = new System.Drawing.Size(23, 23);
            this.adPomoc1.TabIndex = 3;
            // 
            // f_odswiez
            // 
            this.f_odswiez.Image = global::Produkcja.Properties.Resources.Updates_Available_updates_icon1;
            this.f_odswiez.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.f_odswiez.Location = new System.Drawing.Point(289, 99);
            this.f_odswiez.Name = "f_odswiez";
            this.f_odswiez.Size = new System.Drawing.Size(50, 50);
            this.f_odswiez.TabIndex = 1;
            this.f_odswiez.Click += new System.EventHandler(this.f_odswiez_Click);
            // 
            // f_magazyny
            // 
            this.f_magazyny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazyny.FormattingEnabled = true;
            this.f_magazyny.Location = new System.Drawing.Point(8, 128);
            this.f_magazyny.Name = "f_magazyny";
            this.f_magazyny.Size = new System.Drawing.Size(221, 21);
            this.f_magazyny.TabIndex = 0;
            // 
            // adLabelShow3
            // 
            this.adLabelShow3.AutoSize = true;
            this.adLabelShow3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow3.ForeColor = System.Drawing.Color.Black;
            this.adLabelShow3.ForeEndColor = System.Drawing.Color.Black;
            this.adLabelShow3.LatencyMS = 1250;
            this.adLabelShow3.Location = new System.Drawing.Point(27, 152);
            this.adLabelShow3.Name = "adLabelShow3";
            this.adLabelShow3.Size = new System.Drawing.Size(483, 18);
            this.adLabelShow3.TabIndex = 2;
            this.adLabelShow3.Text = " (na magazynie tym tworzone będą mędzy innymi dokumenty PW i RW)";
            // 
            // adLabelShow2
            // 
            this.adLabelShow2.AutoSize = true;
            this.adLabelShow2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow2.ForeColor = System.Drawing.Color.Black;
            this.adLabelShow2.ForeEndColor = System.Drawing.Color.Black;
            this.adLabelShow2.LatencyMS = 1000;
            this.adLabelShow2.Location = new System.Drawing.Point(5, 32);
            this.adLabelShow2.Name = "adLabelShow2";
            this.adLabelShow2.Size = new System.Drawing.Size(421, 18);
            this.adLabelShow2.TabIndex = 2;
            this.adLabelShow2.Text = "Należy wybrać magazyn, na którym będzie pracować program.";
            // 
            // adLabelShow1
            // 
            this.adLabelShow1.AutoSize = true;
            this.adLabelShow1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.adLabelShow1.ForeEndColor = System.Drawing.SystemColors.HotTrack;
            this.adLabelShow1.LatencyMS = 500;
            this.adLabelShow1.Location = new System.Drawing.Point(3, 3);
            this.adLabelShow1.Name = "adLabelShow1";
            this.adLabelShow1.Size = new System.Drawing.Size(216, 29);
            this.adLabelShow1.TabIndex = 0;
            this.adLabelShow1.Text = "Krok 13. Magazyny";
            // 
            // adLabelShow4
            // 
            this.adLabelShow4.AutoSize = true;
            this.adLabelShow4.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabelShow4.ForeColor = System.Drawing.Color.Black;
            this.adLabelShow4.ForeEndColor = System.Drawing.Color.Black;
            this.adLabelShow4.LatencyMS = 1250;
            this.adLabelShow4.Location = new System.Drawing.Point(27, 222);
            this.adLabelShow4.Name = "adLabelShow4";
            this.adLabelShow4.Size = new System.Drawing.Size(326, 18);
            this.adLabelShow4.TabIndex = 2;
            this.adLabelShow4.Text = " (na magazynie tym trzymane będą rezerwacje)";
            this.adLabelShow4.Visible = false;
            // 
            // f_magazyny2
            // 
            this.f_magazyny2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazyny2.FormattingEnabled = true;
            this.f_magazyny2.Location = new System.Drawing.Point(8, 198);
            this.f_magazyny2.Name = "f_magazyny2";
            this.f_magazyny2.Size = new System.Drawing.Size(221, 21);
            this.f_magazyny2.TabIndex = 0;
            this.f_magazyny2.Visible = false;
            // 
            // Z_Instalator_13Magazyny
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Instalator_13Magazyny";
            this.Size = new System.Drawing.Size(950, 455);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private adKontrolki.adLabelShow adLabelShow2;
        private adKontrolki.adLabelShow adLabelShow1;
        private System.Windows.Forms.Button f_dalej;
        private System.Windows.Forms.Button f_anuluj;
        private System.Windows.Forms.ComboBox f_magazyny;
        private System.Windows.Forms.Button f_wstecz;
        private DevExpress.XtraEditors.SimpleButton f_odswiez;
        private adKontrolki.adPomoc adPomoc1;
        private adKontrolki.adLabelShow adLabelShow3;
        private System.Windows.Forms.ComboBox f_magazyny2;
        private adKontrolki.adLabelShow adLabelShow4;
    }
}
