namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    partial class F_ZamowZapasy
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_pozycje = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.f_zamow = new DevExpress.XtraEditors.SimpleButton();
            this.f_magazyn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_pozycje, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // f_pozycje
            // 
            this.f_pozycje.AllowUserToAddRows = false;
            this.f_pozycje.AllowUserToDeleteRows = false;
            this.f_pozycje.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.f_pozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pozycje.Name = "f_pozycje";
            this.f_pozycje.RowHeadersVisible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Zamów";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Symbol";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Nazwa";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Jm";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Dostawca";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Ilość";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = false;
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.f_anuluj);
            this.flowLayoutPanel1.Controls.Add(this.f_zamow);
            this.flowLayoutPanel1.Controls.Add(this.f_magazyn);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // f_anuluj
            // 
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(100, 30);
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_zamow
            // 
            this.f_zamow.Name = "f_zamow";
            this.f_zamow.Size = new System.Drawing.Size(120, 30);
            this.f_zamow.Text = "Wystaw ZD";
            this.f_zamow.Click += new System.EventHandler(this.f_zamow_Click);
            // 
            // f_magazyn
            // 
            this.f_magazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_magazyn.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.f_magazyn.Name = "f_magazyn";
            this.f_magazyn.Size = new System.Drawing.Size(200, 21);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Text = "Magazyn:";
            // 
            // F_ZamowZapasy
            // 
            this.ClientSize = new System.Drawing.Size(860, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "F_ZamowZapasy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zamawianie zapasów";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.f_pozycje)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView f_pozycje;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private DevExpress.XtraEditors.SimpleButton f_zamow;
        private System.Windows.Forms.ComboBox f_magazyn;
        private System.Windows.Forms.Label label1;
    }
}
