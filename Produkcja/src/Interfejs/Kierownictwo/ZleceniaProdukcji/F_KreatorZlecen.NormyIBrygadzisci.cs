/*
 * Fills the foreman column of the f_ilosciPozycji grid with a clickable link cell for each order
 * position. It keeps the position's chosen norm (Tag) and workstation (Tag2) in step with that
 * cell. WstawBrygadzistow picks or re-checks Tag2 from the brygadzisci list, builds a context menu
 * of allowed workstations and puts the cell into the grid. The menu and cell are linked through
 * their Tag properties, and each menu item holds a tuple of the menu and its entity.
 * Brygadzista_Click and Norma_Click read these tuples to write a pick back onto the position, and
 * Norma_Click re-runs WstawBrygadzistow so the workstation is checked against the new norm.
 */
using tordeTo.Encje;
using soldeRio.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using bravaFen;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Web.WebView2.WinForms;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.IndywidualneRozwiazania.Talnerio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        #region Funkcje pomocnicze
        #region Brygadziści
        /// <summary>
        /// Builds the link cell for row r, column c. When poz.Tag2 is empty it tries, in order, a
        /// single candidate, the norm's default brigade, the buffor hint and then the RI hint. When
        /// Tag2 is already set it only keeps it if it is still allowed. A norm with a non-empty
        /// Brygady list narrows every step to the stations it lists; with no norm, or an empty
        /// list, the whole brygadzisci list is allowed.
        /// </summary>
        private void WstawBrygadzistow(int r, int c, tordeTo.Encje.IPozycjaDokumentuERP poz, bool nowoWstawiana)
        {
            // The cell copies the grid's font and selection colour so the link looks like the
            // other cells, and TrackVisitedState is off so it doesn't change colour after a click.
            DataGridViewLinkCell d = new DataGridViewLinkCell();
            d.Style.Font = f_ilosciPozycji.DefaultCellStyle.Font;
            d.ActiveLinkColor = f_ilosciPozycji.DefaultCellStyle.SelectionForeColor;
            d.Style.SelectionForeColor = f_ilosciPozycji.DefaultCellStyle.SelectionForeColor;
            d.TrackVisitedState = false;
            if (poz.Tag2 == null)
            {
                if (poz.Tag == null || ((NormaProdukcji)poz.Tag).Brygady.Count() == 0)
                {
                    // Auto-picks only for a newly inserted row when brygadzisci holds exactly one
                    // workstation; re-runs from Norma_Click pass nowoWstawiana false and skip this
                    // shortcut.
                    if (nowoWstawiana && brygadzisci.Count() == 1) { poz.Tag2 = brygadzisci[0]; d.Value = poz.Tag2; }
                    else
                    {
                        // The default brigade is used only if exactly one entry in brygadzisci has
                        // its id, so a default outside the list falls through to the hints.
                        if (poz.Tag != null && ((NormaProdukcji)poz.Tag).DomyslnaBrygada != null && brygadzisci.Where(b => b.Id == ((NormaProdukcji)poz.Tag).DomyslnaBrygada_Id).Count() == 1)
                        {
                            poz.Tag2 = brygadzisci.Single(b => b.Id == ((NormaProdukcji)poz.Tag).DomyslnaBrygada_Id);
                            d.Value = poz.Tag2;
                        }
                        else
                        {
                            // Uses the buffor hint only when it is non-zero for the product and
                            // exactly one workstation has Indeks_Asortyment equal to poz.Towar_Id;
                            // two matches count as no match.
                            if (buffor.GetPodpowiadanyBrygadzistaTw(poz.Towar_Id) != 0 && brygadzisci.Where(b => b.Indeks_Asortyment == poz.Towar_Id).Count() == 1) { poz.Tag2 = brygadzisci.Single(b => b.Indeks_Asortyment == poz.Towar_Id); d.Value = poz.Tag2; }
                            else
                            {
                                // As a last resort, RI.PodpowiedzBrygadziste must both return true
                                // and give a non-null station; otherwise Tag2 stays null and the
                                // cell shows the "(wybierz)" prompt.
                                if (RI.PodpowiedzBrygadziste(out adBazaProdukcja.Encje.Stanowisko brRI, brygadzisci, poz.Towar) && brRI != null) { poz.Tag2 = brRI; d.Value = poz.Tag2; }
                                else { poz.Tag2 = null; d.Value = "(wybierz)"; }
                            }
                        }
                    }
                }
                else
                {
                    // Counts the workstations listed in the norm's Brygady. For example, three in
                    // brygadzisci with the norm listing two of them gives 2, so the
                    // default-brigade step is tried next; exactly one match is taken directly.
                    if (brygadzisci.Where(b => ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == b.Id).Count() != 0).Count() == 1)
                    {
                        poz.Tag2 = brygadzisci.First(b => ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == b.Id).Count() != 0);
                        d.Value = poz.Tag2;
                    }
                    else
                    {
                        // Here the default brigade must be both in brygadzisci and in the norm's
                        // Brygady.
                        if (poz.Tag != null && ((NormaProdukcji)poz.Tag).DomyslnaBrygada != null && brygadzisci.Where(b => b.Id == ((NormaProdukcji)poz.Tag).DomyslnaBrygada_Id && ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == b.Id).Count() != 0).Count() == 1)
                        {
                            poz.Tag2 = brygadzisci.Single(b => b.Id == ((NormaProdukcji)poz.Tag).DomyslnaBrygada_Id);
                            d.Value = poz.Tag2;
                        }
                        else
                        {
                            // Uses the same buffor hint as the no-norm branch, but also requires
                            // the norm to list exactly one brigade whose Stanowisko_Id equals
                            // poz.Tag2_StanowiskoId.
                            if (buffor.GetPodpowiadanyBrygadzistaTw(poz.Towar_Id) != 0 && brygadzisci.Where(b => b.Indeks_Asortyment == poz.Towar_Id).Count() == 1 && ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == poz.Tag2_StanowiskoId).Count() == 1)
                            {
                                poz.Tag2 = brygadzisci.Single(b => b.Indeks_Asortyment == poz.Towar_Id);
                                d.Value = poz.Tag2;
                            }
                            else
                            {
                                // The RI suggestion is accepted only if the norm lists its station
                                // exactly once.
                                if (RI.PodpowiedzBrygadziste(out adBazaProdukcja.Encje.Stanowisko brRI, brygadzisci, poz.Towar) && brRI != null && ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == brRI.Id).Count() == 1) { poz.Tag2 = brRI; d.Value = poz.Tag2; }
                                else { poz.Tag2 = null; d.Value = "(wybierz)"; }
                            }
                        }
                    }
                }
            }
            else
            {
                // With an existing pick and no norm restriction, the pick survives only while its
                // station id is still in brygadzisci; otherwise it falls back to the prompt.
                if (poz.Tag == null || ((NormaProdukcji)poz.Tag).Brygady.Count() == 0) { if (brygadzisci.Where(b => b.Id == poz.Tag2_StanowiskoId).Count() == 0) { poz.Tag2 = null; d.Value = "(wybierz)"; } else d.Value = poz.Tag2; }
                else
                {
                    // With a restricting norm, the existing pick must be both in brygadzisci and
                    // in the norm's Brygady, so a norm change made through Norma_Click drops a
                    // workstation the new norm doesn't list.
                    if (brygadzisci.Where(b => b.Id == poz.Tag2_StanowiskoId && ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == b.Id).Count() != 0).Count() == 0)
                    {
                        poz.Tag2 = null; d.Value = "(wybierz)";
                    }
                    else d.Value = poz.Tag2;
                }
            }
            // The check margin marks the current entry. A new menu is built on every call, so
            // rebuilding the cell also rebuilds its menu.
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.ShowCheckMargin = true;
            cms.ShowImageMargin = false;
            // Two-way link: the click handlers reach the cell and position through the menu's Tag,
            // and the cell reaches its menu through its own Tag.
            cms.Tag = new Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>(d, poz); d.Tag = cms;
            ToolStripMenuItem tsmi = new ToolStripMenuItem();
            tsmi.Text = "(wybierz)";
            // The "(wybierz)" entry carries a station with Id 0, and Brygadzista_Click treats any
            // Id not above zero as clearing Tag2.
            tsmi.Tag = new Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>(cms, new adBazaProdukcja.Encje.Stanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0 });
            tsmi.Click += new EventHandler(Brygadzista_Click);
            tsmi.Checked = poz.Tag2 == null;
            cms.Items.Add(tsmi);
            // Without hall mode the menu is flat; with ProdukcjaHalami the stations are nested
            // under one item per hall.
            if (!Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami)
            {
                // Applies the same filter as the selection logic: only the stations the norm's
                // Brygady lists when it has any, otherwise all of brygadzisci, sorted by display
                // text.
                IEnumerable<adBazaProdukcja.Encje.Stanowisko> prBrygadzisci = poz.Tag != null && ((NormaProdukcji)poz.Tag).Brygady.Count() != 0 ? brygadzisci.Where(b => ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == b.Id).Count() != 0) : brygadzisci;
                foreach (adBazaProdukcja.Encje.Stanowisko st in prBrygadzisci.OrderBy(b => b.ToString()))
                {
                    ToolStripMenuItem tsmis = new ToolStripMenuItem();
                    tsmis.Text = st.ToString();
                    // Bold marks the norm's default brigade, and the check mark marks the current
                    // Tag2, matched by Id.
                    if (poz.Tag != null && ((NormaProdukcji)poz.Tag).DomyslnaBrygada != null && st.Id == ((NormaProdukcji)poz.Tag).DomyslnaBrygada_Id) { tsmis.Font = new Font(tsmis.Font, FontStyle.Bold); }
                    tsmis.Tag = new Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>(cms, st);
                    tsmis.Click += new EventHandler(Brygadzista_Click);
                    tsmis.Checked = poz.Tag2 != null && ((adBazaProdukcja.Encje.Stanowisko)poz.Tag2).Id == st.Id;
                    cms.Items.Add(tsmis);
                }
            }
            else
            {
                adBazaProdukcja.Encje.Stanowisko[] prBrygadzisci = !(poz.Tag != null && ((NormaProdukcji)poz.Tag).Brygady.Count() != 0) ? brygadzisci : (brygadzisci.Where(b => ((NormaProdukcji)poz.Tag).Brygady.Where(br => br.Stanowisko_Id == b.Id).Count() != 0).ToArray());
                // Takes one Hala per distinct Hala_Id from the first station in each group, then
                // orders halls by location symbol and then hall symbol. For example, halls "B \
                // 1", "A \ 2" and "A \ 1" appear as A \ 1, A \ 2, B \ 1.
                foreach (adBazaProdukcja.Encje.Hala h in prBrygadzisci.GroupBy(b => b.Hala_Id).Select(b => b.First().Hala).OrderBy(a => a.Lokalizacja.Symbol).ThenBy(a => a.Symbol))
                {
                    // Hall headers get no Tag or Click handler, so only their sub-items choose a
                    // station.
                    ToolStripMenuItem haltsmi = new ToolStripMenuItem();
                    haltsmi.Text = h.Lokalizacja.Symbol + " \\ " + h.Symbol;
                    // A hall header is bold when it holds the norm's default brigade.
                    if (poz.Tag != null && ((NormaProdukcji)poz.Tag).DomyslnaBrygada != null && h.Id == ((NormaProdukcji)poz.Tag).DomyslnaBrygada.Hala_Id) { haltsmi.Font = new Font(haltsmi.Font, FontStyle.Bold); }
                    cms.Items.Add(haltsmi);
                    foreach (adBazaProdukcja.Encje.Stanowisko st in prBrygadzisci.Where(b => b.Hala_Id == h.Id).OrderBy(b => b.ToString()))
                    {
                        ToolStripMenuItem tsmis = new ToolStripMenuItem();
                        tsmis.Text = st.ToString();
                        if (poz.Tag != null && ((NormaProdukcji)poz.Tag).DomyslnaBrygada != null && st.Id == ((NormaProdukcji)poz.Tag).DomyslnaBrygada_Id) tsmis.Font = new Font(tsmis.Font, FontStyle.Bold);
                        else tsmis.Font = new Font(tsmis.Font, FontStyle.Regular);
                        tsmis.Tag = new Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>(cms, st);
                        tsmis.Click += new EventHandler(Brygadzista_Click);
                        tsmis.Checked = poz.Tag2 != null && ((adBazaProdukcja.Encje.Stanowisko)poz.Tag2).Id == st.Id;
                        haltsmi.DropDownItems.Add(tsmis);
                    }
                }
            }
            // Replaces the cell object at [r, c]; the context menu travels with it through the
            // cell's Tag.
            f_ilosciPozycji.Rows[r].Cells[c] = d;
            if (f_ilosciPozycji.Rows[r].Cells.Count > f_ilosciPozycji.Columns.Count) f_ilosciPozycji.Rows[r].Cells.RemoveAt(c + 1); // Mono inserts on this set: drop the displaced cell
        }
        /// <summary>
        /// Handles a click in a norm menu whose items carry a tuple of menu and NormaProdukcji. An
        /// Id above zero sets the norm, Id 0 clears it back to "(wybierz)", and a negative Id
        /// clears it and shows "z ręki". Each case ends by rebuilding the row's foreman cell in
        /// Column2 so the workstation is checked again against the new norm.
        /// </summary>
        private void Norma_Click(object sender, EventArgs e)
        {
            // Unchecks both the top-level items and their drop-down items so that only the clicked
            // entry ends up checked, including in nested menus.
            foreach (ToolStripMenuItem tsmi in ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Items)
            {
                tsmi.Checked = false;
                foreach (ToolStripMenuItem tsi in tsmi.DropDownItems)
                {
                    tsi.Checked = false;
                }
            }
            ((ToolStripMenuItem)sender).Checked = true;
            if (((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2.Id > 0)
            {
                ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Tag = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2;
                ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2;
                DataGridViewLinkCell c = ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1;
                // Re-running WstawBrygadzistow with nowoWstawiana false keeps Tag2 only if the new
                // norm allows it, or tries the default and the hints if Tag2 was empty.
                WstawBrygadzistow(c.RowIndex, Column2.Index, ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                if (((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2 != null)
                {
                    int wid = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2.WariantNumer;
                    // Carries the chosen variant number to the other selected rows through
                    // WstawNormy in Column11, taking each row's position from its first cell. The
                    // clicked row is skipped, and a row with several selected cells is processed
                    // once per cell.
                    foreach (DataGridViewCell dc in f_ilosciPozycji.SelectedCells)
                    {
                        if (dc.RowIndex >= 0 && dc.RowIndex != c.RowIndex) WstawNormy(dc.RowIndex, Column11.Index, (tordeTo.Encje.IPozycjaDokumentuERP)dc.OwningRow.Cells[0].Value, false, wid);
                    }
                }
            }
            else
            {
                // Id 0 comes from a "(wybierz)" entry; any other Id that is not above zero goes to
                // the else branch below.
                if (((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2.Id == 0)
                {
                    ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Tag = null;
                    ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = "(wybierz)";
                    DataGridViewLinkCell c = ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1;
                    WstawBrygadzistow(c.RowIndex, Column2.Index, ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                }
                else
                {
                    ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Tag = null;
                    ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = "\"z ręki\"";
                    // After the norm is cleared, the foreman cell is rebuilt with no norm
                    // restriction, so every workstation in brygadzisci becomes allowed again.
                    DataGridViewLinkCell c = ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1;
                    WstawBrygadzistow(c.RowIndex, Column2.Index, ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                }
            }
        }
        /// <summary>
        /// Handles a click on a workstation item. A station with Id above zero becomes Tag2 of the
        /// clicked row and of the other selected rows whose norm allows it. Id 0, from the
        /// "(wybierz)" entry, clears Tag2 only for the clicked row.
        /// </summary>
        private void Brygadzista_Click(object sender, EventArgs e)
        {
            // Clears the checks on both menu levels, because in hall mode the station items sit in
            // each hall's DropDownItems.
            foreach (ToolStripMenuItem tsmi in ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Items)
            {
                tsmi.Checked = false;
                foreach (ToolStripMenuItem tsi in tsmi.DropDownItems)
                {
                    tsi.Checked = false;
                }
            }
            ((ToolStripMenuItem)sender).Checked = true;
            if (((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2.Id > 0)
            {
                ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Tag2 = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2;
                ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2;
                // Applies the pick to the row of every selected cell, the clicked row included,
                // writing the station into the same column as the clicked cell.
                foreach (DataGridViewCell dc in f_ilosciPozycji.SelectedCells)
                {
                    // A row takes the station only if its position has no norm or its norm's
                    // Brygady lists that station id. Here a norm with an empty Brygady list counts
                    // as not listing it, so that row keeps its current value.
                    if (((tordeTo.Encje.IPozycjaDokumentuERP)dc.OwningRow.Cells[0].Value).Tag == null || ((NormaProdukcji)((tordeTo.Encje.IPozycjaDokumentuERP)dc.OwningRow.Cells[0].Value).Tag).Brygady.Where(b => b.Stanowisko_Id == ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2.Id).Count() > 0) { ((tordeTo.Encje.IPozycjaDokumentuERP)dc.OwningRow.Cells[0].Value).Tag2 = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2; dc.OwningRow.Cells[((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.ColumnIndex].Value = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item2; }
                }
            }
            else
            {
                ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.Tag2 = null;
                ((Tuple<DataGridViewLinkCell, tordeTo.Encje.IPozycjaDokumentuERP>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.Stanowisko>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = "(wybierz)";
            }
        }
        #endregion
        #endregion
    }
}
