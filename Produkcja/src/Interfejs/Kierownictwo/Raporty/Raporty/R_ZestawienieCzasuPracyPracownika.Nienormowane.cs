/*
 * Builds the non-normed part of an employee working-time report. Production results whose
 * assignment has no production norm are split into ordinary and piece-rate (Akordowy) tasks, and
 * each kind fills its own DataTable and DevExpress grid. Data flows from the employee picker
 * f_pracownik and the period f_okres, through the production entity loader and the shared cache
 * buffor, into per-row time and norm calculations, and finally into grid columns that are
 * configured by position. Besides the grids, the method stores report-wide totals in the sum_*2
 * fields and updates both group captions with task counts.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using tordeTo;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCzasuPracyPracownika : UserControl
    {
        /// <summary>
        /// Rebuilds both non-normed grids from scratch on each call. If either the results query or
        /// the area list fails to load, the grids, captions and totals are left as they were.
        /// </summary>
        public void OdswiezNieNormowane()
        {
            // The column order here fixes the indices used when the grid is configured below, so
            // inserting or moving a column shifts every Columns[n] reference. Column 0 carries the
            // entity itself and is hidden.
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

            // Same layout as dt but without "Suma godzin na premię", so from index 11 on the
            // positions differ from the ordinary table: 11 is remarks and 12 is areas.
            DataTable dtA = new DataTable();
            dtA.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
            dtA.Columns.Add("FW", typeof(string));
            dtA.Columns.Add("Data rozpoczęcia", typeof(DateTime));
            dtA.Columns.Add("Data zakończenia", typeof(DateTime));
            dtA.Columns.Add("Zlecenie", typeof(string));
            dtA.Columns.Add("Przydział", typeof(string));
            dtA.Columns.Add("Ilość zlecona", typeof(decimal));
            dtA.Columns.Add("Czas trwania", typeof(string));
            dtA.Columns.Add("Ilość wykonana", typeof(decimal));
            dtA.Columns.Add("Czas wg. normy", typeof(string));
            dtA.Columns.Add("Wynik normy", typeof(decimal));
            dtA.Columns.Add("Uwagi pracownika", typeof(string));
            dtA.Columns.Add("Obszary", typeof(string));

            adBazaProdukcja.BazaProdukcji baza = Program.BazaProdukcji;
            IBazaERP baza1 = Program.BazaMagazyn;
            IBazaERP baza2 = Program.BazaKadry;

            // Operacje starts null and is filled through ref by the loader; it is used only inside
            // the success branch.
            adBazaProdukcja.Encje.Produkcja[] Operacje = null;
            Tuple<int, string>[] obszary;

            // The employee selection decides the two id arguments. A selected Pracownik entity
            // passes its Id and 0, a selected int passes null and that int, and no selection
            // passes null and 0. Both loads must return true for the report to be rebuilt.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(ref Operacje, baza, baza1, baza2, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? ((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0, f_okres, buffor)
                && adBazaProdukcja.Encje.PracownikObszar.WczytajWszystkieObszary(out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                // Assignments and their order positions are requested into buffor before the loop,
                // which reads o.Przydzial and o.Przydzial.PozycjaZlecenia for every row. The
                // second projection reads p.Przydzial, so assignments are requested first.
                buffor.ZaladujPrzydzialy(Operacje.Select(p => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(Operacje.Select(p => p.Przydzial.PozycjaZlecenia_Id).ToArray());

                // Rows are added in this order, so both tables start out sorted by finalization
                // date.
                Operacje = Operacje.OrderBy(p => p.DataFinalizacji).ToArray();

                // Seconds are accumulated separately for ordinary (czas_) and piece-rate (czasA_)
                // tasks; after the loop they feed the sum_*2 fields.
                decimal czas_pracy = 0M;
                decimal czas_normy = 0M;
                decimal czasA_pracy = 0M;
                decimal czasA_normy = 0M;
                int NienormoweIlZadan = 0;
                int AkordoweIlZadan = 0;

                // Only results whose assignment has no production norm are reported here. ToArray
                // materialises the filtered set before any rows are added.
                foreach (adBazaProdukcja.Encje.Produkcja o in Operacje.Where(p => p.Przydzial.NormaProdukcji == null).ToArray())
                {
                    // Ordinary tasks measure work as the sum of the assignment's time blocks.
                    // Piece-rate tasks, in the else branch, use the whole span from assignment
                    // start to finalization instead.
                    if (!o.Przydzial.Akordowy)
                    {
                        // Total block length in seconds; for example, blocks of 08:00–09:00 and
                        // 10:00–10:30 give 5400.
                        decimal czas_pracy2 = (decimal)o.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
                        // Norm time is computed for good plus damaged pieces, at the configured
                        // norm resolution and with the machine state recorded when the assignment
                        // started.
                        decimal czas_normy2 = (decimal)o.Przydzial.CzasSekundyWgNormy(o.Ilosc + o.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, o.Przydzial.StanMaszynyPrzyStarcie);

                        czas_pracy += czas_pracy2;
                        czas_normy += czas_normy2;

                        // The start date is the earliest block start, or the finalization date
                        // when there are no blocks. The norm result divides by work time and falls
                        // back to 1 second when work time is zero; for example, 3600 s of norm
                        // over 4800 s of work gives 75. The premium column is norm minus work,
                        // here −1200 s. Areas lists every name in obszary whose id is among the
                        // product's feature ids, joined with "; ", or is empty when there is no
                        // TowarGT.
                        dt.Rows.Add(o,
                                o.Przydzial.FlagaWlasna == null ? "" : o.Przydzial.FlagaWlasna.Opis + ": " + o.Przydzial.FlagaWlasnaUwaga,
                                        o.Przydzial.Bloczki.Count > 0 ? o.Przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od : o.DataFinalizacji,
                                        o.DataFinalizacji,
                                        o.Przydzial.ToString(),
                                        o.Przydzial.PozycjaZlecenia.Nazwa + (o.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + o.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                        o.Przydzial.Ilosc,
                                        ((decimal)czas_pracy2).HHmmss(),
                                        ((decimal)(o.Ilosc + o.IloscUszkodzonych)),
                                        ((decimal)czas_normy2).HHmmss(),
                                        (decimal)czas_normy2 / (czas_pracy2 > 0 ? czas_pracy2 : 1) * 100M,
                                        ((decimal)(czas_normy2 - czas_pracy2)).HHmmss(),
                                        o.Uwagi,
                                        o.Przydzial.PozycjaZlecenia.TowarGT == null ? "" : string.Join("; ", obszary.Where(b => o.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select(c => c.CechaTowaru_Id).Contains(b.Item1)).Select(c => c.Item2))
                                        );
                        NienormoweIlZadan++;
                    }
                    else
                    {
                        // Same norm-time formula as the ordinary branch: good plus damaged pieces,
                        // configured resolution, machine state at start.
                        decimal czas_normy2 = (decimal)o.Przydzial.CzasSekundyWgNormy(o.Ilosc + o.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, o.Przydzial.StanMaszynyPrzyStarcie);

                        czasA_normy += czas_normy2;
                        // Piece-rate work time ignores blocks and is the full span from DataStartu
                        // to DataFinalizacji.
                        czasA_pracy += (decimal)(o.DataFinalizacji - o.Przydzial.DataStartu).TotalSeconds;
                        // The ratio divides by the span truncated to whole seconds and clamped to
                        // at least 1, so a span under one second, or a negative span, gives a
                        // divisor of 1. For example, 1800 s of norm over 2400 s gives 75. There is
                        // no premium value, which matches dtA's shorter layout.
                        dtA.Rows.Add(o, o.Przydzial.FlagaWlasna == null ? "" : o.Przydzial.FlagaWlasna.Opis + ": " + o.Przydzial.FlagaWlasnaUwaga,
                                        o.Przydzial.DataStartu,
                                        o.DataFinalizacji,
                                        o.Przydzial.ToString(),
                                        o.Przydzial.PozycjaZlecenia.Nazwa + (o.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + o.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                        o.Przydzial.Ilosc,
                                        ((decimal)(o.DataFinalizacji - o.Przydzial.DataStartu).TotalSeconds).HHmmss(),
                                        ((decimal)(o.Ilosc + o.IloscUszkodzonych)),
                                        ((decimal)czas_normy2).HHmmss(),
                                        (decimal)czas_normy2 / (decimal)Math.Max(1, (int)(o.DataFinalizacji - o.Przydzial.DataStartu).TotalSeconds) * 100M,
                                        o.Uwagi,
                                        o.Przydzial.PozycjaZlecenia.TowarGT == null ? "" : string.Join("; ", obszary.Where(b => o.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select(c => c.CechaTowaru_Id).Contains(b.Item1)).Select(c => c.Item2))
                                        );
                        AkordoweIlZadan++;
                    }
                }

                // The overall result is the ratio of summed seconds, not an average of per-row
                // percentages. Rows of 3600/4800 and 100/100 give 3700/4900, about 75.5, not 87.5.
                // Zero work time yields 0 instead of dividing.
                if (czas_pracy == 0M)
                    sum_wynik_normy2 = 0M;
                else
                    sum_wynik_normy2 = czas_normy / czas_pracy * 100M;
                if (czasA_pracy == 0M)
                    sum_wynikA_normy2 = 0M;
                else
                    sum_wynikA_normy2 = czasA_normy / czasA_pracy * 100M;

                sum_czas_pracy2 = czas_pracy;
                sum_czas_normy2 = czas_normy;
                sum_czasA_pracy2 = czasA_pracy;
                sum_czasA_normy2 = czasA_normy;
                // Premium totals can be negative when work time exceeds the norm.
                sum_czas_premia2 = czas_normy - czas_pracy;
                sum_czasA_premia2 = czasA_normy - czasA_pracy;

                // Tabela zadań nienormowanych
                f_nienormowane.BeginUpdate();
                // Clearing the columns before rebinding lets the grid regenerate one column per
                // DataTable column. This keeps the positional indices below in step with dt and
                // attaches the summaries added below to freshly created columns.
                f_nienormowane_view.Columns.Clear();
                f_nienormowane.DataSource = null;
                f_nienormowane.DataSource = dt;
                // Column 0 holds the Produkcja entity. It is hidden and kept out of the
                // customization form so users cannot show it again.
                f_nienormowane_view.Columns[0].Visible = false;
                f_nienormowane_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                // Column 1 is the flag text, held at a fixed width of 25 px.
                f_nienormowane_view.Columns[1].MaxWidth = 25;
                f_nienormowane_view.Columns[1].MinWidth = 25;
                // When flags are not shown for production results, the flag column is also hidden
                // and removed from the customization form.
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.WynikProdukcji))
                {
                    f_nienormowane_view.Columns[1].Visible = false;
                    f_nienormowane_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                // Columns 2 and 3 are the start and end dates.
                f_nienormowane_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_nienormowane_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_nienormowane_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                // Columns 6 and 8 are the ordered and executed quantities, shown with three
                // decimals; column 10 is the norm result in percent.
                f_nienormowane_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_nienormowane_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_nienormowane_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowane_view.Columns[10].DisplayFormat.FormatString = "{0:0.00} %";

                // Columns 7, 9 and 11 are HHmmss duration strings, right-aligned together with the
                // dates.
                f_nienormowane_view.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[9].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowane_view.Columns[11].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                // The string duration columns and the percentage cannot be summed by the grid, so
                // they get Custom summaries, whose values the grid obtains through its custom
                // summary event. Only executed quantity (column 8) uses a plain Sum.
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
                f_nienormowane_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_nienormowane_view.Columns[8].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_nienormowane_view.Columns[9].SummaryItem.DisplayFormat = "{0}";
                f_nienormowane_view.Columns[10].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_nienormowane_view.Columns[11].SummaryItem.DisplayFormat = "{0}";
                f_nienormowane.EndUpdate();

                // The caption shows the row count, and Zwiniety is set to true exactly when there
                // are no rows.
                groupControl1.Text = "Zadania nienormowane (" + NienormoweIlZadan.ToString() + ")";
                if (NienormoweIlZadan == 0)
                    groupControl1.Zwiniety = true;
                else
                    groupControl1.Zwiniety = false;


                // Tabela zadań nienormowanych akordowych
                f_nienormowaneAkordowe.BeginUpdate();
                // Same rebuild as the ordinary grid, but the indices follow dtA. There is no
                // premium column, so summaries stop at column 10, and column 11 holds remarks
                // rather than a duration.
                f_nienormowaneAkordowe_view.Columns.Clear();
                f_nienormowaneAkordowe.DataSource = null;
                f_nienormowaneAkordowe.DataSource = dtA;
                f_nienormowaneAkordowe_view.Columns[0].Visible = false;
                f_nienormowaneAkordowe_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                f_nienormowaneAkordowe_view.Columns[1].MaxWidth = 25;
                f_nienormowaneAkordowe_view.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.WynikProdukcji))
                {
                    f_nienormowaneAkordowe_view.Columns[1].Visible = false;
                    f_nienormowaneAkordowe_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                f_nienormowaneAkordowe_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowaneAkordowe_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_nienormowaneAkordowe_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowaneAkordowe_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_nienormowaneAkordowe_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowaneAkordowe_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_nienormowaneAkordowe_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowaneAkordowe_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_nienormowaneAkordowe_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_nienormowaneAkordowe_view.Columns[10].DisplayFormat.FormatString = "{0:0.00} %";

                f_nienormowaneAkordowe_view.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowaneAkordowe_view.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowaneAkordowe_view.Columns[6].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowaneAkordowe_view.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowaneAkordowe_view.Columns[8].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_nienormowaneAkordowe_view.Columns[9].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                // Unlike the ordinary grid, this grid sums ordered quantity (column 6) as well as
                // executed quantity (column 8).
                f_nienormowaneAkordowe_view.Columns[6].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
                f_nienormowaneAkordowe_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_nienormowaneAkordowe_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
                f_nienormowaneAkordowe_view.Columns[9].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                f_nienormowaneAkordowe_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});

                f_nienormowaneAkordowe_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_nienormowaneAkordowe_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_nienormowaneAkordowe_view.Columns[8].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_nienormowaneAkordowe_view.Columns[9].SummaryItem.DisplayFormat = "{0}";
                f_nienormowaneAkordowe_view.Columns[10].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_nienormowaneAkordowe.EndUpdate();

                // Same caption and collapse rule as the ordinary group, driven by the piece-rate
                // task count.
                adGrupa2.Text = "Zadania nienormowane akordowe (" + AkordoweIlZadan.ToString() + ")";
                if (AkordoweIlZadan == 0)
                    adGrupa2.Zwiniety = true;
                else
                    adGrupa2.Zwiniety = false;
            }
        }
    }
}
