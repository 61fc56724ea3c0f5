// The window C_Pracownik shows once after the worker's tasks appear, listing
// the shown tasks that carry a custom flag, with the flag and its note; with no flagged task it
// does not open.
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_AlertFlag : Form
    {
        public F_AlertFlag()
        {
            InitializeComponent();
        }

        public static void PopUp(Przydział[] przydzialy)
        {
            // Only tasks whose FlagaWlasna is set are listed; the array passed in must not be
            // null.
            Przydział[] oflagowane = przydzialy.Where(p => p.FlagaWlasna != null).ToArray();
            // With no flagged task no window is created or shown.
            if (oflagowane.Length == 0) return;
            using (F_AlertFlag f = new F_AlertFlag())
            {
                // One row is added per flagged task: the product (empty if unknown), the flag's
                // text and its note.
                foreach (Przydział p in oflagowane)
                    f.f_lista.Rows.Add(
                        p.PozycjaZlecenia != null && p.PozycjaZlecenia.TowarGT != null ? p.PozycjaZlecenia.TowarGT.Symbol + " - " + p.PozycjaZlecenia.TowarGT.Nazwa : "",
                        p.FlagaWlasna.ToString(), p.FlagaWlasnaUwaga);
                // The OK button carries DialogResult.OK and is the AcceptButton, so it or Enter
                // closes the window.
                f.ShowDialog();
            }
        }

        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView f_lista;
        private Button f_ok;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_lista = new DataGridView();
            this.f_ok = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.f_lista)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.f_lista, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_ok, 0, 1);

            this.f_lista.AllowUserToAddRows = false;
            this.f_lista.AllowUserToDeleteRows = false;
            this.f_lista.ReadOnly = true;
            this.f_lista.RowHeadersVisible = false;
            this.f_lista.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_lista.Font = new Font("Tahoma", 12F);
            this.f_lista.Columns.Add("f_zadanie", "Zadanie");
            this.f_lista.Columns.Add("f_flaga", "Flaga");
            this.f_lista.Columns.Add("f_uwaga", "Uwaga");
            this.f_lista.Dock = DockStyle.Fill;
            this.f_ok.Dock = DockStyle.Fill;
            this.f_ok.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_ok.Text = "OK";
            this.f_ok.DialogResult = DialogResult.OK;

            this.AcceptButton = this.f_ok;
            this.ClientSize = new Size(900, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Zadania oznaczone flagą";
            this.Name = "F_AlertFlag";
            ((System.ComponentModel.ISupportInitialize)(this.f_lista)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
