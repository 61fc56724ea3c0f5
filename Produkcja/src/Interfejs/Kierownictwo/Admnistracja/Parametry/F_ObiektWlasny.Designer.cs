namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    partial class F_ObiektWlasny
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
            this.f_aktywny = new System.Windows.Forms.CheckBox();
            this.f_polaWlasne = new Produkcja.Interfejs.Kontrolki.adPolaWlasne();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // f_aktywny
            // 
            this.f_aktywny.Dock = System.Windows.Forms.DockStyle.Top;
            this.f_aktywny.Name = "f_aktywny";
            this.f_aktywny.Text = "Aktywny";
            // 
            // f_polaWlasne
            // 
            this.f_polaWlasne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_polaWlasne.Name = "f_polaWlasne";
            // 
            // f_zapisz
            // 
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(200, 40);
            this.f_zapisz.Text = "&Zapisz";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // F_ObiektWlasny
            // 
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.Controls.Add(this.f_polaWlasne);
            this.Controls.Add(this.f_zapisz);
            this.Controls.Add(this.f_aktywny);
            this.Name = "F_ObiektWlasny";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox f_aktywny;
        private Produkcja.Interfejs.Kontrolki.adPolaWlasne f_polaWlasne;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
    }
}
