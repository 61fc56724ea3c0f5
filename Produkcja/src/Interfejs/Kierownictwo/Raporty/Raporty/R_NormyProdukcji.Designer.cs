namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    partial class R_NormyProdukcji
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.adGridScheme1 = new adKontrolki.GridScheme.adGridScheme();
            this.SuspendLayout();
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.FiltryWczytane = false;
            this.adGridScheme1.Filtr1.Visible = false;
            this.adGridScheme1.Filtr2.Visible = false;
            this.adGridScheme1.Filtr3.Visible = false;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.NapisFiltrów = "Normy";
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.TabIndex = 0;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // R_NormyProdukcji
            // 
            this.Controls.Add(this.adGridScheme1);
            this.Name = "R_NormyProdukcji";
            this.Size = new System.Drawing.Size(800, 500);
            this.ResumeLayout(false);
        }

        #endregion

        public adKontrolki.GridScheme.adGridScheme adGridScheme1;
    }
}
