/*
 * Builds the outflow list for the current pallet in this form and handles the copy and paste of
 * its custom field values. Selecting the tab page runs the loader, which merges three sources into
 * one DataTable: movements of the pallet's series on MM-type warehouse documents, planned
 * consumption and reservation records, and records issued by document. The loader then binds the
 * table to the f_rozchody grid by column index. The document object kept in hidden column 0 is
 * what the Ctrl+double-click handler opens in a preview. Copy and paste share a pallet through
 * Program.Kierownictwo_Glowne.SchowekPalety, so copy must run on some pallet before paste does
 * anything.
 */
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_Paleta : Form
    {
        /// <summary>
        /// The list is rebuilt from the pallet's current data each time xtraTabPage4 becomes the
        /// selected page; other pages trigger nothing.
        /// </summary>
        private void adXtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if ((this.adXtraTabControl1.SelectedTabPage == this.xtraTabPage4))
            {
                // The loader does not use its sender or arguments, so nulls are passed.
                this.f_rozchody_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Column order is a contract: the row arrays below fill columns by position, and the grid
        /// setup at the end refers to them by index (0 document, 1 and 4 linked, 2 date, 10
        /// quantity).
        /// </summary>
        private void f_rozchody_ZaladujListe(object sender, EventArgs e)
        {
            // Saves the user's grid layout before the columns are cleared; PrzywrocUklad at the
            // end restores it onto the regenerated columns.
            this.f_rozchody.ZalpamietajUklad();

            DataTable dataTable = new DataTable();
            // Holds the document object itself rather than text, so the click handler can read it
            // back from ItemArray[0]; rows with no document store null here.
            dataTable.Columns.Add("Dok", typeof(tordeTo.Encje.IDokumentERP));
            dataTable.Columns.Add("Numer pełny", typeof(string));
            dataTable.Columns.Add("Data wystawienia", typeof(DateTime));
            dataTable.Columns.Add("Kontrahent", typeof(string));
            dataTable.Columns.Add("Do dokumentu", typeof(string));
            dataTable.Columns.Add("Wynik produkcji", typeof(string));
            dataTable.Columns.Add("Uwagi", typeof(string));
            dataTable.Columns.Add("Magazyn", typeof(string));
            dataTable.Columns.Add("Wystawił", typeof(string));
            dataTable.Columns.Add("Opis pozycji", typeof(string));
            dataTable.Columns.Add("Ilość", typeof(decimal));
            dataTable.Columns.Add("Jm", typeof(string));

            // Declared outside the loop and passed by ref on every movement, so each row reads
            // whatever the loader left in this variable after that movement's call.
            adBazaProdukcja.Encje.Produkcja produkcja = null;
            // Without a DokMagRuch no movement rows are added, but the consumption sections below
            // still run.
            if ((this.paleta.DokMagRuch != null))
            {
                // Keeps the series movements whose parent warehouse document is of type MM,
                // ordered by that document's issue date.
                List<tordeTo.Encje.IDokMagRuchERP> ruchyMM = (from x in this.paleta.DokMagRuch.RuchySerii
                                                             where x.PozycjaDokumentu.Magazynowy.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.MM || x.PozycjaDokumentu.Magazynowy.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.MM
                                                             orderby x.PozycjaDokumentu.Magazynowy.DataWyst
                                                             select x).ToList();
                using (List<tordeTo.Encje.IDokMagRuchERP>.Enumerator ruchyMMEnumerator = ruchyMM.GetEnumerator())
                {
                    while (ruchyMMEnumerator.MoveNext())
                    {
                        tordeTo.Encje.IDokMagRuchERP ruch = ruchyMMEnumerator.Current;
                        // Looks up the production linked to the movement's warehouse document id,
                        // using the production, warehouse and staff databases.
                        adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdRWlubRWo(ref produkcja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ruch.PozycjaDokumentu.Magazynowy_Id);

                        // Wynik produkcji drops the last two characters of the assignment's
                        // coordinates (a 10-character value shows its first 8). Jm uses the
                        // product's base unit when PrzelicznikJm is 1, otherwise the converter
                        // unit, and is empty when the pallet has no product.
                        dataTable.Rows.Add(
                            new object[] {
                                ruch.PozycjaDokumentu.Magazynowy,
                            ruch.PozycjaDokumentu.Magazynowy.NrPelny,
                            ruch.PozycjaDokumentu.Magazynowy.DataWyst,
                            ruch.PozycjaDokumentu.Magazynowy.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.MM ? ruch.PozycjaDokumentu.Magazynowy.Odbiorca.ToString() : "",
                            ruch.PozycjaDokumentu.Magazynowy.DoDokNrPelny,
                            produkcja == null ? "" : (produkcja).Przydzial.Wspolrzedne.Substring(0, (produkcja).Przydzial.Wspolrzedne.Length - 2),
                            ruch.PozycjaDokumentu.Magazynowy.Uwagi,
                            ruch.PozycjaDokumentu.Magazynowy.Magazyn.ToString(),
                            ruch.PozycjaDokumentu.Magazynowy.Wystawil.ToString(),
            ruch.PozycjaDokumentu.Opis,
                            ruch.Ilosc, this.paleta.TowarGT == null ? "" : this.paleta.TowarGT.PrzelicznikJm == 1 ? this.paleta.TowarGT.Jm : this.paleta.TowarGT.JmPrzelicznika
                    }
                        );
                    }
                }
            }

            // Both following sections depend on this collection. When it is null, the grid shows
            // only movement rows.
            if ((this.paleta.ZurzyciaPaletyBezDokNULL != null))
            {
                // Keeps planned consumption and reservation records that either have no production
                // or whose production is still Do_Akceptacji, ordered by creation date.
                List<adBazaProdukcja.Encje.OdrzutProdukcji> zuzycia = (from x in this.paleta.ZurzyciaPaletyBezDokNULL
                                                                     where (x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodPaletyZaplanowany || x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RezerwacjaPalety) && (x.Produkcja == null || x.Produkcja.StatusProdukcji == adBazaProdukcja.Encje.StatusProdukcji.Do_Akceptacji)
                                                                     orderby x.DataUtworzenia
                                                                     select x).ToList();
                using (List<adBazaProdukcja.Encje.OdrzutProdukcji>.Enumerator zuzyciaEnumerator = zuzycia.GetEnumerator())
                {
                    while (zuzyciaEnumerator.MoveNext())
                    {
                        adBazaProdukcja.Encje.OdrzutProdukcji zuzycie = zuzyciaEnumerator.Current;

                        // These records carry no document, so column 0 is null and the number
                        // column shows a label instead: "(rezerwacja)" for reservations, otherwise
                        // "(wprowadzono na produkcji)". The warehouse is the input warehouse of
                        // the hall behind the assignment's order position and workstation.
                        dataTable.Rows.Add(
                            new object[] {
                                null,
                                zuzycie.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RezerwacjaPalety ? "(rezerwacja)" : "(wprowadzono na produkcji)",
                            zuzycie.DataUtworzenia,
                            "",
                            "",
                            zuzycie.Przydzial == null ? "" : zuzycie.Przydzial.Wspolrzedne.Substring(0, zuzycie.Przydzial.Wspolrzedne.Length - 2),
                            zuzycie.Uwagi,
                            zuzycie.Przydzial == null ? "": zuzycie.Przydzial.PozycjaZlecenia.Stanowisko.Hala.MagazynWejscia.ToString(),
                            zuzycie.Raportujacy,
                            "",
            zuzycie.Ilosc,
                            this.paleta.TowarGT == null ? "": this.paleta.TowarGT.PrzelicznikJm == 1 ? this.paleta.TowarGT.Jm : this.paleta.TowarGT.JmPrzelicznika
                    }
                        );
                    }
                }

                // A separate pass for records issued by document, appended after the previous
                // section. Rows therefore arrive grouped by source rather than merged by date.
                List<adBazaProdukcja.Encje.OdrzutProdukcji> rozchodyDokumentem = (from x in this.paleta.ZurzyciaPaletyBezDokNULL
                                                                     where x.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.RozchodDokumentem

                                                                     orderby x.DataUtworzenia
                                                                     select x).ToList();
                using (List<adBazaProdukcja.Encje.OdrzutProdukcji>.Enumerator rozchodyEnumerator = rozchodyDokumentem.GetEnumerator())
                {
                    while (rozchodyEnumerator.MoveNext())
                    {
                        adBazaProdukcja.Encje.OdrzutProdukcji rozchod = rozchodyEnumerator.Current;

                        // DokumentGT may be null, so each derived cell guards it. The warehouse
                        // comes from the assignment's hall when an assignment exists, otherwise
                        // from the document. The issuer comes from the document when there is one,
                        // otherwise from Raportujacy.
                        dataTable.Rows.Add(
                            new object[] {
                                rozchod.DokumentGT,
                            "(rozchód dokumentem)",
                            rozchod.DataUtworzenia,
                            rozchod.DokumentGT != null && rozchod.DokumentGT.TypDokumentuGT == tordeTo.Encje.TypDokumentuGT.MM ? rozchod.DokumentGT.Odbiorca.ToString() : "",
                            rozchod.DokumentGT == null ? "":  rozchod.DokumentGT.DoDokNrPelny,
                            rozchod.Przydzial == null ? "" : rozchod.Przydzial.Wspolrzedne.Substring(0, rozchod.Przydzial.Wspolrzedne.Length - 2),
                            rozchod.Uwagi,
            rozchod.Przydzial == null ? (rozchod.DokumentGT == null ? "" : rozchod.DokumentGT.Magazyn.ToString()) : rozchod.Przydzial.PozycjaZlecenia.Stanowisko.Hala.MagazynWejscia.ToString(),
                            rozchod.DokumentGT == null ? rozchod.Raportujacy.ToString() : rozchod.DokumentGT.Wystawil.ToString(),
                            "",
            rozchod.Ilosc,
                            this.paleta.TowarGT == null ? "": this.paleta.TowarGT.PrzelicznikJm == 1 ? this.paleta.TowarGT.Jm : this.paleta.TowarGT.JmPrzelicznika
                    }
                        );
                    }
                }
            }
            // Clearing the columns and the data source before binding makes the grid regenerate
            // its columns from the new table. BeginUpdate/EndUpdate batches these changes into one
            // refresh.
            this.f_rozchody.GridControl.BeginUpdate();
            this.f_rozchody.GridView.Columns.Clear();
            this.f_rozchody.GridControl.DataSource = null;
            this.f_rozchody.GridControl.DataSource = dataTable;
            // Column 0 holds an object rather than readable text; it stays visible only in service
            // mode.
            if (!(Ustawienia.Handler.TrybSerwisowy))
                this.f_rozchody.UkryjCalkowicieKolumny(new int[] { 0 });
            // Columns 1 and 4 are "Numer pełny" and "Do dokumentu", the two field names the click
            // handler reacts to.
            this.f_rozchody.PodlinkujKolumne(1);
            this.f_rozchody.PodlinkujKolumne(4);
            // Index 2 is "Data wystawienia" and index 10 is "Ilość"; the quantity also gets a
            // total in the footer.
            this.f_rozchody.UstawTypDaty(new int[] { 2 });
            this.f_rozchody.UstawTypDecimal(new int[] { 10 });
            this.f_rozchody.UstawSumatorWStopce(new int[] { 10 });
            this.f_rozchody.GridControl.EndUpdate();
            // Reapplies the layout saved at the start of the loader.
            this.f_rozchody.PrzywrocUklad();
        }

        /// <summary>
        /// Opens a document preview on Ctrl+double-click over a linked cell.
        /// </summary>
        private void f_rozchody_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // Any exception raised while handling the click is caught and ignored, so the click
            // never shows an error.
            try
            {
                // Single clicks are ignored.
                if (e.Clicks == 2)
                {
                    DataRowView dataRowView = (DataRowView)this.f_rozchody.GridView.GetRow((e).RowHandle);
                    // Without Ctrl held, a double-click does nothing here.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control) // podgląd
                    {

                        if ((e.Column.FieldName == "Numer pełny"))
                        {
                            // Rows built from consumption or reservation records have null in
                            // column 0, so nothing opens for them.
                            if ((tordeTo.Encje.IDokumentERP)dataRowView.Row.ItemArray[0] != null)
                            {
                                // The warehouse database object is passed as an extra argument
                                // only when the ERP kind is Nexo; otherwise null is passed.
                                adKontrolkiADVv2.adPodgladDokumentu.PopUp(((tordeTo.Encje.IDokumentERP)dataRowView.Row.ItemArray[0]).Id, "Dokument: " + ((tordeTo.Encje.IDokumentERP)dataRowView.Row.ItemArray[0]).NrPelny, Program.BazaMagazyn.BazaSQL,
                                Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, (tordeTo.Encje.IDokumentERP)null,
                                Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            }
                            // Returns whether or not a preview opened, so the later column check
                            // is skipped.
                            return;
                        }

                        if ((e.Column.FieldName == "Do dokumentu"))
                        {
                            // Needs both the row's document and the document it points to;
                            // otherwise nothing opens.
                            if ((tordeTo.Encje.IDokumentERP)dataRowView.Row.ItemArray[0] != null && ((tordeTo.Encje.IDokumentERP)dataRowView.Row.ItemArray[0]).DoDokument != null)
                            {
                                adKontrolkiADVv2.adPodgladDokumentu.PopUp(((tordeTo.Encje.IDokumentERP)dataRowView.Row.ItemArray[0]).DoDokument.Id, "Dokument: " + ((tordeTo.Encje.IDokumentERP)dataRowView.Row.ItemArray[0]).DoDokument.NrPelny, Program.BazaMagazyn.BazaSQL,
                                Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, (tordeTo.Encje.IDokumentERP)null,
                                Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            }
                            return;
                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts this pallet into the shared clipboard slot, where paste on any pallet form can read
        /// it.
        /// </summary>
        private void f_copy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Program.Kierownictwo_Glowne.SchowekPalety = this.paleta;
        }

        private void f_paste_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Paste does nothing until some pallet has been copied.
            if (Program.Kierownictwo_Glowne.SchowekPalety != null)
            {
                // Only active field definitions are copied, in their Kolejnosc order.
                var polaNaSchowku = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(adBazaProdukcja.Encje.TypObiektuEncji.Paleta).Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc).ToList();
                foreach (adBazaProdukcja.Encje.PoleWlasne pole in polaNaSchowku) // tylko aktywne
                {
                    // The definition's position in the full Pola array, inactive fields included,
                    // selects the matching field on both pallets. Both pallets' PolaWlasne.Pola
                    // are therefore indexed in the same order as the definitions.
                    adBazaProdukcja.Encje.PoleWlasneObiektu pw_ref = paleta.PolaWlasne.Pola[System.Array.IndexOf(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(adBazaProdukcja.Encje.TypObiektuEncji.Paleta).Pola, pole)];
                    adBazaProdukcja.Encje.PoleWlasneObiektu pw_schowek = Program.Kierownictwo_Glowne.SchowekPalety.PolaWlasne.Pola[System.Array.IndexOf(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(adBazaProdukcja.Encje.TypObiektuEncji.Paleta).Pola, pole)];
                    // Which value is copied depends on the field kind. Kinds not listed in any of
                    // these three checks are left unchanged on this pallet.
                    if (pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikPGT_Tekst || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikPGT_Data || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikPGT_Liczba)
                        pw_ref.Wpis = pw_schowek.Wpis; // są liczone
                    if (pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikSQL_Tekst || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikSQL_Data || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.SlownikSQL_Liczba)
                        pw_ref.WpisSQL = pw_schowek.WpisSQL; // są liczone
                    // Plain, SQL-result and Math-result kinds copy all three stored values (date,
                    // string, number), whichever one the kind actually uses.
                    if (pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Liczba || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.WynikSQL_Liczba || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.WynikMath_Liczba || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Data || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Tekst || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.WynikSQL_Tekst || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.WynikSQL_Data || pole.Rodzaj == adBazaProdukcja.Encje.RodzajPola.Haczyk)
                    {
                        pw_ref.WartoscD = pw_schowek.WartoscD; // może być obliczana
                        pw_ref.WartoscS = pw_schowek.WartoscS; // sa liczone
                        pw_ref.WartoscN = pw_schowek.WartoscN; // może być obliczana
                    }
                }
                // Reloads both the entered and the computed field views after the values are
                // written.
                this.f_polaWlasne.PrzeladujPolaWpisywane();
                this.f_polaWlasne.PrzeladujPolaObliczane();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; the base call runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
