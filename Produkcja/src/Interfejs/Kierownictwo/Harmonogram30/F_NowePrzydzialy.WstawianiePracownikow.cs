/*
 * Builds a link cell in the f_pozycja grid that shows which station or station pair an allocation
 * (Przydział) is assigned to, and gives it a context menu listing every station in stanowiska and
 * every pair in pary. WstawPracownikow resolves the allocation's station against stanowiska, sets
 * the cell text, builds the menu and puts the cell into the grid. The cell, menu and items are
 * cross-linked through Tag: the menu holds the cell and allocation, and each item holds the menu
 * and its choice. This lets Pracownik_Click walk back from a clicked item to the allocation it
 * changes. A click assigns a single station, creates a paired allocation, or clears the choice,
 * then recalculates estimated times and refreshes the allocation view.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowePrzydzialy : Form
    {
        #region Wstawianie
        /// <summary>
        /// r and c must address an existing cell of f_pozycja, because the cell there is replaced
        /// by index at the end; poz supplies the product traits used to colour menu items.
        /// </summary>
        private void WstawPracownikow(int r, int c, PozycjaZlecenia poz, Przydział prz, Produkcja.UstawieniaProdukcja.SortowanieHarmonogramu sortowanie)
        {
            // The cell copies font and selection colour from the grid's default style so it
            // matches the other cells; TrackVisitedState is off so a clicked link keeps its
            // colour.
            DataGridViewLinkCell cellCzcionki = new DataGridViewLinkCell();
            cellCzcionki.Style.Font = f_pozycja.DefaultCellStyle.Font;
            cellCzcionki.ActiveLinkColor = f_pozycja.DefaultCellStyle.SelectionForeColor;
            cellCzcionki.Style.SelectionForeColor = f_pozycja.DefaultCellStyle.SelectionForeColor;
            cellCzcionki.TrackVisitedState = false;
            if (prz.StanowiskoPracownika == null)
            {
                // With no station set, exactly one available station is assigned automatically;
                // with zero or several, the allocation stays unset and the cell shows "(wybierz)".
                if (stanowiska.Count() == 1)
                {
                    prz.StanowiskoPracownika = stanowiska[0];
                    // TylkoAkordowe forces piecework and TylkoKolejkowe forces queue mode; any
                    // other mode leaves Akordowy as it was.
                    if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) prz.Akordowy = true;
                    if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) prz.Akordowy = false;
                    cellCzcionki.Value = new PracownikDoWyboru() { _Stanowisko = prz.StanowiskoPracownika };
                }
                else
                {
                    prz.StanowiskoPracownika = null;
                    cellCzcionki.Value = "(wybierz)";
                }
            }
            else
            {
                // An existing station is looked up again by Id so the allocation points at the
                // instance from stanowiska; the count check guarantees Single finds exactly one,
                // and an Id missing from the list clears the station.
                if (stanowiska.Count(s => s.Id == prz.StanowiskoPracownika_Id) == 1)
                {
                    prz.StanowiskoPracownika = stanowiska.Single(s => s.Id == prz.StanowiskoPracownika_Id);
                    if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) prz.Akordowy = true;
                    if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) prz.Akordowy = false;
                    cellCzcionki.Value = new PracownikDoWyboru() { _Stanowisko = prz.StanowiskoPracownika };
                }
                else
                {
                    prz.StanowiskoPracownika = null;
                    cellCzcionki.Value = "(wybierz)";
                }
            }
            // Generuje menu z kolorowymi opcjami
            ContextMenuStrip m = new ContextMenuStrip();
            m.ShowCheckMargin = true;
            m.ShowImageMargin = false;
            // The menu carries the cell and allocation so the click handler can find what to
            // update.
            m.Tag = new Tuple<DataGridViewLinkCell, Przydział>(cellCzcionki, prz);
            cellCzcionki.Tag = m;
            // Wstawia możliwość wyboru pustej wartości
            ToolStripMenuItem emptyChoice = new ToolStripMenuItem();
            emptyChoice.Text = "(wybierz)";
            // This entry carries a choice with neither station nor pair, which Pracownik_Click
            // treats as clearing the assignment.
            emptyChoice.Tag = new Tuple<ContextMenuStrip, PracownikDoWyboru>(m, new PracownikDoWyboru());
            emptyChoice.Click += Pracownik_Click;
            emptyChoice.Checked = prz.StanowiskoPracownika == null;
            m.Items.Add(emptyChoice);
            // Wstawia wszystkie możliwe opcje
            List<PracownikDoWyboru> list = new List<PracownikDoWyboru>();
            foreach (Stanowisko stan in stanowiska) list.Add(new PracownikDoWyboru() { _Stanowisko = stan });
            foreach (ParaStanowisk par in pary) list.Add(new PracownikDoWyboru() { _ParaStanowisk = par });
            // Sorting descending on a boolean puts true first, so pair entries (no _Stanowisko)
            // come before single stations, and each group is then ordered by _PelnaNazwaPary.
            foreach (PracownikDoWyboru pracownik in list.OrderByDescending(s => s._Stanowisko == null).ThenBy(s => s._PelnaNazwaPary))
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                if (pracownik._Stanowisko != null)
                {
                    // Stations with the Pracownik role show only the worker; other roles get the
                    // station name as a prefix.
                    if (pracownik._Stanowisko.Rola == Rola.Pracownik) item.Text = pracownik._Pracownik;
                    else
                    {
                        item.Text = pracownik._Stanowisko.Nazwa + " - " + pracownik._Pracownik;
                        // The colour depends only on poz, not on the station, so every non-worker
                        // item gets the same colour. Green is used when a trait name ends,
                        // case-insensitively, in GWARANCJA, FP, POWYPADKOWE or SERWIS. The SADOWY
                        // check runs second, so pink wins when both match.
                        if (poz.TowarGT.Cechy.Count(cecha => cecha.Nazwa.ToUpper().EndsWith("GWARANCJA") || cecha.Nazwa.ToUpper().EndsWith("FP") || cecha.Nazwa.ToUpper().EndsWith("POWYPADKOWE") || cecha.Nazwa.ToUpper().EndsWith("SERWIS")) > 0)
                        {
                            item.BackColor = Color.LightGreen;
                        }
                        if (poz.TowarGT.Cechy.Count(cecha => cecha.Nazwa.ToUpper().EndsWith("SADOWY")) > 0)
                        {
                            item.BackColor = Color.Pink;
                        }
                    }
                }
                else
                {
                    item.Text = pracownik._PelnaNazwaPary;
                }
                item.Tag = new Tuple<ContextMenuStrip, PracownikDoWyboru>(m, pracownik);
                item.Click += Pracownik_Click;
                // With no paired allocation only single-station items can be checked; with a pair
                // set, only pair items can match. Each branch reads one kind of member and treats
                // an item without that member as unchecked.
                if (prz.Sparowany == null) item.Checked = prz.StanowiskoPracownika != null && pracownik._Stanowisko != null && prz.StanowiskoPracownika_Id == pracownik._Stanowisko.Id;
                else item.Checked = prz.StanowiskoPracownika != null && pracownik._ParaStanowisk != null && prz.StanowiskoPracownika_Id == pracownik._ParaStanowisk.Stanowisko1_Id && prz.Sparowany.StanowiskoPracownika != null && prz.Sparowany.StanowiskoPracownika_Id == pracownik._ParaStanowisk.Stanowisko2_Id;
                m.Items.Add(item);
            }
            // The cell is placed only after its menu is complete.
            f_pozycja.Rows[r].Cells[c] = cellCzcionki;
            if (f_pozycja.Rows[r].Cells.Count > f_pozycja.Columns.Count) f_pozycja.Rows[r].Cells.RemoveAt(c + 1); // Mono inserts on this set: drop the displaced cell
        }
        /// <summary>
        /// Shared click handler for every item of every menu built above; it recovers the target
        /// cell and allocation through the two Tag tuples.
        /// </summary>
        private void Pracownik_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem kliknieta = (ToolStripMenuItem)sender;
            Tuple<ContextMenuStrip, PracownikDoWyboru> wybor = kliknieta.Tag as Tuple<ContextMenuStrip, PracownikDoWyboru>;
            Tuple<DataGridViewLinkCell, Przydział> cel = wybor.Item1.Tag as Tuple<DataGridViewLinkCell, Przydział>;
            // Every item and sub-item is unchecked first, so only the clicked one stays marked.
            foreach (ToolStripMenuItem item in wybor.Item1.Items)
            {
                item.Checked = false;
                foreach (ToolStripMenuItem subitem in item.DropDownItems)
                {
                    subitem.Checked = false;
                }
            }
            kliknieta.Checked = true;
            // Each choice holds a station, a pair or neither, so at most one of the three branches
            // below runs.
            if (wybor.Item2._Stanowisko != null)
            {
                cel.Item2.StanowiskoPracownika = wybor.Item2._Stanowisko;
                if (cel.Item2.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) cel.Item2.Akordowy = true;
                if (cel.Item2.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) cel.Item2.Akordowy = false;
                // Picking a single station drops any pair link held by this allocation.
                cel.Item2.Sparowany = null;
                cel.Item1.Value = wybor.Item2;
                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy(null);
            }
            if (wybor.Item2._ParaStanowisk != null)
            {
                // For a pair, the existing allocation takes the first station, and a new
                // allocation is created for the second station with both linked through Sparowany.
                cel.Item2.StanowiskoPracownika = wybor.Item2._ParaStanowisk.Stanowisko1;
                if (cel.Item2.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) cel.Item2.Akordowy = true;
                if (cel.Item2.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) cel.Item2.Akordowy = false;
                Przydział prz1 = cel.Item2;
                Przydział prz2 = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, prz1.PozycjaZlecenia.Buffor);
                prz2.Id = 0;
                prz2.Akordowy = prz1.Akordowy;
                prz2.Anulowane = false;
                prz2.AutoPauza = false;
                prz2.Bloczki = new List<Bloczek>();
                prz2.Brygadzista = Ustawienia.Handler.WybranyUżytkownik;
                prz2.Czas_z_reki = prz1.PozycjaZlecenia.Czas_z_reki;
                prz2.DataStartu = DateTime.Now;
                prz2.DodatkoweInfo = !Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy ? "" : prz1.PozycjaZlecenia.Info;
                prz2.FlagaUwonienia = prz1.FlagaUwonienia;
                prz2.FlagaWlasna = prz1.FlagaWlasna;
                prz2.FlagaWlasnaUwaga = prz1.FlagaWlasnaUwaga.NaString();
                // The new allocation gets whatever the position still lacks: the order quantity
                // minus all non-cancelled allocations. For example, 10 ordered with active
                // allocations of 4 and 3 and a cancelled one of 2 gives 3.
                prz2.Ilosc = prz1.PozycjaZlecenia.Ilosc_Zlecenia - prz1.PozycjaZlecenia.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(p => p.Ilosc);
                prz2.NormaProdukcji = prz1.PozycjaZlecenia.NormaProdukcji;
                prz2.NumerPorzadkowy = 0;
                prz2.NumerWkolejce = 0;
                prz2.PozycjaZlecenia = prz1.PozycjaZlecenia;
                prz2.Produkcja = null;
                // The preparation kind comes from the production norm when there is one, otherwise
                // from the position's manual value.
                prz2.RodzajPrzygotowania_z_reki = prz1.PozycjaZlecenia.NormaProdukcji == null ? prz1.PozycjaZlecenia.RodzajPrzygotowania_z_reki : prz1.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania;
                prz2.RuchyMagazynowe = new List<RuchMagazynowy>();
                prz2.StanowiskoPracownika = wybor.Item2._ParaStanowisk.Stanowisko2;
                var rodzaj = prz1.PozycjaZlecenia.NormaProdukcji != null ? prz1.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania : prz1.PozycjaZlecenia.RodzajPrzygotowania_z_reki;
                bool przygotowanie = rodzaj == RodzajPrzygotowania.Wymaga || rodzaj == RodzajPrzygotowania.WymagaBezMM || rodzaj == RodzajPrzygotowania.WymagaProste || rodzaj == RodzajPrzygotowania.WymagaProsteBezMM;
                // The status combines mode and preparation. For example, Akordowy false with
                // WymagaProste gives DoPrzygotowania, while Akordowy true with a kind outside the
                // four listed gives Akord_W_kolejce.
                prz2.StatusPrzydzialu = prz1.Akordowy ? (przygotowanie ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce) : (przygotowanie ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce);
                prz2.WydanoJuzWszystkieElementy = false;
                prz2.Hala = prz1.PozycjaZlecenia.Hala;
                prz2.Sparowany = prz1;
                prz2.TerminZP = prz1.PozycjaZlecenia.TerminRealizacji();
                prz2.SzacowanaDataOd = null;
                prz2.SzacowanaDataDo = null;
                prz2.ModyfikatorSkladnikowPrzydzialu = prz1.PozycjaZlecenia.ModyfikatorSkladnikow;
                prz2.Pomiary = new List<Pomiar>();
                prz2.DataPrzydzielenia = DateTime.Now;
                // The link is set in both directions so each allocation of the pair can reach the
                // other.
                prz1.Sparowany = prz2;
                cel.Item1.Value = wybor.Item2;
                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy(null);
            }
            // The empty choice clears both the station and the pair link and shows "(wybierz)"
            // again.
            if (wybor.Item2._Stanowisko == null && wybor.Item2._ParaStanowisk == null)
            {
                cel.Item2.StanowiskoPracownika = null;
                cel.Item2.Sparowany = null;
                cel.Item1.Value = "(wybierz)";
                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy(null);
            }
            // With cells selected in the grid, a station or pair choice is also passed to
            // f_ustawWszedzie; a cleared choice is not.
            if (f_pozycja.SelectedCells.Count > 0)
            {
                if (wybor.Item2._Stanowisko != null) f_ustawWszedzie.UstawWartosc(wybor.Item2._Stanowisko, false);
                if (wybor.Item2._ParaStanowisk != null) f_ustawWszedzie.UstawWartosc(wybor.Item2._ParaStanowisk, false);
            }
            // If an allocation is open in f_przydzial, it is shown again so its details reflect
            // the change.
            if (f_przydzial.Tag != null) PokazPrzydzial((Przydział)f_przydzial.Tag);
        }
        #endregion
    }
}
