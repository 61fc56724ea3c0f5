/*
 * Loads production results for a chosen worker, product group and period, and turns them into a
 * DataTable in one of two layouts. The table is bound to a DevExpress grid with footer totals, and
 * it can be copied into a new Excel workbook. The ZaladujListe handler builds the filter options
 * on its first run and fetches results through the buffor cache. Depending on Filtr4, it then
 * lists each result or groups results by order item. While filling rows it adds each row's
 * standard time into sekund_normy_sum, which the custom summary handler formats for the footer of
 * the text-typed time column. The export needs a prior load because it reads the bound DataTable,
 * and it takes its column positions from Filtr4.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    /// <summary>
    /// Report control listing production results with solder joint count and finished surface area,
    /// either per result or summed per order item, with footer totals and an Excel export.
    /// </summary>
    public class R_RaportLutowOrazPowierzchni : UserControl
    {
        /// <summary>
        /// Initialised from the project resources when the type is first used, and shared by every
        /// instance.
        /// </summary>
        public static Image Obrazek = Produkcja.Properties.Resources.show_property;
        /// <summary>
        /// Static report metadata: image, title, description and help key, readable without an
        /// instance.
        /// </summary>
        public static String Naglowek = "Raport lutów i powierzchni", Opis = "Zestawienie wyników produkcji ze szczególnym uwzględnieniem liczby wykonanych lutów i polamowanej powierzchni", HasloPomocy = "Raport_lutow_i_powierzchni";
        
        /// <summary>
        /// Created in the constructor and passed both to the worker filter loader and to the
        /// results query, so both read from the same cache.
        /// </summary>
        private adBazaProdukcja.Encje._Buffor buffor;
        /// <summary>
        /// Hosts the filter controls (Filtr1–Filtr5, FiltrDaty1–FiltrDaty3), the grid and the
        /// ZaladujListe event that drives loading. It is created in InitializeComponent.
        /// </summary>
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        /// <summary>
        /// InitializeComponent does not assign this, and Dispose disposes it only when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The designer layout is built first, then the cache is created from the three database
        /// handles held on Program.
        /// </summary>
        public R_RaportLutowOrazPowierzchni()
        {
            InitializeComponent();

            // Cache of entities filled by the Zaladuj calls and reused across reloads.
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
        }

        /// <summary>
        /// Subscribed to RowCellClick in InitializeComponent. The body is empty, so a cell click
        /// runs no code from this control.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {

        }

        /// <summary>
        /// Builds the filters on first use, then reloads results for the chosen worker and period.
        /// It fills the grid in one of two layouts chosen by Filtr4.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Filter options are built only on the first load. Later reloads keep the user's
            // choices.
            if (!adGridScheme1.FiltryWczytane)
            {
                #region Filtry

                //Filtr Pracownik
                Kontrolki.Inne.ZaladujFiltrPracownikow(adGridScheme1.Filtr1, -1, buffor); // -1 z produkcji;

                String w4;
                // Filled by PobierzGrupyTowarow and read only when that call returns true.
                tordeTo.Encje.IGrupaTowaruERP[] treeListGrupy;

                // If this call returns false, Filtr2 keeps only the designer default "(dowolnej)"
                // with a null value, which the loaders read as no group filtering.
                if (Program.BazaMagazyn.GrupyTowarow.PobierzGrupyTowarow(out treeListGrupy, out w4))
                {
                    //Filtr 2 - grupa towarów
                    adGridScheme1.Filtr2.NapisDefault = "(dowolnej)";
                    // A null default value is the case the loaders check for to skip the group
                    // filter.
                    adGridScheme1.Filtr2.WartoscDefault = null;

                    // Groups are offered alphabetically by name.
                    foreach (var z in treeListGrupy.OrderBy(g => g.Nazwa))
                    {
                        // Each option carries the group object itself as its value. The loaders
                        // cast it back to IGrupaTowaruERP to compare Id with the product's
                        // GrupaTowaru_Id.
                        adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(z.ToString(), z, false), false, false, -1);
                        // Preselects the group whose Id equals RI.TalnerioGrupaPolprodukty. If no
                        // group matches, the "(dowolnej)" default stays selected.
                        if (z.Id == Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioGrupaPolprodukty) adGridScheme1.Filtr2.UstawWartosc(z, true);
                    }
                    // Whatever is selected after the loop becomes the option the filter resets to.
                    adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;
                }

                //Filtr 3 - Sprawdzony lub nie
                adGridScheme1.Filtr3.NapisDefault = "tak"; adGridScheme1.Filtr3.WartoscDefault = true;
                // Filtr3 ends up with two options: the default "tak" carrying true and the added
                // "nie" carrying false. True means products with "sprawdzony" in the name are
                // skipped.
                adGridScheme1.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("nie", false, false), false, false, -1);
                // The preselected value is true, the "tak" default, so the name check is on at
                // first load.
                adGridScheme1.Filtr3.UstawWartoscEquals(true, true);
                // Whatever is selected now becomes the option this filter resets to.
                adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;

                //Filtr 4 - Sumowanie po pozycji zlecenia
                adGridScheme1.Filtr4.NapisDefault = "nie"; adGridScheme1.Filtr4.WartoscDefault = false;
                // Filtr4 ends up with "nie" (false, one row per result) and "tak" (true, one row
                // per order item).
                adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("tak", true, false), false, false, -1);
                // The per-result layout is the starting choice.
                adGridScheme1.Filtr4.UstawWartoscEquals(false, true);
                adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;

                //Filtr Daty 1
                adGridScheme1.FiltrDaty1.Visible = true;
                // The period defaults to the current year.
                adGridScheme1.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.BiezacyRok, true);
                // The current-year choice becomes the reset target for the date filter.
                adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;
                #endregion

                // The designer sets this to false, so only the first call builds the filters.
                // Setting it here makes every later reload skip the block.
                adGridScheme1.FiltryWczytane = true;
            }

            #region Szczegóły listy

            // Paired with PrzywrocUklad at the end. The columns are cleared and rebuilt in
            // between.
            adGridScheme1.ZalpamietajUklad();

            // Filled only when the query returns true. Otherwise the grid keeps its previous
            // table, and only the layout restore at the end runs.
            adBazaProdukcja.Encje.Produkcja[] wyniki;
            // Filtr1 holds either a worker object or a plain int. An int goes to the next argument
            // and the worker argument gets null. Any other value gets the worker cast, and the int
            // argument is 0.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgPracownikaKontrahentZPzOkresu(out wyniki
                                                                                                                        , Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry
                                                                                                                        , adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && !(adGridScheme1.Filtr1.WybranaOpcja.Wartosc is int) ? (adBazaProdukcja.Encje.Pracownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : null
                                                                                                                        , adGridScheme1.Filtr1.WybranaOpcja?.Wartosc is int ? (int)adGridScheme1.Filtr1.WybranaOpcja?.Wartosc : 0
                                                                                                                        , null, adGridScheme1.FiltrDaty1, buffor, false, false))
            {
                // Resolution passed to the standard-time calculation for every result.
                var rozdzielczosc = Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji;

                //Wyniki zsumowane po pozycjach zlecenia
                if ((Boolean)adGridScheme1.Filtr4.WybranaOpcja.Wartosc)
                {
                    // Products are looked up by Id_tw. In the loop below, results whose TowarGT is
                    // still null are left out of both layouts.
                    buffor.ZaladujTowaryGTzPW(wyniki.Select(p => p.Id_tw).ToArray());
                    buffor.ZaladujPrzydzialy(wyniki.Select(p => p.Przydzial_Id).ToArray());
                    // Keep these loads in this order. Each of the later calls gets its ids through
                    // objects filled by an earlier call: Przydzial → PozycjaZlecenia → Zlecenie →
                    // Kontrahent_Id. NormaProdukcji_Id is also read through Przydzial.
                    buffor.ZaladujPozycjaZlecenia(wyniki.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());
                    buffor.ZaladujPracownik(wyniki.Select(p => p.Pracownik_Id).ToArray());
                    buffor.ZaladujZlecenie(wyniki.Select(p => p.Przydzial.PozycjaZlecenia.Zlecenie_Id).ToArray());
                    buffor.ZaladujKontrahentGT(wyniki.Select(p => p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id).ToArray());
                    // Norms are loaded before the loop that calls CzasSekundyWgNormy for each
                    // result.
                    buffor.ZaladujNormyProdukcjiZPozycjami(wyniki.Select(p => p.Przydzial.NormaProdukcji_Id).ToArray());

                    // Summed layout. Column 0 holds the PozycjaZlecenia object. It is hidden
                    // outside service mode and is not exported, because its name starts with "_".
                    DataTable tabela = new DataTable();
                    tabela.Columns.Add("_Pozycja", typeof(adBazaProdukcja.Encje.PozycjaZlecenia));
                    tabela.Columns.Add("Ostatnia data zakończenia", typeof(DateTime));
                    tabela.Columns.Add("Pozycja zlecenia", typeof(String));
                    tabela.Columns.Add("Kontrahent", typeof(String));
                    tabela.Columns.Add("Symbol wyrobu", typeof(String));
                    tabela.Columns.Add("Nazwa wyrobu", typeof(String));
                    tabela.Columns.Add("Grupa", typeof(String));
                    tabela.Columns.Add("Zlecono na pozycji", typeof(decimal));
                    tabela.Columns.Add("Wyprodukowano", typeof(decimal));
                    tabela.Columns.Add("Jm", typeof(String));
                    tabela.Columns.Add("Uwaga pozycji", typeof(String));
                    tabela.Columns.Add("Sumaryczny czas wg. normy", typeof(String));
                    tabela.Columns.Add("Suma lutów", typeof(int));
                    tabela.Columns.Add("Suma powierzchni m2", typeof(decimal));
                    sekund_normy_sum = 0;

                    // One row per distinct order item, in ascending Id order. Items whose results
                    // are all filtered out below produce no row.
                    foreach (var poz in wyniki.Select(p => p.Przydzial.PozycjaZlecenia_Id).Distinct().OrderBy(x => x))
                    {
                        // Results without TowarGT are dropped here, before the group and name
                        // filters dereference it.
                        var pr = wyniki.Where(p => p.TowarGT != null && p.Przydzial.PozycjaZlecenia_Id == poz).ToArray();

                        // A null value in Filtr2 means any group, so no filtering is applied.
                        if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null)
                            pr = pr.Where(p => p.TowarGT.GrupaTowaru_Id == ((tordeTo.Encje.IGrupaTowaruERP)(adGridScheme1.Filtr2.WybranaOpcja.Wartosc)).Id).ToArray();

                        // When Filtr3 is true, products whose name contains "sprawdzony" in any
                        // letter case are skipped.
                        if(adGridScheme1.Filtr3.WybranaOpcja != null && adGridScheme1.Filtr3.WybranaOpcja.Wartosc != null && (Boolean)(adGridScheme1.Filtr3.WybranaOpcja.Wartosc) == true)
                            pr = pr.Where(p => !p.TowarGT.Nazwa.ToLower().Contains("sprawdzony")).ToArray();


                        // An order item left with no results after filtering gets no row, so pr[0]
                        // below always exists.
                        if(pr.Count() > 0)
                        {
                            // Standard time counts good and damaged pieces together, while
                            // "Wyprodukowano" sums only Ilosc. For example, 10 good and 2 damaged
                            // pieces are timed as 12.
                            decimal temp_t = pr.Sum(p => p.Przydzial.CzasSekundyWgNormy(p.Ilosc + p.IloscUszkodzonych, rozdzielczosc, p.Przydzial.StanMaszynyPrzyStarcie));
                            // The time column holds HHmmss text, so the grid cannot add it up.
                            // This running total feeds the footer through CustomSummaryCalculate
                            // and is reset to 0 before each fill.
                            sekund_normy_sum += temp_t;

                            // All results in the group share one order item. Fields of the item
                            // and of the product are taken from the first result, and only
                            // quantities, joints and surface are aggregated.
                            tabela.Rows.Add(pr[0].Przydzial.PozycjaZlecenia
                                            , pr.Max(p => p.DataFinalizacji)
                                            , pr[0].Przydzial.Wspolrzedne.Split(new string[] { "//" }, StringSplitOptions.None)[0] + "//" + pr[0].Przydzial.Wspolrzedne.Split(new string[] { "//" }, StringSplitOptions.None)[1]
                                            , pr[0].Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id != 0 && buffor.GetKontrahentGT(pr[0].Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id) != null
                                                ? (buffor.GetKontrahentGT(pr[0].Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id).AdresSiedziby == null ? "-" : buffor.GetKontrahentGT(pr[0].Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id).AdresSiedziby.Nazwa )
                                                : "(brak)"
                                            , pr[0].TowarGT.Symbol
                                            , pr[0].TowarGT.Nazwa + (pr[0].Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + pr[0].Przydzial.PozycjaZlecenia.KodDostawy+ "]")
                                            , pr[0].TowarGT.GrupaTowaru != null ? pr[0].TowarGT.GrupaTowaru.ToString() : "---"
                                            , pr[0].Przydzial.PozycjaZlecenia.Ilosc_Zlecenia
                                            , pr.Sum(p => p.Ilosc)
                                            , pr[0].TowarGT.PrzelicznikJm == 1 ? pr[0].TowarGT.Jm : pr[0].TowarGT.JmPrzelicznika
                                            , pr[0].Przydzial.PozycjaZlecenia.Info
                                            , temp_t.HHmmss()
                                            , pr.Where(p => p.TowarGT.PolaRozszerzone != null).Sum(p => p.Ilosc * p.TowarGT.PolaRozszerzone.Liczba01)
                                            , pr.Where(p => p.TowarGT.PolaRozszerzone != null).Sum(p => p.Ilosc * p.TowarGT.PolaRozszerzone.Kwota01)
                                            );
                        }
                    }

                    // BeginUpdate and EndUpdate bracket the column rebuild, so the grid repaints
                    // once with the finished setup.
                    adGridScheme1.GridControl.BeginUpdate();
                    // Columns are cleared and the source reset to null so the grid rebuilds
                    // columns from the new table, whose layout differs between the two modes.
                    adGridScheme1.GridView.Columns.Clear();
                    adGridScheme1.GridControl.DataSource = null;
                    adGridScheme1.GridControl.DataSource = tabela;

                    //Ustawiam kolumny
                    if(!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                    // These indices follow the column order of the table built above. 7 and 8 are
                    // the ordered and produced quantities, 13 is surface, 12 is the int joint
                    // count and 11 is the time text. Adding or moving a column shifts them.
                    adGridScheme1.UstawTypDecimal(7, 8, 13);
                    // The joint count is an int column and gets its own integer type and its own
                    // footer summator below.
                    adGridScheme1.UstawTypInteger(12);
                    // The time column is text, so it is right-aligned by hand to line up like the
                    // numbers.
                    adGridScheme1.GridView.Columns[11].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    // A custom summary is used because the column is text. Its value is supplied
                    // in CustomSummaryCalculate, matched by field name.
                    adGridScheme1.GridView.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]{
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom ) });
                    // "{0}" shows the HHmmss text returned by CustomSummaryCalculate as it is.
                    adGridScheme1.GridView.Columns[11].SummaryItem.DisplayFormat = "{0}";

                    // Footer sums for ordered quantity, produced quantity and surface.
                    adGridScheme1.UstawSumatorWStopce(7, 8, 13);
                    // The joint count column gets a separate summator from the decimal columns.
                    adGridScheme1.UstawSumatorWStopce0(12);
                    adGridScheme1.GridControl.EndUpdate();
                }
                else
                {
                    //Wyniki dla wszystkich przydziałów
                    buffor.ZaladujPrzydzialy(wyniki.Select(p => p.Przydzial_Id).ToArray());
                    // The per-result mode loads in a different order but keeps the same chain.
                    // PozycjaZlecenia ids come from Przydzial, Zlecenie ids from PozycjaZlecenia,
                    // and Kontrahent ids from Zlecenie, so these lines must stay in this relative
                    // order.
                    buffor.ZaladujPozycjaZlecenia(wyniki.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());
                    buffor.ZaladujTowaryGTzPW(wyniki.Select(p => p.Id_tw).ToArray());
                    buffor.ZaladujPracownik(wyniki.Select(p => p.Pracownik_Id).ToArray());
                    buffor.ZaladujZlecenie(wyniki.Select(p => p.Przydzial.PozycjaZlecenia.Zlecenie_Id).ToArray());
                    buffor.ZaladujKontrahentGT(wyniki.Select(p => p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id).ToArray());
                    buffor.ZaladujNormyProdukcjiZPozycjami(wyniki.Select(p => p.Przydzial.NormaProdukcji_Id).ToArray());

                    // Per-result layout. Column 0 holds the Produkcja object itself and is treated
                    // like "_Pozycja": hidden outside service mode and skipped by the export.
                    DataTable tabela = new DataTable();
                    tabela.Columns.Add("_Wynik", typeof(adBazaProdukcja.Encje.Produkcja));
                    tabela.Columns.Add("Data zakończenia", typeof(DateTime));
                    tabela.Columns.Add("Zlecenie", typeof(String));
                    tabela.Columns.Add("Kontrahent", typeof(String));
                    tabela.Columns.Add("Pracownik", typeof(String));
                    tabela.Columns.Add("Symbol wyrobu", typeof(String));
                    tabela.Columns.Add("Nazwa wyrobu", typeof(String));
                    tabela.Columns.Add("Grupa", typeof(String));
                    tabela.Columns.Add("Zlecono", typeof(decimal));
                    tabela.Columns.Add("Wyprodukowano", typeof(decimal));
                    tabela.Columns.Add("Jm", typeof(String));
                    tabela.Columns.Add("Uwaga przydziału", typeof(String));
                    tabela.Columns.Add("Uwaga wyniku", typeof(String));
                    tabela.Columns.Add("Czas wg. normy", typeof(String));
                    tabela.Columns.Add("Lutów", typeof(int));
                    tabela.Columns.Add("Powierzchnia m2", typeof(decimal));

                    // The total must restart here, or the footer would also count rows from the
                    // previous load.
                    sekund_normy_sum = 0;
                    // Results without TowarGT are never listed, and rows are ordered by product
                    // symbol.
                    foreach (var p in wyniki.Where(p => p.TowarGT != null).OrderBy(p => p.TowarGT.Symbol))
                    {
                        // Same group rule as the summed mode, applied per result with continue
                        // instead of filtering an array.
                        if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null)
                            if (((tordeTo.Encje.IGrupaTowaruERP)(adGridScheme1.Filtr2.WybranaOpcja.Wartosc)).Id != p.TowarGT.GrupaTowaru_Id)
                                continue;
                        
                        // Same "sprawdzony" rule as the summed mode. A skipped result adds nothing
                        // to the table or to the time total.
                        if(adGridScheme1.Filtr3.WybranaOpcja != null && adGridScheme1.Filtr3.WybranaOpcja.Wartosc != null && (Boolean)(adGridScheme1.Filtr3.WybranaOpcja.Wartosc) == true)
                            if (p.TowarGT.Nazwa.ToLower().Contains("sprawdzony")) continue;

                        // Same time rule as in the summed mode: damaged pieces count toward
                        // standard time.
                        decimal temp_t = p.Przydzial.CzasSekundyWgNormy(p.Ilosc + p.IloscUszkodzonych, rozdzielczosc, p.Przydzial.StanMaszynyPrzyStarcie);
                        // Only results that passed both filters reach this line, so the footer
                        // total matches the rows in the table.
                        sekund_normy_sum += temp_t;
                        // Values must follow the column order of this table exactly.
                        tabela.Rows.Add(p, p.DataFinalizacji
                                            , p.Przydzial.ToString()
                                            , p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id != 0 && buffor.GetKontrahentGT(p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id) != null
                                                ? (buffor.GetKontrahentGT(p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id).AdresSiedziby == null ? "-" : buffor.GetKontrahentGT(p.Przydzial.PozycjaZlecenia.Zlecenie.Kontrahent_Id).AdresSiedziby.Nazwa)
                                                : "(brak)"
                                            , p.Pracownik
                                            , p.TowarGT.Symbol
                                            , p.TowarGT.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy+ "]")
                                            , p.TowarGT.GrupaTowaru != null ? p.TowarGT.GrupaTowaru.ToString() : "---"
                                            , p.Przydzial.Ilosc
                                            , p.Ilosc
                                            , p.TowarGT.PrzelicznikJm == 1 ? p.TowarGT.Jm : p.TowarGT.JmPrzelicznika
                                            , p.Przydzial.DodatkoweInfo
                                            , p.Uwagi
                                            , temp_t.HHmmss()
                                            , p.TowarGT.PolaRozszerzone != null ? (p.Ilosc * p.TowarGT.PolaRozszerzone.Liczba01) : null
                                            , p.TowarGT.PolaRozszerzone != null ? (p.Ilosc * p.TowarGT.PolaRozszerzone.Kwota01) : null
                           );
                    }

                    // Same rebuild as the summed mode. Clearing the columns and nulling the source
                    // make the grid create columns from this table's layout.
                    adGridScheme1.GridControl.BeginUpdate();
                    adGridScheme1.GridView.Columns.Clear();
                    adGridScheme1.GridControl.DataSource = null;
                    adGridScheme1.GridControl.DataSource = tabela;

                    // Column 0 is the "_Wynik" entity column.
                    if(!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                    // Indices follow this mode's table: 8 and 9 are quantities, 15 is surface, 14
                    // is joints and 13 is the time text.
                    adGridScheme1.UstawTypDecimal(8, 9, 15);
                    // Column 1 is "Data zakończenia".
                    adGridScheme1.UstawTypDatyCzasu(1);
                    // The column indices pair with the filters in the same order: 1 "Data
                    // zakończenia" with FiltrDaty1, 4 "Pracownik" with Filtr1, and 7 "Grupa" with
                    // Filtr2.
                    adGridScheme1.WylaczFiltry(new int[] { 1, 4, 7 }, adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1, adGridScheme1.Filtr2);
                    // Column 5 is "Symbol wyrobu".
                    adGridScheme1.PodlinkujKolumny(5);
                    // Column 13 is "Czas wg. normy", which holds text. It gets the same right
                    // alignment and custom footer as column 11 in the summed mode.
                    adGridScheme1.GridView.Columns[13].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    adGridScheme1.GridView.Columns[13].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]{
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom ) });
                    adGridScheme1.GridView.Columns[13].SummaryItem.DisplayFormat = "{0}";
                    // Footer sums for "Zlecono", "Wyprodukowano" and "Powierzchnia m2".
                    adGridScheme1.UstawSumatorWStopce(8, 9, 15);
                    // Column 14 "Lutów" uses the second summator, as the joint column does in the
                    // summed mode.
                    adGridScheme1.UstawSumatorWStopce0(14);
                    adGridScheme1.GridControl.EndUpdate();
                }
            }
            #endregion

            // Restores the layout saved before the columns were cleared. It runs even when the
            // query returned false.
            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Wired to CustomSummaryCalculate in InitializeComponent. It covers only the custom
        /// summary items added to the time columns during loading.
        /// </summary>
        private void adGridScheme1_GridView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // Both names are checked because each mode names its time column differently.
            if (((DevExpress.XtraGrid.GridSummaryItem)e.Item).FieldName == "Czas wg. normy" || ((DevExpress.XtraGrid.GridSummaryItem)e.Item).FieldName == "Sumaryczny czas wg. normy")
            {

                // Only the final pass sets the value. It comes from sekund_normy_sum, which covers
                // every row added to the table regardless of what the grid currently shows.
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sekund_normy_sum.HHmmss();
            }
        }

        /// <summary>
        /// Shared between loading and the footer summary. It holds seconds, not an HHmmss string.
        /// </summary>
        private decimal sekund_normy_sum = 0;

        /// <summary>
        /// Exports the table currently in the grid to a new Excel sheet with sum formulas under the
        /// numeric columns.
        /// </summary>
        public void F_excel_Click(object sender, EventArgs e)
        {
            // DataSource stays null until the first successful load binds a table, so a click
            // before that only shows the warning.
            if (adGridScheme1.GridControl.DataSource != null)
            {
                // Any exception from building the workbook is caught here and shown to the user in
                // a message box.
                try
                {
                    // This try covers only the wait form. Its failures never stop the export.
                    try
                    {
                        // Any wait form already open is closed first, and errors from it are
                        // ignored.
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }

                        // Failures showing the wait form are swallowed so the export still runs
                        // without it.
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                        // These texts appear on the wait form while the sheet is filled.
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Generowanie pliku");
                    }
                    catch { }

                    // Starts a separate Excel instance. It is made visible only after the sheet is
                    // filled, and the workbook is left unsaved for the user.
                    var excel = new Microsoft.Office.Interop.Excel.Application();
                    var skoroszyt = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);
                    int rowIndex;

                    // A new sheet is added next to the one the workbook was created with, and the
                    // data goes onto this new sheet.
                    var ws = (Microsoft.Office.Interop.Excel.Worksheet)skoroszyt.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    // Excel rejects sheet names longer than 31 characters. This one has 26.
                    ws.Name = "Raport lutów i powierzchni";

                    // The data source is always the DataTable set by the loader.
                    DataTable temp_dt_colS = (DataTable)adGridScheme1.GridControl.DataSource;
                    // Starts at 0, so the first exported column lands in Excel column 1, which is
                    // A.
                    rowIndex = 0;
                    for (int i = 0; i < temp_dt_colS.Columns.Count; ++i)
                    {
                        // Columns starting with "_" hold entity objects and are not exported. The
                        // Excel column counter therefore runs one behind the table column index.
                        // The counter is named rowIndex but counts columns.
                        if (temp_dt_colS.Columns[i].ColumnName.StartsWith("_")) continue;
                        // Headers go in Excel row 1 and data starts in row 2.
                        ws.Cells[1, rowIndex + 1].Font.Bold = true;
                        ws.Cells[1, rowIndex + 1] = temp_dt_colS.Columns[i].ColumnName;

                        // Every exported column starts at width 18, and the branches below widen
                        // or narrow chosen ones. Example in the summed layout: table column 2,
                        // "Pozycja zlecenia", has rowIndex 1, goes to Excel column B and gets
                        // width 25.
                        ws.Cells[1, rowIndex + 1].ColumnWidth = 18;

                        // Widths and numeric positions below assume the table was built with the
                        // current Filtr4 value.
                        if ((Boolean)adGridScheme1.Filtr4.WybranaOpcja.Wartosc)
                        {
                            //pozycja
                            if (rowIndex == 1) ws.Cells[1, rowIndex + 1].ColumnWidth = 25;
                            //kontrahent
                            if (rowIndex == 2) ws.Cells[1, rowIndex + 1].ColumnWidth = 25;
                            //symbol wyrobu
                            if (rowIndex == 3) ws.Cells[1, rowIndex + 1].ColumnWidth = 20;
                            //nazwa wyrobu
                            if (rowIndex == 4) ws.Cells[1, rowIndex + 1].ColumnWidth = 40;
                            //grupa
                            if (rowIndex == 5) ws.Cells[1, rowIndex + 1].ColumnWidth = 25;
                            //jm
                            if (rowIndex == 8) ws.Cells[1, rowIndex + 1].ColumnWidth = 10;
                        }
                        else
                        {
                            //zlecenie
                            if (rowIndex == 1) ws.Cells[1, rowIndex + 1].ColumnWidth = 45;
                            //kontrahent
                            if (rowIndex == 2) ws.Cells[1, rowIndex + 1].ColumnWidth = 25;
                            //pracownik
                            if (rowIndex == 3) ws.Cells[1, rowIndex + 1].ColumnWidth = 25;
                            //symbol wyrobu
                            if (rowIndex == 4) ws.Cells[1, rowIndex + 1].ColumnWidth = 20;
                            //nazwa wyrobu
                            if (rowIndex == 5) ws.Cells[1, rowIndex + 1].ColumnWidth = 40;
                            //grupa
                            if (rowIndex == 6) ws.Cells[1, rowIndex + 1].ColumnWidth = 25;
                            //jm
                            if (rowIndex == 9) ws.Cells[1, rowIndex + 1].ColumnWidth = 10;
                        }
                        // Increments only for exported columns, because "_" columns left the loop
                        // earlier.
                        rowIndex++;

                    }

                    // This is the same bound table that was read for the headers.
                    DataTable temp_dt_gridS = (DataTable)adGridScheme1.GridControl.DataSource;
                    // Row i of the table goes to Excel row i + 2, under the header.
                    for (int i = 0; i < temp_dt_gridS.Rows.Count; ++i)
                    {
                        // Reset for each row, so cells line up with the header columns built
                        // above.
                        rowIndex = 0;
                        for (int j = 0; j < temp_dt_gridS.Columns.Count; ++j)
                        {
                            // The same "_" check as the header loop keeps data and headers in the
                            // same Excel columns.
                            if (temp_dt_gridS.Columns[j].ColumnName.StartsWith("_")) continue;

                            // In the summed layout, rowIndex 6, 7 and 12 are table columns 7, 8
                            // and 13: ordered, produced and surface. Their text gets a dot in
                            // place of a comma. Other cells use plain ToString, so empty cells
                            // (DBNull) become "" and dates follow the current culture's format.
                            if ((Boolean)adGridScheme1.Filtr4.WybranaOpcja.Wartosc)
                            {
                                //Kolumny liczbowe
                                if ((rowIndex == 6 || rowIndex == 7 || rowIndex == 12))
                                    ws.Cells[i + 2, rowIndex + 1] = temp_dt_gridS.Rows[i].ItemArray[j].ToString().Replace(",", ".");
                                else
                                    ws.Cells[i + 2, rowIndex + 1] = temp_dt_gridS.Rows[i].ItemArray[j].ToString();
                            }
                            else
                            {
                                //Kolumny liczbowe
                                if ((rowIndex == 7 || rowIndex == 8 || rowIndex == 14))
                                    ws.Cells[i + 2, rowIndex + 1] = temp_dt_gridS.Rows[i].ItemArray[j].ToString().Replace(",", ".");
                                else
                                    ws.Cells[i + 2, rowIndex + 1] = temp_dt_gridS.Rows[i].ItemArray[j].ToString();
                            }

                            // Counts only cells actually written, matching the header loop.
                            rowIndex++;
                        }
                    }

                    // Summed layout totals. G and H are ordered and produced, K is "Sumaryczny
                    // czas wg. normy", L is joints and M is surface.
                    if ((Boolean)adGridScheme1.Filtr4.WybranaOpcja.Wartosc)
                    {
                        // Totals go in the first row below the data. Each range starts at the
                        // header row, and SUM skips the header text. With 3 data rows the totals
                        // go in row 5 as "=SUM(G1:G4)".
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 7].Formula = "=SUM(G1:G" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 8].Formula = "=SUM(H1:H" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";

                        // Column K holds the HHmmss text from the grid, and only its total cell
                        // gets a time number format.
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 11].Formula = "=SUM(K1:K" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                        ws.Cells[(temp_dt_gridS.Rows.Count) + 2, 11].NumberFormat = "[g]:mm:ss";

                        // L and M are the joint count and the surface columns.
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 12].Formula = "=SUM(L1:L" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 13].Formula = "=SUM(M1:M" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                    }
                    else
                    {
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 8].Formula = "=SUM(H1:H" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 9].Formula = "=SUM(I1:I" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 13].Formula = "=SUM(M1:M" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                        // Only the time total cell gets the time number format, as in the summed
                        // layout.
                        ws.Cells[(temp_dt_gridS.Rows.Count) + 2, 13].NumberFormat = "[g]:mm:ss";

                        // N and O are the joint count and the surface columns.
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 14].Formula = "=SUM(N1:N" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                        ws.Cells[temp_dt_gridS.Rows.Count + 2, 15].Formula = "=SUM(O1:O" + ((temp_dt_gridS.Rows.Count) + 1).ToString() + ")";
                    }

                    try
                    {
                        // The wait form is closed before Excel is shown so it does not stay over
                        // the new window.
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                    excel.Visible = true;
                }
                catch (Exception ex)
                {
                    // Any failure while building the sheet ends up here. The Excel instance
                    // created so far is not closed.
                    MessageBox.Show("Błąd exportu do Excel. " + ex.Message, "Błąd eksportu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Shown when no table has been bound yet, and no Excel instance is started in that
                // case.
                MessageBox.Show("Brak danych do exportu", "Export Excel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Standard designer disposal, which releases components only during an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class always runs its own disposal, whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid scheme and its filters. It sets FiltryWczytane to false so the first
        /// ZaladujListe builds the filter options. It hides Filtr5, FiltrDaty2 and FiltrDaty3, and
        /// it subscribes the load, custom summary and cell click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(R_RaportLutowOrazPowierzchni));
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // Filtr1
            // 
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "pracownika:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(149, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            // 
            // Filtr2
            // 
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(149, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", wyrób z grupy:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnej)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnej)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(162, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            // 
            // Filtr3
            // 
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(311, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", pomiń sprawdzanie:";
            this.adGridScheme1.Filtr3.NapisDefault = "(tak)";
            this.adGridScheme1.Filtr3.NapisWartości = "(tak)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(155, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            // 
            // Filtr4
            // 
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(466, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = ", zsumuj wyniki po pozycji zlecenia:";
            this.adGridScheme1.Filtr4.NapisDefault = "(nie)";
            this.adGridScheme1.Filtr4.NapisWartości = "(nie)";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(221, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            // 
            // Filtr5
            // 
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(516, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            // 
            // FiltrDaty1
            // 
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(123, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // FiltrDaty2
            // 
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(71, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // FiltrDaty3
            // 
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(149, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltryWczytane = false;
            // 
            // GridButton
            // 
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            // 
            // GridView
            // 
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(217, 245, 255);
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(85, 128, 151);
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(177, 205, 220);
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 229, 255);
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme1.GridView.PaintStyleName = "Skin";
            this.adGridScheme1.GridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.adGridScheme1_GridView_RowCellClick);
            this.adGridScheme1.GridView.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.adGridScheme1_GridView_CustomSummaryCalculate);
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Wyniki produkcji";
            // 
            // Save
            // 
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(1000, 600);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 4;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // R_RaportLutowOrazPowierzchni
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.adGridScheme1);
            this.Name = "R_RaportLutowOrazPowierzchni";
            this.Size = new System.Drawing.Size(1000, 600);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
