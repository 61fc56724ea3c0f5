namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class P_Kolektory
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
            this.f_opis = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // f_opis
            // 
            this.f_opis.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_opis.Height = 40;
            this.f_opis.Name = "f_opis";
            // 
            // P_Kolektory
            // 
            this.Controls.Add(this.f_opis);
            this.Name = "P_Kolektory";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label f_opis;
    }
}
