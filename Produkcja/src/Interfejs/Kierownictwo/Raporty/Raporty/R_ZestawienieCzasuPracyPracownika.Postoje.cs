/*
 * Fills three report sections of the employee work-time summary with downtime data and a fourth
 * with work-time exceptions. Each section builds a DataTable in memory and rebinds a DevExpress
 * grid to it. Both downtime methods read the same breaks through
 * Przerwa.Wczytaj_WgIdPracownikaDataOdDo, taking the employee or a numeric selection from
 * f_pracownik and the period from f_okres and buffor. OdswiezCzasyPostojow also reads production
 * records to get the assigned work time, and OdswiezPostoje resets and fills the field
 * sum_przestoje. Each refreshed section ends by writing its row count into its group caption and
 * collapsing the group when that count is zero.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adWspolne;



namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCzasuPracyPracownika : UserControl
    {
        /// <summary>
        /// Lists each break in the chosen period, earliest first, with its reason, group, employee
        /// note, start, end and duration. If the load call returns false the method does nothing,
        /// so the grid and caption keep their previous contents.
        /// </summary>
        public void OdswiezPostoje()
        {
            DataTable d = new DataTable();
            d.Columns.Add("Data", typeof(DateTime));
            d.Columns.Add("Przyczyna", typeof(string));
            d.Columns.Add("Grupa", typeof(string));
            d.Columns.Add("Uwaga pracownika", typeof(string));
            d.Columns.Add("Godz. rozpoczęcia", typeof(DateTime));
            d.Columns.Add("Godz. zakończenia", typeof(DateTime));
            d.Columns.Add("Czas trwania", typeof(string));

            var bazaProdukcji = Program.BazaProdukcji;
            var bazaMagazynu = Program.BazaMagazyn;
            var bazaKadr = Program.BazaKadry;

            adBazaProdukcja.Encje.Przerwa[] przerwy = null;

            // Wartosc holds either an int or a Pracownik. An int is passed as the second number
            // and the employee id becomes null. A Pracownik gives its Id and 0 for the number.
            // With no selection, the arguments are null and 0.
            if (adBazaProdukcja.Encje.Przerwa.Wczytaj_WgIdPracownikaDataOdDo
                (out przerwy,
                bazaProdukcji, bazaMagazynu, bazaKadr,
                (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int))
                ? (int?)((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id
                : (int?)null,
                (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int)
                ? (int)f_pracownik.WybranaOpcja.Wartosc
                : 0,
                f_okres, buffor))
            {
                // Sorting by start makes the rows go into the table in chronological order.
                przerwy = przerwy.OrderBy(p => p.DataOd).ToArray();

                // sum_przestoje is a field, reset here so it holds only the seconds of the breaks
                // listed in this refresh; a break from 10:00:00 to 10:15:30 adds 930.
                sum_przestoje = 0;
                int i = 0;
                foreach (var przerwa in przerwy)
                {
                    // The first column keeps only the calendar date of DataOd. The start and end
                    // columns keep full timestamps, which are shown as times below. The duration
                    // text is built from the second count through HHmmss.
                    d.Rows.Add(new object[]
                    {
                        new DateTime(przerwa.DataOd.Year, przerwa.DataOd.Month, przerwa.DataOd.Day),
                        przerwa.Wymówka.Nazwa,
                        przerwa.Wymówka.Grupa,
                        przerwa.UwagaPracownika,
                        przerwa.DataOd,
                        przerwa.DataDo,
                        ((decimal)(przerwa.DataDo - przerwa.DataOd).TotalSeconds).HHmmss()
                    });
                    sum_przestoje += (decimal)(przerwa.DataDo - przerwa.DataOd).TotalSeconds;
                    i++;
                }

                f_postoje.BeginUpdate();
                // Columns are cleared and the source nulled before rebinding so the grid
                // regenerates its columns from the new table. The index-based settings below rely
                // on that: index n is the nth DataTable column (0 Data, 4 and 5 start and end, 6
                // duration).
                f_postoje_view.Columns.Clear();
                f_postoje.DataSource = null;

                f_postoje.DataSource = d;

                f_postoje_view.Columns[0].DisplayFormat.FormatType = FormatType.Custom;
                f_postoje_view.Columns[0].DisplayFormat.FormatString = "dd.MM.yyyy";
                f_postoje_view.Columns[0].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                f_postoje_view.Columns[4].DisplayFormat.FormatType = FormatType.Custom;
                f_postoje_view.Columns[4].DisplayFormat.FormatString = "HH:mm:ss";
                f_postoje_view.Columns[4].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                f_postoje_view.Columns[5].DisplayFormat.FormatType = FormatType.Custom;
                f_postoje_view.Columns[5].DisplayFormat.FormatString = "HH:mm:ss";
                f_postoje_view.Columns[5].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                f_postoje_view.Columns[6].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // With a Custom summary type the grid does not compute the footer value itself; it
                // comes from the view's custom summary handling, and the text is shown as given.
                f_postoje_view.Columns[6].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});

                f_postoje_view.Columns[6].SummaryItem.DisplayFormat = "{0}";

                f_postoje.EndUpdate();

                groupControl2.Text = "Postoje (" + i.ToString() + ")";
                if (i == 0)
                    groupControl2.Zwiniety = true;
                else
                    groupControl2.Zwiniety = false;
            }
        }

        /// <summary>
        /// Builds two summaries of the same breaks, one per reason name and one per reason group.
        /// Both loads must succeed, otherwise nothing is refreshed. Each row gives the total
        /// duration, its share of all downtime and its ratio to the work time assigned in
        /// production.
        /// </summary>
        public void OdswiezCzasyPostojow()
        {
            DataTable d = new DataTable();
            d.Columns.Add("Przyczyna postoju", typeof(string));
            d.Columns.Add("Łączny czas postoju", typeof(string));
            d.Columns.Add("% czasów postoju", typeof(decimal));
            d.Columns.Add("Stosunek do czasu pracy", typeof(decimal));

            DataTable dGr = new DataTable();
            dGr.Columns.Add("Grupa postoju", typeof(string));
            dGr.Columns.Add("Łączny czas postoju", typeof(string));
            dGr.Columns.Add("% czasów postoju", typeof(decimal));
            dGr.Columns.Add("Stosunek do czasu pracy", typeof(decimal));

            var bazaProdukcji = Program.BazaProdukcji;
            var bazaMagazynu = Program.BazaMagazyn;
            var bazaKadr = Program.BazaKadry;

            adBazaProdukcja.Encje.Przerwa[] przerwy = null;

            // The employee arguments are chosen as in OdswiezPostoje, and the production load
            // below uses the same selection and period.
            if (adBazaProdukcja.Encje.Przerwa.Wczytaj_WgIdPracownikaDataOdDo
                (out przerwy,
                bazaProdukcji, bazaMagazynu, bazaKadr,
                (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int))
                ? (int?)((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id
                : (int?)null,
                (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int)
                ? (int)f_pracownik.WybranaOpcja.Wartosc
                : 0,
                f_okres, buffor))
            {
                adBazaProdukcja.Encje.Produkcja[] produkcja = null;
                if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(ref produkcja,
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                    (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int))
                    ? (int?)((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id
                    : (int?)null,
                    (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int)
                    ? (int)f_pracownik.WybranaOpcja.Wartosc
                    : 0,
                    f_okres, buffor))
                {
                    przerwy = przerwy.OrderBy(p => p.DataOd).ToArray();

                    // Durations are summed per reason name: the first break of a reason adds the
                    // key and later ones add to its value. Breaks of 20 and 40 minutes with the
                    // same reason give one entry of 1 hour.
                    Dictionary<string, TimeSpan> lst_przyczyny = new Dictionary<string, TimeSpan>();
                    foreach (adBazaProdukcja.Encje.Przerwa przerwa in przerwy)
                    {
                        if (!lst_przyczyny.ContainsKey(przerwa.Wymówka.Nazwa))
                        {
                            lst_przyczyny.Add(przerwa.Wymówka.Nazwa, (przerwa.DataDo - przerwa.DataOd));
                        }
                        else
                            lst_przyczyny[przerwa.Wymówka.Nazwa] += (przerwa.DataDo - przerwa.DataOd);
                    }
                    // Same totals, keyed by the reason's group instead of its name.
                    Dictionary<string, TimeSpan> lst_grupy = new Dictionary<string, TimeSpan>();
                    foreach (var przerwa in przerwy)
                    {
                        if (!lst_grupy.ContainsKey(przerwa.Wymówka.Grupa))
                        {
                            lst_grupy.Add(przerwa.Wymówka.Grupa, (przerwa.DataDo - przerwa.DataOd));
                        }
                        else
                            lst_grupy[przerwa.Wymówka.Grupa] += (przerwa.DataDo - przerwa.DataOd);
                    }

                    int j = 0;
                    int j_grup = 0;
                    foreach (var item in lst_przyczyny)
                    {
                        // The share of downtime divides by the total of all breaks and falls back
                        // to 0 when that total is zero. The work-time ratio divides by the sum of
                        // Data_Do minus Data_Od over every block of every production record's
                        // Przydzial, also 0 when that sum is zero. Example: 1800 s of one reason
                        // out of 7200 s of breaks gives 25; against 28800 s of blocks it gives
                        // 6.25.
                        d.Rows.Add(new object[]
                        {
                            item.Key,
                            ((decimal)item.Value.TotalSeconds).HHmmss(),
                            lst_przyczyny.Sum(c => c.Value.TotalSeconds) == 0 ? 0 : (item.Value.TotalSeconds / lst_przyczyny.Sum(c => c.Value.TotalSeconds)) * 100,
                            (produkcja.Sum(p => p.Przydzial.Bloczki.Sum(b => ((TimeSpan)(b.Data_Do - b.Data_Od)).TotalSeconds)) == 0)
                            ? 0
                            : (item.Value.TotalSeconds / produkcja.Sum(p => p.Przydzial.Bloczki.Sum(b => ((TimeSpan)(b.Data_Do - b.Data_Od)).TotalSeconds))) * 100,
                        });
                        j++;
                    }

                    foreach (var item in lst_grupy)
                    {
                        // Group rows divide by the total of lst_przyczyny. Both dictionaries sum
                        // every break once, so their totals are equal and the group shares also
                        // add up to 100.
                        dGr.Rows.Add(new object[]
                        {
                            item.Key,
                            ((decimal)item.Value.TotalSeconds).HHmmss(),
                            lst_przyczyny.Sum(c => c.Value.TotalSeconds) == 0 ? 0 : (item.Value.TotalSeconds / lst_przyczyny.Sum(c => c.Value.TotalSeconds)) * 100,
                            (produkcja.Sum(p => p.Przydzial.Bloczki.Sum(b => ((TimeSpan)(b.Data_Do - b.Data_Od)).TotalSeconds)) == 0)
                            ? 0
                            :(item.Value.TotalSeconds / produkcja.Sum(p => p.Przydzial.Bloczki.Sum(b => ((TimeSpan)(b.Data_Do - b.Data_Od)).TotalSeconds))) * 100,
                        });
                        j_grup++;
                    }

                    f_zestawienie.BeginUpdate();
                    // Rebinding works as in OdswiezPostoje. Column 1 is the formatted duration,
                    // and columns 2 and 3 are the percentages, which already hold values times
                    // 100, so the format only appends the sign.
                    f_zestawienie_view.Columns.Clear();
                    f_zestawienie.DataSource = null;

                    f_zestawienie.DataSource = d;

                    f_zestawienie_view.Columns[1].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    f_zestawienie_view.Columns[2].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie_view.Columns[2].DisplayFormat.FormatString = "{0:0.00} %";
                    f_zestawienie_view.Columns[3].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie_view.Columns[3].DisplayFormat.FormatString = "{0:0.00} %";
                    f_zestawienie_view.Columns[1].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
                    {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                    // The Sum summary on column 3 adds the ratios of all rows, giving total
                    // downtime as a percentage of assigned work time. Column 2 has no summary; its
                    // rows total 100 whenever downtime is non-zero.
                    f_zestawienie_view.Columns[3].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
                    {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});

                    f_zestawienie_view.Columns[0].SummaryItem.DisplayFormat = "{0}";

                    f_zestawienie_view.Columns[3].SummaryItem.DisplayFormat = "{0:0.00} %";

                    f_zestawienie.EndUpdate();

                    groupControl3.Text = "Zestawienie czasów postojów (" + j.ToString() + ")";
                    if (j == 0)
                        groupControl3.Zwiniety = true;
                    else
                        groupControl3.Zwiniety = false;



                    // Second grid, with the same layout and summaries, bound to the group table.
                    f_zestawienie2.BeginUpdate();
                    f_zestawienie2_view.Columns.Clear();
                    f_zestawienie2.DataSource = null;

                    f_zestawienie2.DataSource = dGr;

                    f_zestawienie2_view.Columns[1].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    f_zestawienie2_view.Columns[2].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie2_view.Columns[2].DisplayFormat.FormatString = "{0:0.00} %";
                    f_zestawienie2_view.Columns[3].DisplayFormat.FormatType = FormatType.Custom;
                    f_zestawienie2_view.Columns[3].DisplayFormat.FormatString = "{0:0.00} %";
                    f_zestawienie2_view.Columns[1].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
                    {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
                    f_zestawienie2_view.Columns[3].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
                    {
                        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});

                    f_zestawienie2_view.Columns[0].SummaryItem.DisplayFormat = "{0}";

                    f_zestawienie2_view.Columns[3].SummaryItem.DisplayFormat = "{0:0.00} %";

                    f_zestawienie2.EndUpdate();

                    adGrupa3.Text = "Zestawienie grup czasów postojów (" + j_grup.ToString() + ")";
                    if (j_grup == 0)
                        adGrupa3.Zwiniety = true;
                    else
                        adGrupa3.Zwiniety = false;
                }
            }
        }


        /// <summary>
        /// Lists, day by day over the period, each day on which a selected employee has a work-time
        /// exception. pprr is filtered: a non-null idPrac keeps only that employee; with idPrac
        /// null, wszyscy 0 keeps all, 1 only active and 2 only inactive employees. The grid and
        /// caption are rebound even when no rows are found.
        /// </summary>
        public void OdswiezWyjatkiPracy(adBazaProdukcja.Encje.Pracownik[] pprr, int? idPrac, int wszyscy)
        {
            // These four references are passed by ref to PobierzWyjatekPracy for every day and
            // employee. They are declared once and not reset here, so the row test below depends
            // on what that call leaves in them.
            adBazaProdukcja.Encje.WyjatekPracy wp = null;
            tordeTo.Encje.IEcpZapisERP ecp = null;
            tordeTo.Encje.IUmowaWyjatekCzasuPracyERP uwc = null;
            tordeTo.Encje.IKalendarzWyjatekERP kwc = null;


            DataTable d = new DataTable();
            d.Columns.Add("Data", typeof(string));
            d.Columns.Add("Pracownik", typeof(string));
            d.Columns.Add("Typ wyjątku", typeof(string));
            d.Columns.Add("Opis", typeof(string));
            d.Columns.Add("Pracuje z wyjątkiem", typeof(bool));
            d.Columns.Add("Rozpoczęcie pracy z wyjątkiem", typeof(string));
            d.Columns.Add("Zakończenie pracy z wyjątkiem", typeof(string));

            int i = 0;
            foreach (var p in pprr)
            {

                if ((idPrac == p.Id) || ((idPrac == null && wszyscy == 0) || (idPrac == null && wszyscy == 1 && p.Aktywny) || (idPrac == null && wszyscy == 2 && !p.Aktywny)))
                {
                    DateTime dataOd, dataDo;
                    // The period is read again for each selected employee; if f_okres yields no
                    // range, that employee adds no rows.
                    if (f_okres.ZakresDat(out dataOd, out dataDo))
                    {
                        DateTime data = dataOd;
                        // The do-while visits dataOd through dataDo inclusive, one day per step. A
                        // one-day period runs once, and the body also runs once if dataDo precedes
                        // dataOd.
                        do
                        {
                            bool pracuje;
                            DateTime od, @do;
                            // Days whose work hours can't be read are skipped; otherwise pracuje,
                            // od and @do feed the last three columns.
                            if (p.PobierzGodzinyPracy(out pracuje, out od, out @do, data.Date))
                            {
                                if (p.PobierzWyjatekPracy(ref wp, ref ecp, ref uwc, ref kwc, data.Date))
                                {

                                    if (wp != null || ecp != null || uwc != null || kwc != null)
                                    {
                                        // Type and description follow the order wp, ecp, uwc, kwc,
                                        // so only the first non-null exception is shown. An ECP
                                        // record with no absences still gets the ECP type, but its
                                        // description falls through to uwc, kwc or "-". Otherwise
                                        // it shows the first absence's kind, break code and, if
                                        // present, its description name. Start and end appear only
                                        // when pracuje is true, else "-".
                                        d.Rows.Add(new object[]
                                        {
                                             data.DataPL(),
                                             p.ToString(),

                                             (wp != null) ? "Wyjątek pracy Harmonogramu pracy firmy"
                                             : (ecp != null) ? "Zapis absencji ECP"
                                             : (uwc != null) ? "Wyjątek umowy pracy"
                                             : (kwc != null) ? "Wyjątek kalendarza szczegółowego"
                                             : "-",

                                             (wp != null) ? wp.Opis
                                             : (ecp != null && ecp.Absencje.Count() > 0) ? $"{ecp.Absencje[0].RodzajAbsencji.ToString()} ({ecp.Absencje[0].KodPrzerwy}) {((ecp.Absencje[0].OpisAbsencji != null) ? ecp.Absencje[0].OpisAbsencji.Nazwa : "")}"
                                             : (uwc != null) ? uwc.Nazwa
                                             : (kwc != null) ? kwc.Nazwa
                                             : "-",

                                             pracuje,
                                             pracuje ? od.DataTimePL() : "-",
                                             pracuje ? @do.DataTimePL() : "-"
                                        });
                                        i += 1;
                                    }
                                }
                            }
                            data = data.AddDays(1);
                        }
                        while (data <= dataDo);
                    }
                }
            }

            f_wyjatki.BeginUpdate();
            // Columns are regenerated from the table each time. No column formatting follows, so
            // the date and times appear as the strings built above.
            f_wyjatki_view.Columns.Clear();
            f_wyjatki.DataSource = null;

            f_wyjatki.DataSource = d;

            f_wyjatki.EndUpdate();

            adGrupa4.Text = "Zestawienie wyjątków czasów pracy (" + i.ToString() + ")";
            if (i == 0)
                adGrupa4.Zwiniety = true;
            else
                adGrupa4.Zwiniety = false;
        }
    }
}
