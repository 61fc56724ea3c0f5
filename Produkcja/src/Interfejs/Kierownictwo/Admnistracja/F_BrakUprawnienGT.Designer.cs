namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    partial class F_BrakUprawnienGT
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
            this.f_braki = new System.Windows.Forms.ListBox();
            this.f_zamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // f_opis
            // 
            this.f_opis.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_opis.Height = 40;
            this.f_opis.Name = "f_opis";
            // 
            // f_braki
            // 
            this.f_braki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_braki.Name = "f_braki";
            // 
            // f_zamknij
            // 
            this.f_zamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.f_zamknij.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.f_zamknij.Height = 36;
            this.f_zamknij.Name = "f_zamknij";
            this.f_zamknij.Text = "Zamknij";
            // 
            // F_BrakUprawnienGT
            // 
            this.CancelButton = this.f_zamknij;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.f_braki);
            this.Controls.Add(this.f_zamknij);
            this.Controls.Add(this.f_opis);
            this.Name = "F_BrakUprawnienGT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Brak uprawnień w systemie ERP";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label f_opis;
        private System.Windows.Forms.ListBox f_braki;
        private System.Windows.Forms.Button f_zamknij;
    }
}
