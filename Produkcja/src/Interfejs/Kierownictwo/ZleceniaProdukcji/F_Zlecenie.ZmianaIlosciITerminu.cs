/*
 * These handlers let the user change the ordered quantity, due date or note of a position selected
 * in the f_pozycje grid, save only the changed field and refresh the row's note text. A quantity
 * change may also move one matching allocation, then sets the order to active, saves it and sets
 * the form's DialogResult to Retry. The allocation tree handlers share the nodeHandle and column
 * fields. MouseMove records the hovered first-column allocation node, NodeCellStyle underlines
 * that cell, and a double click opens the production preview after access checks for brigade
 * leaders.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;
using adWspolne;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Raporty;
using adKontrolki.Okna;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using System.Drawing;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        private void f_zmienIlosc_Click(object sender, EventArgs e)
        {

            // Nothing happens without a selection, and only the row of the first selected cell is
            // used.
            if (f_pozycje.SelectedCells.Count > 0)
            {
                // Column 0 of each grid row holds the PozycjaZlecenia object itself, so the cast
                // reads the entity behind the row.
                PozycjaZlecenia pozycja = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;

                using (adKontrolki.Okna.adInputNumericBox input = new adKontrolki.Okna.adInputNumericBox())

                {
                    // The dialog starts at the current quantity. The value passed after it is the
                    // smaller of that quantity and the amount already produced, which is the
                    // Produkcja quantities of allocations that have one plus the pallet quantities
                    // of those that do not. For example, ordered 100, produced 30 and pallets 10
                    // gives 40.
                    if (input.ShowDialog("Zmiana zleconej ilości", pozycja.Symbol + " - " + pozycja.Nazwa, pozycja.Ilosc_Zlecenia, Math.Min(pozycja.Ilosc_Zlecenia, pozycja.Przydziały.Where(p => p.Produkcja != null).Sum(p => p.Produkcja.Ilosc) + pozycja.Przydziały.Where(p => p.Produkcja == null).SelectMany(p => p.Palety).Sum(p => p.Ilosc)), 9999999, 3, 1) == DialogResult.OK)
                    {
                        // A positive difference runs the increase branch and a negative one the
                        // decrease branch. With zero difference neither branch runs, so the
                        // assigned quantity is never saved.
                        decimal zmiana = input.ResultValue - pozycja.Ilosc_Zlecenia;
                        pozycja.Ilosc_Zlecenia = input.ResultValue;

                        if (zmiana > 0)
                        {
                            // An allocation is eligible if it is queued or in preparation and
                            // needs no preparation. That setting comes from its norm when it has
                            // one, and from the manual RodzajPrzygotowania_z_reki otherwise.
                            if (pozycja.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania).Where(p=>p.NormaProdukcji ==null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga || ((p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga))).Count() > 0)
                            {
                                // The whole increase goes to the first eligible allocation in
                                // collection order. For example, 100 to 120 turns an allocation of
                                // 50 into 70.
                                Przydział przydzial = pozycja.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania).Where(p => p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga || ((p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga))).First();
                                przydzial.Ilosc += zmiana;

                                przydzial.ZapiszTylkoIlosc();
                            }

                            // The position is saved even when no allocation was eligible, so its
                            // quantity can then exceed what is allocated.
                            pozycja.ZapiszTylkoIlosc();

                            // The order is set to active whatever its previous status, then saved.
                            zlecenie.StatusZlecenia = StatusZlecenia.Aktywne;
                            zlecenie.Zapisz(Program.BazaProdukcji, false);
                            // Retry tells the caller of this dialog that the order changed and
                            // should be reloaded.
                            this.DialogResult = DialogResult.Retry;
                        }
                        if (zmiana < 0)
                        {
                            if (pozycja.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania).Where(p => p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga || ((p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga))).Count() > 0)
                            {
                                // A decrease is taken from the largest eligible allocation only.
                                Przydział przydzial = pozycja.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania).Where(p => p.NormaProdukcji == null && p.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga || ((p.NormaProdukcji != null && p.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga))).OrderByDescending(p => p.Ilosc).First();
                                // The floor is 1, or the current amount if that is already below
                                // 1. For example, 30 with a change of -50 gives max(1, -20) = 1,
                                // and the remaining shortfall is not taken from other allocations.
                                przydzial.Ilosc = Math.Max(Math.Min(1, przydzial.Ilosc),przydzial.Ilosc + zmiana);

                                przydzial.ZapiszTylkoIlosc();
                            }

                            pozycja.ZapiszTylkoIlosc();

                            zlecenie.StatusZlecenia = StatusZlecenia.Aktywne;
                            zlecenie.Zapisz(Program.BazaProdukcji, false);

                            // Only a decrease triggers this completion check on the order, because
                            // a smaller quantity may already be covered.
                            Program.BazaProdukcji.CzyZamowienieZrealizowaneCalkowicie(zlecenie.Id);

                            this.DialogResult = DialogResult.Retry;
                        }


                    }

                }
            }
        }

        private void f_zmienTermin_Click(object sender, EventArgs e)
        {
            if (f_pozycje.SelectedCells.Count > 0)
            {
                // The dialog is prefilled from the first selected row, but the chosen date is
                // applied to every selected cell.
                PozycjaZlecenia pozycja = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;

                using (adKontrolki.Okna.adInputDateBox input = new adKontrolki.Okna.adInputDateBox())

                {
                    if (input.ShowDialog("Zmiana terminu realizacji", pozycja.Symbol + " - " + pozycja.Nazwa, pozycja.TerminRealizacji(), default(DateTime?), default(DateTime?)) == DialogResult.OK)
                    {


                        // This loop goes over cells, not rows, so a row with several selected
                        // cells is updated and saved more than once.
                        foreach (DataGridViewCell cell in f_pozycje.SelectedCells)
                        {
                            PozycjaZlecenia pozycja2 = (PozycjaZlecenia)f_pozycje.Rows[cell.RowIndex].Cells[0].Value;


                            pozycja2.TerminPozycji = input.ResultValue;

                            // Pipes in the note are replaced so that " | " only separates the note
                            // from the date. The position's own date gets the "/b" prefix and
                            // "(pozycji)", and the order's date gets "(zlecenia)".
                            f_pozycje.Rows[cell.RowIndex].Cells[Column12.Index].Value = (pozycja2.Info ?? "").Replace("|", " ") + " | " + (pozycja2.TerminPozycji == null ? zlecenie.Termin.DataPL() + " (zlecenia)" : "/b" + pozycja2.TerminPozycji.Value.DataPL() + " (pozycji)");


                            // Only the date field is written, leaving the other fields of the
                            // position untouched.
                            pozycja2.ZapiszTylkoTermin();
                        }

                    }

                }
            }

        }


        private void f_przydzialyTree_MouseMove(object sender, MouseEventArgs e)
        {
            MouseEventArgs ev = (MouseEventArgs)e;
            // Hit-test the pointer position to find the node and column under it.
            TreeListHitInfo hi = f_przydzialyTree.CalcHitInfo(new System.Drawing.Point(ev.X, ev.Y));

            // Highlight state changes only while the pointer is over a column.
            if (hi.Column != null)
            {
                // The previously hot node is redrawn first so that its underline disappears before
                // the state changes.
                f_przydzialyTree.RefreshNode(nodeHandle); // refresh previous row datacell
                f_przydzialyTree.LayoutChanged(); // refresh the grid layout            

                // Only first-column cells whose node carries an allocation become hot, and they
                // get a hand cursor.
                if (hi.Column.AbsoluteIndex == 0 && hi.Node != null && hi.Node.Tag is Przydział)
                {
                    f_przydzialyTree.Cursor = Cursors.Hand;
                    nodeHandle = hi.Node;
                    column = hi.Column;
                }
                else
                {
                    if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt && hi.Column.AbsoluteIndex == 0 && hi.Node != null && hi.Node.Tag is Przydział)
                    {
                        f_przydzialyTree.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        f_przydzialyTree.Cursor = Cursors.Arrow;
                        nodeHandle = null;
                        column = null;

                    }
                }

                // Redraw the newly hot node; when the highlight was cleared, nodeHandle is null
                // here.
                f_przydzialyTree.RefreshNode(nodeHandle);// mark the row as hot
                f_przydzialyTree.LayoutChanged();
            }




            // When the pointer is over no node, the leftover highlight is cleared so that no stale
            // underline remains.
            if (hi.Node == null && nodeHandle != null)
            {
                f_przydzialyTree.RefreshNode(nodeHandle); // refresh previous row datacell
                f_przydzialyTree.LayoutChanged(); // refresh the grid layout
                f_przydzialyTree.Cursor = Cursors.Arrow;
                nodeHandle = null;
                column = null;
            }

        }

        private void f_przydzialyTree_MouseLeave(object sender, EventArgs e)
        {
            // Forces a repaint when the pointer leaves the tree, and ignores any exception it
            // throws.
            try { f_przydzialyTree.LayoutChanged(); } catch { }
        }

        private void f_przydzialyTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Styling applies only to the single cell matching both the stored node and the stored
            // column.
            if (nodeHandle != null && column != null)
            {
                if (nodeHandle == e.Node && column == e.Column)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
                    // A new underlined font is created from the current one on each styling call.
                    e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Underline);
                }
            }
        }

        private void f_przydzialyTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // Any exception from hit-testing, the access checks or opening the preview is
            // swallowed without a message.
            try
            {

                // Double clicks within the leftmost 35 pixels are ignored.
                if (e.Clicks == 2 && e.Location.X > 35)
                {

                    TreeListHitInfo hitInfo = ((TreeList)f_przydzialyTree).CalcHitInfo(e.Location);


                    if (hitInfo.Node != null)
                    {
                        // Only allocation nodes that already have a linked Produkcja open a
                        // preview.
                        if (hitInfo.Node.Tag != null && hitInfo.Node.Tag is Przydział && ((Przydział)hitInfo.Node.Tag).Produkcja != null)
                        {




                            // Brigade leaders are checked against DostepDoWynikowProdukcji for
                            // their own stations. Other roles skip both checks.
                            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista &&
                                 Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)hitInfo.Node.Tag).PozycjaZlecenia.Stanowisko_Id)
                                && Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcji(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoWynikowProdukcji.BrakDostepu)
                            {
                                MessageBox.Show("Brak dostępu do Wyniku produkcji", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;

                            }

                            // For stations that are not the user's own,
                            // DostepDoWynikowProdukcjiInnych decides instead.
                            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista &&
                                !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)hitInfo.Node.Tag).PozycjaZlecenia.Stanowisko_Id)
                                && Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcjiInnych(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoWynikowProdukcji.BrakDostepu)
                            {
                                MessageBox.Show("Brak dostępu do Wyniku produkcji", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;

                            }

                           
                            // The preview is opened by the allocation's Produkcja_Id.
                            F_PodgladProdukcji.PopUp(((Przydział)hitInfo.Node.Tag).Produkcja_Id);

                            return;
                        }
                    }
                }
            }
            catch { }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void f_pomiary_Click(object sender, EventArgs e)
        {

            // Exports measurements for the whole order by its Id, passing an empty string and the
            // owning form.
            R_ZrzutPomiarow.ZrzucPomiaryZlecenia(zlecenie.Id,"",this.FindForm());
        }

        private void f_edytujPozycje_Click(object sender, EventArgs e)
        {

            if (f_pozycje.SelectedCells.Count > 0)
            {
                // The note is edited only for the row of the first selected cell.
                PozycjaZlecenia pozycja = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;

                using (adKontrolki.Okna.adInputTextBox input = new adKontrolki.Okna.adInputTextBox())

                {
                    // The dialog is prefilled with the current note, which may be null.
                    if (input.ShowDialog("Notatka", pozycja.Symbol + " - " + pozycja.Nazwa, pozycja.Info, true, false) == DialogResult.OK)
                    {
                        pozycja.Info = input.ResultValue;



                        // Only the note field is saved, before the grid text is rebuilt.
                        pozycja.ZapiszTylkoInfo();

                        bool CzyTerminowPostepSie = false;

                        // The date suffix is shown only when position dates are enabled, the order
                        // has been saved (Id not 0) and its status is not Tech_POPRAWA.
                        if (Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji && zlecenie.Id != 0 && zlecenie.StatusZlecenia != StatusZlecenia.Tech_POPRAWA)
                        {
                            CzyTerminowPostepSie = true;
                        }

                        // Without the suffix the raw note is shown; with it, the text uses the
                        // same format as the date handler.
                        f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[Column12.Index].Value = !CzyTerminowPostepSie ? (pozycja.Info ?? "") : (pozycja.Info ?? "").Replace("|", " ") + " | " + (pozycja.TerminPozycji == null ? zlecenie.Termin.DataPL() + " (zlecenia)" : "/b" + pozycja.TerminPozycji.Value.DataPL() + " (pozycji)");
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer component container is disposed only on explicit disposal, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
