using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    // The controls F_Skanowanie's code uses, laid out plainly.
    partial class F_Skanowanie
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private TextBox f_kod;
        private DataGridView f_etykiety;
        private DevExpress.XtraEditors.SimpleButton f_usun;
        private DevExpress.XtraEditors.SimpleButton f_zakoncz;
        private FlowLayoutPanel panelPrzyciskow;

        private void InitializeComponent()
        {
            this.f_kod = new TextBox();
            this.f_etykiety = new DataGridView();
            this.f_usun = new DevExpress.XtraEditors.SimpleButton();
            this.f_zakoncz = new DevExpress.XtraEditors.SimpleButton();
            this.panelPrzyciskow = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.f_etykiety)).BeginInit();
            this.SuspendLayout();
            // f_kod
            this.f_kod.Dock = DockStyle.Top;
            this.f_kod.Font = new System.Drawing.Font("Tahoma", 14F);
            this.f_kod.KeyDown += new KeyEventHandler(this.f_kod_KeyDown);
            // f_etykiety
            this.f_etykiety.ReadOnly = true;
            this.f_etykiety.AllowUserToAddRows = false;
            this.f_etykiety.AllowUserToDeleteRows = false;
            this.f_etykiety.RowHeadersVisible = false;
            this.f_etykiety.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.f_etykiety.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_etykiety.Dock = DockStyle.Fill;
            this.f_etykiety.Columns.Add("Ean", "Etykieta");
            this.f_etykiety.Columns.Add("Symbol", "Symbol");
            this.f_etykiety.Columns.Add("Nazwa", "Nazwa");
            this.f_etykiety.Columns.Add("Ilosc", "Ilość");
            // f_usun
            this.f_usun.Text = "Usuń zaznaczone";
            this.f_usun.Width = 130;
            this.f_usun.Click += new System.EventHandler(this.f_usun_Click);
            // f_zakoncz
            this.f_zakoncz.Text = "Zakończ skanowanie";
            this.f_zakoncz.Width = 150;
            this.f_zakoncz.Click += new System.EventHandler(this.f_zakoncz_Click);
            // panelPrzyciskow
            this.panelPrzyciskow.Dock = DockStyle.Bottom;
            this.panelPrzyciskow.FlowDirection = FlowDirection.RightToLeft;
            this.panelPrzyciskow.Height = 36;
            this.panelPrzyciskow.Controls.Add(this.f_zakoncz);
            this.panelPrzyciskow.Controls.Add(this.f_usun);
            // F_Skanowanie
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.f_etykiety);
            this.Controls.Add(this.f_kod);
            this.Controls.Add(this.panelPrzyciskow);
            this.StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.f_etykiety)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
