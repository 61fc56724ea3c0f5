/*
 * Shows a dialog with at most one logistics order, the one passed to ShowDialog, and on OK stores
 * that document in dokZL. Wypelnij fills the grid from the dokumenty array, and f_ok_Click maps
 * the chosen row index back into that same array, so row order and array order must match. dokZL
 * is reset before each showing, so it stays null after cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>Asks whether the logistics order that is ready without production is to be realised (ZL without production); the document is in dokZL.</summary>
    public partial class F_RealizacjaZL : Form
    {
        private IDokumentERP[] dokumenty;

        public F_RealizacjaZL()
        {
            InitializeComponent();
        }

        /// <summary>The logistics order shown; set when the user confirms.</summary>
        public IDokumentERP dokZL;

        public DialogResult ShowDialog(IDokumentERP dokumentZL)
        {
            // A null document gives an empty grid, and OK then returns without closing the dialog.
            dokumenty = dokumentZL == null ? new IDokumentERP[0] : new[] { dokumentZL };
            dokZL = null;
            Wypelnij();
            return ShowDialog();
        }

        private void Wybierz(IDokumentERP d) { dokZL = d; }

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
            // A selected row wins over the current row.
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
