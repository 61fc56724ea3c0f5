namespace MontazystaZalneTec.UI
{
    partial class F_Braki2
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
            this.f_nazwa = new System.Windows.Forms.Label();
            this.f_ilosc = new System.Windows.Forms.Label();
            this.f_towary = new System.Windows.Forms.DataGridView();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.f_ok2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.f_towary)).BeginInit();
            this.SuspendLayout();
            // 
            // f_nazwa
            // 
            this.f_nazwa.Location = new System.Drawing.Point(12, 9);
            this.f_nazwa.Name = "f_nazwa";
            this.f_nazwa.Size = new System.Drawing.Size(560, 18);
            this.f_nazwa.Text = "-";
            // 
            // f_ilosc
            // 
            this.f_ilosc.Location = new System.Drawing.Point(12, 30);
            this.f_ilosc.Name = "f_ilosc";
            this.f_ilosc.Size = new System.Drawing.Size(560, 18);
            this.f_ilosc.Text = "-";
            // 
            // f_towary
            // 
            this.f_towary.AllowUserToAddRows = false;
            this.f_towary.AllowUserToDeleteRows = false;
            this.f_towary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.f_towary.Columns.Add("Skladnik", "Składnik");
            this.f_towary.Columns.Add("Symbol", "Symbol");
            this.f_towary.Columns.Add("Nazwa", "Nazwa");
            this.f_towary.Columns.Add("WKomplecie", "W komplecie");
            this.f_towary.Columns.Add("Jm", "Jm");
            this.f_towary.Columns.Add("Potrzeba", "Potrzeba");
            this.f_towary.Columns.Add("NaStanie", "Na stanie");
            this.f_towary.Columns.Add("Brakuje", "Brakuje");
            this.f_towary.Columns[0].Visible = false;
            this.f_towary.Location = new System.Drawing.Point(12, 54);
            this.f_towary.Name = "f_towary";
            this.f_towary.ReadOnly = true;
            this.f_towary.RowHeadersVisible = false;
            this.f_towary.Size = new System.Drawing.Size(560, 250);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_anuluj.Location = new System.Drawing.Point(472, 312);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(100, 28);
            this.f_anuluj.Text = "&Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_ok2
            // 
            this.f_ok2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_ok2.Location = new System.Drawing.Point(216, 312);
            this.f_ok2.Name = "f_ok2";
            this.f_ok2.Size = new System.Drawing.Size(250, 28);
            this.f_ok2.Text = "&Kontynuuj mimo braków składników";
            this.f_ok2.Click += new System.EventHandler(this.f_ok2_Click);
            // 
            // F_Braki2
            // 
            this.ClientSize = new System.Drawing.Size(584, 352);
            this.Controls.Add(this.f_nazwa);
            this.Controls.Add(this.f_ilosc);
            this.Controls.Add(this.f_towary);
            this.Controls.Add(this.f_anuluj);
            this.Controls.Add(this.f_ok2);
            this.Name = "F_Braki2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Braki składników";
            ((System.ComponentModel.ISupportInitialize)(this.f_towary)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label f_nazwa;
        private System.Windows.Forms.Label f_ilosc;
        private System.Windows.Forms.DataGridView f_towary;
        private System.Windows.Forms.Button f_anuluj;
        public System.Windows.Forms.Button f_ok2;
    }
}
