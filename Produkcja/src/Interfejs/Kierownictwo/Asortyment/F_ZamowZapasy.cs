/*
 * Shows the proposed stock items in a grid where the user ticks rows, edits quantities and picks a
 * warehouse, then issues one supplier order per basic supplier through
 * SferaSubiekt.Sfera.WystawZD. The constructor loads the warehouses and fills the grid, storing
 * each item in its row's Tag. The order handler reads that Tag back, groups the ticked rows by
 * supplier id and reports the outcome in one message. PopUp shows the form modally and disposes it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    /// <summary>
    /// Zamawianie zapasów wyliczonych w raporcie zapasów: zaznaczone pozycje z ilościami
    /// (do poprawienia) trafiają do zamówień do dostawców (ZD) w ERP, po jednym na podstawowego
    /// dostawcę towaru, na wybrany magazyn. Towary bez podstawowego dostawcy nie są zamawiane.
    /// </summary>
    public partial class F_ZamowZapasy : Form
    {
        public F_ZamowZapasy(Tuple2<ITowarERP, decimal>[] pozycje)
        {
            InitializeComponent();

            IMagazynERP[] magazyny;
            string err;
            // If loading the warehouses fails, the list stays empty and ordering stops at the
            // missing-warehouse warning.
            if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazyny, out err))
            {
                f_magazyn.DisplayMember = "Nazwa";
                f_magazyn.DataSource = magazyny;
                IMagazynERP glowny = magazyny.FirstOrDefault(m => m.Glowny);
                if (glowny != null) f_magazyn.SelectedItem = glowny;
            }
            foreach (Tuple2<ITowarERP, decimal> p in pozycje.OrderBy(p => p.Item1.Symbol))
            {
                int i = f_pozycje.Rows.Add(true, p.Item1.Symbol, p.Item1.Nazwa, p.Item1.Jm,
                    p.Item1.PodstDostawca == null ? "" : p.Item1.PodstDostawca.Symbol, p.Item2);
                // f_zamow_Click casts this Tag back to ITowarERP, so every row must get one.
                f_pozycje.Rows[i].Tag = p.Item1;
            }
        }

        public static DialogResult PopUp(Tuple2<ITowarERP, decimal>[] pozycje)
        {
            using (F_ZamowZapasy f = new F_ZamowZapasy(pozycje))
            {
                return f.ShowDialog();
            }
        }

        private void f_zamow_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so a checkbox or quantity just typed is
            // counted.
            f_pozycje.EndEdit();
            IMagazynERP magazyn = f_magazyn.SelectedItem as IMagazynERP;
            if (magazyn == null)
            {
                MessageBox.Show("Wybierz magazyn.", "Zamawianie zapasów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Dictionary<int, Dictionary<int, decimal>> wgDostawcy = new Dictionary<int, Dictionary<int, decimal>>();
            List<string> bezDostawcy = new List<string>();
            foreach (DataGridViewRow r in f_pozycje.Rows)
            {
                if (!Convert.ToBoolean(r.Cells[Column1.Index].Value)) continue;
                ITowarERP tw = (ITowarERP)r.Tag;
                decimal ilosc;
                // Unparsable, zero or negative quantities are skipped silently and are not listed
                // in the summary message.
                if (!decimal.TryParse(Convert.ToString(r.Cells[Column6.Index].Value), out ilosc) || ilosc <= 0) continue;
                // An Id of 0 means the item has no basic supplier; it is only reported, never
                // ordered.
                if (tw.PodstDostawca_Id == 0) { bezDostawcy.Add(tw.Symbol); continue; }
                if (!wgDostawcy.ContainsKey(tw.PodstDostawca_Id)) wgDostawcy[tw.PodstDostawca_Id] = new Dictionary<int, decimal>();
                // With items 3 and 5 both from supplier 7, this builds {7: {3: qty, 5: qty}},
                // giving one order for two lines.
                wgDostawcy[tw.PodstDostawca_Id][tw.Id] = ilosc;
            }

            List<string> bledy = new List<string>();
            int wystawione = 0;
            foreach (var d in wgDostawcy)
            {
                int idZd;
                if (SferaSubiekt.Sfera.WystawZD(out idZd, "Zamówienie zapasów", d.Key, d.Value, false, magazyn.Id)) wystawione++;
                else bledy.Add("dostawca Id " + d.Key);
            }

            string komunikat = "Wystawiono zamówień do dostawców: " + wystawione + ".";
            if (bezDostawcy.Count > 0) komunikat += "\nBez podstawowego dostawcy (nie zamówiono): " + string.Join(", ", bezDostawcy);
            if (bledy.Count > 0) komunikat += "\nNie udało się wystawić: " + string.Join(", ", bledy);
            MessageBox.Show(komunikat, "Zamawianie zapasów", MessageBoxButtons.OK, bledy.Count > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            // If no order was issued, the form stays open so the user can change the selection and
            // try again.
            if (wystawione > 0) DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
