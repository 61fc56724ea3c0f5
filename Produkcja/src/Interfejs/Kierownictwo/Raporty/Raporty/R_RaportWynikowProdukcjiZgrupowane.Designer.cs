namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    partial class R_RaportWynikowProdukcjiZgrupowane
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
            this.c_ZgrupowaneZestawienia1 = new Produkcja.Interfejs.Pracownicza.Zestawienia.C_ZgrupowaneZestawienia();
            this.SuspendLayout();
            // 
            // c_ZgrupowaneZestawienia1
            // 
            this.c_ZgrupowaneZestawienia1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_ZgrupowaneZestawienia1.Location = new System.Drawing.Point(0, 0);
            this.c_ZgrupowaneZestawienia1.Name = "c_ZgrupowaneZestawienia1";
            this.c_ZgrupowaneZestawienia1.Size = new System.Drawing.Size(1000, 600);
            this.c_ZgrupowaneZestawienia1.TabIndex = 0;
            // 
            // R_RaportWynikowProdukcjiZgrupowane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.c_ZgrupowaneZestawienia1);
            this.Name = "R_RaportWynikowProdukcjiZgrupowane";
            this.Size = new System.Drawing.Size(1000, 600);
            this.ResumeLayout(false);
        }

        private Produkcja.Interfejs.Pracownicza.Zestawienia.C_ZgrupowaneZestawienia c_ZgrupowaneZestawienia1;
    }
}
