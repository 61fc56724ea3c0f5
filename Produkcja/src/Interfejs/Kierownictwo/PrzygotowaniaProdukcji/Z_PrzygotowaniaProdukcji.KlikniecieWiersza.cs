/*
 * Handles double-clicks on three grids of assignment rows and colours the cells of the first grid.
 * In every grid, each row's first item holds a Przydział, and each step reads its data from that
 * object. A double-click with Ctrl held on a recognised column opens a preview of the product, the
 * order, the finished production or the underlying ZK document. Any other double-click opens the
 * production-preparation dialog for that assignment, then clears the buffers and reloads the list.
 * Cell styling computes a slice of the row's gradient for each cell once, caches it in rowStyle2
 * by assignment Id and column index, and reuses it on later paints.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adKontrolki.Okna;
using tordeTo.Encje;
using System.Drawing.Drawing2D;
using adWspolne;
using System.Collections;
using DevExpress.XtraGrid.Columns;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class Z_PrzygotowaniaProdukcji : UserControl
    {
        /// <summary>
        /// Double-click handler for the first grid. Unlike the other two grids, it opens the
        /// preparation dialog only when the issuing-to-brigades setting and the row's role allow
        /// it. Any exception is swallowed by the empty catch, so a failed cast or lookup ends the
        /// click silently.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                // A single click does nothing here; only e.Clicks == 2 proceeds.
                if (e.Clicks == 2)
                {
                    // GetRow returns the DataRowView bound to the clicked handle, and ItemArray[0]
                    // of its row is cast to Przydział in every branch below.
                    DataRowView rowView = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    // With Ctrl held, the column decides which preview opens. On a column not
                    // listed below, or on "Na podstawie" with no ZK documents, no branch returns,
                    // and control falls through to the normal preparation dialog.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        
                        if (e.Column.FieldName == "Wyrób gotowy")
                        {
                            // Opens a product preview for the order position's IdTw_Sub, using the
                            // warehouse database both as the SQL source and as the context object.
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.IdTw_Sub,
                                                                   Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                        else if (e.Column.FieldName == "Zlecenie")
                        {
                            // The order preview opens only for the Pracownik, Szef and Kierownik
                            // roles. Any other role gets nothing, but the return below still stops
                            // the fall-through to the preparation dialog.
                            if ((Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik) ||
                                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef) ||
                                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik))
                                Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.F_Zlecenie.PopUp(((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.Zlecenie_Id);
                            return;
                        }
                        else if (e.Column.FieldName == "Produkcja")
                        {
                            // Produkcja is null until the worker finishes the production, so a
                            // preview is only possible once it exists; otherwise an information
                            // box says so.
                            if (((Przydział)rowView.Row.ItemArray[0]).Produkcja != null)
                            {
                                Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(((Przydział)rowView.Row.ItemArray[0]).Produkcja_Id);
                            }
                            else
                            {
                                MessageBox.Show("Produkcja ta jeszcze nie została zakończona przez Pracownika", "Podgląd produkcji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return;
                        }
                        else if (e.Column.FieldName == "Na podstawie")
                        {
                            // z is the order behind the assignment's position, and its Dokumenty
                            // are indexed by document type to reach the ZK documents.
                            var z = ((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.Zlecenie;

                            // Exactly one ZK document opens directly. If its DokumentGT is null,
                            // nothing is shown but the handler still returns.
                            if (z.Dokumenty[TypDokumentuGT.ZK].Count() == 1)
                            {
                                if (z.Dokumenty[TypDokumentuGT.ZK][0].DokumentGT != null)
                                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(z.Dokumenty[TypDokumentuGT.ZK][0].Dokument_Id,
                                        "Podgląd dokumentu", adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt.BazaSQL, (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo
                                            ? Program.BazaMagazyn
                                            : null), null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                            else if (z.Dokumenty[TypDokumentuGT.ZK].Count() > 0)
                            {
                                // With several ZK documents, a list dialog offers those that have
                                // a DokumentGT. Each label is NrPelny, plus the trimmed
                                // NrPelnyOryg in parentheses when that is non-empty: "A/1" with
                                // original "B/7" reads "A/1 (B/7)". The cast to Object makes the
                                // null test a plain reference comparison. The preview opens only
                                // on OK with a selection.
                                using (adInputListBox<Tuple2<String, IDokumentERP>> okno = new adInputListBox<Tuple2<String, IDokumentERP>>())
                                    if (okno.ShowDialog("Wybór dokumentu", "Wybierz dokument:",
                                        z.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Select(d =>
                                            new Tuple2<String, IDokumentERP>(d.DokumentGT.NrPelny + (d.DokumentGT.NrPelnyOryg.Trim() == "" ? "" : " (" + d.DokumentGT.NrPelnyOryg.Trim() + ")"),
                                                d.DokumentGT)).ToArray(), "(wybierz)", null) == DialogResult.OK && (Object)okno.ResultValue != null)
                                        adKontrolkiADVv2.adPodgladDokumentu.PopUp(((IEncja)okno.ResultValue.Item2).Id, "Podgląd dokumentu", adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt.BazaSQL, (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo
                                            ? Program.BazaMagazyn
                                            : null), null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                // Returns whether or not a document was chosen, so cancelling the
                                // list never falls through to the preparation dialog.
                                return;
                            }

                        }
                    }

                    // The conditional operator binds last, so this reads (!WydaniaNaBrygade &&
                    // role == Brygadzista) ? true : WydaniaNaBrygade. When the setting is on,
                    // every row opens. When it is off, only Brygadzista rows open, and any other
                    // role leaves the click with no effect.
                    if (!Ustawienia.Handler.ParametryZaopatrzenie.WydaniaNaBrygade &&
                        ((Przydział)rowView.Row.ItemArray[0]).StanowiskoPracownika.Rola == Rola.Brygadzista ? true : Ustawienia.Handler.ParametryZaopatrzenie.WydaniaNaBrygade)
                    {
                        // The dialog result is not used; the steps after it run whether the dialog
                        // was accepted or cancelled.
                        if (F_PrzygotowanieProdukcji.PopUp(((Przydział)rowView.Row.ItemArray[0]), false) == DialogResult.OK)
                        {
                        }
                        // Buffers are cleared before OdswiezListe, so the list is reloaded after
                        // every dialog, even a cancelled one.
                        buffor.WyczyscBufory(false, false);
                        OdswiezListe();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles double-clicks on the second grid with the same Ctrl-column previews as the first
        /// grid. Without Ctrl, or on an unrecognised column, it opens the preparation dialog for
        /// any row, with no check of role or of the brigade setting.
        /// </summary>
        private void adGridScheme2_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView rowView = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);
                    // The Ctrl branches mirror the first grid's handler step for step, including
                    // the silent return when the single ZK document has no DokumentGT.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        
                        if (e.Column.FieldName == "Wyrób gotowy")
                        {
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.IdTw_Sub,
                                                                   Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                        else if (e.Column.FieldName == "Zlecenie")
                        {
                            if ((Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik) ||
                                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef) ||
                                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik))
                                Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.F_Zlecenie.PopUp(((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.Zlecenie_Id);
                            return;
                        }
                        else if (e.Column.FieldName == "Produkcja")
                        {
                            if (((Przydział)rowView.Row.ItemArray[0]).Produkcja != null)
                            {
                                Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(((Przydział)rowView.Row.ItemArray[0]).Produkcja_Id);
                            }
                            else
                            {
                                MessageBox.Show("Produkcja ta jeszcze nie została zakończona przez Pracownika", "Podgląd produkcji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return;
                        }
                        else if (e.Column.FieldName == "Na podstawie")
                        {
                            var z = ((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.Zlecenie;

                            // One ZK document previews directly; several open a selection list;
                            // none falls through to the preparation dialog below.
                            if (z.Dokumenty[TypDokumentuGT.ZK].Count() == 1)
                            {
                                if (z.Dokumenty[TypDokumentuGT.ZK][0].DokumentGT != null)
                                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(z.Dokumenty[TypDokumentuGT.ZK][0].Dokument_Id,
                                        "Podgląd dokumentu", adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt.BazaSQL, (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo
                                            ? Program.BazaMagazyn
                                            : null), null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                            else if (z.Dokumenty[TypDokumentuGT.ZK].Count() > 0)
                            {
                                using (adInputListBox<Tuple2<String, IDokumentERP>> okno = new adInputListBox<Tuple2<String, IDokumentERP>>())
                                    if (okno.ShowDialog("Wybór dokumentu", "Wybierz dokument:",
                                        z.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Select(d =>
                                            new Tuple2<String, IDokumentERP>(d.DokumentGT.NrPelny + (d.DokumentGT.NrPelnyOryg.Trim() == "" ? "" : " (" + d.DokumentGT.NrPelnyOryg.Trim() + ")"), d.DokumentGT)).ToArray(), "(wybierz)", null) == DialogResult.OK && (Object)okno.ResultValue != null)
                                        adKontrolkiADVv2.adPodgladDokumentu.PopUp(((IEncja)okno.ResultValue.Item2).Id, "Podgląd dokumentu", adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt.BazaSQL, (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo
                                            ? Program.BazaMagazyn
                                            : null), null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                        }
                    }

                    // Reached for every row not handled by a Ctrl preview. The dialog's result is
                    // ignored and the refresh below always runs.
                    if (F_PrzygotowanieProdukcji.PopUp(((Przydział)rowView.Row.ItemArray[0]), false) == DialogResult.OK)
                    {
                    }
                    // Clearing the buffers and reloading the list keeps the grid in step with
                    // whatever the dialog may have changed.
                    buffor.WyczyscBufory(false, false);
                    OdswiezListe();
                }
            }
            catch { }
        }

        /// <summary>
        /// Double-click handler for the third grid. It is identical in behaviour to the second
        /// grid's handler, reading rows from adGridScheme3, with the same swallowed exceptions.
        /// </summary>
        private void adGridScheme3_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView rowView = (DataRowView)adGridScheme3.GridView.GetRow(e.RowHandle);
                    // Ctrl-click previews on the product, order, production and source-document
                    // columns behave exactly as in the other two grids.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        
                        if (e.Column.FieldName == "Wyrób gotowy")
                        {
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.IdTw_Sub,
                                                                   Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                        else if (e.Column.FieldName == "Zlecenie")
                        {
                            if ((Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik) ||
                                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef) ||
                                (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik))
                                Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.F_Zlecenie.PopUp(((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.Zlecenie_Id);
                            return;
                        }
                        else if (e.Column.FieldName == "Produkcja")
                        {
                            if (((Przydział)rowView.Row.ItemArray[0]).Produkcja != null)
                            {
                                Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(((Przydział)rowView.Row.ItemArray[0]).Produkcja_Id);
                            }
                            else
                            {
                                MessageBox.Show("Produkcja ta jeszcze nie została zakończona przez Pracownika", "Podgląd produkcji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return;
                        }
                        else if (e.Column.FieldName == "Na podstawie")
                        {
                            var z = ((Przydział)rowView.Row.ItemArray[0]).PozycjaZlecenia.Zlecenie;

                            // The ZK count chooses the path: one document means a direct preview,
                            // more than one means a selection list, and zero falls through to the
                            // preparation dialog.
                            if (z.Dokumenty[TypDokumentuGT.ZK].Count() == 1)
                            {
                                if (z.Dokumenty[TypDokumentuGT.ZK][0].DokumentGT != null)
                                    adKontrolkiADVv2.adPodgladDokumentu.PopUp(z.Dokumenty[TypDokumentuGT.ZK][0].Dokument_Id,
                                        "Podgląd dokumentu", adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt.BazaSQL, (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo
                                            ? Program.BazaMagazyn
                                            : null), null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                            else if (z.Dokumenty[TypDokumentuGT.ZK].Count() > 0)
                            {
                                using (adInputListBox<Tuple2<String, IDokumentERP>> okno = new adInputListBox<Tuple2<String, IDokumentERP>>())
                                    if (okno.ShowDialog("Wybór dokumentu", "Wybierz dokument:",
                                        z.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Select(d =>
                                            new Tuple2<String, IDokumentERP>(d.DokumentGT.NrPelny + (d.DokumentGT.NrPelnyOryg.Trim() == "" ? "" : " (" + d.DokumentGT.NrPelnyOryg.Trim() + ")"), d.DokumentGT)).ToArray(), "(wybierz)", null) == DialogResult.OK && (Object)okno.ResultValue != null)
                                        adKontrolkiADVv2.adPodgladDokumentu.PopUp(((IEncja)okno.ResultValue.Item2).Id, "Podgląd dokumentu", adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt.BazaSQL, (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo
                                            ? Program.BazaMagazyn
                                            : null), null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                        }
                    }

                    // Without a handled Ctrl preview, the preparation dialog opens for the clicked
                    // assignment, regardless of role or settings.
                    if (F_PrzygotowanieProdukcji.PopUp(((Przydział)rowView.Row.ItemArray[0]), false) == DialogResult.OK)
                    {
                    }
                    // The buffers are cleared and the list is refreshed after the dialog, whatever
                    // its result.
                    buffor.WyczyscBufory(false, false);
                    OdswiezListe();
                }
            }
            catch { }
        }

        /// <summary>
        /// Paints each cell of the first grid. The first paint of a cell computes and caches its
        /// appearance; later paints copy the cached colours. Exceptions are swallowed, so a failure
        /// leaves the grid's default appearance for that cell.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Only non-negative handles are data rows; negative handles, such as group rows,
                // keep their default look.
                if (e.RowHandle >= 0)
                {
                    DataRowView drv = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // The Przydział comes from the value of the grid's first column, and its Id
                    // keys the per-row cache.
                    Przydział p = (Przydział)this.adGridScheme1.GridView.GetRowCellValue(e.RowHandle, this.adGridScheme1.GridView.Columns[0]);

                    // A missing row entry gets a new Hashtable, keyed by the column's
                    // AbsoluteIndex. That index does not change when columns are reordered, while
                    // VisibleIndex does.
                    if (!rowStyle2.ContainsKey(p.Id)) rowStyle2[p.Id] = new Hashtable();

                    // The cell is computed only on its first paint; once cached, the else branch
                    // reuses it and the colours are not recomputed.
                    if (!rowStyle2[p.Id].ContainsKey(e.Column.AbsoluteIndex))
                    {
                        // Brigade-leader rows are plain white when issuing to brigades is off.
                        if (p.StanowiskoPracownika.Rola == Rola.Brygadzista && !Ustawienia.Handler.ParametryZaopatrzenie.WydaniaNaBrygade)
                        {
                            DevExpress.Utils.AppearanceObject ap = new DevExpress.Utils.AppearanceObject();
                            ap.BackColor = System.Drawing.Color.White;
                            ap.BackColor2 = System.Drawing.Color.White;
                            ap.ForeColor = System.Drawing.Color.Black;
                            ap.GradientMode = LinearGradientMode.Horizontal;

                            e.Appearance.BackColor = ap.BackColor;
                            e.Appearance.BackColor2 = ap.BackColor2;
                            e.Appearance.ForeColor = ap.ForeColor;

                            rowStyle2[p.Id].Add(e.Column.AbsoluteIndex, ap);
                        }
                        else
                        {
                            // Any other row takes its base appearance from the assignment, given
                            // the norm resolution and whether production is restricted to released
                            // items only. Its BackColor to BackColor2 pair spans the whole row.
                            DevExpress.Utils.AppearanceObject ap = p.GetAppearance(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, Ustawienia.Handler.ParametryKadr.RodzajProdukcji == UstawieniaProdukcja.ParametryKadr.ProdukjcaUwolniona.TylkoUwolniona);

                            // Each cell takes one slice of the row-wide gradient, so the visible
                            // columns together read as one continuous band. Worked example: R from
                            // 200 to 100 across 5 visible columns gives a step of (100-200)/5 =
                            // -20, so at VisibleIndex 2 this start is 200-40 = 160. Integer
                            // division truncates the step, and the result is clamped to 0..255.
                            int R1 = Math.Max(Math.Min(ap.BackColor.R + (ap.BackColor2.R - ap.BackColor.R) / adGridScheme1.GridView.VisibleColumns.Count * e.Column.VisibleIndex, 255), 0);
                            int G1 = Math.Max(Math.Min(ap.BackColor.G + (ap.BackColor2.G - ap.BackColor.G) / adGridScheme1.GridView.VisibleColumns.Count * e.Column.VisibleIndex, 255), 0);
                            int B1 = Math.Max(Math.Min(ap.BackColor.B + (ap.BackColor2.B - ap.BackColor.B) / adGridScheme1.GridView.VisibleColumns.Count * e.Column.VisibleIndex, 255), 0);

                            // The slice's end colour uses the next visible index. In the same
                            // example, VisibleIndex 2 ends at 200-60 = 140, which matches the
                            // start of the cell to its right.
                            int R2 = Math.Max(Math.Min(ap.BackColor.R + (ap.BackColor2.R - ap.BackColor.R) / adGridScheme1.GridView.VisibleColumns.Count * (e.Column.VisibleIndex + 1), 255), 0);
                            int G2 = Math.Max(Math.Min(ap.BackColor.G + (ap.BackColor2.G - ap.BackColor.G) / adGridScheme1.GridView.VisibleColumns.Count * (e.Column.VisibleIndex + 1), 255), 0);
                            int B2 = Math.Max(Math.Min(ap.BackColor.B + (ap.BackColor2.B - ap.BackColor.B) / adGridScheme1.GridView.VisibleColumns.Count * (e.Column.VisibleIndex + 1), 255), 0);

                            // The computed colours are written both to the cached ap and to the
                            // cell's appearance. This way later paints from the cache show the
                            // same slice.
                            ap.BackColor = System.Drawing.Color.FromArgb(R1, G1, B1);
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(R1, G1, B1);

                            ap.BackColor2 = System.Drawing.Color.FromArgb(R2, G2, B2);
                            e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(R2, G2, B2);

                            // The foreground colour comes unchanged from the assignment's
                            // appearance.
                            e.Appearance.ForeColor = ap.ForeColor;

                            rowStyle2[p.Id].Add(e.Column.AbsoluteIndex, ap);
                        }

                    }
                    else
                    {
                        // On a cached paint, only BackColor, BackColor2 and ForeColor are copied
                        // from the stored appearance.
                        e.Appearance.BackColor = ((DevExpress.Utils.AppearanceObject)rowStyle2[p.Id][e.Column.AbsoluteIndex]).BackColor;
                        e.Appearance.BackColor2 = ((DevExpress.Utils.AppearanceObject)rowStyle2[p.Id][e.Column.AbsoluteIndex]).BackColor2;
                        e.Appearance.ForeColor = ((DevExpress.Utils.AppearanceObject)rowStyle2[p.Id][e.Column.AbsoluteIndex]).ForeColor;
                    }
                }
            }
            catch { }
        }
    }
}
