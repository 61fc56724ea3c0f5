/*
 * Event handlers for the order form's position grid f_pozycje keep each row's PozycjaZlecenia,
 * held in cell 0 of the row, in step with the cells shown. A link cell carries a ContextMenuStrip
 * in its Tag, and f_pozycje_CellContentClick opens that menu under the cell. Each menu item's Tag
 * pairs the menu with the chosen norm or preparation kind, and the menu's own Tag pairs the link
 * cell with its position. Norma_Click and Przygotowanie_Click write the choice into the position
 * and the cell, then refresh dependent columns. f_pozycje_CellValueChanged copies edited values
 * back into the position, normalises typed text and rebuilds derived columns. Several of its own
 * cell writes raise it again, so each rewrite is guarded or settles after one extra pass.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using zenmeLor;
using adWspolne;
using DevExpress.XtraEditors;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        /// <summary>
        /// Handles a click on a norm item: the sender's Tag is (menu, chosen NormaProdukcji) and
        /// the menu's Tag is (link cell, position). The norm's Id picks one of three cases: a
        /// positive Id is a real norm, 0 clears the choice, and any negative Id means manual time
        /// ("z ręki").
        /// </summary>
        private void Norma_Click(object sender, EventArgs e)
        {
            // Unchecks every top-level item and its direct sub-items so only the clicked entry
            // stays checked; deeper levels are not visited. The typed foreach throws
            // InvalidCastException if any entry is not a ToolStripMenuItem.
            foreach (ToolStripMenuItem item in ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Items)
            {
                item.Checked = false;
                foreach (ToolStripMenuItem item2 in item.DropDownItems)
                    item2.Checked = false;
            }

            ((ToolStripMenuItem)sender).Checked = true;

            // For a positive Id the norm object itself becomes the cell value. The position is
            // updated before the cell, so handlers raised by the cell change already see the new
            // norm.
            if (((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2.Id > 0)
            {
//ustawienie
((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.NormaProdukcji = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2;
                ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2;
                var komorka = ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1;
                // After the position changes, the row's Column4 (WstawPrzygotowania), Column2
                // (WstawBrygadzistow) and auto-assign cell are recomputed from it; the same three
                // calls close every branch.
                this.WstawPrzygotowania(komorka.RowIndex, this.Column4.Index, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                this.WstawBrygadzistow(komorka.RowIndex, this.Column2.Index, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                this.OdswiezAutoPrzydzielanie(komorka.RowIndex, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2);
            }
            else
            {
                // Id exactly 0 means no norm chosen: the cell shows the "(wybierz)" placeholder
                // and the akord/uwolniony flags are left as they were.
                if (((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item2.Id == 0)
                {
//brak ustawienia
((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.NormaProdukcji = null;
                    ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = "(wybierz)";
                    var komorka = ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1;
                    this.WstawPrzygotowania(komorka.RowIndex, this.Column4.Index, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                    this.WstawBrygadzistow(komorka.RowIndex, this.Column2.Index, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                    this.OdswiezAutoPrzydzielanie(komorka.RowIndex, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2);
                }
                else
                {
//od ręki
((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.NormaProdukcji = null;
                    ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.DomyslnieAkord = false;
                    ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.DomyslnieUwolniony = false;
                    ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = "\"z ręki\"";
                    // In the negative-Id case both default flags were reset to false above, unlike
                    // the Id 0 case, before the cell was relabelled.
                    var komorka = ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1;
                    this.WstawPrzygotowania(komorka.RowIndex, this.Column4.Index, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                    this.WstawBrygadzistow(komorka.RowIndex, this.Column2.Index, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2, false);
                    this.OdswiezAutoPrzydzielanie(komorka.RowIndex, ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.NormaProdukcji>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2);
                }
            }
        }

        /// <summary>
        /// Sets the auto-assign checkbox in Column17 of row r from the global ParametryKadr setting
        /// and the position's norm. If the global setting is Nie, the result is false whatever the
        /// norm. With no norm, or a norm set to NiePrzydzialaj, the result is true only for the two
        /// DomyslnieTak global values. In the remaining case the norm's mode is not NiePrzydzialaj,
        /// so the result is true. Example: global DomyslnieTakNa1stanowisko with a NiePrzydzialaj
        /// norm gives true.
        /// </summary>
        private void OdswiezAutoPrzydzielanie(int r, adBazaProdukcja.Encje.PozycjaZlecenia poz)
        {
            this.f_pozycje.Rows[r].Cells[this.Column17.Index].Value =
                Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == ParametryKadr.AutomatycznePrzydzielanie.Nie ? false :
                poz.NormaProdukcji == null || poz.NormaProdukcji.AutoPrzydzielanie == RodzajAutoPrzydzielania.NiePrzydzialaj ?
                (Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == ParametryKadr.AutomatycznePrzydzielanie.DomyslnieTakNabrygade || Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == ParametryKadr.AutomatycznePrzydzielanie.DomyslnieTakNa1stanowisko) : poz.NormaProdukcji.AutoPrzydzielanie != RodzajAutoPrzydzielania.NiePrzydzialaj;
        }

        /// <summary>
        /// Uses the same menu mechanism as Norma_Click, but the item Tag carries a
        /// RodzajPrzygotowania. The choice is stored as the position's RodzajPrzygotowania_z_reki,
        /// the cell shows ExRodzajPrzygotowania.GetNapis of it, and no other columns are refreshed.
        /// </summary>
        private void Przygotowanie_Click(object sender, EventArgs e)
        {
            // Unchecks the whole menu and its direct sub-items so that only the clicked entry ends
            // up checked.
            foreach (ToolStripMenuItem item in ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.RodzajPrzygotowania>)((ToolStripMenuItem)sender).Tag).Item1.Items)
            {
                item.Checked = false;
                foreach (ToolStripMenuItem item2 in item.DropDownItems)
                    item2.Checked = false;
            }

            ((ToolStripMenuItem)sender).Checked = true;
            ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.RodzajPrzygotowania>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item2.RodzajPrzygotowania_z_reki = ((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.RodzajPrzygotowania>)((ToolStripMenuItem)sender).Tag).Item2;
            ((Tuple<DataGridViewLinkCell, adBazaProdukcja.Encje.PozycjaZlecenia>)((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.RodzajPrzygotowania>)((ToolStripMenuItem)sender).Tag).Item1.Tag).Item1.Value = ExRodzajPrzygotowania.GetNapis(((Tuple<ContextMenuStrip, adBazaProdukcja.Encje.RodzajPrzygotowania>)((ToolStripMenuItem)sender).Tag).Item2);
        }

        /// <summary>
        /// Opens the menu stored in a link cell's Tag when its link is clicked. Other cells, and
        /// link cells without a menu, ignore the click.
        /// </summary>
        private void f_pozycje_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1, and there is no cell to look up for them.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                if (this.f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell)
                {
                    if (this.f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null &&
                        this.f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is ContextMenuStrip)
                    {
                        // The menu is placed 25 pixels below the cell's top-left corner, in
                        // f_pozycje's client coordinates. The rectangle is read with cutOverflow
                        // false, so a partly scrolled-out cell still gives its full position.
                        var adres = new Point(this.f_pozycje.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location.X,
                           this.f_pozycje.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location.Y);

                        ((ContextMenuStrip)this.f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag).Show(f_pozycje, new System.Drawing.Point(adres.X, adres.Y + 25));
                    }
                }
            }
        }

        /// <summary>
        /// Each column test is a separate if, so one change runs every block whose column matches.
        /// Column2 and Column15, for example, both reach the Column7 rebuild at the end.
        /// </summary>
        private void f_pozycje_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // Cell 0 of each row must hold its PozycjaZlecenia; the cast throws if it holds
                // anything else.
                adBazaProdukcja.Encje.PozycjaZlecenia poz = (adBazaProdukcja.Encje.PozycjaZlecenia)this.f_pozycje.Rows[e.RowIndex].Cells[0].Value;

                // A norm change re-derives the time, akord and uwolniony cells of the row from the
                // position.
                if (e.ColumnIndex == this.Column3.Index)
                {
                    //zmiana normy
                    if (poz.NormaProdukcji == null)
                    {
                        // Only the editable path loads a previous time and applies the
                        // PrzydzialyAkordowe rule. In view-only mode the same cells are filled
                        // from the position unchanged.
                        if (moznaEdytowac && !tylkoPodglad)
                        {
                            //zaciąganie czasu od ręki z poprzedniego zlecenia tylko wtedy gdy jest tworzone nowe zlecenie i nie ma jeszcze norm     
                            if (poz.Dodany)
                            {
                                adBazaProdukcja.Encje.PozycjaZlecenia pp;

                                // For a newly added position, the manual time is taken from the
                                // most recent order for the same IdTw_Sub. If the lookup fails or
                                // finds nothing, Czas_z_reki keeps its value.
                                if (adBazaProdukcja.Encje.PozycjaZlecenia.Wczytaj_WgIdTwOstatniCzasZReki(out pp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, poz.IdTw_Sub))
                                    if (pp != null)
                                        poz.Czas_z_reki = pp.Czas_z_reki;
                            }

                            //default czasu od ręki
                            if (poz.DomyslnieAkord && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
                                poz.DomyslnieAkord = false;

                            // The PrzydzialyAkordowe setting overrides the flag: TylkoKolejkowe
                            // forces false, TylkoAkordowe forces true, and any other value leaves
                            // it alone.
                            if (!poz.DomyslnieAkord && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe)
                                poz.DomyslnieAkord = true;

                            // ReadOnly is cleared before Value is written because the write raises
                            // this handler again for Column13, and only a writable cell is parsed
                            // back into Czas_z_reki. The bold font marks the time as manual.
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].ReadOnly = false;
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Value = poz.Czas_z_reki;
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Style.Font = new System.Drawing.Font(this.f_pozycje.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
                            // Writing Column6 and Column5 raises the handler again, which copies
                            // the same flags back into the position.
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column6.Index].Value = poz.DomyslnieAkord;
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column5.Index].Value = poz.DomyslnieUwolniony;
                            this.f_pozycje.Refresh();
                        }
                        else
                        {
                            // View-only display matches the editable one, with no lookup and no
                            // clamping of the flag.
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].ReadOnly = false;
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Value = poz.Czas_z_reki;
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Style.Font = new System.Drawing.Font(this.f_pozycje.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column6.Index].Value = poz.DomyslnieAkord;
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column5.Index].Value = poz.DomyslnieUwolniony;
                            this.f_pozycje.Refresh();
                        }
                    }
                    else
                    {
                        //domyślna akord/uwolnienie z normy
                        poz.DomyslnieAkord = poz.NormaProdukcji.DomyslnieAkord;
                        poz.DomyslnieUwolniony = poz.NormaProdukcji.DomyslnieUwolniony;

                        // The defaults just copied from the norm are clamped by PrzydzialyAkordowe
                        // only when editing is allowed.
                        if (moznaEdytowac && !tylkoPodglad)
                        {
                            //domyślna akord/uwolnienie ze zlecenia itp.
                            if (poz.DomyslnieAkord && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
                                poz.DomyslnieAkord = false;

                            if (!poz.DomyslnieAkord && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe)
                                poz.DomyslnieAkord = true;
                        }
                        // ReadOnly is set before the write, so the raised Column13 event skips
                        // parsing and the norm's time never overwrites Czas_z_reki.
                        this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].ReadOnly = true;
                        // Shows the norm time in whole minutes: CzasPotrzebnySekundNaSzt, called
                        // with RozdzielczoscNormyProdukcji for both arguments, divided by 60 and
                        // truncated by the int cast. For example, 150 seconds gives 2.
                        this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Value = (int)(poz.NormaProdukcji.CzasPotrzebnySekundNaSzt(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) / 60);//z ręki, z normy
                        // A regular font distinguishes the time derived from the norm from the
                        // bold manual time.
                        this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Style.Font = new System.Drawing.Font(this.f_pozycje.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
                        this.f_pozycje.Rows[e.RowIndex].Cells[this.Column6.Index].Value = poz.DomyslnieAkord;
                        this.f_pozycje.Rows[e.RowIndex].Cells[this.Column5.Index].Value = poz.DomyslnieUwolniony;
                        this.f_pozycje.Refresh();
                    }
                }

                if (e.ColumnIndex == this.Column13.Index)
                {
                    // Manual time is accepted only while the cell is writable, which means the
                    // position has no norm.
                    if (!this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].ReadOnly)
                    {

                        int t;

                        // int.TryParse accepts surrounding whitespace and a sign, so " 007" parses
                        // to 7.
                        if (int.TryParse(this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Value.NaString(), out t))
                        {
                            poz.Czas_z_reki = t;

                            // Non-canonical text such as "007" is rewritten as "7". The rewrite
                            // raises the handler again, which then finds the text equal and stops.
                            if (t.ToString() != this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Value.NaString())
                            {
                                this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Value = t.ToString();
                            }
                        }
                        else
                        {
                            // Unparseable input, such as "abc" or empty text, stores 0 and shows
                            // "0", which parses cleanly on the next pass.
                            poz.Czas_z_reki = 0;
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column13.Index].Value = "0";
                        }
                    }
                }

                if (e.ColumnIndex == this.Column5.Index)
                {
                    // The checkbox value goes straight into the position through NaBoolean.
                    poz.DomyslnieUwolniony = this.f_pozycje.Rows[e.RowIndex].Cells[this.Column5.Index].Value.NaBoolean();
                }

                if (e.ColumnIndex == this.Column6.Index)
                {
                    // Same handling as Column5, for the akord flag.
                    poz.DomyslnieAkord = this.f_pozycje.Rows[e.RowIndex].Cells[this.Column6.Index].Value.NaBoolean();
                }

                if (e.ColumnIndex == this.Column9.Index)
                {
                    decimal ws;

                    // The ordered quantity is parsed with decimal.TryParse in the current culture.
                    if (decimal.TryParse(this.f_pozycje.Rows[e.RowIndex].Cells[this.Column9.Index].Value.NaString(), out ws))
                    {
                        poz.Ilosc_Zlecenia = ws;

                        // Rewrites the text in the "# ##0.000" format, trimmed, so in a culture
                        // with a comma separator "12,5" becomes "12,500". The comparison makes the
                        // rewrite happen once: the next pass finds the text equal.
                        if (String.Format("{0:# ##0.000}", ws).Trim() != this.f_pozycje.Rows[e.RowIndex].Cells[this.Column9.Index].Value.NaString())
                        {
                            this.f_pozycje.Rows[e.RowIndex].Cells[this.Column9.Index].Value = String.Format("{0:# ##0.000}", ws).Trim();
                        }
                    }
                    else
                    {
                        // An unparseable quantity stores 0 and shows zero in the same format.
                        poz.Ilosc_Zlecenia = 0;
                        this.f_pozycje.Rows[e.RowIndex].Cells[this.Column9.Index].Value = String.Format("{0:# ##0.000}", 0).Trim();
                    }
                }

                if (e.ColumnIndex == this.Column12.Index)
                {
                    // Info is taken only from a writable cell.
                    if (!this.f_pozycje.Rows[e.RowIndex].Cells[this.Column12.Index].ReadOnly)
                        poz.Info = this.f_pozycje.Rows[e.RowIndex].Cells[this.Column12.Index].Value.NaString();
                }

                if (e.ColumnIndex == this.Column15.Index)
                {
                    // The delivery code is trimmed and passed through Dotnij(40). The cell is
                    // rewritten only when it differs, so the re-raised event changes nothing.
                    poz.KodDostawy = this.f_pozycje.Rows[e.RowIndex].Cells[this.Column15.Index].Value.NaString().Trim().Dotnij(40);

                    if (this.f_pozycje.Rows[e.RowIndex].Cells[this.Column15.Index].Value.NaString() != poz.KodDostawy)
                        this.f_pozycje.Rows[e.RowIndex].Cells[this.Column15.Index].Value = poz.KodDostawy;

                    // The production quantity comes from buffor, per product alone or, with
                    // KodyDostaw on, per product and delivery code; Column8 shows it formatted.
                    poz.Ilosc_Produkcja = Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? buffor.GetIloscWProdukcjiZKodemDostawyTw(poz.IdTw_Sub, poz.KodDostawy) : buffor.GetIloscWProdukcjiTw(poz.IdTw_Sub);
                    this.f_pozycje.Rows[e.RowIndex].Cells[this.Column8.Index].Value = String.Format("{0:# ##0.000}", poz.Ilosc_Produkcja).Trim();
                }

                // Rebuilds the stock text in Column7: "Mag. ", the symbol of the hall's input
                // warehouse, a tab, then two figures joined by " | ". Without delivery codes these
                // are total Stan and Stan minus StanRezerwacji summed over that warehouse's
                // records, floored at 0 on the sum. With codes, the records are also filtered to
                // the position's KodDostawy. A missing TowarGT gives 0. Example: records (Stan 10,
                // reserved 4) and (Stan 5, reserved 0) give 15.000 | 11.000.
                if (e.ColumnIndex == this.Column2.Index || e.ColumnIndex == this.Column15.Index)
                {
                    this.f_pozycje.Rows[e.RowIndex].Cells[this.Column7.Index].Value =
                        !Ustawienia.Handler.ParametryMontazysta.KodyDostaw ? ("Mag. " + poz.Hala.MagazynWejscia.Symbol + ": \t" + String.Format("{0:# ##0.000}", poz.TowarGT == null ? 0 : poz.TowarGT.StanyMagazynowe.Where(m => m.Magazyn_Id == poz.Hala.MagazynWejscia_Id).Sum(s => s.Stan)).Trim() +
                        " | " + String.Format("{0:# ##0.000}", poz.TowarGT == null ? 0 : Math.Max(0, poz.TowarGT.StanyMagazynowe.Where(m => m.Magazyn_Id == poz.Hala.MagazynWejscia_Id).Sum(s => s.Stan - s.StanRezerwacji))).Trim()) : ("Mag. " + poz.Hala.MagazynWejscia.Symbol + ": \t" + String.Format("{0:# ##0.000}", poz.TowarGT == null ? 0 : poz.TowarGT.StanyMagazynoweKodowDostaw.Where(m => m.Magazyn_Id == poz.Hala.MagazynWejscia_Id && m.KodDostawy == poz.KodDostawy).Sum(s => s.Stan)).Trim() +
                        " | " + String.Format("{0:# ##0.000}", poz.TowarGT == null ? 0 : poz.TowarGT.StanyMagazynoweKodowDostaw.Where(m => m.Magazyn_Id == poz.Hala.MagazynWejscia_Id && m.KodDostawy == poz.KodDostawy).Sum(s => s.Stan)).Trim());
                }
            }
        }
    }
}
