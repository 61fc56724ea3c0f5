namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    partial class F_DrzewoKompletu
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
            this.f_drzewo = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // f_drzewo
            // 
            this.f_drzewo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_drzewo.Name = "f_drzewo";
            // 
            // F_DrzewoKompletu
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.f_drzewo);
            this.Name = "F_DrzewoKompletu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drzewo kompletu";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView f_drzewo;
    }
}
