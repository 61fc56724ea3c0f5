/*
 * Builds the editable cells of the position grid f_pozycje for one order position
 * (PozycjaZlecenia). WstawNormy fills the production norm column with a link cell and picks or
 * keeps a norm from the active norms that buffor returns for the position's IdTw_Sub.
 * WstawPrzygotowania fills the preparation column with read-only text when a norm is set, or with
 * a link cell the user can change otherwise. Each link cell keeps a ContextMenuStrip in its Tag,
 * and that strip's Tag holds the cell and the position, so click handlers such as
 * Brygadzista_Click can walk from a menu item back to the position and the grid.
 */
using System;
using System.Linq;
using System.Data.SqlTypes;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using System.Drawing;
using System.Data.SqlClient;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        /// <summary>
        /// Cell r, c is replaced and the choice is written into poz itself. When nowoWstawiana is
        /// true and poz has no norm, a default is chosen. Otherwise the stored choice is checked
        /// against the current active norms.
        /// </summary>
        private void WstawNormy(int r, int c, PozycjaZlecenia poz, bool nowoWstawiana)
        {
            // A link cell is used so the value can be clicked. Its Tag receives the choice menu
            // further down.
            DataGridViewLinkCell komorka = new DataGridViewLinkCell();

            komorka.Style.Font = f_pozycje.DefaultCellStyle.Font;

            // Link colours follow the grid's selection colour, and visited state is not tracked,
            // so the cell looks the same after a click.
            komorka.ActiveLinkColor = f_pozycje.DefaultCellStyle.SelectionForeColor;
            komorka.Style.SelectionForeColor = f_pozycje.DefaultCellStyle.SelectionForeColor;
            komorka.TrackVisitedState = false;

            // Only active norms are offered or kept. This array decides every branch and menu
            // entry below.
            NormaProdukcji[] normy = buffor.GetAktualneNormyProdukcjiTw(poz.IdTw_Sub).Where(n => n.Aktywna).ToArray();

            if (nowoWstawiana && poz.NormaProdukcji == null)
            {
                // With OpcjaPowrotuDoProdukcjiZReki on, a new position never gets a norm by
                // itself. It falls back to manual time only when there is no norm at all.
                if (Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki == true)
                {
                    if (normy.Count() == 0)
                    {
                        poz.NormaProdukcji = null;

                        poz.Czas_z_reki = 0;
                        komorka.Value = "\"z ręki\"";

                        // The manual time starts from the value buffor suggests for this item.
                        poz.Czas_z_reki = buffor.GetPodpowiadanyCzasZRekiTw(poz.IdTw_Sub);

                        // The global assignment setting overrides the default: TylkoKolejkowe
                        // forces DomyslnieAkord to false and TylkoAkordowe forces it to true. The
                        // same pair of lines follows every place below where DomyslnieAkord is
                        // set.
                        if (poz.DomyslnieAkord == true && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe) poz.DomyslnieAkord = false;
                        if (poz.DomyslnieAkord == false && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe) poz.DomyslnieAkord = true;
                    }
                    else
                    {
                        // With several norms, or one norm while the option is on, the user has to
                        // pick, so the cell shows the placeholder.
                        poz.NormaProdukcji = null;
                        komorka.Value = "(wybierz)";
                    }
                }
               
                else 
                {
                    if (normy.Count() == 0)
                    {
                        // A manual time already on the position is kept. Only a zero time is
                        // replaced by the suggested one.
                        if (poz.Czas_z_reki == 0)
                        {
                            poz.NormaProdukcji = null;

                            poz.Czas_z_reki = 0;

                            komorka.Value = "\"z ręki \"";

                            poz.Czas_z_reki = buffor.GetPodpowiadanyCzasZRekiTw(poz.IdTw_Sub);

                            if (poz.DomyslnieAkord == true && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe) poz.DomyslnieAkord = false;
                            if (poz.DomyslnieAkord == false && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe) poz.DomyslnieAkord = true;
                        }
                        else
                        {
                            poz.NormaProdukcji = null;
                            komorka.Value = "\"z ręki \"";

                            if (poz.DomyslnieAkord == true && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe) poz.DomyslnieAkord = false;
                            if (poz.DomyslnieAkord == false && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe) poz.DomyslnieAkord = true;
                        }
                    }
                    else
                    {
                        // With the option off, a single active norm is taken by itself together
                        // with its default piecework and release flags. With two or more, the user
                        // has to choose.
                        if (normy.Count() == 1)
                        {
                            poz.NormaProdukcji = normy[0];
                            komorka.Value = poz.NormaProdukcji;
                            poz.DomyslnieAkord = poz.NormaProdukcji.DomyslnieAkord;

                            if (poz.DomyslnieAkord == true && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe) poz.DomyslnieAkord = false;
                            if (poz.DomyslnieAkord == false && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe) poz.DomyslnieAkord = true;

                            poz.DomyslnieUwolniony = poz.NormaProdukcji.DomyslnieUwolniony;
                        }
                        else
                        {

                            poz.NormaProdukcji = null;
                            komorka.Value = "(wybierz)";
                        }
                    }
                }
               
            }
            else
            {
                // Existing positions, or positions that already carry a norm, keep their choice
                // when it is still valid. Without a norm, a zero Czas_z_reki means nothing was
                // chosen and a non-zero one means manual time.
                if (poz.NormaProdukcji == null)
                {
                    if (poz.Czas_z_reki == 0)
                        komorka.Value = "(wybierz)";
                    else
                        komorka.Value = "\"z ręki \"";
                }
                else
                {
                    // The stored norm is matched by variant number, not by reference. Example:
                    // active variants 1 and 2, stored variant 2, count is 1, so the stored object
                    // is swapped for the current one from buffor.
                    if (normy.Count(n => n.WariantNumer == poz.NormaProdukcji.WariantNumer) == 1)
                    {
                        poz.NormaProdukcji = normy.Single(n => n.WariantNumer == poz.NormaProdukcji.WariantNumer);

                        komorka.Value = poz.NormaProdukcji;

                        poz.DomyslnieAkord = poz.NormaProdukcji.DomyslnieAkord;

                        if (poz.DomyslnieAkord == true && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe) poz.DomyslnieAkord = false;
                        if (poz.DomyslnieAkord == false && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe) poz.DomyslnieAkord = true;
                        
                        poz.DomyslnieUwolniony = poz.NormaProdukcji.DomyslnieUwolniony;
                    }
                    else
                    {
                        // The stored variant is no longer active, or it matches more than once, so
                        // the norm and the manual time are both cleared. A new default is then
                        // chosen as for a new position, but without a suggested time.
                        poz.NormaProdukcji = null;
                        poz.Czas_z_reki = 0;

                        if (Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki == true)
                        {

                            if (normy.Count() == 0)
                            {
                                poz.NormaProdukcji = null;
                                komorka.Value = "\"z ręki \"";
                            }
                            else
                            {
                                poz.NormaProdukcji = null;
                                komorka.Value = "(wybierz)";
                            }
                        }

                        else 
                        {
                            if (normy.Count() == 0)
                            {
                                poz.NormaProdukcji = null;
                                komorka.Value = "\"z ręki \"";
                            }
                            else
                            {
                                if (normy.Count() == 1)
                                {
                                    poz.NormaProdukcji = normy[0];
                                    komorka.Value = poz.NormaProdukcji;
                                    poz.DomyslnieAkord = poz.NormaProdukcji.DomyslnieAkord;

                                    if (poz.DomyslnieAkord == true && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe) poz.DomyslnieAkord = false;
                                    if (poz.DomyslnieAkord == false && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe) poz.DomyslnieAkord = true;

                                    poz.DomyslnieUwolniony = poz.NormaProdukcji.DomyslnieUwolniony;
                                }
                                else
                                {

                                    poz.NormaProdukcji = null;
                                    komorka.Value = "(wybierz)";
                                }
                            }
                        }

                       
                    }
                }
            }

            // The menu is built on every call and holds the choices the click handler Norma_Click
            // works with.
            ContextMenuStrip listaRozwijana = new ContextMenuStrip();
            listaRozwijana.ShowCheckMargin = true;
            listaRozwijana.ShowImageMargin = false;
            // Norma_Click can reach the cell and the position through this tuple without looking
            // up the row.
            listaRozwijana.Tag = new Tuple<DataGridViewLinkCell, PozycjaZlecenia>(komorka, poz);

            komorka.Tag = listaRozwijana;

            // The placeholder entry appears only when there is a real choice: two or more norms,
            // or one norm alongside the manual-time entry.
            if (normy.Count() > 1 || normy.Count() == 1 && Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki == true)
            {
                ToolStripMenuItem WstawienieBrak = new ToolStripMenuItem();
                WstawienieBrak.Text = "(wybierz)";
                // Id 0 on a dummy NormaProdukcji marks the placeholder entry for Norma_Click. Id
                // -1 below marks manual time.
                WstawienieBrak.Tag = new Tuple<ContextMenuStrip, NormaProdukcji>(listaRozwijana, new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0 });
                WstawienieBrak.Click += Norma_Click;
                WstawienieBrak.Checked = poz.NormaProdukcji == null && poz.Czas_z_reki == 0;
                listaRozwijana.Items.Add(WstawienieBrak);
            }

            // Manual time is offered when no norm exists, or always when
            // OpcjaPowrotuDoProdukcjiZReki is on.
            if (normy.Count() == 0 || Ustawienia.Handler.ParametryTechnolog.OpcjaPowrotuDoProdukcjiZReki == true)
            {
                ToolStripMenuItem WstawienieZreki = new ToolStripMenuItem();

                WstawienieZreki.Text = "\"z ręki\"";
                WstawienieZreki.Tag = new Tuple<ContextMenuStrip, NormaProdukcji>(listaRozwijana, new NormaProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = -1 });
                WstawienieZreki.Click += Norma_Click;
                // With no active norms, manual time is shown as checked even while Czas_z_reki is
                // still zero.
                WstawienieZreki.Checked = poz.NormaProdukcji == null && (poz.Czas_z_reki != 0 || normy.Count() == 0);
                listaRozwijana.Items.Add(WstawienieZreki);
            }


            // Norms are listed in order of their display text. The checked entry is found by
            // comparing Id with NormaProdukcji_Id.
            foreach (NormaProdukcji norma in normy.OrderBy(s => s.ToString()))
            {
                ToolStripMenuItem wariant = new ToolStripMenuItem();
                wariant.Text = norma.ToString();

                wariant.Tag = new Tuple<ContextMenuStrip, NormaProdukcji>(listaRozwijana, norma);

                wariant.Click += Norma_Click;

                wariant.Checked = poz.NormaProdukcji != null && poz.NormaProdukcji_Id == norma.Id;

                listaRozwijana.Items.Add(wariant);
            }
            
            // Assigning a new cell object swaps the cell type in place. The following line keeps
            // the row's cell count equal to the column count.
            f_pozycje.Rows[r].Cells[c] = komorka;
            if (f_pozycje.Rows[r].Cells.Count > f_pozycje.Columns.Count) f_pozycje.Rows[r].Cells.RemoveAt(c + 1); // Mono inserts on this set: drop the displaced cell

            // Runs the grid's value-changed handler directly for this cell, with a null sender, as
            // if the value had been edited.
            f_pozycje_CellValueChanged(null, new DataGridViewCellEventArgs(c, r));
        }

        /// <summary>
        /// The preparation kind comes from the norm when there is one, and is set by hand on the
        /// position when there is not.
        /// </summary>
        private void WstawPrzygotowania(int r, int c, PozycjaZlecenia poz, bool nowoWstawiana)
        {
            // A norm fixes the preparation kind, so a plain text cell with no menu is shown.
            if (poz.NormaProdukcji != null)
            {
                DataGridViewTextBoxCell komorka = new DataGridViewTextBoxCell();

                komorka.Style.Font = f_pozycje.DefaultCellStyle.Font;

                komorka.Value = ExRodzajPrzygotowania.GetNapis(poz.NormaProdukcji.RodzajPrzygotowania);

                f_pozycje.Rows[r].Cells[c] = komorka;
                if (f_pozycje.Rows[r].Cells.Count > f_pozycje.Columns.Count) f_pozycje.Rows[r].Cells.RemoveAt(c + 1); // Mono inserts on this set: drop the displaced cell
            }
            else
            {
                // Without a norm, the kind is stored in RodzajPrzygotowania_z_reki and is changed
                // through a menu on this link cell.
                DataGridViewLinkCell komorka = new DataGridViewLinkCell();

                komorka.Style.Font = f_pozycje.DefaultCellStyle.Font;

                komorka.ActiveLinkColor = f_pozycje.DefaultCellStyle.SelectionForeColor;
                komorka.Style.SelectionForeColor = f_pozycje.DefaultCellStyle.SelectionForeColor;
                komorka.TrackVisitedState = false;

                if (poz.NormaProdukcji == null)
                {
                    // Only a new, not yet saved position (Id 0) gets the default Wymaga. Saved
                    // positions keep their stored value.
                    if (nowoWstawiana && poz.Id == 0) poz.RodzajPrzygotowania_z_reki = RodzajPrzygotowania.Wymaga;

                    komorka.Value = ExRodzajPrzygotowania.GetNapis(poz.RodzajPrzygotowania_z_reki);
                }
                else
                {
                    komorka.Value = ExRodzajPrzygotowania.GetNapis(poz.NormaProdukcji.RodzajPrzygotowania);
                }
                // As for norms, the strip's Tag links back to the cell and the position for
                // Przygotowanie_Click.
                ContextMenuStrip listaRozwijana = new ContextMenuStrip();
                listaRozwijana.ShowCheckMargin = true;
                listaRozwijana.ShowImageMargin = false;
                listaRozwijana.Tag = new Tuple<DataGridViewLinkCell, PozycjaZlecenia>(komorka, poz);

                komorka.Tag = listaRozwijana;



                // Each kind with its own switch in ParametryZaopatrzenie is skipped while that
                // switch is off. Kinds without such a check are always listed.
                foreach (RodzajPrzygotowania rod in ExRodzajPrzygotowania.GetAllRodzaje(RodzajPrzygotowania.NieWymaga))
                {
                    if (rod == RodzajPrzygotowania.Wymaga && Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegolowe == false) continue;
                    if (rod == RodzajPrzygotowania.WymagaBezMM && Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegoloweBezMM == false) continue;

                    if (rod == RodzajPrzygotowania.WymagaProste && Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProste == false) continue;
                    if (rod == RodzajPrzygotowania.WymagaProsteBezMM && Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProsteBezMM == false) continue;


                    ToolStripMenuItem Przygotowanie = new ToolStripMenuItem();
                    Przygotowanie.Text = ExRodzajPrzygotowania.GetNapis(rod);
                    Przygotowanie.Tag = new Tuple<ContextMenuStrip, RodzajPrzygotowania>(listaRozwijana, rod);
                    Przygotowanie.Click += Przygotowanie_Click;

                    // The entry is checked when it equals the position's current manual kind.
                    Przygotowanie.Checked = rod == poz.RodzajPrzygotowania_z_reki;

                    listaRozwijana.Items.Add(Przygotowanie);
                }

                f_pozycje.Rows[r].Cells[c] = komorka;
                if (f_pozycje.Rows[r].Cells.Count > f_pozycje.Columns.Count) f_pozycje.Rows[r].Cells.RemoveAt(c + 1); // Mono inserts on this set: drop the displaced cell
            }
        }
        
        /// <summary>
        /// Handles a click on a workstation entry in a cell's menu: it marks that entry, assigns
        /// the workstation and its hall to the position, and updates the cell. A workstation Id of
        /// zero or less clears the position's workstation.
        /// </summary>
        private void Brygadzista_Click(object sender, EventArgs e)
        {
            // All entries in the strip and in their hall submenus are unchecked first, so only the
            // clicked entry stays checked.
            foreach (ToolStripMenuItem stanowisko in ((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Items)
            {
                stanowisko.Checked = false;
                foreach (ToolStripMenuItem hala in stanowisko.DropDownItems)
                {
                    hala.Checked = false;
                }
            }

            ((ToolStripMenuItem)sender).Checked = true;

            // Id above 0 is a real workstation. Otherwise the position's Stanowisko is cleared and
            // the cell shows the placeholder.
            if (((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2.Id > 0)
            {

                ((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Stanowisko = ((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2;
                ((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Hala = ((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Stanowisko.Hala;

                ((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = ((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2;

                // Only a choice made in the first row offers to copy the workstation to every
                // other position.
                if (((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.RowIndex == 0)
                {
                    if (zlecenie.Pozycje.Count > 1)
                    {
                        // Answering No keeps the change to the first row only.
                        if (System.Windows.Forms.MessageBox.Show("Czy ustawić tego braygadzistę dla wszystkich pozycji?", "Ustawić brygadzistę?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            foreach (DataGridViewRow w in f_pozycje.Rows)
                            {
                                Stanowisko stanowisko = ((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2;
                                Hala hala = stanowisko.Hala;

                                // Each row's first cell holds its PozycjaZlecenia object, which is
                                // updated in place.
                                PozycjaZlecenia pozycja = ((PozycjaZlecenia)w.Cells[0].Value);

                                // A row is updated only when it has no norm, its norm lists no
                                // brigades, or one of its brigades uses this workstation. Other
                                // rows keep their current workstation.
                                if (pozycja.NormaProdukcji == null || pozycja.NormaProdukcji.Brygady.Count() == 0 || pozycja.NormaProdukcji.Brygady.Any(x => x.Stanowisko_Id == stanowisko.Id))
                                {
                                    ((PozycjaZlecenia)w.Cells[0].Value).Stanowisko = stanowisko;
                                    ((PozycjaZlecenia)w.Cells[0].Value).Hala = hala;

                                    // The target column is the clicked cell's column, so each row
                                    // is changed in the same column.
                                    w.Cells[((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.ColumnIndex].Value = stanowisko;
                                }
                            }
                        }
                    }
                }
            }
            else
            {

                ((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Stanowisko = null;
                ((Tuple<DataGridViewLinkCell, PozycjaZlecenia>)((Tuple<ContextMenuStrip, Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = "(wybierz)";
            }
        }
    }
}
