// The station's notice window, which F_Glowne and Z_Pracownik open for each
// active notice about a cancelled task. Confirming the notice deactivates it, so it is not shown
// again; closing the window leaves it active.
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_Alert : Form
    {
        /// <summary>
        /// Set by PopUp before the dialog is shown; only f_ok_Click writes it back.
        /// </summary>
        private Powiadomienie powiadomienie;

        public F_Alert()
        {
            InitializeComponent();
        }

        public static void PopUp(Powiadomienie powiadomienie)
        {
            // The using block disposes the form once the modal dialog has closed.
            using (F_Alert f = new F_Alert())
            {
                f.powiadomienie = powiadomienie;
                // The task may be null; then the product line is empty and the quantity line is
                // left out.
                Przydział p = powiadomienie.Przydzial;
                string towar = p != null && p.PozycjaZlecenia != null && p.PozycjaZlecenia.TowarGT != null
                    ? p.PozycjaZlecenia.TowarGT.Symbol + " - " + p.PozycjaZlecenia.TowarGT.Nazwa : "";
                f.f_tresc.Text = "Zadanie zostało anulowane (" + powiadomienie.Data.ToString("yyyy-MM-dd HH:mm") + ")" + Environment.NewLine + towar
                    + (p == null ? "" : Environment.NewLine + string.Format("Ilość: {0:# ##0.###}", p.Ilosc));
                // This blocks until the window closes; closing it other than with the button skips
                // f_ok_Click, so the notice keeps its flag.
                f.ShowDialog();
            }
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            // The notice's flag is changed and then saved to the production database before the
            // window closes.
            powiadomienie.Flaga = FlagaPowiadomienia.Zdeaktywowane;
            powiadomienie.Zapisz(Program.BazaProdukcji);
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_tresc;
        private Button f_ok;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_tresc = new Label();
            this.f_ok = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.f_tresc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_ok, 0, 1);

            this.f_tresc.Dock = DockStyle.Fill;
            this.f_tresc.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_tresc.ForeColor = Color.DarkRed;
            this.f_ok.Dock = DockStyle.Fill;
            this.f_ok.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_ok.Text = "przyjąłem do wiadomości";
            this.f_ok.Click += new EventHandler(this.f_ok_Click);

            this.ClientSize = new Size(700, 320);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "Powiadomienie";
            this.Name = "F_Alert";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
