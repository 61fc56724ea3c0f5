/*
 * Builds a read-only report of production results in a grid hosted by an adGridSchemeAdv. When the
 * scheme raises ZaladujListe, adGridScheme1_ZaladujListe empties the shared buffer, fills the
 * filters on the first pass only, reads results for the chosen worker, customer and period, and
 * builds one of two DataTables: a per-product summary when the "zsumuj wyniki" filter is "tak", or
 * a per-result list otherwise. Column 0 of both tables holds the source object, which the click
 * handler and the cell painter read back. The tp field, fetched once during filter set-up, decides
 * which optional "Pole własne" columns both tables get.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWynikowProdukcji : UserControl
    {
        /// <summary>
        /// Picture, title, description and help key of the report, kept as public static fields so
        /// they can be read without creating the control.
        /// </summary>
        public static Image Obrazek = Properties.Resources.wyroby;
        public static string Naglowek = "Raport wyników produkcji";
        public static string Opis = "Zestawienie danych na temat ilości wyprodukowanych produktów w danym okresie.";
        public static string HasloPomocy = "Raport_wyników_produkcji";


        #region definicje

        /// <summary>
        /// Holds related entities for one load. It is emptied at the start of every load, the list
        /// branch fills it with assignments, order items, products, workers, orders, customers and
        /// norms before building rows, and GetPracownik reads workers back from it.
        /// </summary>
        adBazaProdukcja.Encje._Buffor buffor;
        /// <summary>
        /// Emptied together with the buffer at the start of every load.
        /// </summary>
        Dictionary<int, decimal> cenaTw;
        /// <summary>
        /// Product parameter record fetched once, with key 1, during filter set-up. When it is not
        /// null, each non-empty NazwaPole1..NazwaPole8 adds a column named "Pole własne n: " plus
        /// that name to both tables, filled from the product's matching Pole field.
        /// </summary>
        ITowarParametrERP tp;

        #endregion


        #region konstruktor

        public R_RaportWynikowProdukcji()
        {
            // Must run first, because the scheme, its filters and the grid view used by the
            // handlers are created there.
            InitializeComponent();

            // The buffer is built once from the three database handles of Program and is reused by
            // every later load.
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            cenaTw = new Dictionary<int, decimal>();
        }

        #endregion


        #region zdarzenia

        /// <summary>
        /// Opens the product preview on a double-click with Ctrl held on the "Symbol wyrobu" cell.
        /// Column 0 holds an ITowarERP in the summary table and a Produkcja in the list table, so
        /// both cases are checked; for a Produkcja the id comes from its TowarGT. Any exception is
        /// caught and ignored, so the click then does nothing.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // The event arguments are read as mouse arguments to get the click count; single
                // clicks fall through without action.
                if (((MouseEventArgs)e).Clicks == 2)
                {
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(((RowClickEventArgs)e).RowHandle);
                    if (dr.Row.ItemArray[0] is ITowarERP)
                    {
                        ITowarERP tw = (ITowarERP)dr.Row.ItemArray[0];
                        if ((ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            if (e.Column.FieldName == "Symbol wyrobu")
                            {
                                adPodgladTowaru.PopUp(tw.Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                // Returning here stops the second type check from running for the
                                // same click.
                                return;
                            }
                        }
                    }
                    if (dr.Row.ItemArray[0] is adBazaProdukcja.Encje.Produkcja)
                    {
                        adBazaProdukcja.Encje.Produkcja p = (adBazaProdukcja.Encje.Produkcja)dr.Row.ItemArray[0];
                        if ((ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            if (e.Column.FieldName == "Symbol wyrobu")
                            {
                                adPodgladTowaru.PopUp(p.TowarGT.Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                                return;
                            }
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Main load, run each time the scheme asks for the list. Order of steps: clear buffers,
        /// set up filters once, read the worker filter, remember the layout, read results, rebuild
        /// the table and grid columns, restore the layout. If the read fails, the grid keeps its
        /// previous data but the layout is still restored.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            #region filtry

            // Clearing first keeps entities from a load with other filters out of this one.
            buffor.WyczyscBufory(false, false);
            cenaTw.Clear();

            // FiltryWczytane starts false and is set true at the end of this block, so the filter
            // options are built only on the first load and later reloads keep the user's choices.
            if (!adGridScheme1.FiltryWczytane)
            {
                // Filtr1 options can carry either a Pracownik or an int; both kinds are decoded
                // below.
                Produkcja.Interfejs.Kontrolki.Inne.ZaladujFiltrPracownikow(adGridScheme1.Filtr1, -1, buffor);
                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr2, -1);
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr3, null, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);

                #region kontrahenci, pod które wystawiane są zlecenia produkcyjne

                // kz receives the ids of customers that have production orders; the customer
                // filter is filled only when that call succeeds and returns at least one id.
                int[] kz = null;
                string blad;
                if ((Program.BazaProdukcji.ListaKontrahentowZP(out kz)) && kz.Count() > 0)
                {
                    IKontrahentERP[] kontrahenci;
                    if (Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow(out kontrahenci, out blad, kz))
                    {
                        adGridScheme1.Filtr4.NapisDefault = "(dowolnego)";
                        adGridScheme1.Filtr4.WartoscDefault = null;
                        // Customers without a registered address are left out, since the list is
                        // sorted by the address name.
                        foreach (IKontrahentERP k in kontrahenci.Where(k => k.AdresSiedziby != null).OrderBy(k => k.AdresSiedziby.Nazwa))
                            adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja(k.ToString(), k), false, false);
                        // Makes the option selected after filling the default one, so resetting
                        // filters returns to it.
                        adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;
                    }
                }

                #endregion


                #region raportuj sumę

                // Filtr5 has two states: the default "nie" with value false and the added "tak"
                // with value true. Its value is later read as bool? to choose the summary or the
                // list table.
                adGridScheme1.Filtr5.NapisDefault = "nie";
                adGridScheme1.Filtr5.WartoscDefault = false;
                adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja("tak", true), false, false);
                // Starts with false selected, so the first load produces the list table.
                adGridScheme1.Filtr5.UstawWartoscEquals(false, true);
                adGridScheme1.Filtr5.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;

                #endregion


                #region data

                adGridScheme1.FiltrDaty1.Visible = true;

                // Set without raising Wybrano, which would reload this list and enter this set-up again.
                adGridScheme1.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.DowolnyOkres, true);
                adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;

                // The success flag and error text are not checked; if nothing is fetched tp may
                // stay null, and every use of tp tests for null first.
                Program.BazaMagazyn.TowarParametry.PobierzParametr(out tp, out blad, 1);

                #endregion

                adGridScheme1.FiltryWczytane = true;
            }

            #endregion


            #region spr. filtrów

            // Decodes Filtr1: a Pracownik value sets wybrany and leaves rodzaj 0; an int value
            // sets rodzaj and leaves wybrany null; no option or a null value gives null and 0.
            // Example: an option with value 2 gives wybrany null and rodzaj 2, and the per-pallet
            // branch then skips workers whose Aktywny is true.
            Pracownik wybrany = (adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && !(adGridScheme1.Filtr1.WybranaOpcja.Wartosc is int) ? (Pracownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : null);
            int rodzaj = (adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc is int ? (int)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : 0);
            // Stores the user's column layout before the columns are cleared and rebuilt;
            // PrzywrocUklad at the end brings it back.
            adGridScheme1.ZalpamietajUklad();

            #endregion


            #region wczytaj

            // Worker, worker kind, customer and period go to the query; the group and feature
            // filters are not passed and are applied in memory while rows are built.
            adBazaProdukcja.Encje.Produkcja[] _wyniki;
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgPracownikaKontrahentZPzOkresu(out _wyniki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                wybrany, rodzaj, adGridScheme1.Filtr4.WybranaOpcja != null ? (IKontrahentERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc : null,
                adGridScheme1.FiltrDaty1, buffor, false, false))
            {
                #region raport graficzny

                // A true value selects the per-product summary; false or null selects the
                // per-result list.
                if ((bool?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == true)
                {
                    #region tabela

                    string blad;
                    ITowarERP[] towary;
                    // Fetches the products of all results by id; the status and error text are not
                    // checked.
                    Program.BazaMagazyn.Towary.PobierzTowary(out towary, out blad, _wyniki.Select(p => p.Id_tw).ToArray());

                    // Assignments are loaded before the row loop, which sums Przydzial.Ilosc for
                    // each product.
                    buffor.ZaladujPrzydzialy(_wyniki.Select(p => p.Przydzial_Id).ToArray());

                    // Summary table, one row per product. Column 0 holds the ITowarERP for the
                    // click handler; the index-based calls below rely on this order: 1 Symbol
                    // wyrobu, 4 Grupa, 5 Cechy, 6 Zlecono, 7 Wyprodukowano, 9 Masa wykonana, 10
                    // Wystąpień.
                    DataTable tabela = new DataTable();
                    tabela.Columns.Add("TowarGT", typeof(ITowarERP));
                    tabela.Columns.Add("Symbol wyrobu", typeof(string));
                    tabela.Columns.Add("Nazwa wyrobu", typeof(string));
                    tabela.Columns.Add("Opis", typeof(string));
                    tabela.Columns.Add("Grupa", typeof(string));
                    tabela.Columns.Add("Cechy", typeof(string));
                    tabela.Columns.Add("Zlecono", typeof(decimal));
                    tabela.Columns.Add("Wyprodukowano", typeof(decimal));
                    tabela.Columns.Add("Jm", typeof(string));
                    tabela.Columns.Add("Masa wykonana", typeof(decimal));
                    tabela.Columns.Add("Wystąpień", typeof(decimal));
                    tabela.Columns.Add("Uwagi wyrobu", typeof(string));
                    // Optional columns are appended after Uwagi wyrobu, so the fixed indices used
                    // below do not move.
                    if (tp != null && tp.NazwaPole1.Length > 0) tabela.Columns.Add("Pole własne 1: " + tp.NazwaPole1, typeof(string));
                    if (tp != null && tp.NazwaPole2.Length > 0) tabela.Columns.Add("Pole własne 2: " + tp.NazwaPole2, typeof(string));
                    if (tp != null && tp.NazwaPole3.Length > 0) tabela.Columns.Add("Pole własne 3: " + tp.NazwaPole3, typeof(string));
                    if (tp != null && tp.NazwaPole4.Length > 0) tabela.Columns.Add("Pole własne 4: " + tp.NazwaPole4, typeof(string));
                    if (tp != null && tp.NazwaPole5.Length > 0) tabela.Columns.Add("Pole własne 5: " + tp.NazwaPole5, typeof(string));
                    if (tp != null && tp.NazwaPole6.Length > 0) tabela.Columns.Add("Pole własne 6: " + tp.NazwaPole6, typeof(string));
                    if (tp != null && tp.NazwaPole7.Length > 0) tabela.Columns.Add("Pole własne 7: " + tp.NazwaPole7, typeof(string));
                    if (tp != null && tp.NazwaPole8.Length > 0) tabela.Columns.Add("Pole własne 8: " + tp.NazwaPole8, typeof(string));

                    // Products are sorted by symbol; the two nested tests apply the group filter
                    // (group id equal to Filtr2's group) and the feature filter (at least one
                    // feature with Filtr3's id). A missing option or null value lets every product
                    // through.
                    foreach (ITowarERP tw in towary.OrderBy(s => s.Symbol))
                    {
                        if (adGridScheme1.Filtr2.WybranaOpcja == null || adGridScheme1.Filtr2.WybranaOpcja.Wartosc == null || ((IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc).Id == tw.GrupaTowaru_Id)
                        {
                            if (adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || tw.Cechy.Count(c => c.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id) > 0)
                            {
                                // Totals come from all results of the product. Example: two
                                // results with assignment quantities 100 and 50, produced
                                // quantities 90 and 50, and Masa 2 give Zlecono 150, Wyprodukowano
                                // 140, Masa wykonana 280 and Wystąpień 2. The unit is Jm when
                                // PrzelicznikJm is 1, otherwise JmPrzelicznika.
                                tabela.Rows.Add(tw,
                                    tw.Symbol,
                                    tw.Nazwa,
                                    tw.Opis,
                                    (tw.GrupaTowaru != null ? tw.GrupaTowaru.ToString() : "---"),
                                    String.Join("; ", tw.Cechy.Select(c => c.CechaTowaru.Nazwa)),
                                    _wyniki.Where(p => p.Id_tw == tw.Id).Sum(x => x.Przydzial.Ilosc),
                                    _wyniki.Where(p => p.Id_tw == tw.Id).Sum(x => x.Ilosc),
                                    (tw.PrzelicznikJm == 1 ? tw.Jm : tw.JmPrzelicznika),
                                    tw.Masa * _wyniki.Where(p => p.Id_tw == tw.Id).Sum(x => x.Ilosc),
                                    _wyniki.Where(p => p.Id_tw == tw.Id).Count(),
                                    tw.Uwagi);
                                // Writes into the row just added, addressed by the same column
                                // name built above, so the two name expressions must stay
                                // identical.
                                if (tp != null && tp.NazwaPole1.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = tw.Pole1;
                                if (tp != null && tp.NazwaPole2.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = tw.Pole2;
                                if (tp != null && tp.NazwaPole3.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = tw.Pole3;
                                if (tp != null && tp.NazwaPole4.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = tw.Pole4;
                                if (tp != null && tp.NazwaPole5.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = tw.Pole5;
                                if (tp != null && tp.NazwaPole6.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = tw.Pole6;
                                if (tp != null && tp.NazwaPole7.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = tw.Pole7;
                                if (tp != null && tp.NazwaPole8.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = tw.Pole8;
                            }
                        }
                    }


                    #region widok danych

                    // Columns are cleared and the data source set to null before the new table, so
                    // the grid builds its columns from the new table's schema; BeginUpdate and
                    // EndUpdate keep it from repainting in between.
                    adGridScheme1.GridControl.BeginUpdate();
                    adGridScheme1.GridView.Columns.Clear();

                    adGridScheme1.GridControl.DataSource = null;
                    adGridScheme1.GridControl.DataSource = tabela;

                    // Column 0 holds the object itself and is shown only in service mode.
                    if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);

                    #region ustawienia kolumn

                    // Zlecono, Wyprodukowano and Masa wykonana get decimal format and footer sums;
                    // Wystąpień gets integer format and a footer sum.
                    adGridScheme1.UstawTypDecimal(6, 7, 9);
                    adGridScheme1.UstawSumatorWStopce(6, 7, 9);
                    adGridScheme1.UstawTypInteger(10);
                    adGridScheme1.UstawSumatorWStopce0(10);

                    #endregion


                    #region filtrowanie

                    // Indices 4 and 5 are Grupa and Cechy, the columns matching Filtr2 and Filtr3
                    // passed with them. Index 1 passed to PodlinkujKolumny is Symbol wyrobu, the
                    // column the Ctrl+double-click handler reacts to.
                    adGridScheme1.WylaczFiltry(new int[] { 4, 5 }, adGridScheme1.Filtr2, adGridScheme1.Filtr3);
                    adGridScheme1.PodlinkujKolumny(1);

                    #endregion


                    adGridScheme1.GridControl.EndUpdate();

                    #endregion

                    #endregion
                }

                #endregion


                #region raport listowany

                else
                {
                    #region wczytanie powiązanych danych

                    // Each of these loads reads ids through entities reached by the ones before it
                    // (Przydzial, then PozycjaZlecenia, then Zlecenie), so this order has to be
                    // kept.
                    buffor.ZaladujPrzydzialy(_wyniki.Select(p => p.Przydzial_Id).ToArray());
                    buffor.ZaladujPozycjaZlecenia(_wyniki.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());

                    buffor.ZaladujTowaryGTzCechami(_wyniki.Select(p => p.Id_tw).ToArray());
                    buffor.ZaladujPracownik(_wyniki.Select(p => p.Pracownik_Id).ToArray());
                    buffor.ZaladujZlecenie(_wyniki.Select(s => s.Przydzial.PozycjaZlecenia.Zlecenie_Id).ToArray());
                    buffor.ZaladujKontrahentGT(_wyniki.Select(s => s.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id).ToArray());
                    buffor.ZaladujNormyProdukcji(_wyniki.Select(s => s.Przydzial.NormaProdukcji_Id).ToArray());

                    #endregion


                    #region grid danych

                    // List table. Column 0 holds the Produkcja object used by the click handler
                    // and the cell painter, and column 1 (FW) is painted as a flag icon. Indices
                    // used below: 2 Data zakończenia, 4 Pracownik, 5 Symbol wyrobu, 8 Grupa, 9
                    // Cechy, 10 Zlecono, 11 Wyprodukowano, 13 Masa wyprodukowana, 14 Kontrahent,
                    // 15 to 17 the three remark columns.
                    DataTable tabela = new DataTable();
                    tabela.Columns.Add("Wynik", typeof(adBazaProdukcja.Encje.Produkcja));
                    tabela.Columns.Add("FW", typeof(String));
                    tabela.Columns.Add("Data zakończenia", typeof(DateTime));
                    tabela.Columns.Add("Produkcja", typeof(String));
                    tabela.Columns.Add("Pracownik", typeof(String));
                    tabela.Columns.Add("Symbol wyrobu", typeof(String));
                    tabela.Columns.Add("Nazwa wyrobu", typeof(String));
                    tabela.Columns.Add("Opis", typeof(String));
                    tabela.Columns.Add("Grupa", typeof(String));
                    tabela.Columns.Add("Cechy", typeof(String));
                    tabela.Columns.Add("Zlecono", typeof(decimal));
                    tabela.Columns.Add("Wyprodukowano", typeof(decimal));
                    tabela.Columns.Add("Jm", typeof(String));
                    tabela.Columns.Add("Masa wyprodukowana", typeof(decimal));
                    tabela.Columns.Add("Kontrahent", typeof(String));
                    tabela.Columns.Add("Uwagi przydziału", typeof(String));                   
                    tabela.Columns.Add("Uwagi wyrobu", typeof(String));
                    tabela.Columns.Add("Uwagi wyniku", typeof(String));
                    if (tp != null && tp.NazwaPole1.Length > 0) tabela.Columns.Add("Pole własne 1: " + tp.NazwaPole1, typeof(string));
                    if (tp != null && tp.NazwaPole2.Length > 0) tabela.Columns.Add("Pole własne 2: " + tp.NazwaPole2, typeof(string));
                    if (tp != null && tp.NazwaPole3.Length > 0) tabela.Columns.Add("Pole własne 3: " + tp.NazwaPole3, typeof(string));
                    if (tp != null && tp.NazwaPole4.Length > 0) tabela.Columns.Add("Pole własne 4: " + tp.NazwaPole4, typeof(string));
                    if (tp != null && tp.NazwaPole5.Length > 0) tabela.Columns.Add("Pole własne 5: " + tp.NazwaPole5, typeof(string));
                    if (tp != null && tp.NazwaPole6.Length > 0) tabela.Columns.Add("Pole własne 6: " + tp.NazwaPole6, typeof(string));
                    if (tp != null && tp.NazwaPole7.Length > 0) tabela.Columns.Add("Pole własne 7: " + tp.NazwaPole7, typeof(string));
                    if (tp != null && tp.NazwaPole8.Length > 0) tabela.Columns.Add("Pole własne 8: " + tp.NazwaPole8, typeof(string));

                    // Results without a product are skipped; the rest are sorted by product symbol
                    // before the same group and feature tests as in the summary.
                    foreach (adBazaProdukcja.Encje.Produkcja p in _wyniki.Where(p => p.TowarGT != null).OrderBy(p => p.TowarGT.Symbol))
                    {
                        if (adGridScheme1.Filtr2.WybranaOpcja == null || adGridScheme1.Filtr2.WybranaOpcja.Wartosc == null || ((IGrupaTowaruERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc).Id == p.TowarGT.GrupaTowaru_Id)
                        {
                            if (adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || p.TowarGT.Cechy.Count(c => c.CechaTowaru_Id == ((ICechaTowaruERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id) > 0)
                            {
                                {
                                    // When the norm corrects only components (TylkoSkladniki or
                                    // TylkoSkladnikiStale) and the result has pallets, the result
                                    // is split into one row per pallet and worker; otherwise it
                                    // gives a single row.
                                    if (p.Przydzial.NormaProdukcji != null &&
                                        (p.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || p.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale) &&
                                        p.Palety.Count > 0)
                                    {
                                        #region rozbicie na pracowników z poszczególnych palet

                                        foreach (Paleta pl in p.Palety)
                                        {
                                            // Takes each worker appearing on the pallet's
                                            // positions once, limited to the chosen worker when
                                            // one is selected.
                                            foreach (int id_pra in pl.PozycjePalety.Select(s => s.Pracownik_Id).Where(s => wybrany == null || wybrany.Id == s).Distinct())
                                            {
                                                // A rodzaj of 1 skips inactive workers and 2 skips
                                                // active ones; any other value keeps all workers.
                                                if(rodzaj == 1 && buffor.GetPracownik(id_pra).Aktywny == false)
                                                    continue;
                                                if (rodzaj == 2 && buffor.GetPracownik(id_pra).Aktywny == true)
                                                    continue;

                                                // Wyprodukowano and mass count only this worker's
                                                // positions on this pallet, while Zlecono repeats
                                                // the whole assignment quantity. Example: positions
                                                // A 30, A 20 and B 10 give one row for A with 50 and
                                                // one for B with 10. A non-empty delivery code is
                                                // appended to the product name in brackets, and a
                                                // missing customer or address shows "-".
                                                tabela.Rows.Add(p, (p.Przydzial.FlagaWlasna == null ? "" : p.Przydzial.FlagaWlasna.Opis + ": " + p.Przydzial.FlagaWlasnaUwaga), p.DataFinalizacji,
                                                    pl.NumerPelny, buffor.GetPracownik(id_pra),
                                                    pl.TowarGT.Symbol, pl.TowarGT.Nazwa + (pl.KodDostawy == "" ? "" : " [" + pl.KodDostawy + "]"), pl.TowarGT.Opis,
                                                    (pl.TowarGT.GrupaTowaru != null ? pl.TowarGT.GrupaTowaru.ToString() : "---"),
                                                    String.Join("; ", pl.TowarGT.Cechy.Select(c => c.CechaTowaru.Nazwa)), p.Przydzial.Ilosc, pl.PozycjePalety.Where(s => s.Pracownik_Id == id_pra).Sum(s => s.Ilosc),
                                                    (pl.TowarGT.PrzelicznikJm == 1 ? pl.TowarGT.Jm : pl.TowarGT.JmPrzelicznika), (pl.TowarGT.Masa * pl.PozycjePalety.Where(s => s.Pracownik_Id == id_pra).Sum(s => s.Ilosc)),
                                                    (p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent != null && p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent.AdresSiedziby != null ? p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent.AdresSiedziby.Nazwa : "-"),
                                                    pl.Przydzial.DodatkoweInfo,
                                                    pl.TowarGT.Uwagi,
                                                    pl.Uwagi);
                                                if (tp != null && tp.NazwaPole1.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = pl.TowarGT.Pole1;
                                                if (tp != null && tp.NazwaPole2.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = pl.TowarGT.Pole2;
                                                if (tp != null && tp.NazwaPole3.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = pl.TowarGT.Pole3;
                                                if (tp != null && tp.NazwaPole4.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = pl.TowarGT.Pole4;
                                                if (tp != null && tp.NazwaPole5.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = pl.TowarGT.Pole5;
                                                if (tp != null && tp.NazwaPole6.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = pl.TowarGT.Pole6;
                                                if (tp != null && tp.NazwaPole7.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = pl.TowarGT.Pole7;
                                                if (tp != null && tp.NazwaPole8.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = pl.TowarGT.Pole8;
                                            }
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        // Single-row case. A worker whose Rodzaj is not Normalny
                                        // is shown with the reporting worker in parentheses, and
                                        // the delivery code comes from the order item rather than
                                        // from a pallet.
                                        tabela.Rows.Add(p, (p.Przydzial.FlagaWlasna == null ? "" : p.Przydzial.FlagaWlasna.Opis + ": " + p.Przydzial.FlagaWlasnaUwaga), p.DataFinalizacji,
                                            p.Przydzial.ToString(), (p.Pracownik.Rodzaj == RodzajPracownika.Normalny ? p.Pracownik.ToString() : p.Pracownik.ToString() + " (" + p.PracownikRaportujacy.ToString() + ")"),
                                            p.TowarGT.Symbol, p.TowarGT.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]"), p.TowarGT.Opis,
                                            (p.TowarGT.GrupaTowaru != null ? p.TowarGT.GrupaTowaru.ToString() : "---"),
                                            String.Join("; ", p.TowarGT.Cechy.Select(c => c.CechaTowaru.Nazwa)), p.Przydzial.Ilosc, p.Ilosc,
                                            (p.TowarGT.PrzelicznikJm == 1 ? p.TowarGT.Jm : p.TowarGT.JmPrzelicznika), (p.TowarGT.Masa * p.Ilosc),
                                            (p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent != null && p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent.AdresSiedziby != null ? p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent.AdresSiedziby.Nazwa : "-"),
                                            p.Przydzial.DodatkoweInfo,
                                            p.TowarGT.Uwagi,
                                            p.Uwagi);
                                        if (tp != null && tp.NazwaPole1.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 1: " + tp.NazwaPole1] = p.TowarGT.Pole1;
                                        if (tp != null && tp.NazwaPole2.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 2: " + tp.NazwaPole2] = p.TowarGT.Pole2;
                                        if (tp != null && tp.NazwaPole3.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 3: " + tp.NazwaPole3] = p.TowarGT.Pole3;
                                        if (tp != null && tp.NazwaPole4.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 4: " + tp.NazwaPole4] = p.TowarGT.Pole4;
                                        if (tp != null && tp.NazwaPole5.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 5: " + tp.NazwaPole5] = p.TowarGT.Pole5;
                                        if (tp != null && tp.NazwaPole6.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 6: " + tp.NazwaPole6] = p.TowarGT.Pole6;
                                        if (tp != null && tp.NazwaPole7.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 7: " + tp.NazwaPole7] = p.TowarGT.Pole7;
                                        if (tp != null && tp.NazwaPole8.Length > 0) tabela.Rows[tabela.Rows.Count - 1]["Pole własne 8: " + tp.NazwaPole8] = p.TowarGT.Pole8;
                                    }
                                }
                            }
                        }
                    }


                    #region widok danych

                    adGridScheme1.GridControl.BeginUpdate();
                    adGridScheme1.GridView.Columns.Clear();

                    adGridScheme1.GridControl.DataSource = null;
                    adGridScheme1.GridControl.DataSource = tabela;

                    // Column 0 is shown only in service mode, and the FW column only when flags
                    // are enabled for production results.
                    if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                    if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.WynikProdukcji)) adGridScheme1.UkryjCalkowicieKolumny(1);
                    // The FW column is fixed at 25 pixels, enough for the 14-pixel icon drawn with
                    // a 2-pixel inset.
                    adGridScheme1.GridView.Columns[1].MaxWidth = 25;
                    adGridScheme1.GridView.Columns[1].MinWidth = 25;


                    #region ustawienia kolumn

                    // Zlecono, Wyprodukowano and Masa wyprodukowana get decimal format and footer
                    // sums.
                    adGridScheme1.UstawTypDecimal(10, 11, 13);
                    adGridScheme1.UstawSumatorWStopce(10, 11, 13);
                    adGridScheme1.UstawTypDatyCzasu(1);


                    #region filtrowanie

                    // Indices 2, 4, 8, 9 and 14 are date, worker, group, features and customer,
                    // matching the period, worker, group, feature and customer filters passed with
                    // them. Index 5 is Symbol wyrobu, which the click handler reacts to.
                    adGridScheme1.WylaczFiltry(new int[] { 2, 4, 8, 9, 14 }, adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3, adGridScheme1.Filtr4);
                    adGridScheme1.PodlinkujKolumny(5);

                    #endregion

                    // Columns 15, 16 and 17 are the assignment, product and result remarks.
                    if ((bool?)adGridScheme1.Filtr5.WybranaOpcja.Wartosc == true)
                        adGridScheme1.UstawTypTekstowy(11);
                    else
                        adGridScheme1.UstawTypTekstowy(15, 16, 17);

                    #endregion


                    // Ends the update started before the data source swap, letting the grid
                    // repaint once with the new columns.
                    adGridScheme1.GridControl.EndUpdate();
                    #endregion


                    #endregion
                }

                #endregion
            }

            #endregion

            // Reapplies the layout stored before loading; this also runs when the read failed.
            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Paints the flag icon in FW cells of the list table. The row's column 0 must be a
        /// Produkcja; when its assignment has an own flag, the bitmap for FlagaWlasna_Id is drawn
        /// at 14 by 14 pixels and Handled stops default text drawing. Cells without a flag are
        /// drawn normally, and any exception is caught and ignored.
        /// </summary>
        private void adGridScheme1_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    #region FW

                    GridView gridView = sender as GridView;
                    // The row is looked up by handle because the event only gives the handle; a
                    // null row leaves default drawing.
                    DataRowView dr = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    if (dr != null)
                    {
                        adBazaProdukcja.Encje.Produkcja kt = (adBazaProdukcja.Encje.Produkcja)dr.Row.ItemArray[0];

                        if (kt != null && kt.Przydzial.FlagaWlasna != null)
                        {
                            e.Graphics.DrawImage(Produkcja.Interfejs.Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(null, false, kt.Przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            e.Handled = true;
                        }
                    }
                    #endregion
                }
            }
            catch { }
        }

        #endregion


    }
}
