/*
 * Event handlers for a stock item list shown in a grid, where each row's first column holds the
 * ITowarERP object itself. A Ctrl+double-click on certain cells opens a preview of the item or its
 * main supplier, or opens its production norms. Toolbar buttons edit, add and clone item records
 * through Sfera, hand norm work to ZarzadzajAsortymentem, open the item informer and print labels.
 * The add, edit and clone paths reload the grid through adGridScheme1_ZaladujListe afterwards so
 * the rows show the database state. Printing either prints an item label directly, or first
 * creates and saves a WMS sticker with a storage location and then prints that sticker.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adLicencja;
using tordeTo;
using tordeTo.Encje;
using soldeRio;
using soldeRio.Encje;
using dordaVio;
using dordaVio.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using adWspolne;
using adKontrolkiADVv2;
using ExcelDataReader;
using MontazystaZalneTec;
using NexoSfera;
using Produkcja.SferaSubiekt;
using Produkcja.IndywidualneRozwiazania;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Web.WebView2.WinForms;
using CoreWebView2WebResourceRequestedEventArgs = Microsoft.Web.WebView2.Core.CoreWebView2WebResourceRequestedEventArgs;
using CoreWebView2WebResourceContext = Microsoft.Web.WebView2.Core.CoreWebView2WebResourceContext;
using ProdukcjaNX;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    /// <summary>
    /// Asortyment magazynowy
    /// </summary>
    public partial class Z_Towary : UserControl
    {
        #region Zdarzenia        
        /// <summary>
        /// Acts only on a double-click made while Ctrl is held, and picks the action from the
        /// clicked column's field name: "Symbol", "Dostawca" or "Normy produkcji". Clicks on other
        /// columns do nothing.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                // The event args are cast to MouseEventArgs to read the click count. Any exception
                // in this handler, including a failed cast or a row that is not a DataRowView, is
                // swallowed by the empty catch, so the click simply has no effect.
                MouseEventArgs mE = (MouseEventArgs)e;
                if (mE.Clicks == 2)
                {
                    // The row is taken by the handle of the clicked row, not from the selection,
                    // so the action always targets the row under the cursor.
                    DataRowView wybrany = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    // Control.ModifierKeys is read at the moment the handler runs, so Ctrl must
                    // still be held when the second click is processed.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol")
                        {
                            // The first item in the row's ItemArray is the item object, so its Id
                            // identifies the record passed to the preview along with the stock
                            // database and its SQL connection.
                            adPodgladTowaru.PopUp(((ITowarERP)wybrany.Row.ItemArray[0]).Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                        }
                        else if (e.Column.FieldName == "Dostawca")
                        {
                            // The supplier preview opens only when the item has a main supplier;
                            // if PodstDostawca is null the click does nothing.
                            ITowarERP towar = (ITowarERP)wybrany.Row.ItemArray[0];
                            if (towar.PodstDostawca != null)
                            {
                                adPodgladKontrahenta.PopUp(towar.PodstDostawca_Id, "Podstawowy dostawca dla: " + towar.Symbol, Program.BazaMagazyn.BazaSQL);
                            }
                        }
                        else if (e.Column.FieldName == "Normy produkcji")
                        {
                            // The norms action requires the ProdukcjaRozdzielczosc licence;
                            // without it the click is ignored.
                            if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaRozdzielczosc])
                            {
                                ITowarERP towar = (ITowarERP)wybrany.Row.ItemArray[0];
                                NormaProdukcji[] normy;
                                // Loads the item's current norms, inactive ones included because
                                // tylkoAktywne is false. The block below runs only when loading
                                // succeeds and at least one norm comes back; a failed load falls
                                // to the else branch just like an empty result.
                                if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towar.Id, tylkoAktywne: false) && (normy.Count() > 0))
                                {
                                    // With exactly one norm the form opens straight away; with two
                                    // or more the user picks one first.
                                    if (normy.Count() == 1)
                                    {
                                        F_NormaProdukcji.PopUp(normy[0].Id);
                                    }
                                    else
                                    {
                                        // The choices are ordered by WariantNumer, so variants
                                        // appear in ascending order in the list.
                                        using (adInputListBox<NormaProdukcji> okno = new adInputListBox<NormaProdukcji>())
                                        {
                                            if (okno.ShowDialog("Wybierz normę", "Wybierz normę:", normy.OrderBy(n => n.WariantNumer).ToArray()) == DialogResult.OK)
                                            {
                                                // Closing the list with OK but no selection leaves
                                                // ResultValue null, and then no form opens.
                                                if (okno.ResultValue != null)
                                                {
                                                    F_NormaProdukcji.PopUp(okno.ResultValue.Id);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When no norm was found, the norm form is opened with id 0
                                    // and the item's id, but only for items of kind Komplet and
                                    // only for a user who has the Technolog module. Any other item
                                    // or user gets no reaction.
                                    if (towar.Rodzaj == RodzajTowaruERP.Komplet)
                                        if (Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
                                            F_NormaProdukcji.PopUp(0, towar.Id);
                                }
                            }
                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the item editor for the first selected row and reloads the list once the editor
        /// returns. Nothing happens if no row is selected.
        /// </summary>
        private void f_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView wybrany = null;
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // GetSelectedRows()[0] takes the first selected handle, so with a multi-row
                    // selection only one item is edited.
                    wybrany = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    ITowarERP towarERP = (ITowarERP)wybrany.Row.ItemArray[0];
                    String raport;
                    // A false result from EdytujTowar shows the report text as an error. The
                    // reload below runs either way, so the grid is refreshed even after a failed
                    // edit.
                    if (!Sfera.EdytujTowar(out raport, towarERP.Id, FindForm(), false))
                        MessageBox.Show(raport, "Błąd edycji kartoteki towarowej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    adGridScheme1_ZaladujListe(null, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the item creation dialog with RodzajTowaruERP.Towar as the kind. This needs no
        /// selected row.
        /// </summary>
        private void f_dodaj_Click(object sender, EventArgs e)
        {
            try
            {
                String raport;
                // On failure the report is shown, and the list is then reloaded regardless of the
                // result.
                if (!Sfera.DodajTowar(out raport, RodzajTowaruERP.Towar, FindForm()))
                    MessageBox.Show(raport, "Błąd zakładania kartoteki towarowej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                adGridScheme1_ZaladujListe(null, null);
            }
            catch { }
        }

        /// <summary>
        /// Clones the first selected item through F_Kloner.
        /// </summary>
        private void f_klonuj_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView wybrany = null;
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    wybrany = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    ITowarERP towarERP = (ITowarERP)wybrany.Row.ItemArray[0];
                    // A success message and a reload happen only when the clone dialog returns OK;
                    // a cancelled clone leaves the grid untouched.
                    if (F_Kloner.PopUp(towarERP.Id) == DialogResult.OK)
                    {
                        MessageBox.Show("Klonowanie kartoteki zakończone pomyślnie.", "Klonowanie kartoteki", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        adGridScheme1_ZaladujListe(null, null);
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Runs norm management for the selected item. The list is reloaded only when
        /// ZarzadzajAsortymentem reports a change, as noted on the call.
        /// </summary>
        private void f_klonujNorme_Click(object sender, EventArgs e)
        {
            // WybranyWiersz is read twice: once for the null check and once for the Id. When no
            // row is selected, the method returns without doing anything.
            if (adGridScheme1.WybranyWiersz<ITowarERP>() != null)
                if (ZarzadzajAsortymentem(adGridScheme1.WybranyWiersz<ITowarERP>().Id, FindForm())) //jeżeli wykonano przelauczanie nalezy odświeżyc listę gdyż niektóre kolumny mogły połynqąć na bazę danych
                    adGridScheme1_ZaladujListe(null, null);
        }

        private void f_aktualizuj_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the informer for the first selected item. The report returned by
        /// InformatorNaTowarze is not shown, and any exception is swallowed.
        /// </summary>
        private void f_informator_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView wybrany = null;
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    wybrany = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    ITowarERP towarERP = (ITowarERP)wybrany.Row.ItemArray[0];
                    String raport;
                    Sfera.InformatorNaTowarze(out raport, towarERP.Id, FindForm());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Label printing for the first selected item. It first decides between a plain item label
        /// and a WMS sticker, then asks for a printer and a quantity. Unlike the other handlers, it
        /// reports exceptions in a message box.
        /// </summary>
        private void f_drukuj_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView wybrany = null;
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    wybrany = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    ITowarERP towarERP = (ITowarERP)wybrany.Row.ItemArray[0];
                    String raport;
                    // The helper returns whether the label question should be skipped and, through
                    // anulowano, whether the user cancelled. After a cancel the handler does
                    // nothing more.
                    var nieDrukujEtykiety = Rozwiazania.DrukowanieEtykietyTowaru(towarERP, out bool anulowano);
                    if (!anulowano) 
                    {
                        // Stays false unless the user explicitly picks "Etykieta WMS", so every
                        // other path ends in a plain item label.
                        bool etykietaWMSOK = false;
                        // The WMS-or-plain question is asked only when the helper did not set
                        // nieDrukujEtykiety and the WMS module is on in the supply settings;
                        // otherwise the item label path is taken directly.
                        if (!nieDrukujEtykiety)
                        {
                            if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                            {
                                using (adInputListBox<String> isb = new adInputListBox<String>())
                                {
                                    // "Etykieta WMS" is preselected. Cancelling this dialog
                                    // returns from the whole handler, so no label of either kind
                                    // is printed.
                                    if (isb.ShowDialog("Rodzaj etykiety", "Rodzaj etykiety:", new String[] { "Etykieta WMS", "Etykieta asortymentu" }, "", "Etykieta WMS") == DialogResult.OK)
                                    {
                                        etykietaWMSOK = isb.ResultValue != null && isb.ResultValue == "Etykieta WMS";
                                    } else
                                        return;
                                }
                            }                            
                        }
                        // Plain item label branch: DrukujEtykieteTowaru prints from the item
                        // itself, and no sticker record is created.
                        if (!etykietaWMSOK)
                        {
                            // In print test mode the printer list offers only label printers.
                            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                            {
                                using (adInputListBox<String> isb = new adInputListBox<string>())
                                {
                                    // && binds tighter than ||, so the condition reads
                                    // TrybTestowaniaWydrukow || (dialog OK && non-empty result).
                                    // This branch runs only in test mode, so the left operand is
                                    // true, the printer dialog is never shown, and the code goes
                                    // straight to the quantity prompt.
                                    if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow ||
                                        isb.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray(), "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() > 0 ? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First() : null) == DialogResult.OK && isb.ResultValue.Length > 0)
                                    {
                                        using (adInputNumericBox ino = new adInputNumericBox())
                                        {
                                            // The quantity is cast to int before printing, which
                                            // drops any fractional part. Cancelling this prompt
                                            // prints nothing and shows no message.
                                            if (ino.ShowDialog("Drukowanie etykiety towaru", "Podaj ilość", 0, 0, 99999, 0, 1) == DialogResult.OK)
                                            {
                                                if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteTowaru(out raport, towarERP, (int)ino.ResultValue, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, isb.ResultValue, Program.BazaProdukcji))
                                                    MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                else
                                                    MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + raport, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Outside test mode the user must pick a printer, and a cancel or
                                // an empty name stops the flow.
                                using (adInputListBox<String> isb = new adInputListBox<string>())
                                {
                                    // The offered list depends on the label template. A LABEL_DYMO
                                    // template gets the names of label printers; any other
                                    // template, or no template at all, gets LokalneDrukarki. The
                                    // preselected entry is always the first label printer name, or
                                    // null when there are none.
                                    if (isb.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę"
                                        , Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP != null && Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP.Rodzaj == RodzajWzoruWydruku.LABEL_DYMO ?
                                            Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray() : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki
                                        , "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() > 0 ? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First() : null) == DialogResult.OK && isb.ResultValue.Length > 0)
                                    {
                                        using (adInputNumericBox ino = new adInputNumericBox())
                                        {
                                            // Same quantity prompt as in the test-mode branch. The
                                            // integer value is passed as the number of copies to
                                            // DrukujEtykieteTowaru.
                                            if (ino.ShowDialog("Drukowanie etykiety towaru", "Podaj ilość", 0, 0, 99999, 0, 1) == DialogResult.OK)
                                            {
                                                if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteTowaru(out raport, towarERP, (int)ino.ResultValue, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, isb.ResultValue, Program.BazaProdukcji))
                                                    MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                else
                                                    MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + raport, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                        } else
                        {
                            // WMS sticker branch: a new sticker (Id 0) of kind TowarPlaski is
                            // built with most links empty and the remark "(z ręki)". Its quantity
                            // stays 0 until the user enters one. WMS_Status becomes Masowy when
                            // any of the item's features matches CechaMasowaId from the supply
                            // settings, and Aktywny otherwise.
                            Naklejka naklejka = new Naklejka(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Buffor = null,
                                DataUtworzenia = DateTime.Now,
                                DataWydruku = DateTime.Now,
                                DokMagRuch = null,
                                DokumentGT = null,
                                DokumentNrPelny = "",
                                FlagaDrukowania = FlagaDrukowania.NONE,
                                Ilosc = 0M,
                                KodDostawy = "",
                                Kontrahent = null,
                                NormaProdukcji = null,
                                Paleta = null,
                                Powiazania = "",
                                PozycjaDokumentu = null,
                                PozycjaZlecenia = null,
                                Pracownik = null,
                                Produkcja = null,
                                Przydzial = null,
                                Rodzaj = RodzajNaklejki.TowarPlaski,
                                StacjaRobocza = null,
                                Stanowisko = null,
                                StacjaRoboczaWydruku = null,
                                Status = StatusNaklejki.NONE,
                                TowarGT = towarERP,
                                Uwagi = "(z ręki)",
                                Uzytkownik = null,
                                UzytkownikGT = null,
                                Zlecenie = null,
                                WMS_DataStatusu = DateTime.Now,
                                WMS_IloscPozostala = 0,
                                WMS_LokalizacjaWMS = null,
                                WMS_Magazyn_Id = 0,
                                WMS_PodPrzydzial = null,
                                WMS_Status = towarERP.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) ? StatusWMS.Masowy : StatusWMS.Aktywny
                            };
                            // Loads hall 1 locations of kind InOut. The return value of the load
                            // is ignored; if lokWMS stays null, the Where below throws and the
                            // outer catch reports it.
                            LokalizacjaWMS[] lokWMS = null;
                            LokalizacjaWMS.Wczytaj_WgHalaRodzaj(out lokWMS, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, RodzajLokalizacjiWMS.InOut);
                            // Only free locations are taken, and the highest Priorytet wins. If
                            // hall 1 has no free location of this kind, First throws and the outer
                            // catch shows the error, with no sticker saved and nothing printed.
                            LokalizacjaWMS lok = lokWMS.Where(x => x.Status == StatusLokalizacjiWMS.Aktywna).OrderByDescending(x => x.Priorytet).First();
                            // The sticker is tied to the chosen location, and its warehouse id is
                            // copied from that location's Magazyn1_Id so the two stay consistent.
                            naklejka.WMS_LokalizacjaWMS = lok;
                            naklejka.WMS_Magazyn_Id = lok.Magazyn1_Id;
                            // The printer choice repeats the item label branch: in test mode the
                            // condition short-circuits on TrybTestowaniaWydrukow and only the
                            // quantity is asked for.
                            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                            {
                                using (adInputListBox<String> isb = new adInputListBox<string>())
                                {
                                    if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow ||
                                        isb.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray(), "(wybierz)", (Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() > 0 ? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First() : null)) == DialogResult.OK && isb.ResultValue.Length > 0)
                                    {
                                        using (adInputNumericBox ino = new adInputNumericBox())
                                        {
                                            if (ino.ShowDialog("Drukowanie etykiety towaru", "Podaj ilość", 0, 0, 99999, 0, 1) == DialogResult.OK)
                                            {
                                                // The entered quantity sets both the sticker
                                                // quantity and its remaining WMS quantity, so a new
                                                // sticker starts fully available. For example,
                                                // entering 12 gives Ilosc 12 and WMS_IloscPozostala
                                                // 12.
                                                naklejka.Ilosc = (int)ino.ResultValue;
                                                naklejka.WMS_IloscPozostala = (int)ino.ResultValue;
                                                // The sticker is printed only after Zapisz succeeds.
                                                // If the save returns false, nothing is printed and
                                                // no message is shown.
                                                if (naklejka.Zapisz(Program.BazaProdukcji, true))
                                                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out raport, naklejka, (int)ino.ResultValue, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, isb.ResultValue, Program.BazaProdukcji))
                                                        MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    else
                                                        MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + raport, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Outside test mode a printer must be chosen, using the same list
                                // rules as the item label branch. Cancelling leaves the sticker
                                // unsaved.
                                using (adInputListBox<String> isb = new adInputListBox<string>())
                                {
                                    // A LABEL_DYMO template offers label printers and any other
                                    // template offers all local printers; the first label printer
                                    // is preselected when one exists.
                                    if (isb.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę"
                                        , Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP != null && Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP.Rodzaj == RodzajWzoruWydruku.LABEL_DYMO ?
                                            Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray() : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki
                                        , "(wybierz)", (Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() > 0 ? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First() : null)) == DialogResult.OK && isb.ResultValue.Length > 0)
                                    {
                                        using (adInputNumericBox ino = new adInputNumericBox())
                                        {
                                            if (ino.ShowDialog("Drukowanie etykiety towaru", "Podaj ilość", 0, 0, 99999, 0, 1) == DialogResult.OK)
                                            {
                                                naklejka.Ilosc = (int)ino.ResultValue;
                                                naklejka.WMS_IloscPozostala = (int)ino.ResultValue;
                                                // The save happens before printing so the printed
                                                // sticker matches a stored record. A failed save
                                                // ends the flow silently, while a failed print shows
                                                // the returned report.
                                                if (naklejka.Zapisz(Program.BazaProdukcji, true))
                                                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out raport, naklejka, (int)ino.ResultValue, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, isb.ResultValue, Program.BazaProdukcji))
                                                        MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    else
                                                        MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + raport, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                            }
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches every failure in the print flow, including a missing free location or a
                // failed cast, and shows the exception message. At that point no sticker has been
                // printed.
                MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + ex.Message, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion        
    }
}
