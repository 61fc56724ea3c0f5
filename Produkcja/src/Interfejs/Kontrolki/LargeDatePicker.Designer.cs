namespace Produkcja.Interfejs.Kontrolki
{
    partial class LargeDatePicker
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_rok_minus = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.f_dzien_minus = new System.Windows.Forms.Button();
            this.f_dzien_plus = new System.Windows.Forms.Button();
            this.f_kalendarz = new DevExpress.XtraScheduler.DateNavigator();
            this.f_rok_plus = new System.Windows.Forms.Button();
            this.f_miesiac_plus = new System.Windows.Forms.Button();
            this.f_miesiac_minus = new System.Windows.Forms.Button();
            this.f_rok = new adKontrolki.GridScheme.adLabel();
            this.f_miesiac = new adKontrolki.GridScheme.adLabel();
            this.f_dzisiaj = new System.Windows.Forms.Button();
            this.f_calyMiesiac = new System.Windows.Forms.Button();
            this.f_ok = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_kalendarz)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(0, 21);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(413, 491);
            this.panel2.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.Controls.Add(this.f_rok_minus, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_rok_plus, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_miesiac_plus, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_miesiac_minus, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_rok, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_miesiac, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_dzisiaj, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_calyMiesiac, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_ok, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(413, 491);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // f_rok_minus
            // 
            this.f_rok_minus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_rok_minus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rok_minus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rok_minus.Image = global::Produkcja.Properties.Resources.arrow_leftM;
            this.f_rok_minus.Location = new System.Drawing.Point(3, 3);
            this.f_rok_minus.Name = "f_rok_minus";
            this.f_rok_minus.Size = new System.Drawing.Size(59, 44);
            this.f_rok_minus.TabIndex = 3;
            this.f_rok_minus.Text = " ";
            this.f_rok_minus.UseVisualStyleBackColor = false;
            this.f_rok_minus.Click += new System.EventHandler(this.f_rok_minus_Click);
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 4);
            this.panel1.Controls.Add(this.f_dzien_minus);
            this.panel1.Controls.Add(this.f_dzien_plus);
            this.panel1.Controls.Add(this.f_kalendarz);
            this.panel1.Location = new System.Drawing.Point(3, 103);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(407, 274);
            this.panel1.TabIndex = 2;
            // 
            // f_dzien_minus
            // 
            this.f_dzien_minus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_dzien_minus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dzien_minus.Image = global::Produkcja.Properties.Resources.arrow_leftM1;
            this.f_dzien_minus.Location = new System.Drawing.Point(0, 110);
            this.f_dzien_minus.Name = "f_dzien_minus";
            this.f_dzien_minus.Size = new System.Drawing.Size(59, 44);
            this.f_dzien_minus.TabIndex = 6;
            this.f_dzien_minus.Text = " ";
            this.f_dzien_minus.UseVisualStyleBackColor = false;
            this.f_dzien_minus.Click += new System.EventHandler(this.f_dzien_minus_Click);
            // 
            // f_dzien_plus
            // 
            this.f_dzien_plus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_dzien_plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dzien_plus.Image = global::Produkcja.Properties.Resources.arrow_rightM;
            this.f_dzien_plus.Location = new System.Drawing.Point(347, 110);
            this.f_dzien_plus.Name = "f_dzien_plus";
            this.f_dzien_plus.Size = new System.Drawing.Size(60, 44);
            this.f_dzien_plus.TabIndex = 5;
            this.f_dzien_plus.Text = " ";
            this.f_dzien_plus.UseVisualStyleBackColor = false;
            this.f_dzien_plus.Click += new System.EventHandler(this.f_dzien_plus_Click);
            // 
            // f_kalendarz
            // 
            this.f_kalendarz.AppearanceCalendar.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kalendarz.AppearanceCalendar.Options.UseFont = true;
            this.f_kalendarz.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kalendarz.AppearanceHeader.Options.UseFont = true;
            this.f_kalendarz.AppearanceWeekNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kalendarz.AppearanceWeekNumber.Options.UseFont = true;
            this.f_kalendarz.DateTime = new System.DateTime(2015, 11, 6, 0, 0, 0, 0);
            this.f_kalendarz.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_kalendarz.HotDate = null;
            this.f_kalendarz.Location = new System.Drawing.Point(-30, -50);
            this.f_kalendarz.Multiselect = false;
            this.f_kalendarz.Name = "f_kalendarz";
            this.f_kalendarz.ShowTodayButton = false;
            this.f_kalendarz.ShowWeekNumbers = false;
            this.f_kalendarz.Size = new System.Drawing.Size(464, 324);
            this.f_kalendarz.TabIndex = 1;
            this.f_kalendarz.EditDateModified += new System.EventHandler(this.f_kalendarz_EditDateModified);
            this.f_kalendarz.Click += new System.EventHandler(this.f_kalendarz_Click);
            // 
            // f_rok_plus
            // 
            this.f_rok_plus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_rok_plus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rok_plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rok_plus.Image = global::Produkcja.Properties.Resources.arrow_rightM;
            this.f_rok_plus.Location = new System.Drawing.Point(350, 3);
            this.f_rok_plus.Name = "f_rok_plus";
            this.f_rok_plus.Size = new System.Drawing.Size(60, 44);
            this.f_rok_plus.TabIndex = 3;
            this.f_rok_plus.Text = " ";
            this.f_rok_plus.UseVisualStyleBackColor = false;
            this.f_rok_plus.Click += new System.EventHandler(this.f_rok_plus_Click);
            // 
            // f_miesiac_plus
            // 
            this.f_miesiac_plus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_miesiac_plus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_miesiac_plus.Image = global::Produkcja.Properties.Resources.arrow_rightM;
            this.f_miesiac_plus.Location = new System.Drawing.Point(350, 53);
            this.f_miesiac_plus.Name = "f_miesiac_plus";
            this.f_miesiac_plus.Size = new System.Drawing.Size(60, 44);
            this.f_miesiac_plus.TabIndex = 3;
            this.f_miesiac_plus.Text = " ";
            this.f_miesiac_plus.UseVisualStyleBackColor = false;
            this.f_miesiac_plus.Click += new System.EventHandler(this.f_miesiac_plus_Click);
            // 
            // f_miesiac_minus
            // 
            this.f_miesiac_minus.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.f_miesiac_minus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_miesiac_minus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_miesiac_minus.Image = global::Produkcja.Properties.Resources.arrow_leftM1;
            this.f_miesiac_minus.Location = new System.Drawing.Point(3, 53);
            this.f_miesiac_minus.Name = "f_miesiac_minus";
            this.f_miesiac_minus.Size = new System.Drawing.Size(59, 44);
            this.f_miesiac_minus.TabIndex = 3;
            this.f_miesiac_minus.Text = " ";
            this.f_miesiac_minus.UseVisualStyleBackColor = false;
            this.f_miesiac_minus.Click += new System.EventHandler(this.f_miesiac_minus_Click);
            // 
            // f_rok
            // 
            this.f_rok.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_rok, 2);
            this.f_rok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rok.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_rok.Location = new System.Drawing.Point(68, 0);
            this.f_rok.Name = "f_rok";
            this.f_rok.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.f_rok.Size = new System.Drawing.Size(276, 50);
            this.f_rok.TabIndex = 4;
            this.f_rok.Text = "2015";
            this.f_rok.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f_miesiac
            // 
            this.f_miesiac.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.f_miesiac, 2);
            this.f_miesiac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_miesiac.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_miesiac.Location = new System.Drawing.Point(68, 50);
            this.f_miesiac.Name = "f_miesiac";
            this.f_miesiac.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.f_miesiac.Size = new System.Drawing.Size(276, 50);
            this.f_miesiac.TabIndex = 5;
            this.f_miesiac.Text = "listopad";
            this.f_miesiac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f_dzisiaj
            // 
            this.f_dzisiaj.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.tableLayoutPanel1.SetColumnSpan(this.f_dzisiaj, 2);
            this.f_dzisiaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dzisiaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dzisiaj.Location = new System.Drawing.Point(13, 384);
            this.f_dzisiaj.Margin = new System.Windows.Forms.Padding(13, 3, 13, 3);
            this.f_dzisiaj.Name = "f_dzisiaj";
            this.f_dzisiaj.Size = new System.Drawing.Size(180, 49);
            this.f_dzisiaj.TabIndex = 3;
            this.f_dzisiaj.Text = "Dzisiaj";
            this.f_dzisiaj.UseVisualStyleBackColor = false;
            this.f_dzisiaj.Click += new System.EventHandler(this.f_dzisiaj_Click);
            // 
            // f_calyMiesiac
            // 
            this.f_calyMiesiac.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.tableLayoutPanel1.SetColumnSpan(this.f_calyMiesiac, 2);
            this.f_calyMiesiac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_calyMiesiac.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_calyMiesiac.Location = new System.Drawing.Point(219, 384);
            this.f_calyMiesiac.Margin = new System.Windows.Forms.Padding(13, 3, 13, 3);
            this.f_calyMiesiac.Name = "f_calyMiesiac";
            this.f_calyMiesiac.Size = new System.Drawing.Size(181, 49);
            this.f_calyMiesiac.TabIndex = 3;
            this.f_calyMiesiac.Text = "Cały miesiąc";
            this.f_calyMiesiac.UseVisualStyleBackColor = false;
            this.f_calyMiesiac.Click += new System.EventHandler(this.f_calyMiesiac_Click);
            // 
            // f_ok
            // 
            this.f_ok.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.tableLayoutPanel1.SetColumnSpan(this.f_ok, 2);
            this.f_ok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ok.Location = new System.Drawing.Point(78, 439);
            this.f_ok.Margin = new System.Windows.Forms.Padding(13, 3, 13, 3);
            this.f_ok.Name = "f_ok";
            this.f_ok.Size = new System.Drawing.Size(256, 49);
            this.f_ok.TabIndex = 3;
            this.f_ok.Text = "OK";
            this.f_ok.UseVisualStyleBackColor = false;
            this.f_ok.Click += new System.EventHandler(this.f_ok_Click);
            // 
            // LargeDatePicker
            // 
            this.AnchorSize = new System.Drawing.Size(413, 21);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "LargeDatePicker";
            this.Size = new System.Drawing.Size(413, 512);
            this.Load += new System.EventHandler(this.LargeDatePicker_Load);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_kalendarz)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraScheduler.DateNavigator f_kalendarz;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button f_rok_minus;
        private System.Windows.Forms.Button f_rok_plus;
        private System.Windows.Forms.Button f_miesiac_plus;
        private System.Windows.Forms.Button f_miesiac_minus;
        private adKontrolki.GridScheme.adLabel f_rok;
        private adKontrolki.GridScheme.adLabel f_miesiac;
        private System.Windows.Forms.Button f_dzisiaj;
        private System.Windows.Forms.Button f_ok;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button f_dzien_minus;
        private System.Windows.Forms.Button f_dzien_plus;
        private System.Windows.Forms.Button f_calyMiesiac;
    }
}
