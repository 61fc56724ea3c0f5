/*
 * Shows production results in a tabbed user control with four tabs: results awaiting acceptance,
 * accepted results, a damaged-elements list and pallets. Przygotuj builds a _Buffor from the
 * program databases, hides tabs and buttons according to the licence and settings, prepares the
 * pallets control and loads the visible tab. Switching tabs and closing the production preview
 * with OK both go through OdswiezListe, which reloads only the selected tab. Double-clicking a
 * grid row opens the production preview. With Ctrl held, certain columns open the finished good,
 * the production order, the customer order or warehouse documents instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using Encje = adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Okna;
using DevExpress.Utils;
using NexoSfera;
using adKontrolki.GridScheme;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Produkcja.Interfejs.Kierownictwo.Pracownicy;
using System.Collections.Concurrent;
using ProdukcjaNX;
using adKontrolkiADVv2;
using DevExpress.Spreadsheet;
using DevExpress.XtraCharts;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class Z_AkceptacjaProdukcji : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Recreated on every call to WynikiProdukcji_Przygotuj from Program.BazaProdukcji,
        /// Program.BazaMagazyn and Program.BazaKadry.
        /// </summary>
        _Buffor buffor;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private DevExpress.XtraEditors.SimpleButton f_pokaz;
        private adKontrolki.adGrupa groupControl9;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private Z_WykazElementowUszkodzonych z_WykazElementowUszkodzonych1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_koryguj;
        private DevExpress.XtraEditors.SimpleButton f_pokaz2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private Z_Palety z_Palety1;

        private bool _trybNavireo = false;
        /// <summary>
        /// Setting true hides tableLayoutPanel14, collapses its row in tableLayoutPanel13 and
        /// removes the group caption. Setting false afterwards only changes the flag and leaves the
        /// hidden layout as it is.
        /// </summary>
        public bool _TrybNavireo { get{return _trybNavireo;}
        set 
        {
            if (value)
            {
                tableLayoutPanel14.Visible = false;
                // A height of 0 removes the space the hidden panel occupied. This assumes
                // tableLayoutPanel13 has at least two row styles.
                tableLayoutPanel13.RowStyles[1].Height = 0f;
                this.groupControl9.ShowCaption = false;
            }
            _trybNavireo = value;
        } }

        public string Caption
        {
            get { return "Wyniki produkcji"; }
        }

        /// <summary>
        /// WynikiProdukcji_Przygotuj already calls z_Palety1.Palety_Przygotuj, so one Przygotuj
        /// call prepares the pallets control twice: first inside that method and again here.
        /// </summary>
        public void Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            WynikiProdukcji_Przygotuj(rola, moduly);
            z_Palety1.Palety_Przygotuj(rola, moduly);
        }

        public Z_AkceptacjaProdukcji()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the control is used, because it creates buffor and performs the first
        /// list load. Tab visibility is settled before OdswiezListe, so the initial load matches
        /// the pages the user can actually see.
        /// </summary>
        public void WynikiProdukcji_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // The damaged-elements tab is removed when the licence kind is MontazystaGT or when
            // the ElementyResztkowe setting is off. Setting both PageVisible and PageEnabled stops
            // it from being shown or selected.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.MontazystaGT || !Ustawienia.Handler.ParametryOgolne.ElementyResztkowe)
            {
                xtraTabPage3.PageVisible = false;
                xtraTabPage3.PageEnabled = false;
            }

            // The correction button is only ever switched on here, never off. With KorygowanieWP
            // set to Brak, its visibility is whatever the designer gave it.
            if (Ustawienia.Handler.ParametryOgolne.KorygowanieWP != KorygowanieWP.Brak) f_koryguj.Visible = true;

            // The pallets tab stays only when at least one of the two pallet-production flags is
            // set.
            if (!Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa && !Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) 
            { xtraTabPage4.PageEnabled = false; xtraTabPage4.PageVisible = false; }

            z_Palety1.Palety_Przygotuj(rola, moduly);
            
            // The pallets tab caption comes from settings, so its visible name can differ per
            // installation.
            xtraTabPage4.Text = Ustawienia.Handler.ParametryMontazysta.nazwenictwo7Palety;

            OdswiezListe();
        }

        /// <summary>
        /// Loads data for the selected tab only, passing null sender and arguments to the load
        /// handlers. The first two tabs are matched by caption text and the last two by object
        /// reference. For example, with the "Zaakceptowane" page selected, only
        /// adGridScheme2_ZaladujListe runs. If the selection is null, nothing is loaded.
        /// </summary>
        private void OdswiezListe()
        {
            // The caption must equal "Do akceptacji" exactly; a renamed page would no longer be
            // loaded here.
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage.Text == "Do akceptacji")
            {
                this.adGridScheme1_ZaladujListe(null, null);
            }
            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage.Text == "Zaakceptowane")
            {
                this.adGridScheme2_ZaladujListe(null, null);
            }
            if (xtraTabControl2.SelectedTabPage == xtraTabPage3)
            {
                z_WykazElementowUszkodzonych1.Ustaw();
            }
            if (xtraTabControl2.SelectedTabPage == xtraTabPage4)
            {
                z_Palety1.f_palety_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Changing tabs always reloads the newly selected tab, so each tab shows fresh data when
        /// opened.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
        }

        private void adGridScheme2_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
        }

        /// <summary>
        /// Acts only while the "Do akceptacji" tab is selected; on any other tab the click does
        /// nothing.
        /// </summary>
        [ProdukcjaNV(Name = "Podgląd wyniku produkcji", ShortName = "Podgląd WP", IconName = "rozbij_bloczek")]
        private void f_pokaz_Click(object sender, EventArgs e)
        {

            if (xtraTabControl2.SelectedTabPage != null && xtraTabControl2.SelectedTabPage.Text == "Do akceptacji")
            {
                try
                {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0)
                    {
                        // Takes only the first entry of the selection. Item 0 of the underlying
                        // DataRow holds the Produkcja entity, and its Id is passed to the preview.
                        System.Data.DataRowView rv = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                        // An OK result from the preview reloads the current tab, so any change
                        // made in the preview appears in the grid.
                        if (F_PodgladProdukcji.PopUp(((Encje.Produkcja)rv.Row.ItemArray[0]).Id) == DialogResult.OK)
                        {
                            OdswiezListe();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void adGridScheme1_Load(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel14_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel14_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reacts only to double clicks on the awaiting-acceptance grid. Without Ctrl, or with Ctrl
        /// on a column not listed below, it opens the production preview for the row. Item 0 of the
        /// row holds the Produkcja entity.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    adBazaProdukcja.Encje.Produkcja stan = (adBazaProdukcja.Encje.Produkcja)(dr.Row.ItemArray[0]);
                    // The bitwise test still counts Ctrl when other modifiers, such as Shift, are
                    // held at the same time.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Wyrób gotowy")
                        {
                            // Opens the goods preview for the finished product by its Id_tw, using
                            // the warehouse database.
                            adPodgladTowaru.PopUp(stan.Id_tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                        if (e.Column.FieldName == "Zlecenie")
                        {
                            // Opens the production order the row's allocation belongs to.
                            F_Zlecenie.PopUp(stan.Przydzial.PozycjaZlecenia.Zlecenie_Id);
                            return;
                        }
                        else if (e.Column.FieldName == "Zamówienie")
                        {
                            // Prefers the single commercial document linked to the order position.
                            // Only when that link or its document is missing does it collect every
                            // ZK document attached to the production order.
                            List<IDokumentERP> zamowienie_lw = new List<IDokumentERP>();
                            if (stan.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null && stan.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy != null)
                                zamowienie_lw.Add(stan.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy);
                            else
                                zamowienie_lw.AddRange(stan.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.DokumentGT));
                            

                            // Null entries are ignored when counting. With no non-null document
                            // nothing opens, but the return below still skips the production
                            // preview.
                            if (zamowienie_lw.Any(x => x != null))
                            {
                                // Exactly one document opens straight away. Two or more lead to a
                                // pick list.
                                if (zamowienie_lw.Count(x => x != null) == 1)
                                    adPodgladDokumentu.PopUp(zamowienie_lw.First(x => x != null).Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null,Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                else
                                {
                                    using (adInputListBox<Tuple2<string, IDokumentERP>> f = new adInputListBox<Tuple2<string, IDokumentERP>>())
                                    {
                                        // Each list entry is labelled with NrPelny, followed by
                                        // NrPelnyOryg in parentheses when it is not blank. For
                                        // example, number "A" with original "B" shows as "A (B)".
                                        // The preview opens only if the user confirms a choice.
                                        if (f.ShowDialog(
                                                "Wybór dokumentu",
                                                "Wybierz dokument:",
                                                zamowienie_lw.Where(d => d != null).Select(d => new Tuple2<string, IDokumentERP>(d.NrPelny + (d.NrPelnyOryg.Trim() == "" ? "" : " (" + d.NrPelnyOryg.Trim() + ")"), d)).ToArray(),
                                                "(wybierz)", null) == DialogResult.OK && f.ResultValue != null)
                                            adPodgladDokumentu.PopUp(f.ResultValue.Item2.Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    }
                                }
                            }
                            // Ctrl+double-click on the order column always ends here, whether or
                            // not a document was shown.
                            return;
                        }
                    }
                    // Reached on a plain double click, or with Ctrl on any other column. The tab
                    // refreshes only when the preview returns OK.
                    if (F_PodgladProdukcji.PopUp(((Encje.Produkcja)dr.Row.ItemArray[0]).Id) == DialogResult.OK)
                    {
                        OdswiezListe();
                    }
                }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Does the same for the accepted-results grid and adds three warehouse document columns:
        /// "Dokument RW", "Dokument PW" and "Dokument RW odrzuty". Each opens by its stored Id only
        /// when the matching document object is not null. The title is built from a fixed prefix
        /// plus the document's NrPelny. These previews use Program.BazaMagazyn.BazaSQL, while the
        /// order column uses KontrolkiADVv2.BazaSubiekt.BazaSQL. In Nexo mode, Program.BazaMagazyn
        /// is also passed as an extra argument.
        /// </summary>
        private void adGridScheme2_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView dr = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);
                    adBazaProdukcja.Encje.Produkcja stan = (adBazaProdukcja.Encje.Produkcja)(dr.Row.ItemArray[0]);
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Wyrób gotowy")
                        {
                            adPodgladTowaru.PopUp(((Encje.Produkcja)dr.Row.ItemArray[0]).Id_tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                        if (e.Column.FieldName == "Zlecenie")
                        {
                            F_Zlecenie.PopUp(((Encje.Produkcja)dr.Row.ItemArray[0]).Przydzial.PozycjaZlecenia.Zlecenie_Id);
                            return;
                        }

                        // When the document is absent, the handler still returns, so no production
                        // preview opens for this column.
                        if (e.Column.FieldName == "Dokument RW")
                        {
                            if (((Encje.Produkcja)dr.Row.ItemArray[0]).DokumentGTRW != null)
                                adPodgladDokumentu.PopUp(((Encje.Produkcja)dr.Row.ItemArray[0]).Id_Dok_RW, "Dokument RW: " + ((Encje.Produkcja)dr.Row.ItemArray[0]).DokumentGTRW.NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            return;
                        }
                        if (e.Column.FieldName == "Dokument PW")
                        {
                            if (((Encje.Produkcja)dr.Row.ItemArray[0]).DokumentGTPW != null)
                                adPodgladDokumentu.PopUp(((Encje.Produkcja)dr.Row.ItemArray[0]).Id_Dok_PW, "Dokument PW: " + ((Encje.Produkcja)dr.Row.ItemArray[0]).DokumentGTPW.NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            return;
                        }
                        if (e.Column.FieldName == "Dokument RW odrzuty")
                        {
                            if (((Encje.Produkcja)dr.Row.ItemArray[0]).DokumentGTRWOdrzuty != null)
                                adPodgladDokumentu.PopUp(((Encje.Produkcja)dr.Row.ItemArray[0]).Id_Dok_RW_odrzuty, "Dokument RW odrzuty: " + ((Encje.Produkcja)dr.Row.ItemArray[0]).DokumentGTRWOdrzuty.NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            return;
                        } else if (e.Column.FieldName == "Zamówienie")
                        {
                            // Builds the order list in the same way as the awaiting-acceptance
                            // grid: the linked commercial document first, otherwise every ZK
                            // document of the production order.
                            List<IDokumentERP> zamowienie_lw = new List<IDokumentERP>();
                            if (stan.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null && stan.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy != null)
                                zamowienie_lw.Add(stan.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy);
                            else
                                zamowienie_lw.AddRange(stan.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.DokumentGT));


                            if (zamowienie_lw.Any(x => x != null))
                            {
                                if (zamowienie_lw.Count(x => x != null) == 1)
                                    adPodgladDokumentu.PopUp(zamowienie_lw.First(x => x != null).Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                else
                                {
                                    using (adInputListBox<Tuple2<string, IDokumentERP>> f = new adInputListBox<Tuple2<string, IDokumentERP>>())
                                    {
                                        // The pick list appears only when two or more non-null
                                        // documents were found. Cancelling, or confirming with no
                                        // selection, opens nothing.
                                        if (f.ShowDialog(
                                                "Wybór dokumentu",
                                                "Wybierz dokument:",
                                                zamowienie_lw.Where(d => d != null).Select(d => new Tuple2<string, IDokumentERP>(d.NrPelny + (d.NrPelnyOryg.Trim() == "" ? "" : " (" + d.NrPelnyOryg.Trim() + ")"), d)).ToArray(),
                                                "(wybierz)", null) == DialogResult.OK && f.ResultValue != null)
                                            adPodgladDokumentu.PopUp(f.ResultValue.Item2.Id, "Podgląd dokumentu", KontrolkiADVv2.BazaSubiekt.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                    }
                                }
                            }
                            return;
                        }
                    }
                    // The fallback production preview for accepted rows. An OK result reloads the
                    // selected tab, just as in the awaiting-acceptance grid.
                    if (F_PodgladProdukcji.PopUp(((Encje.Produkcja)dr.Row.ItemArray[0]).Id) == DialogResult.OK)
                    {
                        OdswiezListe();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
