namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    partial class F_JestSkladnikiem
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
            this.f_komplety = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.f_komplety)).BeginInit();
            this.SuspendLayout();
            // 
            // f_komplety
            // 
            this.f_komplety.AllowUserToAddRows = false;
            this.f_komplety.AllowUserToDeleteRows = false;
            this.f_komplety.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.f_komplety.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_komplety.Name = "f_komplety";
            this.f_komplety.ReadOnly = true;
            this.f_komplety.RowHeadersVisible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Komplet";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.HeaderText = "Nazwa";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Ilość";
            this.Column3.Name = "Column3";
            // 
            // F_JestSkladnikiem
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.f_komplety);
            this.Name = "F_JestSkladnikiem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Jest składnikiem";
            ((System.ComponentModel.ISupportInitialize)(this.f_komplety)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView f_komplety;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
