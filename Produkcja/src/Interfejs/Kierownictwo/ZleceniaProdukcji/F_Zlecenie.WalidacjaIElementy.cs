/*
 * Checks and edits the production order shown in this form: its positions grid (f_pozycje), its
 * ordered-elements grid (f_elementy) and its reservation-sets grid. The validation also exports
 * the elements grid to Excel. Each grid row keeps its entity object in cell 0. Handlers read that
 * entity, change it, and keep zlecenie.Pozycje or zlecenie.Elementy in step with the grid. Items
 * that are already saved are flagged DoUsuniecia instead of being removed, so the save step can
 * delete them. WalidacjaPol reports problems through message boxes and cell ErrorText, and it also
 * writes some grid values and settings-driven corrections back into the positions before they are
 * saved.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolkiADVv2;
using adWspolne;
using Produkcja.Interfejs.Kierownictwo.Asortyment;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        /// <summary>
        /// walidacja danych
        /// </summary>
        bool WalidacjaPol(out bool ok, bool tylkoZapis)
        {
            // ok collects every failure and does not stop at the first one, so the user sees all
            // marked cells at once. The early returns below skip the remaining checks instead.
            ok = true;
            // An empty or whitespace-only number fails here whatever tylkoZapis is set to.
            if (f_numer.Value.Trim().Length == 0)
            {
                MessageBox.Show("Należy uzupełnić numer zlecenia.", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_numer.Error = true;
                ok = false;
            }
            else
                f_numer.Error = false;

            // When tylkoZapis is true, only the order number is checked. The row, element and
            // deadline checks apply only to a full acceptance.
            if (!tylkoZapis)
            {
                if (f_pozycje.Rows.Count == 0)
                {
                    MessageBox.Show("Należy wybrać co najmniej jedną pozycję do produkcji.", "Niepoprawne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ok = false;
                }

                // Answering No returns false straight away, before any row is checked or marked.
                if (f_pozycje.Rows.Count == 1)
                {
                    if (MessageBox.Show("Zlecenie zawiera tylko jedną pozycję. Kontynuować?", "Akceptacja Zlecenia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return false;
                }
            }

            // Walks every grid row. Each cell's ErrorText is set or cleared on every pass, so
            // markers from an earlier attempt do not stay behind.
            if (!tylkoZapis)
                foreach (DataGridViewRow dr in f_pozycje.Rows)
                {
                    PozycjaZlecenia pz = (PozycjaZlecenia)dr.Cells[0].Value;
                    // Validation also copies the checkbox state into the entity. The cast needs
                    // the cell to hold a non-null bool.
                    pz.AutoRodzaj = (bool)dr.Cells[Column17.Index].Value;
                    if (pz.Stanowisko == null)
                    {
                        dr.Cells[Column2.Index].ErrorText = "Nie przydzielono brygady";
                        ok = false;
                    }
                    else
                        dr.Cells[Column2.Index].ErrorText = "";

                    // The norm and time cells are cleared first because only one of the branches
                    // below may set them again.
                    dr.Cells[Column3.Index].ErrorText = "";

                    dr.Cells[Column13.Index].ErrorText = "";

                    // A position without a norm needs either a choice other than the "(wybierz)"
                    // placeholder or a positive manual time (Czas_z_reki).
                    if (pz.NormaProdukcji == null)
                    {

                        if (dr.Cells[Column3.Index].Value.NaString() == "(wybierz)")
                        {
                            dr.Cells[Column3.Index].ErrorText = "Należy wybrać Normę produkcji lub opcję \"z ręki\"";
                            ok = false;
                        }
                        else if (pz.Czas_z_reki <= 0)
                        {
                            dr.Cells[Column13.Index].ErrorText = "Należy podać czas produkcji";
                            ok = false;
                        }
                    }
                    // ok is shared across rows and with the number check. After any earlier
                    // failure, this policy prompt is not shown for later rows. Both No and Cancel
                    // count as a failure.
                    if (ok &&
                        pz.NormaProdukcji == null &&
                        Ustawienia.Handler.ParametryTechnolog.ProdukcjaWedlugNorm == Produkcja.UstawieniaProdukcja.ProdukcjaWedlugNorm.Ostrzegaj)
                    {

                        if (MessageBox.Show("Pozycja: " + pz.Nazwa + " - powinna być produkowana według Normy produkcji. Należy potwierdzić decyzję.", "Pozycja bez Normy produkcji", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            dr.Cells[Column3.Index].ErrorText = "Pozycja powinna być produkowana według Normy produkcji";
                            ok = false;
                        }
                    }
                    // Under the ZabronionaZReki setting, any position with no norm always fails
                    // once ok is still true.
                    if (ok &&
                        pz.NormaProdukcji == null &&
                        Ustawienia.Handler.ParametryTechnolog.ProdukcjaWedlugNorm == Produkcja.UstawieniaProdukcja.ProdukcjaWedlugNorm.ZabronionaZReki)
                    {

                        MessageBox.Show("Pozycja: " + pz.Nazwa + " - musi być produkowana według Normy produkcji.", "Pozycja bez Normy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        dr.Cells[Column3.Index].ErrorText = "Pozycja musi być produkowana według Normy produkcji";
                        ok = false;
                    }
                    // The piecework flag is forced to match the allocation setting: TylkoKolejkowe
                    // clears it and TylkoAkordowe sets it. This happens even when the row fails
                    // other checks.
                    if (pz.DomyslnieAkord && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
                        pz.DomyslnieAkord = false;
                    if (!pz.DomyslnieAkord && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe)
                        pz.DomyslnieAkord = true;

                    // czy wprowadzono zamawianą ilość
                    if (pz.Ilosc_Zlecenia <= 0)
                    {
                        dr.Cells[Column9.Index].ErrorText = "Należy podać zleconą ilość";
                        ok = false;
                    }
                    else
                        dr.Cells[Column9.Index].ErrorText = "";

                    // KodDostawy must be non-null here. A code of 41 or more characters is marked
                    // on the Column15 cell.
                    if (pz.KodDostawy.Length > 40)
                    {
                        dr.Cells[Column15.Index].ErrorText = "Kod dostawy może posiadać maksymalnie 40 znaków";
                        ok = false;
                    }
                    else
                        dr.Cells[Column15.Index].ErrorText = "";


                }
            // Repaints the grid so the ErrorText icons set above become visible.
            f_pozycje.Refresh();

            // Ordered elements are checked only when f_utworzZD is ticked. Rows flagged
            // DoUsuniecia are ignored.
            if (!tylkoZapis && f_utworzZD.Checked)
            {
                // A single element with a quantity of 0 or less aborts the check and switches to
                // the elements tab. New elements start at 0, so each one must be filled in.
                foreach (ZlecenieElement ze in zlecenie.Elementy.Where(x => !x.DoUsuniecia))
                    if (ze.Ilosc <= 0)
                    {
                        MessageBox.Show("Niektóre zamawiane elementy posiadają błędne ilości.", "Błędne ilości elementów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        xtraTabControl1.SelectedTabPage = xtraTabPage2;
                        return false;
                    }
                foreach (ZlecenieElement ze in zlecenie.Elementy.Where(x => !x.DoUsuniecia))
                    if (ze.TowarGT == null || ze.TowarGT.PodstDostawca == null)
                    {
                        // The missing-supplier question is asked at most once. Yes breaks out of
                        // the loop, and any other answer switches to the elements tab and returns
                        // false.
                        if (MessageBox.Show("Niektóre zamawiane elementy nie podsiadają domyślnego dostawcy. Kontynuować?", "Brak dostawcy", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            xtraTabControl1.SelectedTabPage = xtraTabPage2;
                            return false;
                        }
                        else
                            break;
                    }
            }

            // operator zatwierdza bez ustawiania terminu
            if (ok && !tylkoZapis && zlecenie.Id == 0 && !wybranoTermin)
            {
                // Applies only to a new order (Id 0) that has passed all checks and whose deadline
                // flag wybranoTermin is still unset.
                if (MessageBox.Show("Nie zmieniono terminu Zlecenia produkcji. Należy potwierdzić.", "Termin Zlecenia produkcji", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }

            // The early exits return false even while ok may still be true, so callers can get a
            // false return with ok set to true.
            return ok;
        }

        private void f_usun_pozycje_Click(object sender, EventArgs e)
        {
            // sprawdź czy coś zaznaczone
            if (f_pozycje.SelectedCells.Count > 0)
            {
                // The position comes from the row of the first selected cell, and cell 0 of that
                // row holds the entity.
                PozycjaZlecenia pz = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;
                // pytanko
                if (MessageBox.Show("Usunąć pozycję: " + pz.Symbol + ", " + pz.Nazwa + "?", "Usuwanie pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The position is located by reference so it can be removed at its index.
                    for (int i = 0; i < zlecenie.Pozycje.Count; i++)
                        if (zlecenie.Pozycje[i] == pz)
                        {
                            // Child positions of the removed one are moved up to its own parent,
                            // so the parent chain never points at a deleted position.
                            foreach (PozycjaZlecenia pzFor in zlecenie.Pozycje)
                            {
                                if (pzFor.NadPozycjaZlecenia == pz)
                                    pzFor.NadPozycjaZlecenia = pz.NadPozycjaZlecenia;
                            }
                            // A position that was never saved (Id 0) is dropped from the
                            // collection. A saved one stays in the collection, flagged for
                            // deletion.
                            if (pz.Id == 0)
                                zlecenie.Pozycje.RemoveAt(i);
                            else
                                pz.DoUsuniecia = true;
                            break;
                        }
                    // The grid row is removed whether or not the position was found in
                    // zlecenie.Pozycje.
                    f_pozycje.Rows.Remove(f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex]);
                }
            }
        }


        private void f_aktualizacja_Click(object sender, EventArgs e)
        {
            if (f_pozycje.SelectedCells.Count > 0)
            {
                PozycjaZlecenia pz = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;
                // Opens assortment management for the product of the selected position. The grid
                // is refreshed only when that call returns true.
                if (Z_Towary.ZarzadzajAsortymentem(pz.IdTw_Sub, FindForm()))
                {
                    // Both product caches are emptied so the GetTowarGT call below loads fresh
                    // product data.
                    bufforTowary.Clear();
                    // wyczyszczenie wszystkiego
                    buffor.WyczyscBufory(false, false);
                    foreach (DataGridViewRow dgvr in f_pozycje.Rows)
                    {
                        PozycjaZlecenia pzFored = (PozycjaZlecenia)dgvr.Cells[0].Value;
                        // Every row with the same product id is refreshed, not only the selected
                        // one, because a product can appear in several positions.
                        if (pzFored.IdTw_Sub == pz.IdTw_Sub)
                        {
                            pzFored.TowarGT = buffor.GetTowarGT(pz.IdTw_Sub);
                            // Each matching row is redrawn with its own position's data.
                            WstawPozycje(pzFored, false, dgvr);
                        }
                    }
                }
            }
        }

        private void WstawElement(ZlecenieElement ze, int idEdycji = -1)
        {
            // An idEdycji of -1 appends a new row. Any other value is the index of an existing
            // row, which is overwritten in place.
            if (idEdycji == -1)
            {
                // jest towar - wszystko ok
                if (ze.TowarGT != null)
                {
                    f_elementy.Rows.Add(new object[]{
                        ze,
                        ze.TowarGT == null ? "---" : ze.TowarGT.Symbol,
                        ze.TowarGT == null ? "---" : ze.TowarGT.Nazwa,
                        ze.TowarGT != null && ze.TowarGT.GrupaTowaru != null ? ze.TowarGT.GrupaTowaru.Nazwa : "-",
                        string.Format("{0:# ##0.000}", ze.Ilosc).Trim(),
                        ze.TowarGT == null ? "---" : ze.TowarGT.PrzelicznikJm == 1 ? ze.TowarGT.Jm : ze.TowarGT.JmPrzelicznika,
                        ze.TowarGT == null ? "---" : ze.TowarGT.PodstDostawca != null ? ze.TowarGT.PodstDostawca.AdresSiedziby.Nazwa : "(brak)"
                    });
                }
                // nie ma towaru - usunięty
                else
                {
                    f_elementy.Rows.Add(new object[]{
                        ze,
                        "(usunięty)",
                        "---",
                        "---",
                        "---",
                        "---",
                        "---"
                    });
                }
                // Pink marks an element that has no product or no default supplier. These are the
                // same cases WalidacjaPol asks about.
                if (ze.TowarGT == null || ze.TowarGT.PodstDostawca == null)
                    f_elementy.Rows[f_elementy.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Pink;
            }
            else
            {
                // jest towar - wszystko ok
                if (ze.TowarGT != null)
                {
                    // Cell order matches the appended row: entity, symbol, name, group, quantity,
                    // unit, supplier.
                    f_elementy.Rows[idEdycji].Cells[0].Value = ze;
                    f_elementy.Rows[idEdycji].Cells[1].Value = ze.TowarGT == null ? "---" : ze.TowarGT.Symbol;
                    f_elementy.Rows[idEdycji].Cells[2].Value = ze.TowarGT == null ? "---" : ze.TowarGT.Nazwa;
                    f_elementy.Rows[idEdycji].Cells[3].Value = ze.TowarGT != null && ze.TowarGT.GrupaTowaru != null ? ze.TowarGT.GrupaTowaru.Nazwa : "-";
                    f_elementy.Rows[idEdycji].Cells[4].Value = string.Format("{0:# ##0.000}", ze.Ilosc).Trim();
                    f_elementy.Rows[idEdycji].Cells[5].Value = ze.TowarGT == null ? "---" : ze.TowarGT.PrzelicznikJm == 1 ? ze.TowarGT.Jm : ze.TowarGT.JmPrzelicznika;
                    f_elementy.Rows[idEdycji].Cells[6].Value = ze.TowarGT == null ? "---" : ze.TowarGT.PodstDostawca != null ? ze.TowarGT.PodstDostawca.AdresSiedziby.Nazwa : "(brak)";
                }
                // nie ma towaru - usunięty
                else
                {
                    f_elementy.Rows[idEdycji].Cells[0].Value = ze;
                    f_elementy.Rows[idEdycji].Cells[1].Value = "(usunięty)";
                    f_elementy.Rows[idEdycji].Cells[2].Value = "---";
                    f_elementy.Rows[idEdycji].Cells[3].Value = "---";
                    f_elementy.Rows[idEdycji].Cells[4].Value = "---";
                    f_elementy.Rows[idEdycji].Cells[5].Value = "---";
                    f_elementy.Rows[idEdycji].Cells[6].Value = "---";
                }
                // The colour is reset to white here because a reused row may have been pink
                // before.
                if (ze.TowarGT == null || ze.TowarGT.PodstDostawca == null)
                    f_elementy.Rows[idEdycji].DefaultCellStyle.BackColor = Color.Pink;
                else
                    f_elementy.Rows[idEdycji].DefaultCellStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// wstawienie komletu rezerwacji
        /// </summary>
        private void WstawKompletRezerwacji(ZlecenieElement ze)
        {
            // MagazynyKreatora[1] holds warehouse ids for the transfer list. Id 0 is skipped, and
            // warehouses that PobierzMagazyn cannot load are silently left out.
            List<IMagazynERP> magKontrPrzemieszczenia = new List<IMagazynERP>();
            foreach (int magId in zlecenie.MagazynyKreatora[1])
                if (magId != 0)
                {
                    string error;
                    IMagazynERP mag;
                    if (Program.BazaMagazyn.Magazyny.PobierzMagazyn(out mag, out error, magId))
                        magKontrPrzemieszczenia.Add(mag);
                }
            // MagazynyKreatora[0] gives the second list, built by the same rules.
            List<IMagazynERP> magKontr = new List<IMagazynERP>();
            foreach (int magId in zlecenie.MagazynyKreatora[0])
                if (magId != 0)
                {
                    string error;
                    IMagazynERP mag;
                    if (Program.BazaMagazyn.Magazyny.PobierzMagazyn(out mag, out error, magId))
                        magKontr.Add(mag);
                }
            // jest towar - wszystko ok
            if (ze.TowarGT != null)
            {
                // The name carries the delivery code in brackets when one is set. The last column
                // lists the warehouses from MagazynyKreatora[0] when
                // NajwyzszegoPoziomuTylkoAktywne is true, and from MagazynyKreatora[1] otherwise.
                f_kompletyRezerwacji.Rows.Add(new object[]{
                    ze,
                    ze.TowarGT == null ? "---" : ze.TowarGT.Symbol,
                    ze.TowarGT == null ? "---" : ze.TowarGT.Nazwa + (ze.KodDostawy != "" ? " [" + ze.KodDostawy + "]" : ""),
                    ze.TowarGT != null && ze.TowarGT.GrupaTowaru != null ? ze.TowarGT.GrupaTowaru.Nazwa : "-",
                    string.Format("{0:# ##0.000}", ze.Ilosc).Trim(),
                    ze.TowarGT == null ? "---" : ze.TowarGT.PrzelicznikJm == 1 ? ze.TowarGT.Jm : ze.TowarGT.JmPrzelicznika,
                    (ze.TowarGT!=null && ze.TowarGT.NajwyzszegoPoziomuTylkoAktywne == true)
                    ? string.Join(", ", magKontr.Select(m => m.Symbol + " - " + m.Nazwa).ToArray())
                    : string.Join(", ", magKontrPrzemieszczenia.Select(m => m.Symbol + " - " + m.Nazwa).ToArray())
                });
            }
            // nie ma towaru - usunięty
            else
            {
                f_kompletyRezerwacji.Rows.Add(new object[]{
                    ze,
                    "(usunięty)",
                    "---",
                    "---",
                    "---",
                    "---",
                    "---"
                });
            }
        }
        private void f_dodajTowar_Click(object sender, EventArgs e)
        {
            // ZaladujElementy runs before the picker opens, just as it does before the Excel
            // export.
            ZaladujElementy();

            using (adWybierzTowary awt = new adWybierzTowary())
            {
                if (awt.PopUp(RodzajTowaruERP.Dowolny, 0) == System.Windows.Forms.DialogResult.OK)
                {
                    // sprawdź czy nie dodawany jest towar który już znajduje się na liście składników
                    ITowarERP[] it = awt.Value_Towary;
                    foreach (ITowarERP tw in it)
                    {


                        // Only goods, services and sets are accepted. Products of other kinds are
                        // skipped without any message.
                        if (tw.Rodzaj == RodzajTowaruERP.Towar || tw.Rodzaj == RodzajTowaruERP.Usluga || tw.Rodzaj == RodzajTowaruERP.Komplet)
                        {
                            // Duplicates are checked by Towar_Id against elements that are not
                            // flagged for deletion, so a product deleted earlier can be added
                            // again.
                            if (zlecenie.Elementy.Where(x => !x.DoUsuniecia).Where(x => x.Towar_Id == tw.Id).Count() == 0)
                            {
                                // New elements start with an Ilosc of 0. WalidacjaPol later
                                // rejects a quantity of 0 or less when f_utworzZD is ticked.
                                ZlecenieElement ze = new ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0,
                                    TowarGT = tw,
                                    Towar_Id = tw.Id,
                                    Zlecenie = zlecenie,
                                    Ilosc = 0,
                                    Rodzaj = RodzajElementu.TowaryDoZamowienia,
                                    Zrealizowano = 0
                                };
                                // Adding the element to the collection and adding its grid row
                                // happen together, so the two stay aligned.
                                zlecenie.Elementy.Add(ze);
                                WstawElement(ze);
                            }
                            else
                                MessageBox.Show("Element: " + tw.Symbol + ", " + tw.Nazwa + " - jest już na liście elementów.", "Dodawanie elementu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

        }

        private void f_edytujTowar_Click(object sender, EventArgs e)
        {
            if (f_elementy.SelectedRows.Count > 0)
            {
                ZlecenieElement ze = (ZlecenieElement)f_elementy.SelectedRows[0].Cells[0].Value;
                string error;
                // The product is reloaded after the editor closes, whatever happened in the
                // editor, so the row picks up any changes.
                Sfera.EdytujTowar(out error, ze.Towar_Id, this);
                ITowarERP tgt;
                if (Program.BazaMagazyn.Towary.PobierzTowar(out tgt, out error, ze.Towar_Id))
                {
                    ze.TowarGT = tgt;
                    ze.Towar_Id = tgt.Id;
                    // Passes the selected row index, so WstawElement overwrites that row instead
                    // of appending a new one.
                    WstawElement(ze, f_elementy.SelectedRows[0].Index);
                }
            }
        }

        private void f_usunTowar_Click(object sender, EventArgs e)
        {
            if (f_elementy.SelectedRows.Count > 0)
            {
                // The rows are collected first and removed after the loop, because removing rows
                // during the loop would shift SelectedRows under the index.
                List<DataGridViewRow> toRemove = new List<DataGridViewRow>();

                for (int i = 0; i < f_elementy.SelectedRows.Count; i++)
                {
                    ZlecenieElement ze = (ZlecenieElement)f_elementy.SelectedRows[i].Cells[0].Value;
                    if (MessageBox.Show("Usunąć towar: " + (ze.TowarGT != null ? ze.TowarGT.Symbol : "---") + ", " + (ze.TowarGT != null ? ze.TowarGT.Nazwa : "---") + " - z listy potrzebnych elementów?", "Usuwanie elementu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Elements stay in zlecenie.Elementy with DoUsuniecia set, and the
                        // validation and duplicate checks skip them.
                        ze.DoUsuniecia = true;
                        toRemove.Add(f_elementy.SelectedRows[i]);
                    }
                }

                foreach (DataGridViewRow dgvr in toRemove)
                    f_elementy.Rows.Remove(dgvr);
            }
        }

        private void f_zrzutDoExcela_Click(object sender, EventArgs e)
        {
            ZaladujElementy();
            Type waitFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
            try
            {
                // Any wait form that is already visible is closed first. Errors while showing it
                // are ignored so that the export still runs.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                }
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, waitFormType, false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa zrzucanie danych");
            }
            catch
            {
            }
            try
            {
                Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
                var workbook = xlApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
                Microsoft.Office.Interop.Excel.Worksheet workSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.ActiveSheet;
                int iter = 0;
                // Grid column 0 holds the entity, so headers start from grid column 1 and are
                // written to sheet column 1.
                for (int i = 1; i < f_elementy.Columns.Count; i++)
                {
                    workSheet.Cells[1, iter + 1].Font.Bold = true;
                    workSheet.Cells[1, iter + 1].ColumnWidth = 20;
                    workSheet.Cells[1, iter + 1] = f_elementy.Columns[i].HeaderText;
                    iter++;
                }
                // These overrides widen the sheet columns for symbol and name, which the loop
                // above set to 20.
                workSheet.Cells[1, 1].ColumnWidth = 30;
                workSheet.Cells[1, 2].ColumnWidth = 40;
                // Data starts on sheet row 2, under the headers. Grid column j goes to sheet
                // column j, which lines up with the headers because column 0 is skipped.
                for (int i = 0; i < f_elementy.RowCount; i++)
                {
                    for (int j = 1; j < f_elementy.ColumnCount; j++)
                    {
                        // Grid column 4 holds the quantity formatted as text. It is converted back
                        // to a decimal so that Excel stores a number.
                        if (j == 4)
                            workSheet.Cells[i + 2, j] = f_elementy.Rows[i].Cells[j].Value.NaString().NaDecimal();
                        else
                            workSheet.Cells[i + 2, j] = f_elementy.Rows[i].Cells[j].Value.NaString();
                    }
                }
                // Excel is shown to the user, who can then save the sheet. Any failure during the
                // export is swallowed without a message.
                xlApp.Visible = true;

            }
            catch
            {
            }
            // The wait form is closed after the export whether it succeeded or not.
            try
            {
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                }
            }
            catch
            {
            }
        }
    }
}
