/*
 * A modal window for scanning labels into a warehouse movement. It adds release label movements to
 * the movement's RuchyEtykietWMS list and works on that shared list directly. Each Enter in the
 * code box checks the label, decodes it, finds the quantity and appends an entry, then rebuilds
 * the grid. Deleting only flags entries, so they stay in the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    // The movement window's label scanning (opened for a new movement when
    // scanning is offered). Each scanned label of goods becomes a label movement of
    // the warehouse movement (RuchyEtykietWMS), as the handheld collectors record them; the movement
    // window then sums them per component. A label scanned twice is refused; a chosen one can be
    // marked for deletion.
    public partial class F_Skanowanie : Form
    {
        /// <summary>
        /// The movement passed to PopUp. The key and button handlers read and change its label
        /// list.
        /// </summary>
        RuchMagazynowy ruch;

        public F_Skanowanie()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns OK only when the user presses the finish button. Entries added or flagged are
        /// already in the movement's list whatever result is returned.
        /// </summary>
        public DialogResult PopUp(RuchMagazynowy _ruch)
        {
            ruch = _ruch;
            // The list is created here when missing, so the handlers can always add to it.
            if (ruch.RuchyEtykietWMS == null)
                ruch.RuchyEtykietWMS = new System.Collections.Generic.List<RuchEtykietyWMS>();
            Text = "Skanowanie etykiet: " + ruch.Rodzaj.ToString().Replace('_', ' ');
            PokazEtykiety();
            return ShowDialog();
        }

        /// <summary>
        /// Rebuilds the grid from the list, leaving out entries flagged for deletion. Each row's
        /// Tag holds its entity, so deletion can flag the right object.
        /// </summary>
        void PokazEtykiety()
        {
            f_etykiety.Rows.Clear();
            foreach (var e in ruch.RuchyEtykietWMS.Where(x => !x.DoUsuniecia))
            {
                int i = f_etykiety.Rows.Add(e.Ean, e.TowarGT == null ? "" : e.TowarGT.Symbol, e.TowarGT == null ? "" : e.TowarGT.Nazwa, string.Format("{0:# ##0.000}", e.Ilosc));
                f_etykiety.Rows[i].Tag = e;
            }
        }

        private void f_kod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // Marks Enter as handled so the text box does not process the key any further.
            e.SuppressKeyPress = true;
            string kod = f_kod.Text.Trim();
            // The box is cleared before any check, so the next scan starts empty even when this
            // one is refused.
            f_kod.Text = "";
            if (kod.Length == 0)
                return;

            // Only entries not flagged for deletion count. A label deleted earlier can be scanned
            // again and becomes a new entry.
            if (ruch.RuchyEtykietWMS.Any(x => !x.DoUsuniecia && x.Ean == kod))
            {
                MessageBox.Show("Ta etykieta została już zeskanowana.", "Skanowanie etykiet", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var etykieta = new EAN13Etykiety(kod, Program.BazaProdukcji);
            if (etykieta.Towar == null)
            {
                MessageBox.Show("Etykieta " + kod + " nie wskazuje towaru.", "Skanowanie etykiet", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // If the label carries no positive quantity, the user is asked for one: default 1,
            // range 0 to 9999999, three decimal places. Cancelling or entering 0 drops the scan.
            decimal ilosc = etykieta.IloscNaEtykiecie;
            if (ilosc <= 0)
                using (var okno = new adKontrolki.Okna.adInputNumericBox())
                {
                    if (okno.ShowDialog("Skanowanie etykiet", "Ilość towaru " + etykieta.Towar.Symbol + ":", 1, 0, 9999999, 3, 1) != DialogResult.OK || okno.ResultValue <= 0)
                        return;
                    ilosc = okno.ResultValue;
                }

            // New entry with Id 0, kind Wydanie, the current user and a link back to this
            // movement. The WMS object kind and id come from the label, or 0 when it has none.
            ruch.RuchyEtykietWMS.Add(new RuchEtykietyWMS(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
            {
                Id = 0,
                Buffor = null,
                DokumentGT = null,
                Dokument_Id = 0,
                NrPelny = "",
                KodDostawy = "",
                Data = DateTime.Now,
                Rodzaj = RodzajRuchuEtykietuWMS.Wydanie,
                Uzytkownik = Ustawienia.Handler.WybranyUżytkownik,
                Ean = kod,
                RodzajObiektu = etykieta.WMS?.WMS_RodzajObiektu ?? 0,
                IdObiektu = etykieta.WMS?.WMS_IdObiektu ?? 0,
                Ilosc = ilosc,
                RuchMagazynowy = ruch,
                Uwagi = "",
                Wrocilo = 0
            });
            PokazEtykiety();
        }

        private void f_usun_Click(object sender, EventArgs e)
        {
            // Flags the entry rather than removing it from the list, so the grid just hides it.
            foreach (DataGridViewRow r in f_etykiety.SelectedRows)
                ((RuchEtykietyWMS)r.Tag).DoUsuniecia = true;
            PokazEtykiety();
        }

        private void f_zakoncz_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
