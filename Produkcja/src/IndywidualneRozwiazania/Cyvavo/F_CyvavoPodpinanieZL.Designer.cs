namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    partial class F_CyvavoPodpinanieZL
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
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.f_ok = new System.Windows.Forms.Button();
            this.f_anuluj = new System.Windows.Forms.Button();
            this.f_nie = new System.Windows.Forms.Button();
            this.f_odswiez = new System.Windows.Forms.Button();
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
            this.adGrupa1.Controls.Add(this.f_nie);
            this.adGrupa1.Controls.Add(this.f_odswiez);
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(640, 400);
            this.adGrupa1.TabIndex = 0;
            this.adGrupa1.Text = "Podpinanie ZL pod zlecenia produkcji i zapasy";
            // 
            // f_dokumenty
            // 
            this.f_dokumenty.AllowUserToAddRows = false;
            this.f_dokumenty.AllowUserToDeleteRows = false;
            this.f_dokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.f_dokumenty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.f_dokumenty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4 });
            this.f_dokumenty.Location = new System.Drawing.Point(8, 30);
            this.f_dokumenty.MultiSelect = false;
            this.f_dokumenty.Name = "f_dokumenty";
            this.f_dokumenty.RowHeadersVisible = false;
            this.f_dokumenty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.f_dokumenty.Size = new System.Drawing.Size(624, 310);
            this.f_dokumenty.TabIndex = 0;
                        // 
            // Column1
            // 
            this.Column1.HeaderText = "Towar";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Zlecenie / zapas";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Dostępne";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column1.ReadOnly = true;
            this.Column2.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Przypisz";
            this.Column4.Name = "Column4";
            // 
            // f_ok
            // 
            this.f_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_ok.Location = new System.Drawing.Point(400, 350);
            this.f_ok.Name = "f_ok";
            this.f_ok.Size = new System.Drawing.Size(112, 40);
            this.f_ok.TabIndex = 1;
            this.f_ok.Text = "Powiąż";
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
            // f_nie
            // 
            this.f_nie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.f_nie.Location = new System.Drawing.Point(280, 350);
            this.f_nie.Name = "f_nie";
            this.f_nie.Size = new System.Drawing.Size(112, 40);
            this.f_nie.TabIndex = 3;
            this.f_nie.Text = "Bez powiązań";
            this.f_nie.Click += new System.EventHandler(this.f_nie_Click);
            // 
            // f_odswiez
            // 
            this.f_odswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.f_odswiez.Location = new System.Drawing.Point(8, 350);
            this.f_odswiez.Name = "f_odswiez";
            this.f_odswiez.Size = new System.Drawing.Size(112, 40);
            this.f_odswiez.TabIndex = 4;
            this.f_odswiez.Text = "Odśwież";
            this.f_odswiez.Click += new System.EventHandler(this.f_odswiez_Click);
            // 
            // F_CyvavoPodpinanieZL
            // 
            this.AcceptButton = this.f_ok;
            this.CancelButton = this.f_anuluj;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.adGrupa1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_CyvavoPodpinanieZL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Podpinanie ZL pod zlecenia produkcji i zapasy";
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
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Button f_ok;
        private System.Windows.Forms.Button f_anuluj;
        private System.Windows.Forms.Button f_nie;
        private System.Windows.Forms.Button f_odswiez;
    }
}
