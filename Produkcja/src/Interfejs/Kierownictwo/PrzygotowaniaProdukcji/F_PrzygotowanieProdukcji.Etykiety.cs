/*
 * Prints labels for goods through Sfera.DrukujEtykietyTowarow. It can print for the summary rows
 * the user selected, or for every printable component of the allocation's product. Both handlers
 * first build a list of goods paired with quantities, then pass only goods ids and quantities to
 * the printing call. If printing fails, the error it returns is shown in a message box. Printing
 * all can also skip bulk elements and narrow the list to one goods feature.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adKontrolki;
using adWspolne;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class F_PrzygotowanieProdukcji : Form
    {
        private void f_drukujWybraneEtykiety_Click(object sender, EventArgs e)
        {
            var towary = new List<Tuple<ITowarERP, decimal>>();
            // Selected cells are turned into distinct row indexes, so a row with several selected
            // cells is printed once. Cell 0 of each row holds the ITowarERP, and Column6 holds the
            // quantity.
            foreach (var row in (f_podsumowanie as adDoubleRowGridView).SelectedCells.Cast<DataGridViewCell>().Select(x => x.RowIndex).Distinct())
                towary.Add(new Tuple<ITowarERP, decimal>((ITowarERP)(f_podsumowanie as adDoubleRowGridView).Rows[row].Cells[0].Value, ((f_podsumowanie as adDoubleRowGridView).Rows[row].Cells[Column6.Index].Value).NaDecimal()));
            if (!Sfera.DrukujEtykietyTowarow(out string Blad, this, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, towary.Select(x => new Tuple<int, decimal>(x.Item1.Id, x.Item2)).ToArray(), true))
                MessageBox.Show("Błąd drukowania etykiet: " + Blad, "Drukowanie etykiet", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Works from the allocation's product, its production norm and its buffer, not from the
        /// summary grid.
        /// </summary>
        private void f_drukujWszystkieEtykiety_Click(object sender, EventArgs e)
        {
            var towary = new List<Tuple<ITowarERP, decimal>>();
            // Components with no goods are skipped, and so are services and fees, since they are
            // not physical goods. The rest are sorted by symbol.
            foreach (var skl in BazaSubiektExt.SkladnikiPlus(przydzial.PozycjaZlecenia.TowarGT, przydzial.NormaProdukcji, przydzial.Buffor).Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != tordeTo.Encje.RodzajTowaruERP.Usluga && x.SkladnikKompletu.Rodzaj != tordeTo.Encje.RodzajTowaruERP.Oplata).OrderBy(x => x.SkladnikKompletu.Symbol))
            {
                // A component is skipped only when bulk elements are switched on, a bulk feature
                // is set (id not 0), the component has that feature and the station matches it as
                // a bulk element. All four must hold.
                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 && (from c in skl.SkladnikKompletu.Cechy where c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId select c).Count() > 0 && przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                    continue;
                // Quantity is the allocation quantity times the component quantity per set,
                // divided by the set's unit factor and multiplied by the component's factor. For
                // example, 10 sets × 2 ÷ 1 × 1000 gives 20000.
                towary.Add(new Tuple<ITowarERP, decimal>(skl.SkladnikKompletu, przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm));
            }
            // The feature dialog appears only if at least one listed goods has any feature;
            // otherwise everything is printed straight away.
            if (towary.SelectMany(x => x.Item1.Cechy).Any())
            {
                using (var odp = new adKontrolki.Okna.adInputListBox<ICechaTowaruERP>())
                {
                    // The choices are a "(wszystkie)" entry with Id 0, then each feature used by
                    // the goods. Features are made distinct by Id and sorted by name.
                    if (odp.ShowDialog("Drukowanie etykiet", "Według cechy:", (new ICechaTowaruERP[] { new soldeRio.Encje.CechaTowaruGT(Program.BazaMagazyn) { Id = 0, Nazwa = "(wszystkie)" } }).Union(towary.SelectMany(x => x.Item1.Cechy).Select(x => x.CechaTowaru).DistinctBy(x => x.Id).OrderBy(x => x.Nazwa)).ToArray(), "(wybierz zakres)", null) == DialogResult.OK)
                    {
                        // A null result or Id 0 keeps the whole list. Any other feature keeps only
                        // goods that have it. Cancelling the dialog prints nothing.
                        if (odp.ResultValue != null && odp.ResultValue.Id != 0)
                            towary = towary.Where(x => x.Item1.Cechy.Any(q => q.CechaTowaru_Id == odp.ResultValue.Id)).ToList();
                    }
                    else
                        return;
                }
            }
            if (!Sfera.DrukujEtykietyTowarow(out string Blad, this, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, towary.Select(x => new Tuple<int, decimal>(x.Item1.Id, x.Item2)).ToArray(), true))
                MessageBox.Show("Błąd drukowania etykiet: " + Blad, "Drukowanie etykiet", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #region przeciążenia
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
