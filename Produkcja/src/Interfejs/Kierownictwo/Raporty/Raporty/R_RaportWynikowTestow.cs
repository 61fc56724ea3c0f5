/*
 * Builds a read-only report of test results inside a grid scheme control. Each time the control
 * raises its list-loading event, this code sets up the filters if they are not yet loaded, queries
 * production results by worker, contractor and period, and shows them either summed per product or
 * as one row per result. The group and feature filters are not sent to the query; they are applied
 * in memory while a DataTable is filled. Column 0 of either table holds the source object, which
 * the double-click and cell-drawing handlers read back from the bound row. Column indexes passed
 * to the grid helpers depend on the order in which table columns are added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using adBazaProdukcja.Encje;
using adKontrolki;
using tordeTo.Encje;
using adKontrolki.GridScheme;
using System.Collections.Generic;
using adKontrolkiADVv2;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWynikowTestow : UserControl
    {
        /// <summary>
        /// Public static fields, so the picture, heading, description and help key can be read
        /// without creating the control.
        /// </summary>
        public static Image Obrazek = Properties.Resources.testowy;
        public static string Naglowek = "Raport wyników testów";
        public static string Opis = "Zestawienie danych na temat ilości przetestowanych wyrobów w danym okresie.";
        public static string HasloPomocy = "Raport_wynikow_testow";

        /// <summary>
        /// Shared cache built from the three program databases; it is cleared at the start of every
        /// load and passed to filter loading and to the results query.
        /// </summary>
        adBazaProdukcja.Encje._Buffor buffor;
        Dictionary<int, decimal> cenaTw;
        /// <summary>
        /// Definitions of the eight custom product fields. They are fetched on the first load only;
        /// while this stays null, no custom-field columns are added in either mode.
        /// </summary>
        ITowarParametrERP tp = null;

        public R_RaportWynikowTestow()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the grid exists before any load event can use
            // the cache.
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            cenaTw = new Dictionary<int, decimal>();
        }

        /// <summary>
        /// Opens a product preview only on a double click made while Ctrl is held over the "Symbol
        /// wyrobu" column. The column is matched by field name, so it works in both modes even
        /// though that column sits at index 1 in one table and index 5 in the other.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // Jeżeli kliknięto dwukrotnie
                if (e.Clicks == 2)
                {
                    // If the handle is not a data row, the cast or the row access fails, and the
                    // empty catch below ends the handler quietly.
                    var row = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    // Jeżeli dotyczy towaru ERP
                    if (row.Row.ItemArray[0] is ITowarERP)
                    {
                        // In the summed table, column 0 holds the ERP product itself, so its Id
                        // goes straight to the preview.
                        ITowarERP tw = (ITowarERP)row.Row.ItemArray[0];

                        // Jeżeli wciśnięto Ctrl
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            // Jeżeli kliknięto na kolumnę: "Symbol"
                            if (e.Column.FieldName == "Symbol wyrobu")
                            {
                                adPodgladTowaru.PopUp(tw.Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                        }
                    }
                    // Jeżeli dotyczy towaru GT
                    if (row.Row.ItemArray[0] is adBazaProdukcja.Encje.Produkcja)
                    {
                        // In the per-result table, column 0 holds the production result, so the
                        // preview uses the Id of the product attached to it.
                        adBazaProdukcja.Encje.Produkcja pr = (adBazaProdukcja.Encje.Produkcja)row.Row.ItemArray[0];

                        // Jeżeli wciśnięto Ctrl
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            // Jeżeli kliknięto na kolumnę: "Symbol"
                            if (e.Column.FieldName == "Symbol wyrobu")
                            {
                                adPodgladTowaru.PopUp(pr.TowarGT.Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Load sequence: clear the caches, set up the filters on the first run, call
        /// ZalpamietajUklad, query, rebuild the grid in one of two shapes, then call PrzywrocUklad.
        /// If the query returns false, the grid keeps its previous data, but PrzywrocUklad still
        /// runs.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Wyczyść bufory systemowe
            buffor.WyczyscBufory(false, false);
            cenaTw.Clear();

            // Pobierz wyniki
            adBazaProdukcja.Encje.Produkcja[] wyniki;

            string blad;
            int[] ids;
            // FiltryWczytane starts false from the designer and is set true at the end of this
            // block, so the filter options are built once and not added again on later reloads.
            if (!adGridScheme1.FiltryWczytane)
            {
                // Zaloaduj instancje do filtrów
                Kontrolki.Inne.ZaladujFiltrPracownikow(adGridScheme1.Filtr1, -1, buffor);
                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr2);
                // Group and feature filters are filled here, but their selections are only checked
                // later, row by row, while the table is built.
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr3, null, new int[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId });
                
                // Contractor options are added only if both lookups succeed and the id list is not
                // empty; otherwise the filter keeps only its "(dowolnego)" default, which leaves
                // the query's contractor argument null.
                if (Program.BazaProdukcji.ListaKontrahentowZP(out ids) && ids.Count() > 0)
                {
                    IKontrahentERP[] kontrahenci;
                    if (Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow(out kontrahenci, out blad, ids))
                    {
                        // Kontrahent
                        adGridScheme1.Filtr4.NapisDefault = "(dowolnego)";
                        adGridScheme1.Filtr4.WartoscDefault = null;
                        // Contractors with no registered office address are skipped. The rest are
                        // listed by that address's name, and each option carries the contractor
                        // object that is later cast and passed to the query.
                        foreach (IKontrahentERP k in kontrahenci.Where(k=> k.AdresSiedziby!=null).OrderBy(k=>k.AdresSiedziby.Nazwa)) adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja(k.ToString(), k, false));
                        // The current selection becomes the default option, which is the null
                        // "any" choice at this point.
                        adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;
                    }
                }

                // Zsumuj wyniki
                adGridScheme1.Filtr5.NapisDefault = "nie";
                // The sum toggle holds a bool: false by default and true for the "tak" option.
                // Later code casts its selected value straight to bool, so both options must keep
                // bool values.
                adGridScheme1.Filtr5.WartoscDefault = false;
                adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("tak", true));
                adGridScheme1.Filtr5.UstawWartoscEquals(false, true);
                adGridScheme1.Filtr5.OpcjaDomyslna = adGridScheme1.Filtr5.WybranaOpcja;

                adGridScheme1.FiltrDaty1.Visible = true;
                // The period filter is shown and set to the current week, and that choice is
                // stored as the default option.
                adGridScheme1.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.BiezacyTydzien, true);
                adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;

                // Pobieram informacje na temat zdefiniowanych parametrów towarów
                Program.BazaMagazyn.TowarParametry.PobierzParametr(out tp, out blad, 1);

                // Set only after all filter options and the custom field definitions are in place,
                // so a later reload skips this whole block.
                adGridScheme1.FiltryWczytane = true;
            }
            // Called before the grid columns are cleared and rebuilt below; PrzywrocUklad is its
            // counterpart at the end of the method.
            adGridScheme1.ZalpamietajUklad();

            // The worker filter value can be either a worker object or an int, and it is split
            // into two arguments. Example: an int 5 sends a null worker and 5, a worker object
            // sends that worker and 0, and no selection sends null and 0. The contractor, the
            // period filter and the cache are passed as well.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgTestowePracownikaKontrahentZPzOkresu(out wyniki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adGridScheme1.Filtr1.WybranaOpcja == null || adGridScheme1.Filtr1.WybranaOpcja.Wartosc == null ? null : adGridScheme1.Filtr1.WybranaOpcja.Wartosc is int ? null : (Pracownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, adGridScheme1.Filtr1.WybranaOpcja == null || adGridScheme1.Filtr1.WybranaOpcja.Wartosc == null || !(adGridScheme1.Filtr1.WybranaOpcja.Wartosc is int) ? 0 : (int)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, adGridScheme1.Filtr4.WybranaOpcja == null ? null : (IKontrahentERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc, adGridScheme1.FiltrDaty1, buffor))
            {
                // Podsumuj wyniki
                if ((bool)adGridScheme1.Filtr5.WybranaOpcja.Wartosc)
                {
                    // Pobranie informacji o towarach
                    string blad1;
                    ITowarERP[] towary;
                    // Summed mode: looks up the ERP products for the product ids of all results.
                    // Each product that passes the filters then gets one row.
                    Program.BazaMagazyn.Towary.PobierzTowary(out towary, out blad1, wyniki.Select(p => p.Id_tw).ToArray());

                    // Loads the assignments into the cache first, because the Zlecono sum below
                    // reads Przydzial.Ilosc for every result.
                    buffor.ZaladujPrzydzialy(wyniki.Select(p => p.Przydzial_Id).ToArray());

                    // Column order sets the indexes used after binding: 0 product object, 1
                    // symbol, 4 group, 5 features, 6–9 quantities, 11 occurrence count. Custom
                    // fields start at 13.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("TowarGT", typeof(ITowarERP));
                    dt.Columns.Add("Symbol wyrobu", typeof(string));
                    dt.Columns.Add("Nazwa wyrobu", typeof(string));
                    dt.Columns.Add("Opis", typeof(string));
                    dt.Columns.Add("Grupa", typeof(string));
                    dt.Columns.Add("Cechy", typeof(string));
                    dt.Columns.Add("Zlecono", typeof(decimal));
                    dt.Columns.Add("Przetestowano", typeof(decimal));
                    dt.Columns.Add("Zdało testy", typeof(decimal));
                    dt.Columns.Add("Nie zdało testów", typeof(decimal));
                    dt.Columns.Add("Jm", typeof(string));
                    dt.Columns.Add("Wystąpień", typeof(decimal));
                    dt.Columns.Add("Uwagi wyrobu", typeof(string));
                    // A custom-field column is added only when its name is non-empty. The same
                    // check is repeated when rows are filled, so the column name always exists
                    // when a row value is assigned to it.
                    if (tp != null && tp.NazwaPole1.Length > 0) dt.Columns.Add("Pole własne 1: " + tp.NazwaPole1);
                    if (tp != null && tp.NazwaPole2.Length > 0) dt.Columns.Add("Pole własne 2: " + tp.NazwaPole2);
                    if (tp != null && tp.NazwaPole3.Length > 0) dt.Columns.Add("Pole własne 3: " + tp.NazwaPole3);
                    if (tp != null && tp.NazwaPole4.Length > 0) dt.Columns.Add("Pole własne 4: " + tp.NazwaPole4);
                    if (tp != null && tp.NazwaPole5.Length > 0) dt.Columns.Add("Pole własne 5: " + tp.NazwaPole5);
                    if (tp != null && tp.NazwaPole6.Length > 0) dt.Columns.Add("Pole własne 6: " + tp.NazwaPole6);
                    if (tp != null && tp.NazwaPole7.Length > 0) dt.Columns.Add("Pole własne 7: " + tp.NazwaPole7);
                    if (tp != null && tp.NazwaPole8.Length > 0) dt.Columns.Add("Pole własne 8: " + tp.NazwaPole8);

                    // Products are listed by symbol. A product passes the group filter when no
                    // group is selected or its group id matches, and passes the feature filter
                    // when no feature is selected or at least one of its features has the selected
                    // id.
                    foreach (ITowarERP tw in towary.OrderBy(s => s.Symbol))
                    {
                        // Filtr grupy towarów
                        if (adGridScheme1.Filtr2.WybranaOpcja == null || adGridScheme1.Filtr2.WybranaOpcja.Wartosc == null || ((IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc).Id == tw.GrupaTowaru_Id)
                        {
                            // Filtr cech towarów
                            if (adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || tw.Cechy.Count(c => c.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id) != 0)
                            {
                                // Sums run over all results of this product. Example: results with
                                // Ilosc 8 and IloscUszkodzonych 2, and with Ilosc 5 and 0, give
                                // Przetestowano 15, Zdało 13, Nie zdało 2 and Wystąpień 2. Zlecono
                                // adds Przydzial.Ilosc once per result. The unit is Jm when
                                // PrzelicznikJm is 1, otherwise JmPrzelicznika.
                                dt.Rows.Add(tw, tw.Symbol, tw.Nazwa, tw.Opis, tw.GrupaTowaru == null ? "---" : tw.GrupaTowaru.ToString(),
                                    String.Join("; ", tw.Cechy.Select(c => c.CechaTowaru.Nazwa)),
                                    wyniki.Where(p => p.Id_tw == tw.Id).Sum(x => x.Przydzial.Ilosc),
                                    wyniki.Where(p => p.Id_tw == tw.Id).Sum(x => x.Ilosc + x.IloscUszkodzonych),
                                    wyniki.Where(p => p.Id_tw == tw.Id).Sum(x => x.Ilosc),
                                    wyniki.Where(p => p.Id_tw == tw.Id).Sum(x => x.IloscUszkodzonych),
                                    tw.PrzelicznikJm == 1 ? tw.Jm : tw.JmPrzelicznika,
                                    wyniki.Where(p => p.Id_tw == tw.Id).Count(),
                                    tw.Uwagi);

                                // Dodaję pola
                                if (tp != null && tp.NazwaPole1.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = tw.Pole1;
                                if (tp != null && tp.NazwaPole2.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = tw.Pole2;
                                if (tp != null && tp.NazwaPole3.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = tw.Pole3;
                                if (tp != null && tp.NazwaPole4.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = tw.Pole4;
                                if (tp != null && tp.NazwaPole5.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = tw.Pole5;
                                if (tp != null && tp.NazwaPole6.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = tw.Pole6;
                                if (tp != null && tp.NazwaPole7.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = tw.Pole7;
                                if (tp != null && tp.NazwaPole8.Length > 0) dt.Rows[dt.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = tw.Pole8;
                            }
                        }
                    }
                    // The columns are cleared and the data source is reset inside one update, so
                    // the grid shows columns for the new table and not those left from the other
                    // mode.
                    adGridScheme1.GridControl.BeginUpdate();
                    adGridScheme1.GridView.Columns.Clear();
                    adGridScheme1.GridControl.DataSource = null;
                    adGridScheme1.GridControl.DataSource = dt;
                    // Column 0 holds the object used by the click handler; it is removed from view
                    // unless service mode is on.
                    if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);

                    // Zmiana formatu dla kolumn
                    adGridScheme1.UstawTypDecimal(6, 7, 8, 9);
                    // Indexes 6–9 are the four quantity columns and 11 is Wystąpień; inserting a
                    // column earlier in the table would shift them.
                    adGridScheme1.UstawTypInteger(11);

                    // Wyklaczam filtrowanie po niektórych kolumnach
                    adGridScheme1.WylaczFiltry(new int[] { 4, 5 }, adGridScheme1.Filtr2, adGridScheme1.Filtr3);

                    // Podlinkowanie kolumn
                    adGridScheme1.PodlinkujKolumny(1);

                    adGridScheme1.GridControl.EndUpdate();
                }
                // Wyniki zliczane będą podczas każdego testu
                else
                {
                    // Per-result mode: loads assignments, order positions, products and workers
                    // into the cache before the loop reads gr.Przydzial,
                    // gr.Przydzial.PozycjaZlecenia, gr.TowarGT and gr.Pracownik.
                    buffor.ZaladujPrzydzialy(wyniki.Select(p => p.Przydzial_Id).ToArray());
                    buffor.ZaladujPozycjaZlecenia(wyniki.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());
                    buffor.ZaladujTowaryGT(wyniki.Select(p => p.Id_tw).ToArray());
                    buffor.ZaladujPracownik(wyniki.Select(p => p.Pracownik_Id).ToArray());


                    // Indexes: 0 result object, 1 flag, 2 end date, 4 worker, 5 symbol, 8 group, 9
                    // features, 10–13 quantities. Custom fields start at 17.
                    DataTable dtm = new DataTable();
                    dtm.Columns.Add("Wynik", typeof(adBazaProdukcja.Encje.Produkcja));
                    dtm.Columns.Add("FW", typeof(string));
                    dtm.Columns.Add("Data zakończenia", typeof(DateTime));
                    dtm.Columns.Add("Produkcja", typeof(string));
                    dtm.Columns.Add("Pracownik", typeof(string));
                    dtm.Columns.Add("Symbol wyrobu", typeof(string));
                    dtm.Columns.Add("Nazwa wyrobu", typeof(string));
                    dtm.Columns.Add("Opis", typeof(string));
                    dtm.Columns.Add("Grupa", typeof(string));
                    dtm.Columns.Add("Cechy", typeof(string));
                    dtm.Columns.Add("Zlecono", typeof(decimal));
                    dtm.Columns.Add("Przetestowano", typeof(decimal));
                    dtm.Columns.Add("Zdało testy", typeof(decimal));
                    dtm.Columns.Add("Nie zdało testów", typeof(decimal));
                    dtm.Columns.Add("Jm", typeof(string));
                    dtm.Columns.Add("Uwagi wyrobu", typeof(string));
                    dtm.Columns.Add("Uwagi wyniku", typeof(string));
                    if (tp != null && tp.NazwaPole1.Length > 0) dtm.Columns.Add("Pole własne 1: " + tp.NazwaPole1);
                    if (tp != null && tp.NazwaPole2.Length > 0) dtm.Columns.Add("Pole własne 2: " + tp.NazwaPole2);
                    if (tp != null && tp.NazwaPole3.Length > 0) dtm.Columns.Add("Pole własne 3: " + tp.NazwaPole3);
                    if (tp != null && tp.NazwaPole4.Length > 0) dtm.Columns.Add("Pole własne 4: " + tp.NazwaPole4);
                    if (tp != null && tp.NazwaPole5.Length > 0) dtm.Columns.Add("Pole własne 5: " + tp.NazwaPole5);
                    if (tp != null && tp.NazwaPole6.Length > 0) dtm.Columns.Add("Pole własne 6: " + tp.NazwaPole6);
                    if (tp != null && tp.NazwaPole7.Length > 0) dtm.Columns.Add("Pole własne 7: " + tp.NazwaPole7);
                    if (tp != null && tp.NazwaPole8.Length > 0) dtm.Columns.Add("Pole własne 8: " + tp.NazwaPole8);

                    // Results with no attached product are left out. The rest are listed by
                    // product symbol and go through the same group and feature checks as in summed
                    // mode.
                    foreach (adBazaProdukcja.Encje.Produkcja gr in wyniki.Where(p=>p.TowarGT!=null).OrderBy(p=>p.TowarGT.Symbol))
                    {
                        // Filtr grupy towarów
                        if (adGridScheme1.Filtr2.WybranaOpcja == null || adGridScheme1.Filtr2.WybranaOpcja.Wartosc == null || ((IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc).Id == gr.TowarGT.GrupaTowaru_Id)
                        {
                            // Filtr cech towarów
                            if (adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || gr.TowarGT.Cechy.Count(c => c.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id) != 0)
                            {
                                // The flag column gets "description: note" when the assignment has
                                // a flag, otherwise an empty string. When the order position has a
                                // delivery code, it is appended to the product name in brackets.
                                dtm.Rows.Add(gr,
                                    gr.Przydzial.FlagaWlasna == null ? "" : gr.Przydzial.FlagaWlasna.Opis + ": " + gr.Przydzial.FlagaWlasnaUwaga, 
                                                 gr.DataFinalizacji,
                                                 gr.Przydzial.ToString(),
                                                 gr.Pracownik,
                                                 gr.TowarGT.Symbol,
                                                 gr.TowarGT.Nazwa + (gr.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + gr.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                                 gr.TowarGT.Opis,
                                                 gr.TowarGT.GrupaTowaru == null ? "---" : gr.TowarGT.GrupaTowaru.ToString(),
                                                 String.Join("; ", gr.TowarGT.Cechy.Select(c => c.CechaTowaru.Nazwa)),
                                                 gr.Przydzial.Ilosc,
                                                 gr.Ilosc + gr.IloscUszkodzonych,
                                                 gr.Ilosc,
                                                 gr.IloscUszkodzonych,
                                                 gr.TowarGT.PrzelicznikJm == 1 ? gr.TowarGT.Jm : gr.TowarGT.JmPrzelicznika,
                                                 gr.TowarGT.Uwagi,
                                                 gr.Uwagi);
                                // Dodaję pola
                                if (tp != null && tp.NazwaPole1.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = gr.TowarGT.Pole1;
                                if (tp != null && tp.NazwaPole2.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = gr.TowarGT.Pole2;
                                if (tp != null && tp.NazwaPole3.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = gr.TowarGT.Pole3;
                                if (tp != null && tp.NazwaPole4.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = gr.TowarGT.Pole4;
                                if (tp != null && tp.NazwaPole5.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = gr.TowarGT.Pole5;
                                if (tp != null && tp.NazwaPole6.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = gr.TowarGT.Pole6;
                                if (tp != null && tp.NazwaPole7.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = gr.TowarGT.Pole7;
                                if (tp != null && tp.NazwaPole8.Length > 0) dtm.Rows[dtm.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = gr.TowarGT.Pole8;
                            }
                        }
                    }
                    adGridScheme1.GridControl.BeginUpdate();
                    adGridScheme1.GridView.Columns.Clear();
                    adGridScheme1.GridControl.DataSource = null;
                    adGridScheme1.GridControl.DataSource = dtm;
                    if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                    // Column 1 is hidden when flags are turned off for production results; either
                    // way, its width is fixed at 25 to fit the 14-pixel icon drawn by the cell
                    // handler.
                    if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.WynikProdukcji))  adGridScheme1.UkryjCalkowicieKolumny(1);
                    adGridScheme1.GridView.Columns[1].MaxWidth = 25;
                    adGridScheme1.GridView.Columns[1].MinWidth = 25;

                    // Zmiana formatu dla kolumn
                    adGridScheme1.UstawTypDecimal(10, 11, 12, 13);
                    // Column 2 is the end date. The WylaczFiltry call below pairs columns 2, 4, 8
                    // and 9 with the period, worker, group and feature filters.
                    adGridScheme1.UstawTypDatyCzasu(2);

                    // Wyklaczam filtrowanie po niektórych kolumnach
                    adGridScheme1.WylaczFiltry(new int[] { 2, 4, 8, 9 }, adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3);

                    // Podlinkowanie kolumn
                    adGridScheme1.PodlinkujKolumny(5);

                    adGridScheme1.GridControl.EndUpdate();
                }
            }
            // Runs whether or not the query succeeded, after ZalpamietajUklad earlier in the
            // method.
            adGridScheme1.PrzywrocUklad();

        }

        /// <summary>
        /// Draws a flag icon in place of the "FW" column's text. Only the per-result table has that
        /// column, so column 0 of the row is cast to a production result.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    GridView view = sender as GridView;
                    System.Data.DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                    if (row != null)
                    {
                        // Any failure here, such as a row that cannot be cast, is swallowed by the
                        // empty catch, and the cell then keeps its default drawing.
                        adBazaProdukcja.Encje.Produkcja p = (adBazaProdukcja.Encje.Produkcja)row.Row.ItemArray[0];

                        if (p != null)
                        {
                            if (p.Przydzial.FlagaWlasna != null)
                            {
                                // The icon is chosen by the assignment's flag id and drawn at
                                // 14×14 pixels, offset 2 pixels from the cell's top-left corner.
                                e.Graphics.DrawImage(
                                   Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, p.Przydzial.FlagaWlasna_Id), 
                                   e.Bounds.X + 2,
                                   e.Bounds.Y + 2,
                                   14, 14);
                                // Marking the event handled stops the grid from also drawing the
                                // "description: note" text. Rows with no flag skip this line and
                                // show their empty text.
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch { }

        }
    }
}
