// The window in which a worker on a basket station takes a task waiting at
// the parent station, whole or in part (BazaProdukcji.PodejmijPrzydzialProdukcji puts it at the
// front of the worker's queue). PopUp answers OK with ValuePrzydzial, Cancel, or Retry when the
// taking failed and the worker wants to try again.
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_PodejmijPrzydzial : Form
    {
        /// <summary>
        /// Reset to null on each PopUp and set only when taking succeeds, so callers should read it
        /// only after OK.
        /// </summary>
        public Przydział ValuePrzydzial { get; private set; }

        private Stanowisko stanowisko;
        private Przydział przydzial;

        public F_PodejmijPrzydzial()
        {
            InitializeComponent();
        }

        public DialogResult PopUp(Stanowisko _stanowisko, Pracownik _pracownik, Przydział _przydzial)
        {
            stanowisko = _stanowisko;
            przydzial = _przydzial;
            ValuePrzydzial = null;
            string towar = przydzial.PozycjaZlecenia != null && przydzial.PozycjaZlecenia.TowarGT != null
                ? przydzial.PozycjaZlecenia.TowarGT.Symbol + " - " + przydzial.PozycjaZlecenia.TowarGT.Nazwa : "";
            f_opis.Text = (_pracownik == null ? "" : _pracownik.ToString() + ": ") + "podjęcie zadania" + Environment.NewLine + towar;
            // Maximum is set before Value because NumericUpDown rejects a value outside its
            // current range; for example, with the default maximum of 100, a task of 250 would
            // fail if Value were set first.
            f_ilosc.Maximum = przydzial.Ilosc;
            f_ilosc.Minimum = 0;
            f_ilosc.Value = przydzial.Ilosc;
            // The result is OK or Retry as set by f_podejmij_Click, or Cancel from the cancel
            // button, Esc or the failure question.
            return ShowDialog();
        }

        private void f_podejmij_Click(object sender, EventArgs e)
        {
            // A quantity of zero is ignored and the window stays open.
            if (f_ilosc.Value <= 0) return;
            Przydział podjety;
            // Success needs both a true result and a returned task; the flag argument is true only
            // when the task was released from the queue.
            if (Program.BazaProdukcji.PodejmijPrzydzialProdukcji(out podjety, stanowisko, przydzial.Id, f_ilosc.Value, true,
                    przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                    Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne) && podjety != null)
            {
                // The task returned by the database is kept, not the one passed in, since a
                // partial take may give a different task.
                ValuePrzydzial = podjety;
                DialogResult = DialogResult.OK;
            }
            else
                DialogResult = adKontrolki.adMsgBox.PopUpPytTC("Podjęcie zadania", "Nie udało się podjąć zadania",
                    "Zadanie mogło zostać podjęte przez kogoś innego albo jest właśnie zablokowane. Spróbować ponownie?", "Ponów", "Anuluj") == DialogResult.Yes
                    ? DialogResult.Retry : DialogResult.Cancel;
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Label f_opis;
        private NumericUpDown f_ilosc;
        private Button f_podejmij;
        private Button f_anuluj;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.f_opis = new Label();
            this.f_ilosc = new NumericUpDown();
            this.f_podejmij = new Button();
            this.f_anuluj = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.f_opis, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.f_opis, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_ilosc, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.f_ilosc, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_podejmij, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_anuluj, 1, 2);

            this.f_opis.Dock = DockStyle.Fill;
            this.f_opis.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.f_ilosc.Dock = DockStyle.Fill;
            this.f_ilosc.Font = new Font("Tahoma", 24F, FontStyle.Bold);
            this.f_ilosc.DecimalPlaces = 3;
            this.f_podejmij.Dock = DockStyle.Fill;
            this.f_podejmij.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_podejmij.Text = "podejmij";
            this.f_podejmij.Click += new EventHandler(this.f_podejmij_Click);
            this.f_anuluj.Dock = DockStyle.Fill;
            this.f_anuluj.Font = new Font("Tahoma", 16F, FontStyle.Bold);
            this.f_anuluj.Text = "anuluj";
            this.f_anuluj.DialogResult = DialogResult.Cancel;

            this.CancelButton = this.f_anuluj;
            this.ClientSize = new Size(600, 320);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Podjęcie zadania";
            this.Name = "F_PodejmijPrzydzial";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
