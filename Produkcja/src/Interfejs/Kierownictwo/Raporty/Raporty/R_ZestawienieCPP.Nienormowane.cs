/*
 * Builds two grid reports of production results for the worker and period chosen on the control:
 * one for tasks without a norm (or flagged for that list) and one for tasks flagged as learning.
 * Both methods follow the same path. They load the results through
 * Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji and the area list through PracownikObszar,
 * preload assignments and order items into buffor, sort the results by finalization date and keep
 * the matching non-piecework results. Each kept result becomes one DataTable row with working time
 * and norm time. The totals go into class fields, and the table is bound to a grid whose columns
 * are then set up by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;
using adKontrolki.GridScheme;
using adWspolne;
using adBazaProdukcja.Encje;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCPP : UserControl
    {
        /// <summary>
        /// Refreshes the grid of tasks without a norm and the totals stored in the fields ending in
        /// 2; if either load fails, nothing is changed and the grid keeps its previous content.
        /// </summary>
        public void OdswiezNieNormowane()
        {

            // Zadania nienormowne
            DataTable dt = new DataTable();
            // Column order matters: the grid setup below addresses columns by position (0 to 11),
            // so adding or moving a column here shifts every index used there. Column 0 carries
            // the Produkcja entity itself and is hidden later.
            dt.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
            dt.Columns.Add("FW", typeof(string));
            dt.Columns.Add("Data rozpoczęcia", typeof(DateTime));
            dt.Columns.Add("Data zakończenia", typeof(DateTime));
            dt.Columns.Add("Zlecenie", typeof(string));
            dt.Columns.Add("Przydział", typeof(string));
            dt.Columns.Add("Ilość zlecona", typeof(decimal));
            dt.Columns.Add("Czas trwania", typeof(string));
            dt.Columns.Add("Ilość wykonana", typeof(decimal));
            dt.Columns.Add("Czas wg. normy", typeof(string));
            dt.Columns.Add("Wynik normy", typeof(decimal));
            dt.Columns.Add("Suma godzin na premię", typeof(string));
            dt.Columns.Add("Uwagi pracownika", typeof(string));
            dt.Columns.Add("Obszary", typeof(string));

            // The worker selector's value is either a Pracownik entity or an int. An entity sends
            // its Id as the nullable argument and 0 as the int, an int sends null and that number
            // (Wartosc = 5 gives null, 5), and no selection sends null and 0. The areas are loaded
            // only when the results load succeeds, because && short-circuits.
            adBazaProdukcja.Encje.Produkcja[] produkcje = null;
            Tuple<int, string>[] obszary;
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(ref produkcje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? (int?)((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null,
                f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0,
                f_okres, buffor) && PracownikObszar.WczytajWszystkieObszary(out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {

                // The second call reads PozycjaZlecenia_Id through p.Przydzial, so it is kept
                // after the assignments are loaded into buffor.
                buffor.ZaladujPrzydzialy(produkcje.Select(p => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(produkcje.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());

                // Rows are added in this order, so the table starts out oldest finalization first.
                produkcje = produkcje.OrderBy(p => p.DataFinalizacji).ToArray();

                decimal sum_czas_pracy = 0;
                decimal sum_czas_normy = 0;
                int sum_count = 0;
                // A result is kept when its assignment has no norm and is not flagged
                // W2FlagaWlasnaNauka, or when it is flagged W2FlagaWlasnaDoNienormowanych even if
                // it has a norm. An unnormed assignment flagged W2FlagaWlasnaNauka is left to
                // OdswiezNauka.
                var p2 = produkcje.Where(p => (p.Przydzial.NormaProdukcji == null && p.Przydzial.FlagaWlasna_Id != IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka) || p.Przydzial.FlagaWlasna_Id == IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaDoNienormowanych).ToArray();
                for (int i = 0; i < p2.Length; i++)
                {
                    var pro = p2[i];

                    // Piecework assignments are skipped, so sum_count and the totals cover only
                    // the rows actually added, which may be fewer than p2.Length.
                    if (pro.Przydzial.Akordowy == false)
                    {
                        // Working time is the sum of all block lengths in seconds; blocks
                        // 08:00–10:00 and 11:00–11:30 give 7200 + 1800 = 9000.
                        decimal czas_pracy = (decimal)pro.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
                        // Norm time is computed for good plus damaged pieces, using the configured
                        // norm resolution and the machine state at start.
                        decimal czas_normy = (decimal)pro.Przydzial.CzasSekundyWgNormy(pro.Ilosc + pro.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);

                        // Running totals across all added rows, used for the overall figures after
                        // the loop.
                        sum_czas_pracy += czas_pracy;
                        sum_czas_normy += czas_normy;

                        // Values must follow the column order above. FW is the flag description
                        // plus its note, or blank. The start is the earliest block's Data_Od, or
                        // the finalization date when there are no blocks. The norm result divides
                        // by 1 when working time is 0, so norm 7200 s over work 9000 s gives 80,
                        // while work 0 with norm 600 gives 60000. The premium time is norm minus
                        // work and may be negative (7200 − 9000 = −1800). Obszary lists, joined by
                        // "; ", the names of areas whose Item1 matches any feature id of the
                        // product.
                        dt.Rows.Add(
                            pro,
                            pro.Przydzial.FlagaWlasna == null ? "" : pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga,
                            pro.Przydzial.Bloczki.Count > 0 ? pro.Przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od : pro.DataFinalizacji,
                            pro.DataFinalizacji,
                            pro.Przydzial.ToString(),
                            pro.Przydzial.PozycjaZlecenia.Nazwa + (pro.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + pro.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                            pro.Przydzial.Ilosc,
                            czas_pracy.HHmmss(),
                            pro.Ilosc + pro.IloscUszkodzonych,
                            czas_normy.HHmmss(),
                            czas_normy / (czas_pracy > 0 ? czas_pracy : 1) * 100,
                            (czas_normy - czas_pracy).HHmmss(),
                            pro.Uwagi,
                            pro.Przydzial.PozycjaZlecenia.TowarGT == null ? "" : string.Join("; ", obszary.Where(o => pro.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select(c => c.CechaTowaru_Id).Contains(o.Item1)).Select(c => c.Item2))
                            );

                        // Counts only the rows added, for the group header below.
                        sum_count++;
                    }

                }

                // The overall result is the ratio of the totals, not the average of the row
                // percentages. Rows 7200/9000 and 3600/1800 give 10800/10800 = 100, while their
                // percentages 80 and 200 would average 140. No working time gives 0 here rather
                // than dividing by 1.
                if (sum_czas_pracy == 0)
                    sum_wynik_normy2 = 0;
                else
                    sum_wynik_normy2 = sum_czas_normy / sum_czas_pracy * 100;

                // The totals are stored in class fields so other members of the class can read
                // them after this method returns.
                sum_czas_pracy2 = sum_czas_pracy;
                sum_czas_normy2 = sum_czas_normy;

                // Negative when the total working time exceeds the total norm time.
                sum_czas_premia2 = sum_czas_normy - sum_czas_pracy;

                // BeginUpdate and EndUpdate bracket all the rebinding and column setup so the grid
                // redraws once at the end.
                f_nienormowane.BeginUpdate();

                // With the view's columns cleared, binding the table creates one grid column per
                // DataTable column in the same order. This is what the index-based setup below
                // depends on, and it also drops the summary items added by an earlier refresh so
                // they are not added twice.
                f_nienormowane_view.Columns.Clear();

                f_nienormowane.DataSource = null;

                f_nienormowane.DataSource = dt;

                // The entity column is hidden and also kept out of the customization form, so
                // users cannot show it again.
                f_nienormowane_view.Columns[0].Visible = false;
                f_nienormowane_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                // The flag column is fixed at 25 pixels and is hidden entirely when flags are not
                // to be shown for production results.
                f_nienormowane_view.Columns[1].MaxWidth = 25;
                f_nienormowane_view.Columns[1].MinWidth = 25;
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.WynikProdukcji) == false)
                {
                    f_nienormowane_view.Columns[1].Visible = false;
                    f_nienormowane_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                // Start and end dates show the date together with the time down to seconds.
                f_nienormowane_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_nienormowane_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                // The ordered and done quantities are shown with three decimals.
                f_nienormowane_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_nienormowane_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                // The % sign sits outside the format item, so it is printed as text and the stored
                // value, already multiplied by 100, is not scaled again.
                f_nienormowane_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[10].DisplayFormat.FormatString = "{0:0.00} %";
                // The three time columns are strings, so they are right-aligned by hand to line up
                // like the numeric columns.
                f_nienormowane_view.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[9].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[11].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                // The time columns hold formatted strings, which the grid cannot add up, and
                // column 10 is a ratio. These use Custom summaries, whose values come from the
                // view's custom summary calculation rather than from the grid itself, while column
                // 8 below uses a plain Sum.
                f_nienormowane_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_nienormowane_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
                f_nienormowane_view.Columns[9].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_nienormowane_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_nienormowane_view.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});

                f_nienormowane_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                // "{0}" prints the custom summary value exactly as supplied.
                f_nienormowane_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_nienormowane_view.Columns[8].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_nienormowane_view.Columns[9].SummaryItem.DisplayFormat = "{0}";
                f_nienormowane_view.Columns[10].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_nienormowane_view.Columns[11].SummaryItem.DisplayFormat = "{0}";

                // Ends the batch started above, applying the binding and all column settings in
                // one redraw.
                f_nienormowane.EndUpdate();

                // The group header shows how many rows were added.
                groupControl1.Text = "Zadania nienormowane (" + sum_count.ToString() + ")";
            }
        }
        /// <summary>
        /// Same steps as OdswiezNieNormowane, but it keeps only learning-flagged results, fills
        /// f_wNauce and writes the totals to the fields ending in N.
        /// </summary>
        public void OdswiezNauka()
        {

            // Zadania w nauce
            DataTable dt = new DataTable();
            dt.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
            dt.Columns.Add("FW", typeof(string));
            dt.Columns.Add("Data rozpoczęcia", typeof(DateTime));
            dt.Columns.Add("Data zakończenia", typeof(DateTime));
            dt.Columns.Add("Zlecenie", typeof(string));
            dt.Columns.Add("Przydział", typeof(string));
            dt.Columns.Add("Ilość zlecona", typeof(decimal));
            dt.Columns.Add("Czas trwania", typeof(string));
            dt.Columns.Add("Ilość wykonana", typeof(decimal));
            dt.Columns.Add("Czas wg. normy", typeof(string));
            dt.Columns.Add("Wynik normy", typeof(decimal));
            dt.Columns.Add("Suma godzin na premię", typeof(string));
            dt.Columns.Add("Uwagi pracownika", typeof(string));
            dt.Columns.Add("Obszary", typeof(string));

            adBazaProdukcja.Encje.Produkcja[] produkcje = null;
            Tuple<int, string>[] obszary;
            // The worker argument is resolved exactly as in OdswiezNieNormowane: an entity gives
            // its Id, an int gives that number, and no selection gives null and 0.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(ref produkcje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? (int?)((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null,
                f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0,
                f_okres, buffor) && PracownikObszar.WczytajWszystkieObszary(out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                // As above, assignments go into buffor before the order items, whose ids are read
                // through p.Przydzial.
                buffor.ZaladujPrzydzialy(produkcje.Select(p => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(produkcje.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());

                produkcje = produkcje.OrderBy(p => p.DataFinalizacji).ToArray();

                decimal sum_czas_pracy = 0;
                decimal sum_czas_normy = 0;
                int sum_count = 0;
                // Only the W2FlagaWlasnaNauka flag decides membership here, whether or not the
                // assignment has a norm.
                var p2 = produkcje.Where(p => p.Przydzial.FlagaWlasna_Id == IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka).ToArray();
                for (int i = 0; i < p2.Length; i++)
                {
                    var pro = p2[i];

                    // Piecework assignments are skipped here as well, so the header count covers
                    // only the added rows.
                    if (pro.Przydzial.Akordowy == false)
                    {
                        // Working and norm seconds are computed the same way as for the tasks
                        // without a norm.
                        decimal czas_pracy = (decimal)pro.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
                        decimal czas_normy = (decimal)pro.Przydzial.CzasSekundyWgNormy(pro.Ilosc + pro.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);

                        sum_czas_pracy += czas_pracy;
                        sum_czas_normy += czas_normy;

                        // The row layout must match the columns above, because the grid setup
                        // below uses the same indexes.
                        dt.Rows.Add(
                            pro,
                            pro.Przydzial.FlagaWlasna == null ? "" : pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga,
                            pro.Przydzial.Bloczki.Count > 0 ? pro.Przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od : pro.DataFinalizacji,
                            pro.DataFinalizacji,
                            pro.Przydzial.ToString(),
                            pro.Przydzial.PozycjaZlecenia.Nazwa + (pro.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + pro.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                            pro.Przydzial.Ilosc,
                            czas_pracy.HHmmss(),
                            pro.Ilosc + pro.IloscUszkodzonych,
                            czas_normy.HHmmss(),
                            czas_normy / (czas_pracy > 0 ? czas_pracy : 1) * 100,
                            (czas_normy - czas_pracy).HHmmss(),
                            pro.Uwagi,
                            pro.Przydzial.PozycjaZlecenia.TowarGT == null ? "" : string.Join("; ", obszary.Where(o => pro.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select(c => c.CechaTowaru_Id).Contains(o.Item1)).Select(c => c.Item2))
                            );

                        sum_count++;
                    }

                }

                // This is the ratio of the totals again, and it is 0 when no working time was
                // recorded.
                if (sum_czas_pracy == 0)
                    sum_wynik_normyN = 0;
                else
                    sum_wynik_normyN = sum_czas_normy / sum_czas_pracy * 100;

                // The learning-task totals go into their own fields, so refreshing one list does
                // not overwrite the other's figures.
                sum_czas_pracyN = sum_czas_pracy;
                sum_czas_normyN = sum_czas_normy;

                sum_czas_premiaN = sum_czas_normy - sum_czas_pracy;

                f_wNauce.BeginUpdate();

                // Clearing the columns before rebinding regenerates them from the table and
                // discards the summary items from a previous refresh.
                f_wNauce_view.Columns.Clear();

                f_wNauce.DataSource = null;

                f_wNauce.DataSource = dt;

                // The entity column is hidden, and the flag column follows the same show/hide
                // setting as in the other grid.
                f_wNauce_view.Columns[0].Visible = false;
                f_wNauce_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                f_wNauce_view.Columns[1].MaxWidth = 25;
                f_wNauce_view.Columns[1].MinWidth = 25;
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.WynikProdukcji) == false)
                {
                    f_wNauce_view.Columns[1].Visible = false;
                    f_wNauce_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                f_wNauce_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_wNauce_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_wNauce_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_wNauce_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_wNauce_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_wNauce_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_wNauce_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_wNauce_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_wNauce_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_wNauce_view.Columns[10].DisplayFormat.FormatString = "{0:0.00} %";
                f_wNauce_view.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_wNauce_view.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_wNauce_view.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_wNauce_view.Columns[9].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_wNauce_view.Columns[11].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                // Summary types are the same as in the other grid: Custom for the string time
                // columns and the ratio, Sum for the done quantity.
                f_wNauce_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_wNauce_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
                f_wNauce_view.Columns[9].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_wNauce_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_wNauce_view.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});

                f_wNauce_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_wNauce_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_wNauce_view.Columns[8].SummaryItem.DisplayFormat = "{0}";
                f_wNauce_view.Columns[9].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_wNauce_view.Columns[10].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_wNauce_view.Columns[11].SummaryItem.DisplayFormat = "{0}";

                // Ends the batch so the rebound grid is redrawn once.
                f_wNauce.EndUpdate();

                // The group header shows the number of learning-task rows added.
                adGrupa1.Text = "Zadania w nauce (" + sum_count.ToString() + ")";
            }
        }
    }
}
