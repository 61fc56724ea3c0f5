using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    // The controls F_UstawFlage's code uses, laid out plainly.
    partial class F_UstawFlage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private ComboBox f_flaga;
        private TextBox f_uwaga;
        private TextBox f_pozycje;
        private DevExpress.XtraEditors.SimpleButton f_ok;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelPrzyciskow;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_flaga = new ComboBox();
            this.f_uwaga = new TextBox();
            this.f_pozycje = new TextBox();
            this.f_ok = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.panelPrzyciskow = new FlowLayoutPanel();
            this.SuspendLayout();
            // tableLayoutPanel1
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "Flaga:", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_flaga, 1, 0);
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "Uwaga:", AutoSize = true }, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_uwaga, 1, 1);
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "Pozycje:", AutoSize = true }, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_pozycje, 1, 2);
            // f_flaga
            this.f_flaga.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_flaga.Dock = DockStyle.Fill;
            // f_uwaga
            this.f_uwaga.Dock = DockStyle.Fill;
            // f_pozycje
            this.f_pozycje.Dock = DockStyle.Fill;
            this.f_pozycje.Multiline = true;
            this.f_pozycje.ReadOnly = true;
            this.f_pozycje.ScrollBars = ScrollBars.Vertical;
            // f_ok
            this.f_ok.Text = "Ustaw";
            this.f_ok.Click += new System.EventHandler(this.f_ok_Click);
            // f_anuluj
            this.f_anuluj.Text = "Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // panelPrzyciskow
            this.panelPrzyciskow.Dock = DockStyle.Bottom;
            this.panelPrzyciskow.FlowDirection = FlowDirection.RightToLeft;
            this.panelPrzyciskow.Height = 36;
            this.panelPrzyciskow.Controls.Add(this.f_anuluj);
            this.panelPrzyciskow.Controls.Add(this.f_ok);
            // F_UstawFlage
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelPrzyciskow);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Zmiana flagi pozycji zlecenia";
            this.ResumeLayout(false);
        }
    }
}
