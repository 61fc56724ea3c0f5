/*
 * Builds three report grids of employee breaks and one of work exceptions, using the employee and
 * period chosen in the control's filters. OdswiezPostoje loads the breaks and lists each one with
 * its reason, group, times and formatted duration, adding the seconds into the shared field
 * sum_przestoje. OdswiezCzasyPostojow loads the same breaks plus production records and totals
 * break time per reason and per group. Each total is shown as a share of all break time and of the
 * summed time of the production assignment blocks. OdswiezWyjatkiPracy walks every day of the
 * period for each matching employee and lists the days with an exception. Each method rebuilds its
 * grid from a new DataTable and puts the row count in the group caption.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adWspolne;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCPP : System.Windows.Forms.UserControl 
    {
        /// <summary>
        /// Fills the break list grid, with one row per break in the selected period. If the load
        /// call returns false, the grid and its caption keep their previous contents.
        /// </summary>
        public void OdswiezPostoje() 
        {
            DataTable daneProdukcja = new DataTable();
            daneProdukcja.Columns.Add("Data", typeof(DateTime));
            daneProdukcja.Columns.Add("Przyczyna", typeof(string));
            daneProdukcja.Columns.Add("Grupa", typeof(string));
            daneProdukcja.Columns.Add("Uwaga pracownika", typeof(string));
            daneProdukcja.Columns.Add("Godz. rozpoczęcia", typeof(DateTime));
            daneProdukcja.Columns.Add("Godz. zakończenia", typeof(DateTime));
            daneProdukcja.Columns.Add("Czas trwania", typeof(string));
            BazaProdukcji bazaP = Program.BazaProdukcji;
            IBazaERP bazaM = Program.BazaMagazyn;
            IBazaERP bazaK = Program.BazaKadry;
            Przerwa[] przerwy = null;
            // The employee filter has two forms. A non-int option value is cast to Pracownik and
            // its Id is passed, with 0 as the second argument. An int option value is passed as
            // the second argument, with a null id. With no selection, both arguments are null and
            // 0.
            if (Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out przerwy, bazaP, bazaM, bazaK, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? ((Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id as int? : null, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0, f_okres, buffor))
            {
                // Sorting by start time orders the rows chronologically as they are added to the
                // table.
                przerwy = przerwy.OrderBy(p => p.DataOd).ToArray();
                // Reset before accumulating, so repeated refreshes do not add onto the previous
                // period's total.
                sum_przestoje = 0;
                int j = 0;
                foreach (Przerwa przerwa in przerwy)
                {
                    // The Data column holds the start day at midnight. Duration is taken in
                    // seconds and formatted by HHmmss. For example, 08:00:00 to 08:15:30 gives 930
                    // seconds.
                    daneProdukcja.Rows.Add(new DateTime(przerwa.DataOd.Year, przerwa.DataOd.Month, przerwa.DataOd.Day),
                    przerwa.Wymówka.Nazwa, przerwa.Wymówka.Grupa, przerwa.UwagaPracownika, przerwa.DataOd, przerwa.DataDo, ((decimal)(przerwa.DataDo - przerwa.DataOd).TotalSeconds).HHmmss());
                    sum_przestoje += ((decimal)(przerwa.DataDo - przerwa.DataOd).TotalSeconds);
                    j++;
                }
                // BeginUpdate and EndUpdate batch the rebuild so the grid redraws once.
                f_postoje.BeginUpdate();
                // Columns are cleared and the data source is reset, so the grid recreates columns
                // from the new table. The indexes used below follow the order of the Columns.Add
                // calls above, so reordering those calls shifts the formatting onto other columns.
                f_postoje_view.Columns.Clear();
                f_postoje.DataSource = null;
                f_postoje.DataSource = daneProdukcja;

                //kolumna 0 data
                f_postoje_view.Columns[0].DisplayFormat.FormatType = FormatType.Custom;
                f_postoje_view.Columns[0].DisplayFormat.FormatString = "dd.MM.yyyy";
                f_postoje_view.Columns[0].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                //kolumna 4 godzina rozpoczecia
                f_postoje_view.Columns[4].DisplayFormat.FormatType = FormatType.Custom;
                f_postoje_view.Columns[4].DisplayFormat.FormatString = "HH:mm:ss";
                f_postoje_view.Columns[4].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                //kolumna 5 godzina zakonczenia
                f_postoje_view.Columns[5].DisplayFormat.FormatType = FormatType.Custom;
                f_postoje_view.Columns[5].DisplayFormat.FormatString = "HH:mm:ss";
                f_postoje_view.Columns[5].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                //Kolumna 6 czas przestoju
                f_postoje_view.Columns[6].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                // A Custom summary item has no built-in value; DevExpress computes it through the
                // view's custom summary event. Because the columns were cleared above, the item is
                // not duplicated on refresh.
                f_postoje_view.Columns[6].Summary.AddRange(new GridSummaryItem[]
                {
                       new GridColumnSummaryItem(SummaryItemType.Custom),
                });
                f_postoje_view.Columns[6].SummaryItem.DisplayFormat = "{0}";
                f_postoje.EndUpdate();
                // j counts the breaks added, so the caption shows the number of rows.
                groupControl2.Text = "Postoje (" + j + ")";
            }
        }

        /// <summary>
        /// Fills two summary grids, one per break reason and one per reason group. It needs both
        /// the break load and the production load to succeed; otherwise both grids stay unchanged.
        /// </summary>
        public void OdswiezCzasyPostojow()
        {
            DataTable daneProdukcja = new DataTable();
            daneProdukcja.Columns.Add("Przyczyna postoju", typeof(string));
            daneProdukcja.Columns.Add("Łączny czas postoju", typeof(string));
            daneProdukcja.Columns.Add("% czasów postoju", typeof(decimal));
            daneProdukcja.Columns.Add("Stosunek do czasu pracy", typeof(decimal));

            DataTable daneProdukcja2 = new DataTable();
            daneProdukcja2.Columns.Add("Grupa postoju", typeof(string));
            daneProdukcja2.Columns.Add("Łączny czas postoju", typeof(string));
            daneProdukcja2.Columns.Add("% czasów postoju", typeof(decimal));
            daneProdukcja2.Columns.Add("Stosunek do czasu pracy", typeof(decimal));
            BazaProdukcji bazaP = Program.BazaProdukcji;
            IBazaERP bazaM = Program.BazaMagazyn;
            IBazaERP bazaK = Program.BazaKadry;
            Przerwa[] przerwy = null;
            if (Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out przerwy, bazaP, bazaM, bazaK, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? ((Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id as int? : null, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0, f_okres, buffor))
            {
                adBazaProdukcja.Encje.Produkcja[] produkcje = null;
                // The production records use the same employee and period filter. Their assignment
                // blocks give the work time that the last column is measured against.
                if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(ref produkcje, bazaP, bazaM, bazaK, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? ((Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id as int? : null, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0, f_okres, buffor))
                {
                    przerwy = przerwy.OrderBy(p => p.DataOd).ToArray();
                    // Totals duration per reason name. Two breaks with the same reason, lasting 10
                    // and 5 minutes, give one entry of 15 minutes.
                    Dictionary<string, TimeSpan> dPoP = new Dictionary<string, TimeSpan>();
                    foreach (Przerwa przerwa in przerwy)
                    {
                        if (!dPoP.ContainsKey(przerwa.Wymówka.Nazwa))
                        {
                            dPoP.Add(przerwa.Wymówka.Nazwa, przerwa.DataDo - przerwa.DataOd);
                        }
                        else
                        {
                            dPoP[przerwa.Wymówka.Nazwa] += (przerwa.DataDo - przerwa.DataOd);
                        }
                    }
                    // Same accumulation, keyed by the reason's group instead of its name.
                    Dictionary<string, TimeSpan> dGP = new Dictionary<string, TimeSpan>();
                    foreach (Przerwa przerwa in przerwy)
                    {
                        if (!dGP.ContainsKey(przerwa.Wymówka.Grupa))
                        {
                            dGP.Add(przerwa.Wymówka.Grupa, przerwa.DataDo - przerwa.DataOd);
                        }
                        else
                        {
                            dGP[przerwa.Wymówka.Grupa] += (przerwa.DataDo - przerwa.DataOd);
                        }
                    }
                    int j = 0;
                    int k = 0;
                    foreach (KeyValuePair<string, TimeSpan> kP in dPoP)
                    {
                        // The third value is the reason's share of all break time, and the fourth
                        // is its share of summed block time, each times 100. With 900 s for the
                        // reason, 3600 s of all breaks and 28800 s of blocks, these give 25 and
                        // 3.125. A zero denominator gives 0 instead of dividing. Both sums are
                        // recomputed for every row.
                        daneProdukcja.Rows.Add(kP.Key, ((decimal)kP.Value.TotalSeconds).HHmmss(), dPoP.Sum(c => c.Value.TotalSeconds) == 0 ? 0 : kP.Value.TotalSeconds / dPoP.Sum(c => c.Value.TotalSeconds) * 100,
                            produkcje.Sum(p => p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)) == 0 ? 0 : kP.Value.TotalSeconds / produkcje.Sum(p => p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)) * 100);
                        j++;
                    }
                    foreach (KeyValuePair<string, TimeSpan> kP in dGP)
                    {
                        // Group shares are divided by the per-reason total. Both dictionaries sum
                        // the same breaks, so that total equals the sum over groups.
                        daneProdukcja2.Rows.Add(kP.Key, ((decimal)kP.Value.TotalSeconds).HHmmss(), dPoP.Sum(c => c.Value.TotalSeconds) == 0 ? 0 : kP.Value.TotalSeconds / dPoP.Sum(c => c.Value.TotalSeconds) * 100,
                            produkcje.Sum(p => p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)) == 0 ? 0 : kP.Value.TotalSeconds / produkcje.Sum(p => p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)) * 100);
                        k++;
                    }
                    f_zestawienie.BeginUpdate();
                    f_zestawienie_view.Columns.Clear();
                    f_zestawienie.DataSource = null;
                    f_zestawienie.DataSource = daneProdukcja;

                    // The layout below matches the per-reason grid: right-aligned duration text
                    // and percentage formatting on the two ratio columns.
                    f_zestawienie_view.Columns[1].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                    f_zestawienie_view.Columns[2].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie_view.Columns[2].DisplayFormat.FormatString = "{0:0.00} %";

                    f_zestawienie_view.Columns[3].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie_view.Columns[3].DisplayFormat.FormatString = "{0:0.00} %";

                    // The duration column holds formatted text, so its footer uses a Custom
                    // summary rather than a numeric Sum.
                    f_zestawienie_view.Columns[1].Summary.AddRange(new GridSummaryItem[]
                    {
                       new GridColumnSummaryItem(SummaryItemType.Custom)
                    });

                    // Summing the ratio column gives total break time as a percentage of total
                    // block time.
                    f_zestawienie_view.Columns[3].Summary.AddRange(new GridSummaryItem[]
                    {
                       new GridColumnSummaryItem(SummaryItemType.Sum)
                    });

                    f_zestawienie_view.Columns[0].SummaryItem.DisplayFormat = "{0}";
                    f_zestawienie_view.Columns[3].SummaryItem.DisplayFormat = "{0:0.00} %";
                    

                    f_zestawienie.EndUpdate();
                    // j is the number of distinct reasons, one row each.
                    groupControl3.Text = "Zestawienie czasów postojów (" + j + ")";

                    // Same rebuild as above for the group table. The grid again recreates its
                    // columns, so the same indexes apply.
                    f_zestawienie2.BeginUpdate();
                    f_zestawienie2_view.Columns.Clear();
                    f_zestawienie2.DataSource = null;
                    f_zestawienie2.DataSource = daneProdukcja2;

                    f_zestawienie2_view.Columns[1].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                    f_zestawienie2_view.Columns[2].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie2_view.Columns[2].DisplayFormat.FormatString = "{0:0.00} %";

                    f_zestawienie2_view.Columns[3].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie2_view.Columns[3].DisplayFormat.FormatString = "{0:0.00} %";

                    f_zestawienie2_view.Columns[1].Summary.AddRange(new GridSummaryItem[]
                    {
                       new GridColumnSummaryItem(SummaryItemType.Custom)
                    });

                    f_zestawienie2_view.Columns[3].Summary.AddRange(new GridSummaryItem[]
                    {
                       new GridColumnSummaryItem(SummaryItemType.Sum)
                    });

                    f_zestawienie2_view.Columns[0].SummaryItem.DisplayFormat = "{0}";
                    f_zestawienie2_view.Columns[3].SummaryItem.DisplayFormat = "{0:0.00} %";
                    f_zestawienie2.EndUpdate();
                    // k is the number of distinct groups.
                    adGrupa3.Text = "Zestawienie grup czasów postojów (" + k + ")";
                }
            }
        }

        /// <summary>
        /// Lists the days in the selected period on which an employee has a work exception. Only
        /// employees from pprr are checked.
        /// </summary>
        public void OdswiezWyjatkiPracy(Pracownik[] pprr, int? idPrac, int wszyscy)
        {
            WyjatekPracy wyjatek = null;
            IEcpZapisERP ecp = null;
            IUmowaWyjatekCzasuPracyERP WyjatekUmowy = null;
            IKalendarzWyjatekERP KWszczegolowy = null;
            DataTable daneProdukcja = new DataTable();
            daneProdukcja.Columns.Add("Data", typeof(string));
            daneProdukcja.Columns.Add("Pracownik", typeof(string));
            daneProdukcja.Columns.Add("Typ wyjątku", typeof(string));
            daneProdukcja.Columns.Add("Opis", typeof(string));
            daneProdukcja.Columns.Add("Pracuje z wyjątkiem", typeof(bool));
            daneProdukcja.Columns.Add("Rozpoczęcie pracy z wyjątkiem", typeof(string));
            daneProdukcja.Columns.Add("Zakończenie pracy z wyjątkiem", typeof(string));
            int j = 0;
            foreach (Pracownik pracownik in pprr)
            {
                // A non-null idPrac selects only that employee. A null idPrac uses wszyscy: 0
                // takes every employee, 1 only active ones and 2 only inactive ones. Any other
                // value with a null idPrac selects nobody.
                if(idPrac == pracownik.Id || (idPrac == null && wszyscy == 0) || (idPrac == null && wszyscy == 1 && pracownik.Aktywny) || (idPrac == null && wszyscy == 2 && !pracownik.Aktywny))
                {
                    // If the period cannot be read, this employee contributes no rows.
                    if (f_okres.ZakresDat(out DateTime dataOd, out DateTime dataDo))
                    {
                        // The do-while runs at least once, so the start day is checked even when
                        // the end precedes it.
                        DateTime d = dataOd;
                        do
                        {
                            // Exceptions are only looked up for days whose working hours could be
                            // obtained. The hours fill the last three columns.
                            if (pracownik.PobierzGodzinyPracy(out bool pracuje, out DateTime oGodz, out DateTime dGodz, d.Date))
                            {
                                // These four variables are declared once and reused for every
                                // employee and day. Each call's results are read from them through
                                // ref.
                                if (pracownik.PobierzWyjatekPracy(ref wyjatek, ref ecp, ref WyjatekUmowy, ref KWszczegolowy,
                            d.Date))
                                {
                                    // A row is added only when at least one of the four exception
                                    // sources is set.
                                    if (wyjatek != null || ecp != null || WyjatekUmowy != null || KWszczegolowy != null)
                                    {
                                        // The type text comes from the first non-null source, in
                                        // this order: schedule exception, ECP absence, contract
                                        // exception, detailed calendar. The description mostly
                                        // follows the same order. An ECP record without absences
                                        // falls through to the contract or calendar name, or to
                                        // "-". An ECP description uses only the first absence.
                                        daneProdukcja.Rows.Add(d.DataPL(),
                                        pracownik.ToString(),
                                        wyjatek != null ? "Wyjątek pracy Harmonogramu pracy firmy" : ecp != null ? "Zapis absencji ECP" :
                                        WyjatekUmowy != null ? "Wyjątek umowy pracy" : KWszczegolowy != null ? "Wyjątek kalendarza szczegółowego" : "-",
                                        wyjatek != null ? wyjatek.Opis : ecp != null && ecp.Absencje.Count() > 0 ? ecp.Absencje[0].RodzajAbsencji.ToString() + " (" + ecp.Absencje[0].KodPrzerwy + ") " + (ecp.Absencje[0].OpisAbsencji != null ? ecp.Absencje[0].OpisAbsencji.Nazwa : "") :
                                        WyjatekUmowy != null ? WyjatekUmowy.Nazwa : KWszczegolowy != null ? KWszczegolowy.Nazwa : "-",
                                        pracuje,
                                        pracuje ? oGodz.DataTimePL() : "-",
                                        pracuje ? dGodz.DataTimePL() : "-");
                                        j++;
                                    }
                                }
                            }
                            // Steps one day at a time until the day passes dataDo.
                            d = d.AddDays(1);
                        } while (d <= dataDo);
                    }
                }
            }
            // This grid sets no column formats, so it shows the table's columns as created.
            f_wyjatki.BeginUpdate();
            f_wyjatki_view.Columns.Clear();
            f_wyjatki.DataSource = null;
            f_wyjatki.DataSource = daneProdukcja;
            f_wyjatki.EndUpdate();
            // j counts the exception rows across all employees and days.
            adGrupa4.Text = "Zestawienie wyjątków czasów pracy (" + j + ")";
        }
    }
}
