/*
 * Partial form code for a production order that edits element quantities, lists the documents
 * linked to the order, fills tabs on first use, resizes collapsible groups, and cancels single
 * positions or the whole order. The element, reservation and document grids stay disabled until
 * their tab is first opened, and their Enabled flag doubles as the "already loaded" marker. Every
 * document-grid row keeps its source object in cell 0, which the selection and removal handlers
 * read back by type. Each cancellation path writes to the database, optionally synchronises
 * reservations to the ERP, notifies Sfera, refreshes the form and then sets DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolkiADVv2;
using adLicencja;
using adWspolne;
using DevExpress.XtraGrid.Editors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Nodes;
using NexoSfera;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.SferaSubiekt;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        #region Elementy

        /// <summary>
        /// Keeps the quantity column and the ZlecenieElement in cell 0 in step, then rewrites the
        /// cell as text in the "# ##0.000" format. Writing the cell raises this event again. The
        /// text comparison below stops the loop, because on the second pass the formatted text
        /// already matches. For example, typing "5" sets Ilosc to 5 and the cell to "5.000", with
        /// the decimal separator taken from the current culture.
        /// </summary>
        private void f_elementy_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which holds no element.
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == dataGridViewTextBoxColumn5.Index)
                {
                    decimal ilosc;

                    // NaString turns the cell value into text first, so an empty or unparsable
                    // value goes to the else branch instead of throwing.
                    if (decimal.TryParse(f_elementy.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn5.Index].Value.NaString(), out ilosc))
                    {
                        ((ZlecenieElement)f_elementy.Rows[e.RowIndex].Cells[0].Value).Ilosc = ilosc;
                        if (string.Format("{0:# ##0.000}", ilosc).Trim() != f_elementy.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn5.Index].Value.NaString())
                        {
                            f_elementy.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn5.Index].Value = string.Format("{0:# ##0.000}", ilosc).Trim();
                        }
                    }
                    else
                    {
                        ((ZlecenieElement)f_elementy.Rows[e.RowIndex].Cells[0].Value).Ilosc = 0;
                        // Input that cannot be parsed resets both the entity quantity and the
                        // visible text to zero, so the grid never shows a value the entity does
                        // not hold.
                        f_elementy.Rows[e.RowIndex].Cells[dataGridViewTextBoxColumn5.Index].Value = string.Format("{0:# ##0.000}", 0).Trim();
                    }
                }
            }
        }

        #endregion Elementy

        #region Dokumenty

        /// <summary>
        /// Adds rows to f_dokumenty from up to three sources in one call: an order document entry,
        /// a plain ERP document, and an element tied to a trade-document position. Any argument may
        /// be null and is then skipped. Cell 0 always receives the object itself (or null for a
        /// deleted linked position), and the selection and removal handlers rely on that.
        /// </summary>
        private void WstawDokument(ZlecenieDokument zld, IDokumentERP dok = null, ZlecenieElement powiazanie = null)
        {
            if (zld != null)
            {
                if (zld.DokumentGT != null)
                {
                    // MM rows show "source warehouse -> recipient" and the warehouse date, where
                    // other types show the recipient and the realization term.
                    if (zld.DokumentGT.TypDokumentuGT == TypDokumentuGT.MM)
                    {
                        f_dokumenty.Rows.Add(zld, zld.DokumentGT.DataWyst.HasValue ? zld.DokumentGT.DataWyst.Value.DataPL() : "-", zld.DokumentGT.NrPelny, zld.DokumentGT.NrPelnyOryg, zld.DokumentGT.Wystawil, zld.DokumentGT.OdbiorcaAdresH == null ? "" : zld.DokumentGT.Magazyn.Nazwa + " -> " + zld.DokumentGT.OdbiorcaAdresH.Nazwa, zld.DokumentGT.Kategoria == null ? "" : zld.DokumentGT.Kategoria.Nazwa, zld.DokumentGT.DataMag.HasValue ? zld.DokumentGT.DataMag.Value.DataPL() : "-");
                    }
                    else
                    {
                        f_dokumenty.Rows.Add(zld, zld.DokumentGT.DataWyst.HasValue ? zld.DokumentGT.DataWyst.Value.DataPL() : "-", zld.DokumentGT.NrPelny, zld.DokumentGT.NrPelnyOryg, zld.DokumentGT.Wystawil, zld.DokumentGT.OdbiorcaAdresH == null ? "" : zld.DokumentGT.OdbiorcaAdresH.Nazwa, zld.DokumentGT.Kategoria == null ? "" : zld.DokumentGT.Kategoria.Nazwa, zld.DokumentGT.TerminRealizacji.HasValue ? zld.DokumentGT.TerminRealizacji.Value.DataPL() : "-");

                        // For a ZK, its ZK sub-documents are passed back in as dok. That branch
                        // recurses again, so nested ZK chains appear at any depth, each below its
                        // parent.
                        if (zld.DokumentGT != null && zld.DokumentGT.TypDokumentuGT == TypDokumentuGT.ZK)
                            foreach (var pd in zld.DokumentGT.PodDokumenty.Where(p => p.TypDokumentuGT == TypDokumentuGT.ZK))
                                WstawDokument(null, pd);
                    }
                }
                else
                {
                    // The entry's ERP document is gone. The row still carries zld in cell 0, so
                    // the user can remove it from the list.
                    f_dokumenty.Rows.Add(zld, "(usuniety)", "---", "---", "---", "---", "---", "---");
                }
            }

            if (dok != null)
            {
                f_dokumenty.Rows.Add(dok, dok.DataWyst.HasValue ? dok.DataWyst.Value.DataPL() : "-", dok.NrPelny, dok.NrPelnyOryg, dok.Wystawil, dok.OdbiorcaAdresH == null ? "" : dok.OdbiorcaAdresH.Nazwa, dok.Kategoria == null ? "" : dok.Kategoria.Nazwa, dok.TerminRealizacji.HasValue ? dok.TerminRealizacji.Value.DataPL() : "-");

                if (dok != null && dok.TypDokumentuGT == TypDokumentuGT.ZK)
                    foreach (var pd in dok.PodDokumenty.Where(p => p.TypDokumentuGT == TypDokumentuGT.ZK))
                        WstawDokument(null, pd);
            }

            // The trade document number is shown with "ZK" replaced by "ZK*", followed by the
            // goods name, an optional [delivery code], the quantity and a unit. The unit is Jm
            // when PrzelicznikJm is 1, otherwise JmPrzelicznika.
            if (powiazanie != null && powiazanie.PozycjaDokGT != null && powiazanie.PozycjaDokGT.Handlowy != null)
            {
                f_dokumenty.Rows.Add(powiazanie.PozycjaDokGT.Handlowy, powiazanie.PozycjaDokGT.Handlowy.DataWyst.HasValue ? powiazanie.PozycjaDokGT.Handlowy.DataWyst.Value.DataPL() : "-", powiazanie.PozycjaDokGT.Handlowy.NrPelny.Replace("ZK", "ZK*") + " - " + powiazanie.TowarGT.Nazwa + (powiazanie.KodDostawy == "" ? "" : " [" + powiazanie.KodDostawy + "]") + " " + string.Format("{0:# ##0.000}", powiazanie.Ilosc).Trim() + " " + (powiazanie.TowarGT.PrzelicznikJm == 1 ? powiazanie.TowarGT.Jm : powiazanie.TowarGT.JmPrzelicznika), powiazanie.PozycjaDokGT.Handlowy.NrPelnyOryg, powiazanie.PozycjaDokGT.Handlowy.Wystawil, powiazanie.PozycjaDokGT.Handlowy.OdbiorcaAdresH == null ? "" : powiazanie.PozycjaDokGT.Handlowy.OdbiorcaAdresH.Nazwa, powiazanie.PozycjaDokGT.Handlowy.Kategoria == null ? "" : powiazanie.PozycjaDokGT.Handlowy.Kategoria.Nazwa, powiazanie.PozycjaDokGT.Handlowy.TerminRealizacji.HasValue ? powiazanie.PozycjaDokGT.Handlowy.TerminRealizacji.Value.DataPL() : "-");
            }
            else if (powiazanie != null)
            {
                // The placeholder has null in cell 0, so both type checks in the selection and
                // removal handlers fail and the row can be neither previewed nor removed.
                f_dokumenty.Rows.Add(null, "(usuniety)", "---", "---", "---", "---", "---", "---");
            }
        }

        /// <summary>
        /// Accepts only ZD or ZK documents from the picker and rejects one whose Id is already
        /// among the live entries of the same type. The new entry is added to the order, shown in
        /// the grid, and saved at once only when the order itself already has an Id.
        /// </summary>
        private void f_dodajDokument_Click(object sender, EventArgs e)
        {
            using (adWybierzDokument odp = new adWybierzDokument())
                if (odp.PopUp() == DialogResult.OK)
                {
                    if (odp.Value_Dokument.TypDokumentuGT == TypDokumentuGT.ZD || odp.Value_Dokument.TypDokumentuGT == TypDokumentuGT.ZK)
                    {
                        // Entries marked DoUsuniecia are excluded. A document removed earlier in
                        // this session can therefore be added again, and it becomes a new entry.
                        var zlDoc = zlecenie.Dokumenty[odp.Value_Dokument.TypDokumentuGT].Where(x => x.DoUsuniecia == false);

                        if (zlDoc.Count(d => d.Dokument_Id == odp.Value_Dokument.Id) == 0)
                        {
                            // Id = 0 marks the entry as new. Buffor is left null.
                            ZlecenieDokument zd = new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                DokumentGT = odp.Value_Dokument,
                                Dokument_Id = odp.Value_Dokument.Id,
                                Typ = odp.Value_Dokument.TypDokumentuGT,
                                Zlecenie = this.zlecenie,
                                NrPelny = odp.Value_Dokument.NrPelny.NaString(),
                                NrPelnyOryginalu = odp.Value_Dokument.NrPelnyOryg.NaString(),
                                Buffor = null,
                            };

                            zlecenie.Dokumenty[odp.Value_Dokument.TypDokumentuGT].Add(zd);

                            WstawDokument(zd);

                            // For an order not yet stored (Id 0), nothing is written here. The
                            // entry exists only in zlecenie.Dokumenty.
                            if (zlecenie.Id > 0)
                                zd.Zapisz();
                        }
                        else
                        {
                            MessageBox.Show("Ten dokument jest już na liście", "Dodawanie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Dołączyć można tylko dokumenty ZK i ZD", "Dodawanie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
        }

        /// <summary>
        /// Builds HTML for the document preview, using the Nexo generator or the other one
        /// depending on the ERP kind. The Nexo call also receives the warehouse database. A null
        /// result leaves the previous preview in place.
        /// </summary>
        private void PokazDokument(int id_dok, MSSQL SQL)
        {
            if (Ustawienia.Handler.RodzajERP != RodzajERP.Nexo)
            {
                var adres = adPodgladDokumentu.KodHtml(id_dok, SQL, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                if (adres != null)
                {
                    f_podglad.DocumentText = adres;
                    f_podglad.Show();
                }
            }
            else
            {
                var adres = adPodgladDokumentu.KodHtmlNX(id_dok, SQL, Program.BazaMagazyn, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                if (adres != null)
                {
                    f_podglad.DocumentText = adres;
                    f_podglad.Show();
                }
            }
        }

        /// <summary>
        /// f_dokumenty stays disabled until its tab is first filled, so no preview is opened before
        /// the rows exist.
        /// </summary>
        private void f_dokumentyZK_SelectionChanged(object sender, EventArgs e)
        {
            if (f_dokumenty.Enabled)
                if (f_dokumenty.SelectedRows.Count > 0)
                {
                    // Both checks read cell 0, so placeholder rows holding null open nothing.
                    if (f_dokumenty.SelectedRows[0].Cells[0].Value is ZlecenieDokument)
                        PokazDokument(((ZlecenieDokument)f_dokumenty.SelectedRows[0].Cells[0].Value).Dokument_Id, Program.BazaMagazyn.BazaSQL);

                    // IDokumentERP rows come from sub-documents and from trade documents of linked
                    // positions.
                    if (f_dokumenty.SelectedRows[0].Cells[0].Value is IDokumentERP)
                        PokazDokument(((IDokumentERP)f_dokumenty.SelectedRows[0].Cells[0].Value).Id, Program.BazaMagazyn.BazaSQL);
                }
        }

        /// <summary>
        /// Removes at most one row per click: the first selected ZlecenieDokument row whose removal
        /// the user confirms. Declining moves on to the next selected row. Only the entry's
        /// DoUsuniecia flag changes here, and nothing is written to the database. Rows holding an
        /// IDokumentERP or null are skipped, so they cannot be removed.
        /// </summary>
        private void f_usunDokument_Click(object sender, EventArgs e)
        {
            if (f_dokumenty.SelectedRows.Count > 0)
            {
                for (int i = 0; i < f_dokumenty.SelectedRows.Count; i++)
                {
                    if (f_dokumenty.SelectedRows[i].Cells[0].Value is ZlecenieDokument)
                    {
                        ZlecenieDokument zd = (ZlecenieDokument)f_dokumenty.SelectedRows[i].Cells[0].Value;
                        if (MessageBox.Show("Usunąć dokument: " + (zd.DokumentGT != null ? zd.DokumentGT.NrPelny : "---") + " - z listy dokumentów?", "Usuwanie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            zd.DoUsuniecia = true;
                            // After Remove, SelectedRows no longer matches the loop index, which
                            // is why the loop breaks right after.
                            f_dokumenty.Rows.Remove(f_dokumenty.SelectedRows[i]);
                            break;
                        }
                    }
                }
            }
        }

        #endregion Dokumenty

        /// <summary>
        /// Handles collapsing and expanding a group inside tableLayoutPanel9. A collapsed group
        /// gets a fixed 27-pixel row. An expanded one gets 60 percent if it is in row 0, otherwise
        /// 40 percent.
        /// </summary>
        private void adGrupa4_ZwinietyChanged(object sender, EventArgs e)
        {
            // The sender must be a control placed in tableLayoutPanel9 and must also be an
            // adGrupa, because both casts assume it.
            int row = tableLayoutPanel9.GetRow((Control)sender);

            if (((adGrupa)sender).Zwiniety == true)
            {
                tableLayoutPanel9.RowStyles[row].Height = 27;
                tableLayoutPanel9.RowStyles[row].SizeType = SizeType.Absolute;
            }
            else
            {
                if (row == 0)
                {
                    tableLayoutPanel9.RowStyles[row].Height = 60;
                    tableLayoutPanel9.RowStyles[row].SizeType = SizeType.Percent;
                }
                else
                {
                    tableLayoutPanel9.RowStyles[row].Height = 40;
                    tableLayoutPanel9.RowStyles[row].SizeType = SizeType.Percent;
                }
            }
        }

        /// <summary>
        /// Fills the elements grid once: on the first opening of its tab, or first when "Dodaj towar"
        /// or the Excel dump acts on it.
        /// </summary>
        private void ZaladujElementy()
        {
            if (f_elementy.Enabled == false)
            {
                // Only TowaryDoZamowienia elements go to this grid. Stock sets and products are
                // shown on the reservation tab instead.
                DodajElementy(zlecenie.Elementy.Where(t => t.Rodzaj == RodzajElementu.TowaryDoZamowienia).ToArray());
                f_elementy.Enabled = true;
            }
        }

        /// <summary>
        /// Fills each tab's content the first time that tab is selected, using the grid's Enabled
        /// flag or a node count as the marker. The tab on xtraTabPage4 is reloaded on every visit.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
                ZaladujElementy();

            if (xtraTabControl1.SelectedTabPage == xtraTabPage7 && f_kompletyRezerwacji.Enabled == false)
            {
                DodajKompletyNaRezerwacji(zlecenie.Elementy.Where(t => t.Rodzaj == RodzajElementu.KompletyNaStanie || t.Rodzaj == RodzajElementu.WyrobyNaStanie).ToArray());
                f_kompletyRezerwacji.Enabled = true;
            }

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3 && f_dokumenty.Enabled == false)
            {
                // The call order sets the row order in the grid: ZK, ZD, MM, WZ, then the linked
                // positions.
                DodajDokumenty(zlecenie.Dokumenty[TypDokumentuGT.ZK].ToArray(), null);
                DodajDokumenty(zlecenie.Dokumenty[TypDokumentuGT.ZD].ToArray(), null);
                DodajDokumenty(zlecenie.Dokumenty[TypDokumentuGT.MM].ToArray(), null);
                DodajDokumenty(zlecenie.Dokumenty[TypDokumentuGT.WZ].ToArray(), null);
                DodajDokumenty(null, zlecenie.Elementy.Where(x => x.Rodzaj == RodzajElementu.PodpietaPozycja).ToArray());

                f_dokumenty.Enabled = true;
                // Clearing the selection after enabling stops a row that was selected during
                // filling from staying selected once previews become possible.
                f_dokumenty.ClearSelection();
            }

            // An empty f_zaleznosci tree is the marker that this tab has not been loaded yet.
            // After filling it, the assignment list is loaded and adGrupa5 is collapsed, which
            // also resizes its layout row through adGrupa4_ZwinietyChanged if that handler is
            // attached.
            if (e.Page == xtraTabPage8)
                if (f_zaleznosci.Nodes.Count == 0)
                {
                    PokazZaleznosci();

                    f_przydzialy_ZaladujListe(null, null);

                    adGrupa5.Zwiniety = true;
                }


            if (xtraTabControl1.SelectedTabPage == xtraTabPage4)
            {
                c_Zawieszki1.ZaladujListe(zlecenie);
            }
        }

        #region Anulowanie zleceń i pozycji

        /// <summary>
        /// Cancels the position in the first selected cell's row.
        /// Rozwiazania.Zlecenie_AnulujPozycje is tried first. If it returns true, its outcome is
        /// applied without a confirmation prompt. If it returns false, the user is asked and the
        /// database cancellation runs instead.
        /// </summary>
        private void f_anulujPozycje_Click(object sender, EventArgs e)
        {
            if (f_pozycje.SelectedCells.Count > 0)
            {
                // Cell 0 of f_pozycje holds the PozycjaZlecenia object.
                PozycjaZlecenia pozycja_do_anulowania = (PozycjaZlecenia)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;

                if (pozycja_do_anulowania.Anulowana == false)
                {
                    if (Rozwiazania.Zlecenie_AnulujPozycje(out bool anulowano_zlecenie, out bool anulowano_pozycje, pozycja_do_anulowania))
                    {
                        #region Bez usuwania pozycji - nowy indywidualny sposób anulowania pozycji

                        // The form data and buttons are refreshed before any message, so a
                        // possibly cancelled order is shown in its new state.
                        UstawDaneZlecenia();
                        UstawPrzyciskiITabele();

                        if (anulowano_zlecenie == true)
                        {
                            MessageBox.Show("Zlecenie anulowane", "Zlecenie anulowane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Retry is returned to the code that showed the form, and the form
                            // closes if it was shown modally.
                            DialogResult = DialogResult.Retry;
                        }

                        if (anulowano_pozycje == true)
                        {
                            // The row is coloured pink and the local flag is set, so a second
                            // click on it reaches the "already cancelled" message.
                            f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].DefaultCellStyle.BackColor = Color.Pink;
                            pozycja_do_anulowania.Anulowana = true;

                            if (anulowano_zlecenie == false)
                                MessageBox.Show("Pozycja anulowana", "Pozycja anulowana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        #endregion Bez usuwania pozycji
                    }
                    else
                    {

                            if (MessageBox.Show("Anulować pozycję: " + pozycja_do_anulowania.Symbol + ", " + pozycja_do_anulowania.Nazwa + "?", "Anulowanie pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Passing the position Id cancels just that position.
                                // zlecenieAnulowane reports whether the whole order ended up
                                // cancelled.
                                if (Program.BazaProdukcji.AnulujZlecenie(out bool zlecenieAnulowane, zlecenie.Id, pozycja_do_anulowania.Id, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.WybranyUzytkownikStanowisko[0], Program.BazaMagazyn))
                                {
                                    #region Bez usuwania pozycji - stare rozwiązanie

                                    // Skipped entirely when the reservation kind is Brak. The sets
                                    // flag is true for TylkoKomplety or KompletySurowce. The
                                    // raw-materials flag is true for TylkoSurowce or
                                    // KompletySurowce. The mass-feature Id is passed only when
                                    // ElementyMasowe is on, otherwise 0.
                                    if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != RodzajRezerwacjiZaopatrzenia.Brak)
                                        Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(zlecenie.Id, null, null, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce, true, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);

                                    // Sfera is told about the status change only after the
                                    // database cancellation succeeded.
                                    SferaSubiekt.Sfera.ZmienionoStatusZP(zlecenie.Id);

                                    UstawDaneZlecenia();
                                    UstawPrzyciskiITabele();

                                    if (zlecenieAnulowane == true)
                                    {
                                        MessageBox.Show("Zlecenie anulowane", "Zlecenie anulowane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        DialogResult = DialogResult.Retry;
                                    }

                                    // The row is marked even when the whole order was cancelled.
                                    // Only the "position cancelled" message is suppressed in that
                                    // case.
                                    f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].DefaultCellStyle.BackColor = Color.Pink;
                                    pozycja_do_anulowania.Anulowana = true;
                                    if (zlecenieAnulowane == false)
                                        MessageBox.Show("Pozycja anulowana", "Pozycja anulowana", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    #endregion
                                }
                                else
                                {
                                    // A failed cancellation also returns Retry.
                                    MessageBox.Show("Błąd anulowywania zlecenia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    DialogResult = DialogResult.Retry;
                                }
                            }
                    }
                }
                else
                {
                    MessageBox.Show("Ta pozycja została już anulowana", "Anulowanie pozycji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// An order that is only saved (TylkoZapisane) is deleted outright. Any other order is
        /// cancelled as a whole, followed by the same reservation sync, Sfera notification and
        /// refresh as a position cancellation. After a delete, OK is set whether it succeeded or
        /// not. After a cancellation, Retry is set in every outcome.
        /// </summary>
        private void f_anulujZlecenie_Click(object sender, EventArgs e)
        {
            if (zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane)
            {
                if (MessageBox.Show("Czy chcesz usunąć całkowicie to zlecenie?", "Usuwanie zlecenia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (Zlecenie.Usun(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, zlecenie.Id))
                    {
                        MessageBox.Show("Zlecenie zostało usunięte", "Usuwanie zlecenia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("Błąd usuwania Zlecenia", "Usuwanie zlecenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                if (MessageBox.Show("Czy chcesz anulować całkowicie to zlecenie?", "Anulowanie całego zlecenia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // A null position Id asks for cancellation of the whole order.
                    if (Program.BazaProdukcji.AnulujZlecenie(out bool zlecenieAnulowane, zlecenie.Id, null, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.WybranyUzytkownikStanowisko[0], Program.BazaMagazyn))
                    {
                        #region Bez usuwania pozycji - stare rozwiązanie

                        if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != RodzajRezerwacjiZaopatrzenia.Brak)
                            Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(zlecenie.Id, null, null, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce, Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce, true, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);

                        SferaSubiekt.Sfera.ZmienionoStatusZP(zlecenie.Id);

                        UstawDaneZlecenia();
                        UstawPrzyciskiITabele();

                        // When the order is not cancelled at once, the user is told it is being
                        // withdrawn. Both branches return Retry.
                        if (zlecenieAnulowane == true)
                        {
                            MessageBox.Show("Zlecenie anulowane", "Zlecenie anulowane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.Retry;
                        }
                        else
                        {
                            MessageBox.Show("Zlecenie jest wycofywane", "Zlecenie wycofywane", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.Retry;
                        }

                        #endregion
                    }
                    else
                    {
                        MessageBox.Show("Błąd anulowywania zlecenia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.Retry;
                    }
                }
            }
        }

        #endregion
    }
}
