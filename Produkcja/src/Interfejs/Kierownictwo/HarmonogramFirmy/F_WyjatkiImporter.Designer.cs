using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    // The controls F_WyjatkiImporter's code uses, laid out plainly.
    partial class F_WyjatkiImporter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private ComboBox f_kalendarz;
        private DataGridView f_wyjatki;
        private DevExpress.XtraEditors.SimpleButton f_importuj;
        private Label napisKalendarz;
        private Panel panelGorny;

        private void InitializeComponent()
        {
            this.napisKalendarz = new Label();
            this.f_kalendarz = new ComboBox();
            this.f_wyjatki = new DataGridView();
            this.f_importuj = new DevExpress.XtraEditors.SimpleButton();
            this.panelGorny = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.f_wyjatki)).BeginInit();
            this.SuspendLayout();
            // panelGorny
            this.panelGorny.Dock = DockStyle.Top;
            this.panelGorny.Height = 32;
            this.napisKalendarz.Text = "Kalendarz:";
            this.napisKalendarz.AutoSize = true;
            this.napisKalendarz.Location = new System.Drawing.Point(8, 8);
            this.f_kalendarz.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_kalendarz.DisplayMember = "Nazwa";
            this.f_kalendarz.Location = new System.Drawing.Point(80, 4);
            this.f_kalendarz.Width = 300;
            this.f_kalendarz.SelectedIndexChanged += new System.EventHandler(this.f_kalendarz_SelectedIndexChanged);
            this.panelGorny.Controls.Add(this.napisKalendarz);
            this.panelGorny.Controls.Add(this.f_kalendarz);
            // f_wyjatki
            this.f_wyjatki.AllowUserToAddRows = false;
            this.f_wyjatki.AllowUserToDeleteRows = false;
            this.f_wyjatki.RowHeadersVisible = false;
            this.f_wyjatki.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_wyjatki.Dock = DockStyle.Fill;
            this.f_wyjatki.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Importuj", HeaderText = "Importuj" });
            this.f_wyjatki.Columns.Add(new DataGridViewTextBoxColumn { Name = "Dzien", HeaderText = "Dzień", ReadOnly = true });
            this.f_wyjatki.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nazwa", HeaderText = "Nazwa", ReadOnly = true });
            this.f_wyjatki.Columns.Add(new DataGridViewTextBoxColumn { Name = "Pracujacy", HeaderText = "Dzień pracujący", ReadOnly = true });
            // f_importuj
            this.f_importuj.Text = "Importuj zaznaczone";
            this.f_importuj.Dock = DockStyle.Bottom;
            this.f_importuj.Click += new System.EventHandler(this.f_importuj_Click);
            // F_WyjatkiImporter
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.f_wyjatki);
            this.Controls.Add(this.f_importuj);
            this.Controls.Add(this.panelGorny);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Import wyjątków pracy z kalendarza";
            ((System.ComponentModel.ISupportInitialize)(this.f_wyjatki)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
