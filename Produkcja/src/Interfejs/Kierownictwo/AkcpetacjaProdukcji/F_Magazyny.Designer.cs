using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The controls F_Magazyny's code uses, laid out plainly.
    partial class F_Magazyny
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private ComboBox f_magazyn1;
        private ComboBox f_magazyn2;
        private CheckBox f_miedzymagazynowy;
        private DevExpress.XtraEditors.SimpleButton f_ok;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel panelPrzyciskow;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_magazyn1 = new ComboBox();
            this.f_magazyn2 = new ComboBox();
            this.f_miedzymagazynowy = new CheckBox();
            this.f_ok = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.panelPrzyciskow = new FlowLayoutPanel();
            this.SuspendLayout();
            // tableLayoutPanel1
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "Magazyn rozchodu (RW):", AutoSize = true }, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_magazyn1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_miedzymagazynowy, 1, 1);
            this.tableLayoutPanel1.Controls.Add(new Label { Text = "Magazyn przyjęcia (PW):", AutoSize = true }, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_magazyn2, 1, 2);
            // f_magazyn1, f_magazyn2
            this.f_magazyn1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_magazyn1.Dock = DockStyle.Fill;
            this.f_magazyn2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.f_magazyn2.Dock = DockStyle.Fill;
            // f_miedzymagazynowy
            this.f_miedzymagazynowy.Text = "Montaż międzymagazynowy";
            this.f_miedzymagazynowy.AutoSize = true;
            this.f_miedzymagazynowy.CheckedChanged += new System.EventHandler(this.f_miedzymagazynowy_CheckedChanged);
            // f_ok
            this.f_ok.Text = "OK";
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
            // F_Magazyny
            this.ClientSize = new System.Drawing.Size(460, 150);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelPrzyciskow);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wybór magazynów montażu";
            this.ResumeLayout(false);
        }
    }
}
