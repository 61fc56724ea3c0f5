namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    partial class F_RealizacjaZL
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.f_dokumenty = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_ok = new System.Windows.Forms.Button();
            this.f_anuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.f_dokumenty)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Pomaranczowy;
            this.adGrupa1.Controls.Add(this.f_dokumenty);
            this.adGrupa1.Controls.Add(this.f_ok);
            this.adGrupa1.Controls.Add(this.f_anuluj);
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(640, 400);
            this.adGrupa1.TabIndex = 0;
            this.adGrupa1.Text = "Zlecenie logistyczne gotowe do realizacji bez produkcji";
            // 
            // f_dokumenty
            // 
            this.f_dokumenty.AllowUserToAddRows = false;
            this.f_dokumenty.AllowUserToDeleteRows = false;
            this.f_dokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.f_dokumenty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_dokumenty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 });
            this.f_dokumenty.Location = new System.Drawing.Point(8, 30);
            this.f_dokumenty.MultiSelect = false;
            this.f_dokumenty.Name = "f_dokumenty";
            this.f_dokumenty.ReadOnly = true;
            this.f_dokumenty.RowHeadersVisible = false;
            this.f_dokumenty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_dokumenty.Size = new System.Drawing.Size(624, 310);
            this.f_dokumenty.TabIndex = 0;
            this.f_dokumenty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler((s, e) => { if (e.RowIndex >= 0) this.f_ok_Click(s, e); });
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Numer";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Utworzono";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Tytuł";
            this.Column3.Name = "Column3";
            // 
            // f_ok
            // 
            this.f_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_ok.Location = new System.Drawing.Point(400, 350);
            this.f_ok.Name = "f_ok";
            this.f_ok.Size = new System.Drawing.Size(112, 40);
            this.f_ok.TabIndex = 1;
            this.f_ok.Text = "Zrealizuj";
            this.f_ok.Click += new System.EventHandler(this.f_ok_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_anuluj.Location = new System.Drawing.Point(520, 350);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(112, 40);
            this.f_anuluj.TabIndex = 2;
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // F_RealizacjaZL
            // 
            this.AcceptButton = this.f_ok;
            this.CancelButton = this.f_anuluj;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.adGrupa1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_RealizacjaZL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zlecenie logistyczne gotowe do realizacji bez produkcji";
            ((System.ComponentModel.ISupportInitialize)(this.f_dokumenty)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.DataGridView f_dokumenty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button f_ok;
        private System.Windows.Forms.Button f_anuluj;
    }
}
