using System;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    /// <summary>Picks one of the customer orders that can be realised without production (KreatorZP_ZKGotoweBezProdukcji); the choice is in wybranyZK.</summary>
    public partial class F_TalnerioWyborZK : Form
    {
        private IDokumentERP[] dokumenty;

        public F_TalnerioWyborZK()
        {
            InitializeComponent();
        }

        /// <summary>The order the user picked; null until OK.</summary>
        public IDokumentERP wybranyZK;

        public DialogResult ShowDialog(IDokumentERP[] dokumentyZK)
        {
            dokumenty = dokumentyZK ?? new IDokumentERP[0];
            wybranyZK = null;
            Wypelnij();
            return ShowDialog();
        }

        private void Wybierz(IDokumentERP d) { wybranyZK = d; }

        private void Wypelnij()
        {
            f_dokumenty.Rows.Clear();
            foreach (var d in dokumenty)
                f_dokumenty.Rows.Add(d.NrPelny, d.DataCzasUtworzenia.ToString("yyyy-MM-dd HH:mm"), d.Tytul);
            if (f_dokumenty.Rows.Count > 0) f_dokumenty.Rows[0].Selected = true;
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            if (f_dokumenty.CurrentRow == null && f_dokumenty.SelectedRows.Count == 0) return;
            int i = f_dokumenty.SelectedRows.Count > 0 ? f_dokumenty.SelectedRows[0].Index : f_dokumenty.CurrentRow.Index;
            Wybierz(dokumenty[i]);
            DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
