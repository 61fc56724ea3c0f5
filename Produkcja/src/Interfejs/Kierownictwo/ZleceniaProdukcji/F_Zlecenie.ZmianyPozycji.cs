/*
 * Partial of the F_Zlecenie form that edits the positions of one production order from the
 * f_pozycje grid and shows their flags and dependencies. The handlers read the PozycjaZlecenia
 * object stored in cell 0 of a selected row, ask the user through dialogs, and save each changed
 * position with Zapisz. The delivery-code, cancellation and flag handlers can act on rows other
 * than the first selected one; the brigade handler acts only on the row of the first selected
 * cell. After a successful delivery-code change, a brigade change or a whole-order cancellation,
 * DialogResult is set to Retry, which closes a form shown with ShowDialog and returns that value
 * to the caller. Flag images are drawn in the allocation grid and explained by tooltips in both
 * trees.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Okna;
using adWspolne;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    { 
        #region Metody

        /// <summary>
        /// Custom draw for the allocation grid's FW column: the row's first item is cast to
        /// Przydział, and when it has a flag, a 14x14 flag bitmap is drawn 2 pixels inside the
        /// cell. Handled is set only after drawing, so rows without a flag get the default drawing.
        /// Any exception, such as a sender that is not a GridView, is swallowed, and that cell
        /// keeps the default drawing.
        /// </summary>
        private void f_przydzialy_view_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    var gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    var rowview = (DataRowView)gridView.GetRow(e.RowHandle);

                    Przydział przydz = (Przydział)rowview.Row.ItemArray[0];
                    if (przydz != null && przydz.FlagaWlasna != null)
                    {
                        e.Graphics.DrawImage(Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false,przydz.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                        e.Handled = true;
                    }
                }

            }
            catch { }
        }

        #endregion
        #region Zdarzenia  
              

        private void f_zmienKod_Click(object sender, EventArgs e)
        {
            // Nothing happens when no cell is selected; the dialog is pre-filled with the delivery
            // code of the first selected cell's row.
            if (f_pozycje.SelectedCells.Count > 0)
            {
                PozycjaZlecenia p = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;
                using (adInputTextBox box = new adInputTextBox())
                    if (box.ShowDialog("Zmiana kodu dostawy", "Nowy kod dostawy", p.KodDostawy, true, false) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The new code goes to the row of every selected cell, so a row with
                        // several selected cells is assigned and saved once for each of those
                        // cells.
                        for (int i = 0; i < f_pozycje.SelectedCells.Count; i++)
                        {
                            PozycjaZlecenia p2 = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[i].RowIndex].Cells[0].Value;
                            // The entered text is trimmed and passed through Dotnij(40) before it
                            // is stored, so each selected position gets the same value.
                            p2.KodDostawy = box.ResultValue.Trim().Dotnij(40);
                            p2.Zapisz(Program.BazaProdukcji);
                        }
                        // The order is refreshed once, after every position has been saved.
                        zlecenie.OdswiezTryb(true);
                        System.Windows.Forms.MessageBox.Show("Kody dostaw zostały zmienione", "Zmiana kodu dostawy", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                       

                        this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                    }
            }
        }
       
        private void xtraTabControl1_Click(object sender, EventArgs e)
        {

        }

        private void f_zmianaBrygady_Click(object sender, EventArgs e)
        {
            // Only the row of the first selected cell is changed; a cancelled position is skipped
            // with no message.
            if (f_pozycje.SelectedCells.Count > 0)
            {
                PozycjaZlecenia p = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;
                if (!p.Anulowana)
                {
                    // The brigade may change only when no allocation of the position has any of
                    // the listed statuses; a position with no allocations passes this check.
                    if (p.Przydziały.Count(q => q.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || q.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || q.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || q.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || q.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || q.StatusPrzydzialu == StatusPrzydzialu.Spauzowane || q.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || q.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || q.StatusPrzydzialu == StatusPrzydzialu.W_tolku || q.StatusPrzydzialu == StatusPrzydzialu.Zakończone || q.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania) == 0)
                    {
                        if (MessageBox.Show("Czy na pewno chcesz zmienić brygadę pozycji: " + p.Wspolrzedne.NaString() + " z towarem: " + p.TowarGT.Symbol + " - " + p.TowarGT.Nazwa + "?", "Zmiana brygady", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            Stanowisko[] ss;
                            // All stations are loaded and then filtered to active ones with the
                            // Brygadzista role, and the dialog lists them sorted by name.
                            Stanowisko.Wczytaj_Wszystkie(out ss, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                            ss = ss.Where(s => s.Aktywne && s.Rola == Rola.Brygadzista).ToArray();
                            using (adInputListBox<Stanowisko> l = new adInputListBox<Stanowisko>())
                                if (l.ShowDialog("Zmiana Brygady", "Wybierz Brygadę:", ss.OrderBy(s => s.Nazwa).ToArray()) == System.Windows.Forms.DialogResult.OK && l.ResultValue != null)
                                {
                                    // The original station and hall are kept only so that the
                                    // service log can record both the old and the new values.
                                    Stanowisko sOryg = p.Stanowisko;
                                    Hala hOryg = p.Hala;
                                    p.Stanowisko = l.ResultValue;
                                    // The hall is not chosen separately; it always follows the
                                    // hall of the chosen brigade station.
                                    p.Hala = l.ResultValue.Hala;

                                    // Zapisz here receives null, unlike the other saves in this
                                    // form, which pass Program.BazaProdukcji; its boolean result
                                    // chooses between the success and error paths.
                                    if (p.Zapisz(null))
                                    {
                                        // Each outcome writes a service log entry whose
                                        // description holds the position's coordinates, the old
                                        // station and hall ids, the new station and hall ids, and
                                        // the current user.
                                        LogSerwisowy log = new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                        log.Id = 0;
                                        log.Data = Program.BazaProdukcji.CzasSerwera();
                                        log.Nazwa = "f_zmianaBrygady_Click";
                                        log.Opis = "Zmiana Brygady na: " + p.Wspolrzedne + "; " + sOryg.Id + "; " + hOryg.Id + "; " + p.Stanowisko.Id + "; " + p.Hala.Id + ", przez: " + Ustawienia.Handler.WybranyUżytkownik;
                                        log.Rodzaj = RodzajLoguSerwisowego.Informacja;
                                        log.Serwisant = null;
                                        log.Status = StatusLoguSerwisowego.Brak;
                                        // On success the log is saved with status Brak before the
                                        // user is told and the form returns Retry.
                                        log.Zapisz(Program.BazaProdukcji);

                                        MessageBox.Show("Brygada została zmieniona", "Zmiana brygady", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                        this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                                    }
                                    else
                                    {
                                        // On a failed save the log uses status DoWyslania instead
                                        // of Brak, and the form's DialogResult is left unchanged.
                                        LogSerwisowy log = new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                                        log.Id = 0;
                                        log.Data = Program.BazaProdukcji.CzasSerwera();
                                        log.Nazwa = "f_zmianaBrygady_Click";
                                        log.Opis = "Błąd zapisu Zmiana Brygady na: " + p.Wspolrzedne + "; " + sOryg.Id + "; " + hOryg.Id + "; " + p.Stanowisko.Id + "; " + p.Hala.Id + ", przez: " + Ustawienia.Handler.WybranyUżytkownik;
                                        log.Rodzaj = RodzajLoguSerwisowego.Informacja;
                                        log.Serwisant = null;
                                        log.Status = StatusLoguSerwisowego.DoWyslania;
                                        log.Zapisz(Program.BazaProdukcji);
                                        MessageBox.Show("Wystąpił błąd podczas zapisu Brygady", "Błąd zmiany brygady", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    }
                                }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Nie można zmienić tej pozycji Brygady ponieważ istnieją do niej Przydziały.", "Zmiana brygady", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                

                
            }
        }

        private void button2_Click(object sender, EventArgs e)
        { 
            
            // The reservation sync and the status-change notice run only when the database reports
            // the order as fully realized; the two message boxes show only the literal result of
            // that check.
            if (Program.BazaProdukcji.CzyZamowienieZrealizowaneCalkowicie(zlecenie.Id)==true)
            {
                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                {
                    // Reservation sync is skipped when the mode is Brak. The first flag is true
                    // for TylkoKomplety or KompletySurowce, and the second is true for
                    // TylkoSurowce or KompletySurowce. For example, KompletySurowce gives true,
                    // true and TylkoSurowce gives false, true. The mass-feature id is 0 unless
                    // ElementyMasowe is on.
                    Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(zlecenie.Id, null, null, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, true, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                }
                // The status-change notice is sent after the reservation sync.
                SferaSubiekt.Sfera.ZmienionoStatusZP(zlecenie.Id);
                MessageBox.Show("True");
            }
            else
            {
                MessageBox.Show("False");
            }

        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Only the position in the first selected cell's row is cancelled; positions already
            // marked cancelled are ignored.
            if (f_pozycje.SelectedCells.Count > 0)
            {
                PozycjaZlecenia p= (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;
                if (!p.Anulowana)
                {
                    if (MessageBox.Show("Anulować pozycję: " + p.Symbol + ", " + p.Nazwa + "?", "Anulowanie pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        bool Anulowano;
                        // AnulujZlecenie cancels the position, and its out flag reports whether
                        // the whole order ended up cancelled as a result.
                        if (Program.BazaProdukcji.AnulujZlecenie(out Anulowano, zlecenie.Id, p.Id, Ustawienia.Handler.WybranyUżytkownik, zlecenie.Stanowisko, Program.BazaMagazyn))
                        {
                            if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                            {
                                // The same mode-to-flags mapping as in button2_Click is used, so
                                // reservations are synced after the cancellation whenever a
                                // reservation mode is set.
                                Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(zlecenie.Id, null, null, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce, true, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                            }
                            SferaSubiekt.Sfera.ZmienionoStatusZP(zlecenie.Id);

                            // The order data, buttons and tables are rebuilt before the row is
                            // coloured.
                            UstawDaneZlecenia();
                            UstawPrzyciskiITabele();
                            // When the whole order was cancelled, the user is told and the form is
                            // marked Retry. The row is still coloured and the position flagged,
                            // but no position-level message is shown.
                            if (Anulowano)
                            {
                                System.Windows.Forms.MessageBox.Show("Zlecenie anulowane", "Zlecenie anulowane", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                            }
                                
                            // The row is found again through SelectedCells[0] after the refresh
                            // calls above, so this step needs a cell to still be selected at this
                            // point.
                            f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].DefaultCellStyle.BackColor = Color.Pink;
                            // The in-memory position is marked cancelled so that later clicks on
                            // it skip it without another database call.
                            p.Anulowana = true;

                            if (!Anulowano)
                                System.Windows.Forms.MessageBox.Show("Pozycja anulowana", "Pozycja anulowana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Błąd anulowywania zlecenia", "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            // A failed cancellation also sets Retry, so the caller reloads even
                            // though nothing was changed.
                            this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                        }

                    }
                }
            }
        }

        private void f_zmianaFlagi_Click(object sender, EventArgs e)
        {
            if (f_pozycje.SelectedCells.Count > 0)
            {
                // Each entry pairs a grid row with its position; the Count check keeps one entry
                // per row even when several cells in that row are selected.
                List<Tuple2<DataGridViewRow, PozycjaZlecenia>> listaWierszy = new List<Tuple2<DataGridViewRow, PozycjaZlecenia>>();
                foreach (DataGridViewCell item in f_pozycje.SelectedCells)
                {
                    if (listaWierszy.Count(p => p.Item1 == item.OwningRow) == 0) listaWierszy.Add(new Tuple2<DataGridViewRow, PozycjaZlecenia>(item.OwningRow, (PozycjaZlecenia)item.OwningRow.Cells[0].Value));
                }
                bool c = false;
                // Fixed-point expansion: each pass scans every row not yet listed and adds the
                // ones that depend on a listed position, and the loop repeats until a pass adds
                // nothing. Each repeating pass adds at least one row, so there are at most the
                // number of rows plus one passes. For example, with A selected, B child of A and C
                // child of B, B is added in the first pass and C in the same or the next pass,
                // depending on row order.
                do
                {
                    c = false;
                    foreach (DataGridViewRow item in f_pozycje.Rows)
                    {
                        if (!listaWierszy.Select(p => p.Item1).Contains(item))
                        {
                            PozycjaZlecenia poz = (PozycjaZlecenia)item.Cells[0].Value;
                            // When any position in the order has a parent id, dependency means
                            // parent-child: a row joins when its parent is listed, matched either
                            // by object reference or by Id.
                            if (zlecenie.Pozycje.Any(q => q.NadPozycjaZlecenia_Id != 0))
                            {
                                if (listaWierszy.Select(p => p.Item2).Count(p => p == ((PozycjaZlecenia)item.Cells[0].Value).NadPozycjaZlecenia) > 0 || listaWierszy.Select(p => p.Item2).Count(p => p.Id == ((PozycjaZlecenia)item.Cells[0].Value).NadPozycjaZlecenia_Id) > 0)
                                {
                                    listaWierszy.Add(new Tuple2<DataGridViewRow, PozycjaZlecenia>(item, (PozycjaZlecenia)item.Cells[0].Value));
                                    c = true;
                                }
                            }
                            else
                            {
                                // Without parent ids, a row joins when some listed position with
                                // the same delivery code has a cached product whose components for
                                // that position's production norm include the row's product id.
                                // Listed positions with no entry in bufforTowary are passed over.
                                if (listaWierszy.Select(p => p.Item2).Where(p => p.KodDostawy == poz.KodDostawy && bufforTowary[p.IdTw_Sub] != null && bufforTowary[p.IdTw_Sub].Skladniki(p.NormaProdukcji, buffor).Count(s => s.SkladnikKompletu_Id == poz.IdTw_Sub) > 0).Count() > 0)
                                {
                                    listaWierszy.Add(new Tuple2<DataGridViewRow, PozycjaZlecenia>(item, (PozycjaZlecenia)item.Cells[0].Value));
                                    c = true;
                                }
                            }
                        }
                    }
                }
                while (c);

                if (listaWierszy.Count() > 0)
                {
                    using (F_UstawFlage wybierz = new F_UstawFlage())
                    {
                        // Only the rows returned in the dialog's Result are redrawn, using
                        // brakFlagi when the position has no flag and otherwise the flag's bitmap.
                        if (wybierz.PopUp(listaWierszy.ToArray()) == System.Windows.Forms.DialogResult.OK && wybierz.Result != null)
                        {
                            foreach (Tuple2<DataGridViewRow, PozycjaZlecenia> item in wybierz.Result)
                            {
                                if (item.Item2.FlagaWlasna == null)
                                    item.Item1.Cells[Column16.Index].Value = Properties.Resources.brakFlagi;
                                else
                                    item.Item1.Cells[Column16.Index].Value = Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(item.Item2.FlagaWlasna);
                            }
                            // The dependency tree is cleared after the flag change, so it no
                            // longer shows flags from before the change.
                            f_zaleznosci.Nodes.Clear();
                        }
                    }
                }
            }
        }

        private void f_pozycje_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void f_pozycje_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click opens the flag dialog only when the flag button is visible and
            // enabled, the click is on a data row of Column16 (header clicks have row index -1),
            // and that column is editable.
            if (f_zmianaFlagi.Visible && f_zmianaFlagi.Enabled)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == Column16.Index && !Column16.ReadOnly)
                {
                    f_zmianaFlagi_Click(null, null);
                }
            }
        }

        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                // In the dependency tree, the state image index 0, 1 or 2 picks one of three
                // explanations, and other indices get no tooltip.
                if (e.SelectedControl == f_zaleznosci)
                {
                    DevExpress.XtraTreeList.TreeListHitInfo hitInfo = f_zaleznosci.CalcHitInfo(e.ControlMousePosition);
                    if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage)
                    {
                        if (hitInfo.Node.StateImageIndex == 0)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.Node, "Przydział może już zostać rozpoczęty przez Pracownika");
                        }
                        if (hitInfo.Node.StateImageIndex == 1)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.Node, "Przydział ten oczekuje na inne zależne przydziały, które są już gotowe ale nie zaakceptowane");
                        }
                        if (hitInfo.Node.StateImageIndex == 2)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.Node, "Przydział ten oczekuje na inne zależne przydziały, które są w produkcji");
                        }
                    }
                    // A select image other than index 0 on a node tagged with a flagged position
                    // shows the flag's description followed by the position's flag note.
                    if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.SelectImage)
                    {
                        if (hitInfo.Node.SelectImageIndex != 0)
                        {
                            if (hitInfo.Node.Tag is PozycjaZlecenia && ((PozycjaZlecenia)hitInfo.Node.Tag).FlagaWlasna != null)
                            {
                                e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.Node, ((PozycjaZlecenia)hitInfo.Node.Tag).FlagaWlasna.Opis + ": " + ((PozycjaZlecenia)hitInfo.Node.Tag).FlagaWlasnaUwaga);
                            }
                        }
                    }
                }
                // The allocation tree uses the same flag tooltip, but its nodes carry Przydział
                // objects, and no state-image tooltips are shown there.
                if (e.SelectedControl == f_przydzialyTree)
                {
                    var hitInfo = f_przydzialyTree.CalcHitInfo(e.ControlMousePosition);
                    if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.SelectImage)
                    {
                        if (hitInfo.Node.SelectImageIndex != 0)
                        {
                            if (hitInfo.Node.Tag is Przydział && ((Przydział)hitInfo.Node.Tag).FlagaWlasna != null)
                            {
                                e.Info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.Node, ((Przydział)hitInfo.Node.Tag).FlagaWlasna.Opis + ": " + ((Przydział)hitInfo.Node.Tag).FlagaWlasnaUwaga);
                            }
                        }
                    }
                }
            }
            catch { }
        }
    #endregion
    }
}
