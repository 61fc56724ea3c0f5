namespace Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe
{
    partial class C_PoleLiczba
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
            this.f_nazwa = new System.Windows.Forms.Label();
            this.f_sufix = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.f_minus = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.f_plus = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.f_przycisk = new System.Windows.Forms.Button();
            this.f_minMax = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.f_numer = new adKontrolki.Layout.adNumeric();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_numer)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.f_nazwa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_sufix, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_minMax, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(828, 55);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // f_nazwa
            // 
            this.f_nazwa.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.SetColumnSpan(this.f_nazwa, 3);
            this.f_nazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_nazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_nazwa.Location = new System.Drawing.Point(1, 1);
            this.f_nazwa.Margin = new System.Windows.Forms.Padding(0);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.Size = new System.Drawing.Size(492, 21);
            this.f_nazwa.TabIndex = 8;
            this.f_nazwa.Text = "Opis pola własnego jj:";
            this.f_nazwa.Click += new System.EventHandler(this.f_nazwa_Click);
            // 
            // f_sufix
            // 
            this.f_sufix.AutoSize = true;
            this.f_sufix.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_sufix.Location = new System.Drawing.Point(404, 24);
            this.f_sufix.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.f_sufix.Name = "f_sufix";
            this.f_sufix.Size = new System.Drawing.Size(60, 24);
            this.f_sufix.TabIndex = 17;
            this.f_sufix.Text = "label1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.f_minus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(494, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(90, 53);
            this.panel1.TabIndex = 18;
            // 
            // f_minus
            // 
            this.f_minus.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.f_minus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_minus.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_minus.Location = new System.Drawing.Point(3, 3);
            this.f_minus.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.f_minus.Name = "f_minus";
            this.f_minus.Size = new System.Drawing.Size(84, 47);
            this.f_minus.TabIndex = 14;
            this.f_minus.Text = "-";
            this.f_minus.UseVisualStyleBackColor = false;
            this.f_minus.Click += new System.EventHandler(this.f_minus_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.f_plus);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(585, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.SetRowSpan(this.panel2, 2);
            this.panel2.Size = new System.Drawing.Size(90, 53);
            this.panel2.TabIndex = 19;
            // 
            // f_plus
            // 
            this.f_plus.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.f_plus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_plus.Location = new System.Drawing.Point(3, 3);
            this.f_plus.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.f_plus.Name = "f_plus";
            this.f_plus.Size = new System.Drawing.Size(84, 47);
            this.f_plus.TabIndex = 15;
            this.f_plus.Text = "+";
            this.f_plus.UseVisualStyleBackColor = false;
            this.f_plus.Click += new System.EventHandler(this.f_plus_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.f_przycisk);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(676, 1);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.SetRowSpan(this.panel3, 2);
            this.panel3.Size = new System.Drawing.Size(151, 53);
            this.panel3.TabIndex = 20;
            // 
            // f_przycisk
            // 
            this.f_przycisk.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_przycisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_przycisk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_przycisk.Location = new System.Drawing.Point(3, 3);
            this.f_przycisk.Margin = new System.Windows.Forms.Padding(0);
            this.f_przycisk.Name = "f_przycisk";
            this.f_przycisk.Padding = new System.Windows.Forms.Padding(1);
            this.f_przycisk.Size = new System.Drawing.Size(145, 47);
            this.f_przycisk.TabIndex = 6;
            this.f_przycisk.Text = "Zatwierdź";
            this.f_przycisk.UseVisualStyleBackColor = false;
            this.f_przycisk.Click += new System.EventHandler(this.f_przycisk_Click);
            // 
            // f_minMax
            // 
            this.f_minMax.AutoSize = true;
            this.f_minMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_minMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_minMax.ForeColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.f_minMax.Location = new System.Drawing.Point(2, 28);
            this.f_minMax.Margin = new System.Windows.Forms.Padding(1, 5, 1, 0);
            this.f_minMax.Name = "f_minMax";
            this.f_minMax.Size = new System.Drawing.Size(198, 26);
            this.f_minMax.TabIndex = 17;
            this.f_minMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel4.Controls.Add(this.f_numer);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(202, 23);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(1);
            this.panel4.Size = new System.Drawing.Size(200, 31);
            this.panel4.TabIndex = 21;
            // 
            // f_numer
            // 
            this.f_numer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.f_numer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_numer.Error = false;
            this.f_numer.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_numer.Location = new System.Drawing.Point(1, 1);
            this.f_numer.Margin = new System.Windows.Forms.Padding(0);
            this.f_numer.Name = "f_numer";
            this.f_numer.Size = new System.Drawing.Size(198, 31);
            this.f_numer.TabIndex = 16;
            this.f_numer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.f_numer.ValueChanged += new System.EventHandler(this.f_numer_EditValueChanged);
            this.f_numer.Click += new System.EventHandler(this.f_numer_Click);
            this.f_numer.Enter += new System.EventHandler(this.f_numer_Enter);
            this.f_numer.Leave += new System.EventHandler(this.f_numer_Leave);
            this.f_numer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.f_numer_MouseDown);
            // 
            // C_PoleLiczba
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "C_PoleLiczba";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(830, 57);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_numer)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button f_przycisk;
        private System.Windows.Forms.Label f_nazwa;
        private System.Windows.Forms.Button f_plus;
        private System.Windows.Forms.Button f_minus;
        public adKontrolki.Layout.adNumeric f_numer;
        private System.Windows.Forms.Label f_sufix;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label f_minMax;
        private System.Windows.Forms.Panel panel4;
    }
}
