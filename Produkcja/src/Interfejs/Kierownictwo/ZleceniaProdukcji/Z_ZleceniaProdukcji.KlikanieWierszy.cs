/*
 * Handles double-clicks on rows of the two production-order grids. A plain double-click opens the
 * order editor for the Zlecenie stored in the row's first item, and if the editor returns OK the
 * order list is reloaded. Holding Ctrl while double-clicking the "Na podstawie" or "Dokumenty"
 * cell previews a related ERP document instead. A single match opens directly, and several matches
 * are first offered in a picker dialog. Both handlers follow the same flow and pass the same
 * preview parameters, and any exception inside them is swallowed, so a failed lookup leaves the
 * screen as it was.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MontazystaZalneTec;
using adKontrolki;
using adKontrolki.GridScheme;
using adBazaProdukcja.Encje;
using adWspolne;
using Produkcja.Interfejs.Kontrolki;
using adKontrolkiADVv2;
using System.Data.SqlClient;
using InsERT;
using System.Security;
using System.Security.Cryptography;
using adKontrolki.Okna;
using DevExpress.XtraReports.UI;
using Produkcja.IndywidualneRozwiazania.Cyvavo;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class Z_ZleceniaProdukcji : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Reacts to cell clicks in the first grid, but only when e.Clicks is 2; single clicks pass
        /// through without effect.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    // The grid row is a DataRowView whose first item holds the Zlecenie entity
                    // itself, not just its key. Both the Ctrl shortcuts and the editor call below
                    // depend on that layout.
                    var rowView = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // With Ctrl held, the clicked column decides between document preview and the
                    // editor. Ctrl on any other column, or a preview branch that finds no
                    // documents, falls through to the editor call at the end.
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        var zlecenie = (Zlecenie)rowView.Row.ItemArray[0];

                        if (e.Column.FieldName == "Na podstawie")
                        {
                            // Dokumenty is indexed by document type, and only ZK entries count
                            // here. With exactly one entry, it is previewed and the method returns
                            // without opening the editor, even when no preview is shown.
                            if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Count() == 1)
                            {
                                // The preview gets its id from Dokument_Id, and only when
                                // DokumentGT was resolved. The warehouse database is passed only
                                // when the ERP kind is Nexo, otherwise null. Document translation
                                // and data source come from the file-library settings of the
                                // global handler.
                                if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].DokumentGT != null)
                                    adPodgladDokumentu.PopUp(zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].Dokument_Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                            else if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Count() > 0)
                            {
                                // With several ZK entries, only those with a resolved DokumentGT
                                // are offered. Each label is NrPelny followed by the trimmed
                                // NrPelnyOryg in parentheses when that is not blank, so "ZK 5"
                                // with original "A12" reads "ZK 5 (A12)". The id of the chosen
                                // document is cast to int for the preview.
                                using (var f = new adInputListBox<Tuple2<string, tordeTo.Encje.IDokumentERP>>())
                                {
                                    if (f.ShowDialog("Wybór dokumentu", "Wybierz dokument:", zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Select(d => new Tuple2<string, tordeTo.Encje.IDokumentERP>(d.DokumentGT.NrPelny + (d.DokumentGT.NrPelnyOryg.Trim() == "" ? "" : " (" + d.DokumentGT.NrPelnyOryg.Trim() + ")"), d.DokumentGT)).ToArray(), "(wybierz)", null) == DialogResult.OK)
                                        if (f.ResultValue != null)
                                            adPodgladDokumentu.PopUp((int)f.ResultValue.Item2.Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    // Returning here means cancelling the picker, or choosing
                                    // nothing, never falls through to the order editor.
                                    return;
                                }
                            }
                        }

                        if (e.Column.FieldName == "Dokumenty")
                        {
                            // Takes the PozycjaDokGT_Id of the order's basic-product elements
                            // (RodzajElementu_ProduktPodstawowy) and loads the matching
                            // logistics-order positions into p.
                            CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] p, zlecenie.Elementy.Where(q => q.Rodzaj == adBazaProdukcja.Encje.ZlecenieElement.RodzajElementu_ProduktPodstawowy).Select(q => q.PozycjaDokGT_Id).ToArray());

                            // Union merges the customer-order ids and logistics-order ids taken
                            // from those positions and drops duplicates, so a document referenced
                            // by several positions is loaded once. Ids that could not be found are
                            // reported through nieodnalezione, which this branch does not read.
                            Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out tordeTo.Encje.IDokumentERP[] d, p.Select(q => q.ZamowienieOdKlientaId).Union(p.Select(a => a.ZlecenieLogistyczneId)).ToArray(), out string nieodnalezione);

                            // One found document is previewed directly when it is not null.
                            // Several documents go through the same picker and label format as the
                            // "Na podstawie" branch. An empty result falls through to the editor.
                            if (d.Count() == 1)
                            {
                                if (d[0] != null)
                                    adPodgladDokumentu.PopUp(d[0].Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                            else if (d.Count() > 0)
                            {
                                using (var f = new adInputListBox<Tuple2<string, tordeTo.Encje.IDokumentERP>>())
                                {
                                    if (f.ShowDialog("Wybór dokumentu", "Wybierz dokument:", d.Select(dok => new Tuple2<string, tordeTo.Encje.IDokumentERP>(dok.NrPelny + (dok.NrPelnyOryg.Trim() == "" ? "" : " (" + dok.NrPelnyOryg.Trim() + ")"), dok)).ToArray(), "(wybierz)", null) == DialogResult.OK)
                                        if (f.ResultValue != null)
                                            adPodgladDokumentu.PopUp((int)f.ResultValue.Item2.Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    return;
                                }
                            }
                        }
                    }

                    // This is the default double-click action: the editor is opened by the order
                    // Id read again from the row's first item.
                    if (F_Zlecenie.PopUp((((Zlecenie)rowView.Row.ItemArray[0]).Id)) == DialogResult.OK)
                    {
                        // Flags the schedule tab to reload itself before this list is refreshed.
                        // This keeps it in step with whatever the editor changed.
                        Program.Kierownictwo_Glowne.z_Harmonogram301.WymusOdswiezenie = true;
                        ZleceniaProdukcji_OdswiezListe();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles cell clicks in the second grid, with the same row layout (Zlecenie in the first
        /// item) and the same Ctrl shortcuts as the first grid's handler.
        /// </summary>
        private void adGridScheme2_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    var rowView = (System.Data.DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);

                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        var zlecenie = (Zlecenie)rowView.Row.ItemArray[0];

                        if (e.Column.FieldName == "Na podstawie")
                        {
                            if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Count() == 1)
                            {
                                if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].DokumentGT != null)
                                    adPodgladDokumentu.PopUp(zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK][0].Dokument_Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                            else if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Count() > 0)
                            {
                                using (var f = new adInputListBox<Tuple2<string, tordeTo.Encje.IDokumentERP>>())
                                {
                                    if (f.ShowDialog("Wybór dokumentu", "Wybierz dokument:", zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Select(d => new Tuple2<string, tordeTo.Encje.IDokumentERP>(d.DokumentGT.NrPelny + (d.DokumentGT.NrPelnyOryg.Trim() == "" ? "" : " (" + d.DokumentGT.NrPelnyOryg.Trim() + ")"), d.DokumentGT)).ToArray(), "(wybierz)", null) == DialogResult.OK)
                                        if (f.ResultValue != null)
                                            adPodgladDokumentu.PopUp((int)f.ResultValue.Item2.Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    return;
                                }
                            }
                        }

                        if (e.Column.FieldName == "Dokumenty")
                        {
                            // Document lookup works as in the first grid: basic-product position
                            // ids lead to logistics-order positions, whose customer-order and
                            // logistics-order ids are merged without duplicates.
                            CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] p, zlecenie.Elementy.Where(q => q.Rodzaj == adBazaProdukcja.Encje.ZlecenieElement.RodzajElementu_ProduktPodstawowy).Select(q => q.PozycjaDokGT_Id).ToArray());

                            Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out tordeTo.Encje.IDokumentERP[] d, p.Select(q => q.ZamowienieOdKlientaId).Union(p.Select(a => a.ZlecenieLogistyczneId)).ToArray(), out string nieodnalezione);

                            // A single found document is previewed at once, and several are
                            // offered in the picker. When nothing is found, the code falls through
                            // to the editor.
                            if (d.Count() == 1)
                            {
                                adPodgladDokumentu.PopUp(d[0].Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                return;
                            }
                            else if (d.Count() > 0)
                            {
                                using (var f = new adInputListBox<Tuple2<string, tordeTo.Encje.IDokumentERP>>())
                                {
                                    if (f.ShowDialog("Wybór dokumentu", "Wybierz dokument:", d.Select(dok => new Tuple2<string, tordeTo.Encje.IDokumentERP>(dok.NrPelny + (dok.NrPelnyOryg.Trim() == "" ? "" : " (" + dok.NrPelnyOryg.Trim() + ")"), dok)).ToArray(), "(wybierz)", null) == DialogResult.OK)
                                        if (f.ResultValue != null)
                                            adPodgladDokumentu.PopUp((int)f.ResultValue.Item2.Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    return;
                                }
                            }
                        }
                    }

                    // After the editor returns OK, only this list is reloaded; the schedule tab's
                    // refresh flag is not set in this handler.
                    if (F_Zlecenie.PopUp((((Zlecenie)rowView.Row.ItemArray[0]).Id)) == DialogResult.OK)
                    {
                        ZleceniaProdukcji_OdswiezListe();
                    }
                }
            }
            catch
            {

            }
        }

    }
}
