using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    // The controls F_ZmienioneTerminy's code uses, laid out plainly.
    partial class F_ZmienioneTerminy
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private DataGridView f_terminy;
        private DevExpress.XtraEditors.SimpleButton f_przypomnijJutro;
        private DevExpress.XtraEditors.SimpleButton f_zamknij;
        private FlowLayoutPanel panelPrzyciskow;

        private void InitializeComponent()
        {
            this.f_terminy = new DataGridView();
            this.f_przypomnijJutro = new DevExpress.XtraEditors.SimpleButton();
            this.f_zamknij = new DevExpress.XtraEditors.SimpleButton();
            this.panelPrzyciskow = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.f_terminy)).BeginInit();
            this.SuspendLayout();
            // f_terminy
            this.f_terminy.AllowUserToAddRows = false;
            this.f_terminy.AllowUserToDeleteRows = false;
            this.f_terminy.ReadOnly = true;
            this.f_terminy.RowHeadersVisible = false;
            this.f_terminy.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_terminy.Dock = DockStyle.Fill;
            this.f_terminy.Columns.Add("ZP", "Zlecenie");
            this.f_terminy.Columns.Add("TerminZP", "Termin zlecenia");
            this.f_terminy.Columns.Add("ZK", "Zamówienie klienta");
            this.f_terminy.Columns.Add("TerminZK", "Termin zamówienia");
            this.f_terminy.Columns.Add("Kontrahent", "Kontrahent");
            // f_przypomnijJutro
            this.f_przypomnijJutro.Text = "Przypomnij jutro";
            this.f_przypomnijJutro.Width = 140;
            this.f_przypomnijJutro.Click += new System.EventHandler(this.f_przypomnijJutro_Click);
            // f_zamknij
            this.f_zamknij.Text = "Zamknij";
            this.f_zamknij.Width = 100;
            this.f_zamknij.Click += new System.EventHandler(this.f_zamknij_Click);
            // panelPrzyciskow
            this.panelPrzyciskow.Dock = DockStyle.Bottom;
            this.panelPrzyciskow.FlowDirection = FlowDirection.RightToLeft;
            this.panelPrzyciskow.Height = 36;
            this.panelPrzyciskow.Controls.Add(this.f_zamknij);
            this.panelPrzyciskow.Controls.Add(this.f_przypomnijJutro);
            // F_ZmienioneTerminy
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.f_terminy);
            this.Controls.Add(this.panelPrzyciskow);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rozbieżne terminy zleceń i zamówień";
            ((System.ComponentModel.ISupportInitialize)(this.f_terminy)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
