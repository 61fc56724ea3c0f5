/*
 * Builds a per-employee productivity bonus report as a WinForms user control. On each reload of
 * the scheme grid it loads production, break and element-list records month by month through one
 * shared buffer. From them it derives working minutes, efficiency, quality errors and scrap for
 * every chosen employee, and writes one row per employee per month. The same monthly figures are
 * also kept in a tuple list. When the whole year or a quarter is chosen, that list is regrouped
 * into quarterly rows with a weighted efficiency and a per-area allowance. Small threshold methods
 * turn efficiency and error counts into amounts, and three static grids show those thresholds on
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using DevExpress.Utils;
using static Produkcja.IndywidualneRozwiazania.W2.RI;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    /// <summary>
    /// This report screen calculates monthly and quarterly productivity bonuses per employee. It
    /// also shows the fixed bonus tables.
    /// </summary>
    public class R_RaportWydajnosciOLD : UserControl
    {
        /// <summary>
        /// Passed to every load call and to ZaladujPrzydzialy and ZaladujNormyProdukcji, so records
        /// loaded for a month can be reached through navigation properties in the lambdas that
        /// follow. It is assigned only in the constructor.
        /// </summary>
        private _Buffor buffor;
        /// <summary>
        /// Set through the out argument of PobierzPracownikow on the first load only. Every later
        /// reload builds prac from this same array, so employees added afterwards appear only in a
        /// new instance of the control.
        /// </summary>
        private Pracownik[] pracownicy;
        /// <summary>
        /// Row 0 holds the monthly grid, row 1 the quarterly panel and row 2 the bonus tables. Both
        /// the load method and the collapse handler change RowStyles by these indices.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private adGrupa adGrupa1;
        private adGrupa adGrupa2;
        private adGrupa adGrupa3;
        /// <summary>
        /// Display-only table of efficiency thresholds. It is filled once on the first load and not
        /// read by any calculation.
        /// </summary>
        private DataGridView f_pw;
        /// <summary>
        /// Display-only table of quality-error amounts, filled once on the first load.
        /// </summary>
        private DataGridView f_pj;
        /// <summary>
        /// Supplies the year, month/quarter and employee filters and the monthly grid. Its
        /// ZaladujListe event is wired to adGridSchemeAdv1_ZaladujListe in InitializeComponent.
        /// </summary>
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Group around the quarterly grid. Its visibility is switched together with the height of
        /// row 1 of tableLayoutPanel1.
        /// </summary>
        private adGrupa adGrupa5;
        /// <summary>
        /// Collapsible group holding the three bonus tables. Its ZwinietyChanged event drives
        /// adGrupa4_ZwinietyChanged.
        /// </summary>
        private adGrupa adGrupa4;
        /// <summary>
        /// Three equal columns for the PW, PJ and PKW tables. It is hidden while adGrupa4 is
        /// collapsed.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Quarterly result grid. It is rebound from a new DataTable on every load that covers the
        /// whole year or a quarter.
        /// </summary>
        private adGridControl f_kwartaly;
        /// <summary>
        /// The column indices used when formatting the quarterly grid refer to this view, in the
        /// column order of dtKwartaly.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView f_kwartalyView;
        private adGrupa adGrupa6;
        /// <summary>
        /// Display-only table of quarterly efficiency thresholds, filled once on the first load.
        /// </summary>
        private DataGridView f_pkw;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// InitializeComponent never assigns it, so the null check in Dispose leaves it alone.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Obrazek elementu
        /// </summary>
        public static Image Obrazek = Properties.Resources.registry_editor;

        /// <summary>
        ///     Nazwa elementu
        /// </summary>
        public static string Naglowek = "Raport wydajności pracowników";

        /// <summary>
        ///     Opis
        /// </summary>
        public static string Opis = "Raport wydajności pracowników.";

        /// <summary>
        ///     Hasło pomocy elementu
        /// </summary>
        public static string HasloPomocy = "Raport_wydajnosci_pracownikow";

        /// <summary>
        /// The control is usable only after the scheme grid raises ZaladujListe. The constructor
        /// only builds the controls and the shared buffer.
        /// </summary>
        public R_RaportWydajnosciOLD()
        {
            // Must run first, because adGrupa4 and every other control field is created inside it.
            InitializeComponent();
            // A single buffer is created here and shared by every load of this control.
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // The handler for ZwinietyChanged is already subscribed by InitializeComponent at this
            // point. Whether row 2 shrinks here depends on adGrupa4 raising that event for this
            // assignment.
            adGrupa4.Zwiniety = true;
        }

        /// <summary>
        /// This rebuilds both result grids from the year, month/quarter and employee filters. The
        /// filters are filled on the first call.
        /// </summary>
        public void adGridSchemeAdv1_ZaladujListe(object sender, EventArgs e)
        {
            // Options and reference rows are added only on the first load. Later reloads would
            // otherwise duplicate them.
            if (!adGridScheme1.FiltryWczytane)
            {
                // The default replaces the null value and "2015" text set in InitializeComponent.
                // 2014 is the value used when no other year option is picked.
                adGridScheme1.Filtr1.WartoscDefault = 2014;
                adGridScheme1.Filtr1.NapisDefault = "2014";
                // Adds 2015 to 2030 inclusive, sixteen options next to the default 2014. The
                // option value is the int year, which the later cast reads back directly.
                for (var i = 2015; i <= 2030; i++)
                    adGridScheme1.Filtr1.DodajOpcje(
                        new FiltrOpcja(i.ToString(), i),
                        false, false);
                // The year defaults to the server's current year.
                adGridScheme1.Filtr1.UstawWartoscEquals(Program.BazaProdukcji.CzasSerwera().Year, true);

                // Value 0 stands for the whole year. Both the month selection and the check that
                // shows the quarterly panel treat it that way.
                adGridScheme1.Filtr2.WartoscDefault = 0;
                adGridScheme1.Filtr2.NapisDefault = "(dowolny)";
                // Month codes equal calendar month numbers, so a picked value goes straight into
                // new DateTime(rok, m, 1) without mapping.
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("styczeń", 1), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("luty", 2), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("marzec", 3), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("kwiecień", 4), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("maj", 5), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("czerwiec", 6), false, false);
                adGridScheme1.Filtr2.DodajOpcje(
                    new FiltrOpcja("lipiec", 7), false, false);
                adGridScheme1.Filtr2.DodajOpcje(
                    new FiltrOpcja("sierpień", 8), false, false);
                adGridScheme1.Filtr2.DodajOpcje(
                    new FiltrOpcja("wrzesień", 9), false, false);
                adGridScheme1.Filtr2.DodajOpcje(
                    new FiltrOpcja("październik", 10), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("listopad", 11), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("grudzień", 12), false, false);
                // Quarter codes start at 20 so that the checks "<= 12" and ">= 20" can tell them
                // apart from months.
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("1. kwartał", 20), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("2. kwartał", 21), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("3. kwartał", 22), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("4. kwartał", 23), false, false);
                // By default the report starts on the server's current month, so the quarterly
                // panel starts hidden.
                adGridScheme1.Filtr2.UstawWartoscEquals(Program.BazaProdukcji.CzasSerwera().Month, true);
                // If this call returns false, Filtr3 gets no options, and every later load builds
                // prac from whatever the out argument left.
                if (Program.BazaProdukcji.PobierzPracownikow(out pracownicy, null, false, null, buffor))
                {
                    // Default value 0 selects every employee, active or not, in the switch below.
                    adGridScheme1.Filtr3.NapisDefault = "(wszyscy)";
                    adGridScheme1.Filtr3.WartoscDefault = 0;
                    // Codes 1 and 2 are handled by the int switch that builds prac. Employee
                    // options carry a Pracownik value instead and are told apart by type.
                    adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("(wszyscy aktywni)", 1), false, false);
                    adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("(wszyscy nieaktywni)", 2), false, false);
                    // The true argument marks this option as a group. Inactive employees are
                    // attached to it below through DodajPodOpcje with code 3.
                    adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("(nieaktywni)", 3), true, false);
                    // Active employees become top-level options sorted by first name. Each one
                    // carries the Pracownik object as its value, so choosing one takes the
                    // single-employee branch.
                    foreach (var p in pracownicy.Where(p => p.Aktywny).OrderBy(p => p.Imie))
                        adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja(p.ToString(), p), false, false);
                    // Inactive employees go under the code 3 group, so the top-level list shows
                    // only active people.
                    foreach (var p in pracownicy.Where(p => !p.Aktywny).OrderBy(p => p.Imie))
                        adGridScheme1.Filtr3.DodajPodOpcje(3, new FiltrOpcja(p.ToString(), p));
                    // Picks "(wszyscy aktywni)" and then makes it the default option, so resetting
                    // the filter returns to active employees rather than to code 0.
                    adGridScheme1.Filtr3.UstawWartoscEquals(1, true);
                    adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;
                }

                // These reference rows are for display only. They repeat the thresholds in
                // WydajnoscNaPremie, BledowNaPremie and WydajnoscKwartalnaNaPremie and must be
                // changed together with them.
                f_pw.Rows.Add(0.9, 50);
                // Column1 uses the format 0%, so 0.95 shows as 95%. Each row gives the inclusive
                // lower bound at which the Column2 amount starts.
                f_pw.Rows.Add(0.95, 100);
                f_pw.Rows.Add(1.0, 200);
                f_pw.Rows.Add(1.05, 300);
                f_pw.Rows.Add(1.1, 400);
                f_pw.Rows.Add(1.15, 500);
                f_pw.Rows.Add(1.2, 550);

                // Keys are error counts as in BledowNaPremie. The -25% and -50% rows are shares of
                // the efficiency bonus, not of the whole monthly amount.
                f_pj.Rows.Add(0, "100zł");
                f_pj.Rows.Add(1, "50zł");
                f_pj.Rows.Add(2, "0zł");
                f_pj.Rows.Add(3, "-25%");
                // Stands for four or more errors, matching the ">= 4" branch.
                f_pj.Rows.Add(4, "-50%");

                // The rows start at 1.15, so quarterly efficiency below 115% has no row and earns
                // 0.
                f_pkw.Rows.Add(1.15, 150);
                f_pkw.Rows.Add(1.2, 300);
                f_pkw.Rows.Add(1.25, 450);

                // Set only after every option and reference row exists, so every later call skips
                // straight to the data load.
                adGridScheme1.FiltryWczytane = true;
            }

            // Holds the employees to report. Each month loop and the quarterly loop iterate it in
            // the same order.
            Pracownik[] prac;
            // Filtr3 holds either an int group code or a Pracownik. The single employee is matched
            // by Id.
            if (adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null)
                prac = pracownicy;
            else if (adGridScheme1.Filtr3.WybranaOpcja.Wartosc is int)
                switch ((int) adGridScheme1.Filtr3.WybranaOpcja.Wartosc)
                {
                    // Code 0 keeps the full array, inactive employees included.
                    case 0:
                        prac = pracownicy;
                        break;
                    case 1:
                        // ToArray fixes the selection once, so every month iterates the same
                        // employees.
                        prac = pracownicy.Where(p => p.Aktywny).ToArray();
                        break;
                    case 2:
                        prac = pracownicy.Where(p => !p.Aktywny).ToArray();
                        break;
                    default:
                        prac = null;
                        break;
                }
            else
                prac = pracownicy.Where(p => p.Id == ((Pracownik) adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id).ToArray();

            // Item1 of each obszary entry is the area's feature id, used by the per-area totals.
            PracownikObszar.WczytajWszystkieObszary(out var obszary, Program.BazaProdukcji, Program.BazaMagazyn,
                Program.BazaKadry);

            // The layout is saved before the columns are cleared and the data source is rebound.
            // It is restored at the end of the method.
            adGridScheme1.ZalpamietajUklad();

            // Rebuilt from scratch on every load, so rows from a previous filter choice never
            // carry over.
            var dt = new DataTable();
            dt.Columns.Add("Prac", typeof(Pracownik));
            dt.Columns.Add("Miesiąc", typeof(string));
            dt.Columns.Add("Pracownik", typeof(string));
            // The time columns are strings already formatted by HHmm. Their display type is
            // applied later by column index.
            dt.Columns.Add("Nominalny czas pracy", typeof(string));
            dt.Columns.Add("Czas nieproduktywny płatny", typeof(string));
            dt.Columns.Add("Czas pauz płatnych 2", typeof(string));
            dt.Columns.Add("Czas pauz płatnych 3", typeof(string));
            dt.Columns.Add("Czas nieproduktywny niepłatny", typeof(string));
            dt.Columns.Add("Czas produktywny", typeof(string));
            // Stores efficiency times 100. For example a ratio of 1.125 is stored as 112.5 for the
            // percent column.
            dt.Columns.Add("Wydajność miesięczna", typeof(decimal));
            // The unscaled table amount from WydajnoscNaPremie, before it is prorated by
            // productive hours.
            dt.Columns.Add("Premia miesięczna", typeof(decimal));
            // The table amount scaled by productive hours over nominal hours. BledowNaPremie also
            // receives this scaled value as pw.
            dt.Columns.Add("Premia wydajnościowa", typeof(decimal));
            dt.Columns.Add("Ilość bł. j.", typeof(decimal));
            // Either a fixed 100, 50 or 0, or a negative share of the scaled efficiency bonus,
            // depending on the error count.
            dt.Columns.Add("Korekta premii jakościowej", typeof(decimal));
            dt.Columns.Add("Dodatek pauzy pł. lub nauki", typeof(decimal));
            dt.Columns.Add("Dodatek pauzy pł. 2", typeof(decimal));
            dt.Columns.Add("Dodatek pauzy pł. 3", typeof(decimal));
            // Holds only the part of combined scrap value above 10 zł, so 8 zł gives 0 and 25 zł
            // gives 15.
            dt.Columns.Add("Strata na detalach zniszczonych - 10zł", typeof(decimal));
            // The final monthly amount. The quarterly average adds up the identical value stored
            // as Item10 of sumyDlaKwartalow.
            dt.Columns.Add("Kwota premii mies.", typeof(decimal));

            // Stays the full year when no month option is chosen, when the value is null, or when
            // code 0 is picked.
            int[] miesiace = {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12};
            // Codes 1-12 select one month, 20-23 select the three months of a quarter, and 0 keeps
            // the whole year.
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc != 0 &&
                (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc <= 12)
                miesiace = new[] {(int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc};
            // The quarter checks are independent ifs. Each offered code matches at most one of
            // them, so the last matching assignment wins.
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 20)
                miesiace = new[] {1, 2, 3};
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 21)
                miesiace = new[] {4, 5, 6};
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 22)
                miesiace = new[] {7, 8, 9};
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 23)
                miesiace = new[] {10, 11, 12};

            // If no year is chosen, 2014 is used, the first year offered.
            var rok = 2014;
            // The option value is always an int year, because Filtr1 options are built from ints
            // in the setup loop.
            if (adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null)
                rok = (int) adGridScheme1.Filtr1.WybranaOpcja.Wartosc;

            // Gets one entry per employee per loaded month. Only the quarterly section reads it
            // back, matching entries by Item1 (month) and Item2 (employee id).
            var sumyDlaKwartalow =
                new List<Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[],
                    decimal>>();
            // These three locals are shared by every day and employee through ref and out. A ref
            // call receives whatever the previous call left in them.
            var ok = false;
            var odgp = new DateTime();
            var dogp = new DateTime();
            foreach (var m in miesiace)
            {
                // The date range covers the whole calendar month of the chosen year.
                var od = new DateTime(rok, m, 1);
                // Adding one month and removing one day gives the last day. For month 2 of a leap
                // year this yields day 29.
                var doo = od.AddMonths(1).AddDays(-1);
                // The upper bound is the first day of the next month, so the whole last day is
                // included.
                adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(out var prod, Program.BazaProdukcji,
                    Program.BazaMagazyn, Program.BazaKadry, null, od, doo.AddDays(1), buffor);
                // Breaks are loaded once per month for the whole range and then filtered by
                // Pracownik_Id in memory for each employee.
                Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out var przerwy, Program.BazaProdukcji, Program.BazaMagazyn,
                    Program.BazaKadry, null, od, doo.AddDays(1), buffor);
                // Element lists are fetched for the month identified by its first day. Quality
                // errors and WE scrap are both taken from them below.
                WykazElementow.WczytajWykazyMiesiaca(out var wElementow, Program.BazaProdukcji, Program.BazaMagazyn,
                    Program.BazaKadry, od.Date, buffor);
                // The assignments must be loaded into the buffer first, because the next line
                // already reads p.Przydzial. All later lambdas read it too.
                buffor.ZaladujPrzydzialy(prod.Select(p => p.Przydzial_Id).ToArray());
                // Must follow ZaladujPrzydzialy, because it reads NormaProdukcji_Id through
                // p.Przydzial.
                buffor.ZaladujNormyProdukcji(prod.Select(p => p.Przydzial.NormaProdukcji_Id).ToArray());

                // Every employee uses the same month's prod, przerwy and wElementow collections.
                // Only the filters inside change.
                foreach (var pra in prac)
                {
                    // The counters restart for every employee, so the minutes never mix between
                    // people.
                    var czasNominalny = 0;
                    var czasBezAbsencji = 0;
                    var czasWgGrafiku = 0;

                    // Each day from the first to the last day of the month is visited once.
                    var dzien = od;
                    // A do-while always runs at least once. Because od is never after doo, every
                    // day of the month is visited exactly once.
                    do
                    {
                        // The minutes for a day are added only when the call returns true and ok
                        // is set. The passing and empty id lists give the two totals, czasBezAbsencji and czasNominalny.
                        if (pra.PobierzGodzinyPracyBezAbsencji(ref ok, ref odgp, ref dogp, dzien.Date,
                            new[] {1, 6}))
                            if (ok)
                                czasBezAbsencji += (int) (dogp - odgp).TotalMinutes;

                        if (pra.PobierzGodzinyPracyBezAbsencji(ref ok, ref odgp, ref dogp, dzien.Date, new int[0]))
                            if (ok)
                                czasNominalny += (int) (dogp - odgp).TotalMinutes;

                        // Its total, czasWgGrafiku, is subtracted from czasBezAbsencji below. For
                        // example 9000 and 9480 minutes give odchylenie -480, which lowers the
                        // unpaid column by 480 and adds 480 to productive minutes.
                        if (pra.PobierzGodzinyPracy(out ok, out odgp, out dogp, dzien.Date))
                            if (ok)
                                czasWgGrafiku += (int) (dogp - odgp).TotalMinutes;
                        // Moving by whole days keeps dzien at midnight, so the comparison with doo
                        // ends the loop after the last day.
                        dzien = dzien.AddDays(1);
                    } while (dzien <= doo);

                    // Minutes are truncated to whole minutes before the decimal conversion. A
                    // break counts only if its group, after trimming, matches one of the exact
                    // labels. Any other group is left out of every column.
                    var przerwy1 = (decimal) (int) przerwy.Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Płatna")
                        .Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    // Paid II breaks earn 2 zł per hour in the bonus and are subtracted from
                    // productive time, but are not added to paid non-productive time.
                    var przerwy2 = (decimal) (int) przerwy.Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Płatna II")
                        .Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    // Paid III breaks earn 3 zł per hour and are treated like Paid II everywhere
                    // else.
                    var przerwy3 = (decimal) (int) przerwy.Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Płatna III")
                        .Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    // Unpaid breaks earn nothing but reduce productive minutes. Their total is
                    // shown together with odchylenie.
                    var przerwyNieplatne = (decimal) (int) przerwy
                        .Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Nie płatna")
                        .Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    // Minutes on assignments flagged W2FlagaWlasnaNauka are added to paid
                    // non-productive time, together with przerwy1.
                    var nauka = (decimal) (int) prod
                        .Where(p =>
                            p.Pracownik_Id == pra.Id && p.Przydzial.FlagaWlasna_Id == W2FlagaWlasnaNauka)
                        .SelectMany(p => p.Przydzial.Bloczki)
                        .Sum(b => (b.Data_Do - b.Data_Od).TotalMinutes);

                    // This is the gap between the two scheduled totals. It is booked as unpaid
                    // non-productive time.
                    var odchylenie = (decimal) (czasBezAbsencji - czasWgGrafiku);
                    // The resolution is read once per employee and month and passed to
                    // CzasSekundyWgNormy for every assignment.
                    var rozdzielczosc = Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji;
                    // This filter must stay identical to the one for czasNormy so the two totals cover
                    // the same assignments. czasPracy is in seconds, not minutes.
                    var czasPracy = (decimal) prod.Where(p =>
                            p.Pracownik_Id == pra.Id && p.Przydzial.NormaProdukcji != null &&
                            p.Przydzial.FlagaWlasna_Id != W2FlagaWlasnaNauka &&
                            p.Przydzial.FlagaWlasna_Id != W2FlagaWlasnaDoNienormowanych)
                        .SelectMany(p => p.Przydzial.Bloczki)
                        .Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
                    // The norm time counts good and damaged pieces together, so damaged pieces
                    // still raise efficiency.
                    var czasNormy = prod.Where(p =>
                            p.Pracownik_Id == pra.Id && p.Przydzial.NormaProdukcji != null &&
                            p.Przydzial.FlagaWlasna_Id != W2FlagaWlasnaNauka &&
                            p.Przydzial.FlagaWlasna_Id != W2FlagaWlasnaDoNienormowanych)
                        .Sum(p => p.Przydzial.CzasSekundyWgNormy(p.Ilosc + p.IloscUszkodzonych, rozdzielczosc,
                            p.Przydzial.StanMaszynyPrzyStarcie));
                    // Efficiency is norm seconds over actual seconds on the same filtered
                    // assignments. It is 0 when nothing normed was worked. Example: 36000 / 32000
                    // = 1.125, which gives 400.
                    var wydajnosc = czasPracy == 0 ? 0 : (decimal) czasNormy / czasPracy;

                    // Quality errors come from the month's element lists. Scrap value is the net
                    // value of rejection documents plus element-list documents, and only the part
                    // above 10 zł is deducted.
                    var bledy = wElementow.Where(w => w.Pracownik_Id == pra.Id)
                        .Sum(w => w.BledowJakosciowych);
                    // Adds the net value of rejection documents linked to this employee's
                    // production records for the month.
                    var sumaRW = prod.Where(p => p.Pracownik_Id == pra.Id && p.DokumentGTRWOdrzuty != null)
                        .Sum(p => p.DokumentGTRWOdrzuty.WartNetto);
                    // Adds element-list document values. Their sum with sumaRW decides both the
                    // deduction above 10 zł and the 50 zł cut-off.
                    var sumaWE = wElementow.Where(w => w.Pracownik_Id == pra.Id && w.DokumentGT != null)
                        .Sum(w => w.DokumentGT.WartNetto);

                    // This gives seconds per area from obszary, counting only products carrying that
                    // area exactly once while the employee was not assigned to it on the
                    // finalization day. The quarterly view sums these into hours per area.
                    var sekundyWgObszarow = new List<Tuple<int, decimal>>();
                    // Areas of kind Zalecany are looked up for each product's own finalization
                    // date, so a change during the month affects only products finished after it.
                    foreach (var ob in obszary.Select(o => o.Item1))
                        sekundyWgObszarow.Add(new Tuple<int, decimal>(ob,
                            (decimal) prod.Where(p =>
                                        p.Pracownik_Id == pra.Id && p.TowarGT != null &&
                                        p.TowarGT.Cechy.Count(c => c.CechaTowaru_Id == ob) == 1 &&
                                        pra.ObszaryNaDzien(p.DataFinalizacji, RodzajObszaru.Zalecany)
                                            .Count(c => c.CechaTowaru_Id == ob) == 0 &&
                                        p.Przydzial.NormaProdukcji != null &&
                                        p.Przydzial.FlagaWlasna_Id != W2FlagaWlasnaNauka &&
                                        p.Przydzial.FlagaWlasna_Id != W2FlagaWlasnaDoNienormowanych)
                                    .SelectMany(p => p.Przydzial.Bloczki)
                                    .Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)));

                    // Each entry holds: month, employee id, nominal minutes, paid non-productive
                    // minutes, unpaid non-productive minutes, productive minutes, actual seconds
                    // on normed work, norm seconds, per-area seconds, and the monthly bonus
                    // amount. Because the conditional operator binds loosest, combined scrap of 50
                    // zł or more zeroes the whole bonus, not just one part. Example: PW 200,
                    // nominal 9600 min, productive 8000 min gives 200 / 160 h * 133.33 h = 166.67.
                    // One quality error adds 50. Paid breaks of 120 min add 2 and II-rate breaks
                    // of 60 min add 2. Scrap of 25 deducts 15. Total 205.67.
                    sumyDlaKwartalow.Add(new
                        Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[],
                            decimal>(m, pra.Id, czasNominalny, przerwy1 + nauka, przerwyNieplatne + odchylenie,
                            czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie), czasPracy, czasNormy, sekundyWgObszarow.ToArray(),
                            sumaRW + sumaWE >= 50
                                ? 0
                                : (czasNominalny == 0
                                      ? 0
                                      : WydajnoscNaPremie(wydajnosc) / ((decimal) czasNominalny / 60) *
                                        ((czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie)) / 60)) +
                                  (czasNominalny == 0
                                      ? 0
                                      : BledowNaPremie(bledy,
                                            WydajnoscNaPremie(wydajnosc) / ((decimal) czasNominalny / 60) *
                                            ((czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie)) / 60)))
                                  + (przerwy1 + nauka) / 60 * 1 + przerwy2 / 60 * 2 + przerwy3 / 60 * 3 -
                                  (sumaRW + sumaWE <= 10 ? 0 : sumaRW + sumaWE - 10)));

                    // The last value repeats the bonus expression stored in sumyDlaKwartalow and must be kept
                    // identical to it. The quarterly average adds up the stored copy.
                    dt.Rows.Add(pra, NazwaMiesiaca(m) + " " + rok.ToString(), pra.ToString(),
                        adWspolne.Extensions.HHmm((decimal) czasNominalny * 60), adWspolne.Extensions.HHmm((przerwy1 + nauka) * 60),
                        adWspolne.Extensions.HHmm(przerwy2 * 60), adWspolne.Extensions.HHmm(przerwy3 * 60),
                        adWspolne.Extensions.HHmm((przerwyNieplatne + odchylenie) * 60),
                        adWspolne.Extensions.HHmm((czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie)) * 60),
                        wydajnosc * 100, WydajnoscNaPremie(wydajnosc),
                        czasNominalny == 0
                            ? 0
                            : WydajnoscNaPremie(wydajnosc) / ((decimal) czasNominalny / 60) *
                              ((czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie)) / 60),
                        bledy,
                        czasNominalny == 0
                            ? 0
                            : BledowNaPremie(bledy,
                                WydajnoscNaPremie(wydajnosc) / ((decimal) czasNominalny / 60) *
                                ((czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie)) / 60)),
                        (przerwy1 + nauka) / 60 * 1,
                        przerwy2 / 60 * 2,
                        przerwy3 / 60 * 3,
                        sumaRW + sumaWE <= 10 ? 0 : sumaRW + sumaWE - 10,
                        sumaRW + sumaWE >= 50
                            ? 0
                            : (czasNominalny == 0
                                  ? 0
                                  : WydajnoscNaPremie(wydajnosc) / ((decimal) czasNominalny / 60) *
                                    ((czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie)) / 60)) +
                              (czasNominalny == 0
                                  ? 0
                                  : BledowNaPremie(bledy,
                                        WydajnoscNaPremie(wydajnosc) / ((decimal) czasNominalny / 60) *
                                        ((czasNominalny - (przerwy1 + nauka + przerwy2 + przerwy3 + przerwyNieplatne + odchylenie)) / 60))) +
                              (przerwy1 + nauka) / 60 * 1 + przerwy2 / 60 * 2 + przerwy3 / 60 * 3 -
                              (sumaRW + sumaWE <= 10 ? 0 : sumaRW + sumaWE - 10));
                }
            }

            // BeginUpdate and EndUpdate keep the grid from redrawing while its columns are dropped
            // and rebuilt.
            adGridScheme1.GridControl.BeginUpdate();
            // Clearing the columns lets the view create fresh columns from dt's schema when the
            // new source is bound.
            adGridScheme1.GridView.Columns.Clear();
            // Setting null first detaches the previous table before the new one is assigned.
            adGridScheme1.GridControl.DataSource = null;
            adGridScheme1.GridControl.DataSource = dt;
            // Column 0 holds the Pracownik object and is shown only in service mode.
            if (!Ustawienia.Handler.TrybSerwisowy)
                adGridScheme1.UkryjCalkowicieKolumny(new[] {0});
            adGridScheme1.WylaczFiltry(new[] {2}, new[] {adGridScheme1.Filtr3});
            // These column indices follow the order of dt's columns. Inserting a column shifts
            // every index here.
            adGridScheme1.UstawTypCzasuHHmm(3, 4, 5, 6, 7, 8);
            // Column 9 already holds efficiency times 100.
            adGridScheme1.UstawTypProcent(9);
            // Column 12 is the quality error count.
            adGridScheme1.UstawTypInteger(12);
            // Covers every money column of dt, from Premia miesięczna to Kwota premii mies.
            adGridScheme1.UstawTypWalutowy(10, 11, 13, 14, 15, 16, 17, 18);
            adGridScheme1.GridControl.EndUpdate();

            // The quarterly panel is filled only for the whole year or a quarter, because only
            // then does sumyDlaKwartalow contain complete quarters.
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                ((int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc >= 20 ||
                 (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 0))
            {
                // Row 0 keeps its 50% style, so the percent space is shared 50 to 40 between the
                // monthly and quarterly grids.
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[1].Height = 40f;
                adGrupa5.Visible = true;

                // Column positions here are the indices used when formatting f_kwartalyView below,
                // so adding a column shifts them.
                var dtKwartaly = new DataTable();
                dtKwartaly.Columns.Add("Prac", typeof(Pracownik));
                dtKwartaly.Columns.Add("Kwartał", typeof(string));
                dtKwartaly.Columns.Add("Pracownik", typeof(string));
                dtKwartaly.Columns.Add("Nominalny czas pracy", typeof(string));
                dtKwartaly.Columns.Add("Czas nieproduktywny płatny", typeof(string));
                dtKwartaly.Columns.Add("Czas nieproduktywny niepłatny", typeof(string));
                dtKwartaly.Columns.Add("Czas produktywny", typeof(string));
                dtKwartaly.Columns.Add("Wydajność", typeof(decimal));
                dtKwartaly.Columns.Add("Premia kwartalna za pełen miesiąc", typeof(decimal));
                dtKwartaly.Columns.Add("Premia wydajnościowa", typeof(decimal));
                dtKwartaly.Columns.Add("Ilość obszarów pozamacierzystych pow. 50h", typeof(decimal));
                dtKwartaly.Columns.Add("Pko - dodatek za pracę w różnych obszarach", typeof(decimal));
                dtKwartaly.Columns.Add("Razem premia kwartalna", typeof(decimal));
                dtKwartaly.Columns.Add("Razem premia średniomiesięcznie", typeof(decimal));

                // Starts empty. Within this branch exactly one of the checks below matches any
                // offered code.
                var kwartaly = new int[] { };
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                    (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 0)
                    kwartaly = new[] {1, 2, 3, 4};
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                    (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 20)
                    kwartaly = new[] {1};
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                    (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 21)
                    kwartaly = new[] {2};
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                    (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 22)
                    kwartaly = new[] {3};
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null &&
                    (int) adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 23)
                    kwartaly = new[] {4};
                // Rows are produced quarter by quarter, and within a quarter in the order of prac.
                foreach (var kwartal in kwartaly)
                foreach (var pra in prac)
                {
                    // Quarter k covers months (k-1)*3+1 to (k-1)*3+3, for example quarter 3 covers
                    // 7, 8 and 9. It only finds them if miesiace loaded those months above.
                    var miesiaceKwartalu = sumyDlaKwartalow.Where(s => (s.Item1 == (kwartal - 1) * 3 + 1) || (s.Item1 == (kwartal - 1) * 3 + 2) ||
                                           (s.Item1 == (kwartal - 1) * 3 + 3)).Where(s => s.Item2 == pra.Id).ToArray();
                    // Per-area seconds from all months are summed and converted to hours. Each
                    // area above 50 h adds 50 zł in the quarter.
                    var godzinyWgObszarow = miesiaceKwartalu.SelectMany(s => s.Item9)
                        .GroupBy(x => x.Item1, (o, c) => new Tuple<int, decimal>(o, c.Sum(z => z.Item2) / 3600)).ToArray();

                    // This is a weighted ratio over the quarter's summed seconds, not an average
                    // of the monthly ratios. Example: 100000 norm s / 84000 actual s = 1.19, which
                    // gives 150.
                    var wydajnoscKwartalna = miesiaceKwartalu.Sum(s => s.Item7) == 0 ? 0 : miesiaceKwartalu.Sum(s => s.Item8) / miesiaceKwartalu.Sum(s => s.Item7);

                    // The quarterly bonus is scaled by (productive + paid non-productive) /
                    // nominal minutes. Example: PKW 300, nominal 28800 min, 25920 min counted
                    // gives 270. The average column adds the monthly bonuses and divides by 3
                    // regardless of how many months had data.
                    dtKwartaly.Rows.Add(pra, kwartal + ". kwartał " + rok.ToString(), pra.ToString(),
                        adWspolne.Extensions.HHmm(miesiaceKwartalu.Sum(s => s.Item3) * 60),
                        adWspolne.Extensions.HHmm(miesiaceKwartalu.Sum(s => s.Item4) * 60),
                        adWspolne.Extensions.HHmm(miesiaceKwartalu.Sum(s => s.Item5) * 60),
                        adWspolne.Extensions.HHmm(miesiaceKwartalu.Sum(s => s.Item6) * 60),
                        wydajnoscKwartalna * 100, WydajnoscKwartalnaNaPremie(wydajnoscKwartalna),
                        miesiaceKwartalu.Sum(s => s.Item3) == 0
                            ? 0
                            : WydajnoscKwartalnaNaPremie(wydajnoscKwartalna) / miesiaceKwartalu.Sum(s => s.Item3) * miesiaceKwartalu.Sum(s => s.Item6 + s.Item4),
                        godzinyWgObszarow.Count(o => o.Item2 > 50), godzinyWgObszarow.Count(o => o.Item2 > 50) * 50,
                        miesiaceKwartalu.Sum(s => s.Item3) == 0
                            ? 0
                            : WydajnoscKwartalnaNaPremie(wydajnoscKwartalna) / miesiaceKwartalu.Sum(s => s.Item3) * miesiaceKwartalu.Sum(s => s.Item6 + s.Item4) +
                              godzinyWgObszarow.Count(o => o.Item2 > 50) * 50,
                        (miesiaceKwartalu.Sum(s => s.Item3) == 0
                            ? 0
                            : miesiaceKwartalu.Sum(s => s.Item10) + WydajnoscKwartalnaNaPremie(wydajnoscKwartalna) / miesiaceKwartalu.Sum(s => s.Item3) *
                              miesiaceKwartalu.Sum(s => s.Item6 + s.Item4) +
                              godzinyWgObszarow.Count(o => o.Item2 > 50) * 50) / 3);
                }

                // Rebinding happens between BeginUpdate and EndUpdate, like the monthly grid.
                f_kwartaly.BeginUpdate();
                f_kwartalyView.Columns.Clear();
                f_kwartaly.DataSource = null;
                f_kwartaly.DataSource = dtKwartaly;
                // The indices follow the order of dtKwartaly's columns. Column 0 holds the Pracownik
                // object and is hidden.
                f_kwartalyView.Columns[0].Visible = false;
                // Also hides the Pracownik column from the column chooser, so it cannot be shown
                // again from there.
                f_kwartalyView.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                // Columns 3 to 6 are the four time totals, already text from HHmm. They are
                // right-aligned like the numeric columns.
                f_kwartalyView.Columns[3].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[3].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[3].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[4].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[4].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[4].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[5].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[5].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[5].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[6].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[6].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[6].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // Column 7 holds quarterly efficiency times 100, so a ratio of 1.1875 shows as
                // 118.75 %.
                f_kwartalyView.Columns[7].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[7].DisplayFormat.FormatString = "{0:0.00} %";
                f_kwartalyView.Columns[7].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // Columns 8 and 9 are the table amount and the prorated quarterly bonus.
                f_kwartalyView.Columns[8].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[8].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[8].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[9].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[9].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[9].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // Column 10 is the count of areas above 50 hours and is shown without decimals.
                f_kwartalyView.Columns[10].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[10].DisplayFormat.FormatString = "{0:0}";
                f_kwartalyView.Columns[10].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                // Columns 11 to 13 are the area allowance, the quarterly total and the monthly
                // average.
                f_kwartalyView.Columns[11].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[11].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[11].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[12].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[12].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[12].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[13].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[13].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[13].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartaly.EndUpdate();
            }
            else
            {
                // A zero absolute height removes row 1 from the layout, so the monthly grid fills
                // its space for single-month reports.
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel1.RowStyles[1].Height = 0;
                adGrupa5.Visible = false;
            }

            // Restores the layout saved before the monthly columns were cleared, after both grids
            // have been rebuilt.
            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Each lower bound is inclusive. For example 1.0 gives 200 and 0.9499 gives 100.
        /// </summary>
        private decimal WydajnoscNaPremie(decimal wydajnosc)
        {
            // Zero efficiency, which is what a month without normed work gets, falls into this
            // first branch and earns nothing.
            if (wydajnosc < 0.90m) return 0;
            if (wydajnosc < 0.95m) return 50;
            if (wydajnosc < 1m) return 100;
            if (wydajnosc < 1.05m) return 200;
            if (wydajnosc < 1.1m) return 300;
            if (wydajnosc < 1.15m) return 400;
            if (wydajnosc < 1.2m) return 500;
            // Everything from 1.2 upward is capped at 550.
            return 550;
        }

        /// <summary>
        /// 0 to 2 errors give a fixed amount. 3 or more deduct a share of pw, for example 3 errors
        /// on pw 160 give -40. A value between the listed ones, such as 2.5, falls through to 0.
        /// </summary>
        private decimal BledowNaPremie(decimal bledow, decimal pw)
        {
            // Zero errors, and any negative count, give the full 100.
            if (bledow <= 0) return 100;
            if (bledow == 1) return 50;
            if (bledow == 2) return 0;
            if (bledow == 3) return -0.25m * pw;
            // The deduction grows with pw. For example 4 errors on pw 200 give -100.
            if (bledow >= 4) return -0.5m * pw;
            return 0;
        }

        /// <summary>
        /// A month outside 1-12 gives an empty string.
        /// </summary>
        private string NazwaMiesiaca(int miesiac)
        {
            // Used for the month column, where the year is appended, so month 3 gives "Marzec"
            // followed by the year.
            if (miesiac == 1) return "Styczeń";
            if (miesiac == 2) return "Luty";
            if (miesiac == 3) return "Marzec";
            if (miesiac == 4) return "Kwiecień";
            if (miesiac == 5) return "Maj";
            if (miesiac == 6) return "Czerwiec";
            if (miesiac == 7) return "Lipiec";
            if (miesiac == 8) return "Sierpień";
            if (miesiac == 9) return "Wrzesień";
            if (miesiac == 10) return "Październik";
            if (miesiac == 11) return "Listopad";
            if (miesiac == 12) return "Grudzień";
            return "";
        }

        /// <summary>
        /// The quarterly bonus starts at 115% efficiency, and each lower bound is inclusive.
        /// </summary>
        private decimal WydajnoscKwartalnaNaPremie(decimal wydajnosc)
        {
            // The checks run in ascending order, so 1.149 gives 0 and exactly 1.15 gives 150.
            if (wydajnosc < 1.15m) return 0;
            if (wydajnosc < 1.2m) return 150;
            if (wydajnosc < 1.25m) return 300;
            // Efficiency of 1.25 and above is capped at 450.
            return 450;
        }

        /// <summary>
        /// Collapsing the bonus tables shrinks their row to the caption height and hides their
        /// contents.
        /// </summary>
        private void adGrupa4_ZwinietyChanged(object sender, EventArgs e)
        {
            if (adGrupa4.Zwiniety)
            {
                // 31 pixels leaves only the group caption, so the monthly and quarterly grids take
                // over the freed height.
                tableLayoutPanel1.RowStyles[2].Height = 31f;
                tableLayoutPanel2.Visible = false;
            }
            else
            {
                // 250 matches the absolute height that InitializeComponent gives row 2.
                tableLayoutPanel1.RowStyles[2].Height = 250f;
                tableLayoutPanel2.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // The base class is always disposed, whether or not components exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three-row layout and wires ZaladujListe and ZwinietyChanged. It also reads
        /// the grid button image and the PodlaczoneFiltry dictionary from the resource manager made
        /// at its start.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(R_RaportWydajnosci));
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            var dataGridViewCellStyle10 = new DataGridViewCellStyle();
            var dataGridViewCellStyle11 = new DataGridViewCellStyle();
            var dataGridViewCellStyle12 = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.adGrupa5 = new adGrupa();
            this.f_kwartaly = new adGridControl();
            this.f_kwartalyView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.adGrupa1 = new adGrupa();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.adGrupa4 = new adGrupa();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.adGrupa6 = new adGrupa();
            this.f_pkw = new DataGridView();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.adGrupa2 = new adGrupa();
            this.f_pw = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.adGrupa3 = new adGrupa();
            this.f_pj = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa5).BeginInit();
            this.adGrupa5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.f_kwartaly).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.f_kwartalyView).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa1).BeginInit();
            this.adGrupa1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.adGridScheme1.GridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa4).BeginInit();
            this.adGrupa4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa6).BeginInit();
            this.adGrupa6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.f_pkw).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa2).BeginInit();
            this.adGrupa2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.f_pw).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa3).BeginInit();
            this.adGrupa3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.f_pj).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.adGrupa5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.adGrupa4, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanel1.Size = new Size(1000, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // adGrupa5
            // 
            this.adGrupa5.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa5.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa5.Appearance.Options.UseBackColor = true;
            this.adGrupa5.Appearance.Options.UseFont = true;
            this.adGrupa5.AppearanceCaption.BackColor = Color.SteelBlue;
            this.adGrupa5.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
            this.adGrupa5.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa5.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa5.AppearanceCaption.Options.UseFont = true;
            this.adGrupa5.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa5.CaptionKolor = ZestawKolorow.Niebieski;
            this.tableLayoutPanel1.SetColumnSpan(this.adGrupa5, 2);
            this.adGrupa5.Controls.Add(this.f_kwartaly);
            this.adGrupa5.Cursor = Cursors.Arrow;
            this.adGrupa5.Dock = DockStyle.Fill;
            this.adGrupa5.HasloWiki = "";
            this.adGrupa5.Location = new Point(3, 178);
            this.adGrupa5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa5.Name = "adGrupa5";
            this.adGrupa5.Size = new Size(994, 169);
            this.adGrupa5.TabIndex = 2;
            this.adGrupa5.Text = "Kwartalne wyniki wydajności";
            this.adGrupa5.Zwiniety = false;
            this.adGrupa5.ZwinOdwrotneIkony = false;
            this.adGrupa5.ZwinRozwin = false;
            // 
            // f_kwartaly
            // 
            this.f_kwartaly.Dock = DockStyle.Fill;
            this.f_kwartaly.GridButton = null;
            this.f_kwartaly.Location = new Point(2, 24);
            this.f_kwartaly.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_kwartaly.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_kwartaly.MainView = this.f_kwartalyView;
            this.f_kwartaly.Name = "f_kwartaly";
            this.f_kwartaly.PodlaczoneFiltry =
                (Dictionary<int, adFiltr>) resources.GetObject("f_kwartaly.PodlaczoneFiltry");
            this.f_kwartaly.Size = new Size(990, 143);
            this.f_kwartaly.TabIndex = 0;
            this.f_kwartaly.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.f_kwartalyView});
            // 
            // f_kwartalyView
            // 
            this.f_kwartalyView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(255, 0, 0);
            this.f_kwartalyView.Appearance.ColumnFilterButton.BackColor2 = Color.FromArgb(0, 255, 0);
            this.f_kwartalyView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(0, 0, 255);
            this.f_kwartalyView.Appearance.ColumnFilterButton.ForeColor = Color.Gray;
            this.f_kwartalyView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.f_kwartalyView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(255, 0, 0);
            this.f_kwartalyView.Appearance.ColumnFilterButtonActive.BackColor2 = Color.FromArgb(0, 255, 0);
            this.f_kwartalyView.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(0, 0, 255);
            this.f_kwartalyView.Appearance.ColumnFilterButtonActive.ForeColor = Color.Blue;
            this.f_kwartalyView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.f_kwartalyView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.Empty.BackColor = Color.White;
            this.f_kwartalyView.Appearance.Empty.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            this.f_kwartalyView.Appearance.EvenRow.BackColor2 = Color.FromArgb(250, 250, 250);
            this.f_kwartalyView.Appearance.EvenRow.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_kwartalyView.Appearance.EvenRow.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.EvenRow.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(255, 0, 0);
            this.f_kwartalyView.Appearance.FilterCloseButton.BackColor2 = Color.FromArgb(0, 255, 0);
            this.f_kwartalyView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(0, 0, 255);
            this.f_kwartalyView.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_kwartalyView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.f_kwartalyView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.FilterPanel.BackColor = Color.FromArgb(255, 0, 0);
            this.f_kwartalyView.Appearance.FilterPanel.BackColor2 = Color.FromArgb(0, 255, 0);
            this.f_kwartalyView.Appearance.FilterPanel.ForeColor = Color.White;
            this.f_kwartalyView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.f_kwartalyView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.FixedLine.BackColor = Color.FromArgb(255, 0, 0);
            this.f_kwartalyView.Appearance.FixedLine.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.FocusedRow.BackColor = Color.FromArgb(199, 224, 250);
            this.f_kwartalyView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(199, 224, 250);
            this.f_kwartalyView.Appearance.FocusedRow.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.FooterPanel.BackColor = Color.FromArgb(255, 0, 0);
            this.f_kwartalyView.Appearance.FooterPanel.BorderColor = Color.FromArgb(0, 255, 0);
            this.f_kwartalyView.Appearance.FooterPanel.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.f_kwartalyView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.GroupButton.BackColor = Color.FromArgb(157, 185, 200);
            this.f_kwartalyView.Appearance.GroupButton.BorderColor = Color.FromArgb(157, 185, 200);
            this.f_kwartalyView.Appearance.GroupButton.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.GroupButton.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.f_kwartalyView.Appearance.GroupButton.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.GroupFooter.BackColor = Color.FromArgb(167, 195, 210);
            this.f_kwartalyView.Appearance.GroupFooter.BorderColor = Color.FromArgb(167, 195, 210);
            this.f_kwartalyView.Appearance.GroupFooter.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.f_kwartalyView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.GroupPanel.BackColor = Color.FromArgb(65, 65, 65);
            this.f_kwartalyView.Appearance.GroupPanel.BackColor2 = Color.White;
            this.f_kwartalyView.Appearance.GroupPanel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.f_kwartalyView.Appearance.GroupPanel.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.GroupPanel.Options.UseFont = true;
            this.f_kwartalyView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.GroupRow.BackColor = Color.FromArgb(199, 224, 250);
            this.f_kwartalyView.Appearance.GroupRow.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.GroupRow.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.GroupRow.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.HeaderPanel.BackColor = Color.FromArgb(240, 240, 240);
            this.f_kwartalyView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(240, 240, 240);
            this.f_kwartalyView.Appearance.HeaderPanel.Font = new Font("Tahoma", 8F);
            this.f_kwartalyView.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.f_kwartalyView.Appearance.HeaderPanel.Options.UseFont = true;
            this.f_kwartalyView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(224, 224, 224);
            this.f_kwartalyView.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.HorzLine.BackColor = Color.FromArgb(157, 185, 200);
            this.f_kwartalyView.Appearance.HorzLine.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.OddRow.BackColor = Color.White;
            this.f_kwartalyView.Appearance.OddRow.BackColor2 = Color.White;
            this.f_kwartalyView.Appearance.OddRow.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.f_kwartalyView.Appearance.OddRow.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.OddRow.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.Preview.BackColor = Color.FromArgb(217, 245, 255);
            this.f_kwartalyView.Appearance.Preview.BackColor2 = Color.White;
            this.f_kwartalyView.Appearance.Preview.ForeColor = Color.FromArgb(85, 128, 151);
            this.f_kwartalyView.Appearance.Preview.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.Preview.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.Row.BackColor = Color.White;
            this.f_kwartalyView.Appearance.Row.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.Row.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.Row.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.RowSeparator.BackColor = Color.White;
            this.f_kwartalyView.Appearance.RowSeparator.BackColor2 = Color.FromArgb(177, 205, 220);
            this.f_kwartalyView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.SelectedRow.BackColor = Color.FromArgb(204, 229, 255);
            this.f_kwartalyView.Appearance.SelectedRow.ForeColor = Color.Black;
            this.f_kwartalyView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.f_kwartalyView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.f_kwartalyView.Appearance.VertLine.BackColor = Color.FromArgb(157, 185, 200);
            this.f_kwartalyView.Appearance.VertLine.Options.UseBackColor = true;
            this.f_kwartalyView.GridControl = this.f_kwartaly;
            this.f_kwartalyView.Name = "f_kwartalyView";
            this.f_kwartalyView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.f_kwartalyView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.f_kwartalyView.OptionsBehavior.Editable = false;
            this.f_kwartalyView.OptionsBehavior.ReadOnly = true;
            this.f_kwartalyView.OptionsCustomization.AllowQuickHideColumns = false;
            this.f_kwartalyView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.f_kwartalyView.OptionsSelection.MultiSelect = true;
            this.f_kwartalyView.OptionsView.EnableAppearanceEvenRow = true;
            this.f_kwartalyView.OptionsView.EnableAppearanceOddRow = true;
            this.f_kwartalyView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.f_kwartalyView.OptionsView.ShowFooter = true;
            this.f_kwartalyView.OptionsView.ShowGroupPanel = false;
            this.f_kwartalyView.PaintStyleName = "Skin";
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa1.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = ZestawKolorow.Niebieski;
            this.tableLayoutPanel1.SetColumnSpan(this.adGrupa1, 2);
            this.adGrupa1.Controls.Add(this.adGridScheme1);
            this.adGrupa1.Cursor = Cursors.Arrow;
            this.adGrupa1.Dock = DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new Point(3, 3);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new Size(994, 169);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Miesięczne wyniki wydajności";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = Color.White;
            this.adGridScheme1.Dock = DockStyle.Fill;
            // 
            // adFiltr1
            // 
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = Color.White;
            this.adGridScheme1.Filtr1.Location = new Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "rok:";
            this.adGridScheme1.Filtr1.NapisDefault = "2015";
            this.adGridScheme1.Filtr1.NapisWartości = "2015";
            this.adGridScheme1.Filtr1.Size = new Size(73, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            // 
            // adFiltr2
            // 
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = Color.White;
            this.adGridScheme1.Filtr2.Location = new Point(73, 3);
            this.adGridScheme1.Filtr2.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", miesiąc:";
            this.adGridScheme1.Filtr2.NapisDefault = "styczeń";
            this.adGridScheme1.Filtr2.NapisWartości = "styczeń";
            this.adGridScheme1.Filtr2.Size = new Size(111, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            // 
            // adFiltr3
            // 
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = Color.White;
            this.adGridScheme1.Filtr3.Location = new Point(184, 3);
            this.adGridScheme1.Filtr3.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", pracownika:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr3.Size = new Size(144, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            // 
            // adFiltr4
            // 
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = Color.White;
            this.adGridScheme1.Filtr4.Location = new Point(210, 3);
            this.adGridScheme1.Filtr4.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr4.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr4.Size = new Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            // 
            // adFiltr5
            // 
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = Color.White;
            this.adGridScheme1.Filtr5.Location = new Point(259, 3);
            this.adGridScheme1.Filtr5.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            // 
            // adFiltrDaty1
            // 
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = Color.White;
            this.adGridScheme1.FiltrDaty1.Location = new Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty1.Size = new Size(78, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.Visible = false;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adFiltrDaty2
            // 
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = Color.White;
            this.adGridScheme1.FiltrDaty2.Location = new Point(78, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty2.Size = new Size(78, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.Visible = false;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adFiltrDaty3
            // 
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = Color.White;
            this.adGridScheme1.FiltrDaty3.Location = new Point(156, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.Size = new Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltryWczytane = false;
            // 
            // adGridButton1
            // 
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGridScheme1.GridButton.ForeColor = SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = (Image) resources.GetObject("adGridScheme1.GridButton.Image");
            this.adGridScheme1.GridButton.Location = new Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            // 
            // gridView2
            // 
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = Color.FromArgb(250, 250, 250);
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(0, 0, 255);
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = Color.FromArgb(255, 0, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = Color.FromArgb(0, 255, 0);
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = Color.FromArgb(167, 195, 210);
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = Color.FromArgb(65, 65, 65);
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = Color.FromArgb(199, 224, 250);
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(240, 240, 240);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(224, 224, 224);
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = Color.FromArgb(217, 245, 255);
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = Color.FromArgb(85, 128, 151);
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = Color.FromArgb(177, 205, 220);
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = Color.FromArgb(204, 229, 255);
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = Color.FromArgb(157, 185, 200);
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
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
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new Point(2, 24);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Wydajność na";
            // 
            // adSave1
            // 
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new Point(0, 0);
            this.adGridScheme1.Save.Margin = new Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new Size(990, 143);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 0;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new EventHandler(this.adGridSchemeAdv1_ZaladujListe);
            // 
            // adGrupa4
            // 
            this.adGrupa4.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa4.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa4.Appearance.Options.UseBackColor = true;
            this.adGrupa4.Appearance.Options.UseFont = true;
            this.adGrupa4.AppearanceCaption.BackColor = Color.SteelBlue;
            this.adGrupa4.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
            this.adGrupa4.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa4.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa4.AppearanceCaption.Options.UseFont = true;
            this.adGrupa4.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa4.CaptionKolor = ZestawKolorow.Niebieski;
            this.tableLayoutPanel1.SetColumnSpan(this.adGrupa4, 2);
            this.adGrupa4.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa4.Cursor = Cursors.Arrow;
            this.adGrupa4.Dock = DockStyle.Fill;
            this.adGrupa4.HasloWiki = "";
            this.adGrupa4.Location = new Point(3, 353);
            this.adGrupa4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa4.Name = "adGrupa4";
            this.adGrupa4.Size = new Size(994, 244);
            this.adGrupa4.TabIndex = 1;
            this.adGrupa4.Text = "Tabele premii";
            this.adGrupa4.Zwiniety = false;
            this.adGrupa4.ZwinOdwrotneIkony = true;
            this.adGrupa4.ZwinRozwin = true;
            this.adGrupa4.ZwinietyChanged += new EventHandler(this.adGrupa4_ZwinietyChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.adGrupa6, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.adGrupa3, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(990, 218);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // adGrupa6
            // 
            this.adGrupa6.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa6.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa6.Appearance.Options.UseBackColor = true;
            this.adGrupa6.Appearance.Options.UseFont = true;
            this.adGrupa6.AppearanceCaption.BackColor = Color.FromArgb(0, 64, 0);
            this.adGrupa6.AppearanceCaption.BackColor2 = Color.FromArgb(0, 192, 0);
            this.adGrupa6.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa6.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa6.AppearanceCaption.Options.UseFont = true;
            this.adGrupa6.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa6.CaptionKolor = ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa6.Controls.Add(this.f_pkw);
            this.adGrupa6.Cursor = Cursors.Arrow;
            this.adGrupa6.Dock = DockStyle.Fill;
            this.adGrupa6.HasloWiki = "";
            this.adGrupa6.Location = new Point(663, 3);
            this.adGrupa6.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa6.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa6.Name = "adGrupa6";
            this.adGrupa6.Size = new Size(324, 212);
            this.adGrupa6.TabIndex = 2;
            this.adGrupa6.Text = "PKW - premia kw. wydajnościowa";
            this.adGrupa6.Zwiniety = false;
            this.adGrupa6.ZwinOdwrotneIkony = false;
            this.adGrupa6.ZwinRozwin = false;
            // 
            // f_pkw
            // 
            this.f_pkw.AllowUserToAddRows = false;
            this.f_pkw.AllowUserToDeleteRows = false;
            this.f_pkw.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            this.f_pkw.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.f_pkw.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pkw.BackgroundColor = SystemColors.ButtonFace;
            this.f_pkw.BorderStyle = BorderStyle.Fixed3D;
            this.f_pkw.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_pkw.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn3,
                this.dataGridViewTextBoxColumn4
            });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.f_pkw.DefaultCellStyle = dataGridViewCellStyle2;
            this.f_pkw.Dock = DockStyle.Fill;
            this.f_pkw.Location = new Point(2, 24);
            this.f_pkw.Name = "f_pkw";
            this.f_pkw.RowHeadersWidth = 18;
            this.f_pkw.Size = new Size(320, 186);
            this.f_pkw.TabIndex = 10;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "0%";
            dataGridViewCellStyle3.NullValue = "0";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "Wydajność ";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "PW- Premia wydajnościowa";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // adGrupa2
            // 
            this.adGrupa2.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa2.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa2.Appearance.Options.UseBackColor = true;
            this.adGrupa2.Appearance.Options.UseFont = true;
            this.adGrupa2.AppearanceCaption.BackColor = Color.FromArgb(0, 64, 0);
            this.adGrupa2.AppearanceCaption.BackColor2 = Color.FromArgb(0, 192, 0);
            this.adGrupa2.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa2.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa2.AppearanceCaption.Options.UseFont = true;
            this.adGrupa2.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa2.CaptionKolor = ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa2.Controls.Add(this.f_pw);
            this.adGrupa2.Cursor = Cursors.Arrow;
            this.adGrupa2.Dock = DockStyle.Fill;
            this.adGrupa2.HasloWiki = "";
            this.adGrupa2.Location = new Point(3, 3);
            this.adGrupa2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa2.Name = "adGrupa2";
            this.adGrupa2.Size = new Size(324, 212);
            this.adGrupa2.TabIndex = 1;
            this.adGrupa2.Text = "PW - premia wydajnościowa";
            this.adGrupa2.Zwiniety = false;
            this.adGrupa2.ZwinOdwrotneIkony = false;
            this.adGrupa2.ZwinRozwin = false;
            // 
            // f_pw
            // 
            this.f_pw.AllowUserToAddRows = false;
            this.f_pw.AllowUserToDeleteRows = false;
            this.f_pw.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.WhiteSmoke;
            this.f_pw.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.f_pw.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pw.BackgroundColor = SystemColors.ButtonFace;
            this.f_pw.BorderStyle = BorderStyle.Fixed3D;
            this.f_pw.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_pw.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Column1,
                this.Column2
            });
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            dataGridViewCellStyle6.ForeColor = Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            this.f_pw.DefaultCellStyle = dataGridViewCellStyle6;
            this.f_pw.Dock = DockStyle.Fill;
            this.f_pw.Location = new Point(2, 24);
            this.f_pw.Name = "f_pw";
            this.f_pw.RowHeadersWidth = 18;
            this.f_pw.Size = new Size(320, 186);
            this.f_pw.TabIndex = 10;
            // 
            // Column1
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "0%";
            dataGridViewCellStyle7.NullValue = "0";
            this.Column1.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column1.HeaderText = "Wydajność ";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "C2";
            dataGridViewCellStyle8.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column2.HeaderText = "PW- Premia wydajnościowa";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // adGrupa3
            // 
            this.adGrupa3.Appearance.BackColor = Color.FromArgb(224, 224, 224);
            this.adGrupa3.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa3.Appearance.Options.UseBackColor = true;
            this.adGrupa3.Appearance.Options.UseFont = true;
            this.adGrupa3.AppearanceCaption.BackColor = Color.FromArgb(0, 64, 0);
            this.adGrupa3.AppearanceCaption.BackColor2 = Color.FromArgb(0, 192, 0);
            this.adGrupa3.AppearanceCaption.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.adGrupa3.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa3.AppearanceCaption.Options.UseFont = true;
            this.adGrupa3.CaptionImagePadding = new Padding(-3, -1, 0, 0);
            this.adGrupa3.CaptionKolor = ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa3.Controls.Add(this.f_pj);
            this.adGrupa3.Cursor = Cursors.Arrow;
            this.adGrupa3.Dock = DockStyle.Fill;
            this.adGrupa3.HasloWiki = "";
            this.adGrupa3.Location = new Point(333, 3);
            this.adGrupa3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa3.Name = "adGrupa3";
            this.adGrupa3.Size = new Size(324, 212);
            this.adGrupa3.TabIndex = 1;
            this.adGrupa3.Text = "PJ - Premia jakościowa";
            this.adGrupa3.Zwiniety = false;
            this.adGrupa3.ZwinOdwrotneIkony = false;
            this.adGrupa3.ZwinRozwin = false;
            // 
            // f_pj
            // 
            this.f_pj.AllowUserToAddRows = false;
            this.f_pj.AllowUserToDeleteRows = false;
            this.f_pj.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = Color.WhiteSmoke;
            this.f_pj.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.f_pj.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.f_pj.BackgroundColor = SystemColors.ButtonFace;
            this.f_pj.BorderStyle = BorderStyle.Fixed3D;
            this.f_pj.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.f_pj.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2
            });
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Window;
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            dataGridViewCellStyle10.ForeColor = Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            this.f_pj.DefaultCellStyle = dataGridViewCellStyle10;
            this.f_pj.Dock = DockStyle.Fill;
            this.f_pj.Location = new Point(2, 24);
            this.f_pj.Name = "f_pj";
            this.f_pj.RowHeadersWidth = 18;
            this.f_pj.Size = new Size(320, 186);
            this.f_pj.TabIndex = 11;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn1.HeaderText = "Ilość błędów jakościowych";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn2.HeaderText = "PJ - premia jakościowa";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // R_RaportWydajnosciOLD
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "R_RaportWydajnosci";
            this.Size = new Size(1000, 600);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.adGrupa5).EndInit();
            this.adGrupa5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.f_kwartaly).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.f_kwartalyView).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa1).EndInit();
            this.adGrupa1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.adGridScheme1.GridView).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa4).EndInit();
            this.adGrupa4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.adGrupa6).EndInit();
            this.adGrupa6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.f_pkw).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa2).EndInit();
            this.adGrupa2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.f_pw).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.adGrupa3).EndInit();
            this.adGrupa3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.f_pj).EndInit();
            this.ResumeLayout(false);
        }
    }
}
