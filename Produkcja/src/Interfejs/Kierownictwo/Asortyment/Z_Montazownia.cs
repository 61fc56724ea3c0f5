/*
 * Loads assembly records (MontazGT) created by the user chosen in the first filter within the
 * chosen date range, joins them with ERP item data (barcodes, unit, conversion factor) into a
 * DataTable and binds it to the grid. The load runs when the grid raises ZaladujListe and again
 * after any disassembly dialog closes with OK. Every click handler reads the MontazGT object back
 * from the hidden "MontazGT" column of a grid row, so that column and the captions checked in the
 * click handler must stay in step with the table built in adGridScheme1_ZaladujListe. Filter
 * options are filled only on the first load, guarded by FiltryWczytane.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Produkcja.Properties;

using adKontrolki.GridScheme;

using adBazaProdukcja.Encje;
using tordeTo;
using tordeTo.Encje;

using MontazystaZalneTec.Baza.Encje;
using MontazystaZalneTec.Baza;
using adKontrolkiADVv2;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Montazownia : UserControl
    {
        public Z_Montazownia()
        {
            InitializeComponent();
        }

        public void Montazownia_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
           
        }

        /// <summary>
        /// Acts only on a double-click. With Ctrl held, the clicked column picks a preview window
        /// and the method returns; a double-click without Ctrl, or with Ctrl on any other column,
        /// opens the disassembly dialog. Any exception is caught and ignored, so a failed preview
        /// leaves the grid unchanged.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {  
                if (e.Clicks == 2)
                {
                    // The grid's data source is a DataTable, so each row comes back as a
                    // DataRowView.
                    DataRowView ro = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    MontazGT Z = (MontazGT)ro["MontazGT"];

                    // ModifierKeys is a bit mask; masking with Keys.Control detects Ctrl even when
                    // Shift or Alt are also held.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        // These field names are the column captions added in
                        // adGridScheme1_ZaladujListe; renaming a column there silently turns its
                        // Ctrl-click into the disassembly dialog.
                        if (e.Column.FieldName == "Symbol")
                        {
                            adPodgladTowaru.PopUp(Z.Komplet_Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                            return;
                        }
                        else if (e.Column.FieldName == "RW")
                        {
                            // The preview opens only when the assembly has an RW document, but the
                            // method returns either way, so Ctrl-click on this column never
                            // reaches the disassembly dialog.
                            if (Z.DokumentRW != null)
                                adPodgladDokumentu.PopUp(Z.DokumentRW_Id, "Dokument: " + Z.DokumentRW_NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            return;
                        }
                        else if (e.Column.FieldName == "PW")
                        {
                            if (Z.DokumentPW != null)
                                adPodgladDokumentu.PopUp(Z.DokumentPW_Id, "Dokument: " + Z.DokumentPW_NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                            return;
                        }
                        else if (e.Column.FieldName == "Dodatkowy opis")
                        {
                            // Production preview exists only for assemblies whose origin is
                            // production; the production record is looked up by the assembly Id,
                            // and if the lookup fails nothing is shown.
                            if (Z.Pochodzenie == PochodzenieMontazu.Produkcja)
                            {
                                adBazaProdukcja.Encje.Produkcja p;
                                if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgMontazu(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Z.Id))
                                {
                                    AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(p.Id);
                                }
                            }
                            return;
                        }
                    }

                    // The list is reloaded only on OK so that the already-disassembled and
                    // remaining quantities shown in columns 12 and 13 are refreshed.
                    if (F_Demontaz.PopUp(Z.Id) == DialogResult.OK)
                    {
                        adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// MultiSelect is on, so several rows may be selected; only the first entry of
        /// GetSelectedRows is used. With no selection nothing happens.
        /// </summary>
        private void f_demontaze_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView ro = null;
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    ro = (DataRowView)adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);
                    MontazGT Z = (MontazGT)ro["MontazGT"];

                    if (F_Demontaz.PopUp(Z.Id) == DialogResult.OK)
                    {
                        adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Same first-selected-row pattern as f_demontaze_Click, opening the PW document preview
        /// when one is attached.
        /// </summary>
        private void f_pokazPW_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView ro = null;
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    ro = (DataRowView)adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);
                    MontazGT Z = (MontazGT)ro["MontazGT"];

                    if (Z.DokumentPW != null)
                        adPodgladDokumentu.PopUp(Z.DokumentPW_Id, "Dokument: " + Z.DokumentPW_NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as f_pokazPW_Click but for the RW document.
        /// </summary>
        private void f_pokazRW_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView ro = null;
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    ro = (DataRowView)adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);
                    MontazGT Z = (MontazGT)ro["MontazGT"];

                    if (Z.DokumentRW != null)
                        adPodgladDokumentu.PopUp(Z.DokumentRW_Id, "Dokument: " + Z.DokumentRW_NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same lookup as the Ctrl-double-click on "Dodatkowy opis": opens the production preview
        /// only for assemblies of production origin.
        /// </summary>
        private void f_pokazProdukcje_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView ro = null;
                if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    ro = (DataRowView)adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);
                    MontazGT Z = (MontazGT)ro["MontazGT"];

                    if (Z.Pochodzenie == PochodzenieMontazu.Produkcja)
                    {
                        adBazaProdukcja.Encje.Produkcja p;
                        if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgMontazu(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Z.Id))
                        {
                            AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(p.Id);
                        }
                    }
                }
            }
            catch { }
        }



        #region GRID

        /// <summary>
        /// Column layout is saved before rebinding and restored at the end, including when the
        /// query returns false and the old data stays bound.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // lista do filtra
            if (!this.adGridScheme1.FiltryWczytane)
            {
                Uzytkownik[] lst_uzy;
                // The user filter lists users with the manager role sorted by first name; the
                // currently logged-in user, if among them, becomes both the selected and the
                // default option.
                Uzytkownik.Wczytaj_WgRoli(out lst_uzy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Rola.Kierownik);
                this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)"; this.adGridScheme1.Filtr1.WartoscDefault = null;
                if (lst_uzy.Count() > 0)
                {
                    foreach (Uzytkownik x in lst_uzy.OrderBy(p => p.Imie))
                    {
                        this.adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(x.ToString(), x), false);
                        if (x.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                        {
                            this.adGridScheme1.Filtr1.UstawWartosc(x, true);
                            this.adGridScheme1.Filtr1.OpcjaDomyslna = this.adGridScheme1.Filtr1.WybranaOpcja;
                        }
                    }
                }
                // The date filter starts on the current month, and that choice is stored as its
                // default so resetting filters returns to it.
                this.adGridScheme1.FiltrDaty1.Visible= true; 
                this.adGridScheme1.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.BiezacyMiesiac, true,(DateTime?)null,(DateTime?)null);
                this.adGridScheme1.FiltrDaty1.OpcjaDomyslna =this.adGridScheme1.FiltrDaty1.WybranaOpcja;
                this.adGridScheme1.FiltryWczytane = true;
            }
            // zapamiętaj ułożenie oraz szerokość kolumn
            this.adGridScheme1.ZalpamietajUklad();

            // pobieranie danych
            IBazaERP by = Program.BazaMagazyn;
            MontazGT[] mons;
            // Passes the chosen user's UzytkownikGT Id, or null when "(dowolnego)" is selected or
            // the user has no UzytkownikGT; the date range comes from FiltrDaty1 itself. On false
            // the grid is not rebound.
            if (MontazGT.Wczytaj_WgUzytkownikaUtworzono(out mons, by, this.adGridScheme1.Filtr1.WybranaOpcja?.Wartosc is Uzytkownik u && u.UzytkownikGT != null ? u.UzytkownikGT.Id : (int?)null, this.adGridScheme1.FiltrDaty1))
            {
                IKodKreskowyERP[] k;
                ITowarERP[] ts;

                // Barcodes are fetched only for the items present in the loaded assemblies, while
                // the item list is fetched in full and searched per row.
                Program.BazaMagazyn.KodyKreskowe.PobierzKodyWgTowarow(out k, out _, mons.Select(x => x.Komplet_Id).ToArray());
                Program.BazaMagazyn.Towary.PobierzTowary(out ts, out _);

                // Column order matters: the numeric indexes passed to the grid helpers below (0
                // hidden, 4 date, 5/12/13 decimal, 1/8/9/11 linked) refer to these positions.
                DataTable dt1 = new DataTable();
                // łączenie wyników
                dt1.Columns.Add("MontazGT", typeof(MontazGT));                  // mon          0
                dt1.Columns.Add("Symbol", typeof(string));                      // mon.Komplet_Symbol 1
                dt1.Columns.Add("Nazwa", typeof(string));                       // mon.Komplet_Nazwa  2
                dt1.Columns.Add("Kody kreskowe", typeof(string));               // kody kreskowe 3
                dt1.Columns.Add("Data montażu", typeof(DateTime));              // mon.DataWykonania 4
                dt1.Columns.Add("Ilość zmontowana", typeof(decimal));           // mon.IloscZmontowana 5
                dt1.Columns.Add("Jm", typeof(string));                          // JM 6
                dt1.Columns.Add("Użytkownik", typeof(string));                  // mon.Uzytkownik_NazwiskoImie 7
                // dodatkowe kolumny
                dt1.Columns.Add("RW", typeof(string));                          // 8
                dt1.Columns.Add("PW", typeof(string));                          // 9
                dt1.Columns.Add("Pochodzenie", typeof(string));                 // 10
                dt1.Columns.Add("Dodatkowy opis", typeof(string));              // 11
                // wartości przeliczone
                dt1.Columns.Add("Ilość zdemontowana", typeof(decimal));         // mon.Ilosc_JuzZdemontowano  12
                dt1.Columns.Add("Pozostała ilość", typeof(decimal));            // mon.Ilosc_PozostaloWMagazynie  13

                // Rows are added in ascending order of execution date.
                foreach (MontazGT mon in mons.OrderBy(m => m.DataWykonania))
                {
                    string[] tab = new string[] {  };
                    ITowarERP tow = ts.FirstOrDefault(x => x.Id == mon.Komplet_Id);
                    // The item's primary barcode is merged with its extra barcodes, and Union
                    // drops duplicates; for example primary "A" and extras "A","B" give "A; B".
                    // Blank codes are removed when joining below. If the item is not found, the
                    // barcode and unit columns stay empty and quantities use a factor of 1.
                    if (tow != null) tab = new string[] { tow.PodstKodKresk }.Union(k.Where(x => x.Towar_Id == mon.Komplet_Id).Select(x => x.Kod)).ToArray();

                    // The name gets the delivery code appended in brackets when it is non-empty.
                    // The unit is the base unit when the conversion factor is 1, otherwise the
                    // converted unit, and columns 12 and 13 are multiplied by that factor; for a
                    // factor of 10 and 2 remaining in stock, column 13 shows 20.
                    dt1.Rows.Add(
                        mon,                                                    // 0
                        mon.Komplet_Symbol,                                     // 1    bez pobierania towarów z ERP
                        mon.Komplet_Nazwa + (mon.Komplet_KodDostawy == "" ? "" : " [" + mon.Komplet_KodDostawy + "]"),  // 2    bez pobierania towarów z ERP
                        string.Join("; ", tab.Where(x => x.Trim() != "").ToArray()),    // 3
                        mon.DataWykonania,                                      // 4
                        mon.IloscZmontowana,                                    // 5
                        tow==null ? "" : tow.PrzelicznikJm==1 ? tow.Jm : tow.JmPrzelicznika,      // 6
                        mon.Uzytkownik_NazwiskoImie,                            // 7
                        mon.DokumentRW_NrPelny,                                 // 8
                        mon.DokumentPW_NrPelny,                                 // 9
                        mon.Pochodzenie.ToString(),                             // 10
                        mon.Uwagi,                                              // 11
                        mon.Ilosc_JuzZdemontowano * (tow != null ? tow.PrzelicznikJm : 1),      // 12
                        mon.Ilosc_PozostaloWMagazynie * (tow != null ? tow.PrzelicznikJm : 1)   // 13
                    );
                }

                // ustawienie tabeli dla listy
                this.adGridScheme1.GridControl.BeginUpdate();
                // Clearing the columns and resetting DataSource to null makes the grid regenerate
                // its columns from the new table instead of keeping stale ones.
                this.adGridScheme1.GridView.Columns.Clear();
                this.adGridScheme1.GridControl.DataSource = null; this.adGridScheme1.GridControl.DataSource = dt1;
                // The MontazGT object column stays in the data source for the click handlers but
                // is visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy) this.adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
                this.adGridScheme1.UstawTypDatyCzasu(new int[] { 4 });
                this.adGridScheme1.UstawTypDecimal(new int[] { 5, 12, 13 });
                this.adGridScheme1.WylaczFiltry(new int[] { 4, 7 }, new adFiltr[] { this.adGridScheme1.FiltrDaty1 , this.adGridScheme1.Filtr1 });
                // These are the Symbol, RW, PW and "Dodatkowy opis" columns, the same ones that
                // react to Ctrl-double-click in the click handler.
                this.adGridScheme1.PodlinkujKolumny(new int[] { 1, 8, 9, 11 });
                this.adGridScheme1.GridControl.EndUpdate();
            }
            // przywróć ułożenie oraz szerokość kolumn
            this.adGridScheme1.PrzywrocUklad();
        }
        #endregion

    }
}
