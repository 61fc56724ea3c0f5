/*
 * Builds a monthly and quarterly efficiency and bonus report for production workers and binds it
 * to two grids. On the first call it fills the year, period and employee filters, loads the
 * employee list into the shared `pracownicy` and `buffor` fields, and fills three lookup tables.
 * Later calls reuse those fields. Each call then loads production, breaks and element lists for
 * every selected month. For each employee it adds one row of working time, break time, efficiency,
 * error and bonus figures to the main grid, and stores a per-month summary for that employee. When
 * the period filter is "any" or a quarter, those summaries are grouped by quarter into a second
 * grid; otherwise that grid's row is collapsed. The grid layout is saved before the columns are
 * rebuilt and restored at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data.PivotGrid;

using adWspolne;
using adKontrolki;
using adKontrolki.GridScheme;

using adBazaProdukcja;
using adBazaProdukcja.Encje;
using tordeTo.Encje;

using Produkcja.Interfejs.Kontrolki;

using DevExpress.XtraGrid.Views.Grid;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci : UserControl
    {
        /// <summary>
        /// Reload handler for the report grid. It rebuilds both tables from scratch on every call,
        /// so the results depend only on the current filter selections and the data loaded here.
        /// </summary>
        public void adGridSchemeAdv1_ZaladujListe(object sender, EventArgs e)
        {
            // Setup runs only while FiltryWczytane is false. This stops filter options and
            // template rows from being added again on later reloads. The employee list in
            // `pracownicy` is also loaded only here, so a reload does not pick up employees added
            // since the first call.
            if (!adGridScheme1.FiltryWczytane)
            {
                #region Ustawienia filtra
                // The year 2014 is the default option. The loop below adds years from 2015 up to
                // the later of 2023 and the server's current year, so the list grows by itself in
                // later years.
                adGridScheme1.Filtr1.WartoscDefault = 2014;
                adGridScheme1.Filtr1.NapisDefault = "2014";
                // Uses the database server's clock rather than the local machine's, so every
                // client offers the same years.
                int rokSerwera = Program.BazaProdukcji.CzasSerwera().Year;
                for (int i = 2015; i <= Math.Max(2023, rokSerwera); i++) adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(i.ToString(), i), false, false);
                // The server's year becomes the initial selection rather than the 2014 default.
                adGridScheme1.Filtr1.UstawWartoscEquals(Program.BazaProdukcji.CzasSerwera().Year, true);

                // Zero means no restriction (all twelve months). Months use the values 1 to 12 and
                // quarters use 20 to 23. The month checks further down rely on "value <= 12", so
                // quarter codes must stay above 12.
                adGridScheme1.Filtr2.WartoscDefault = 0;
                adGridScheme1.Filtr2.NapisDefault = "(dowolny)";
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("styczeń", 1), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("luty", 2), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("marzec", 3), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("kwiecień", 4), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("maj", 5), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("czerwiec", 6), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("lipiec", 7), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("sierpień", 8), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("wrzesień", 9), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("październik", 10), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("listopad", 11), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("grudzień", 12), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("1. kwartał", 20), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("2. kwartał", 21), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("3. kwartał", 22), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("4. kwartał", 23), false, false);
                // The current month is preselected, so the first load shows one month and the
                // quarterly grid stays hidden.
                adGridScheme1.Filtr2.UstawWartoscEquals(Program.BazaProdukcji.CzasSerwera().Month, true);
                #endregion

                #region Filtry pracowników
                // Fills the shared `pracownicy` array and the buffer. The employee filter options
                // are then built from that buffer, so this load must come before the filter is
                // filled.
                Program.BazaProdukcji.PobierzPracownikow(out pracownicy, null, false, null, buffor);
                Kontrolki.Inne.ZaladujFiltrPracownikow(adGridScheme1.Filtr3, -1, buffor);
                #endregion

                #region Szablony tabel
                // The rows of these three template tables are added inside the once-only block, so
                // repeated reloads do not duplicate them.
                f_pw.Rows.Add(new object[] { 0.9, 50 });
                f_pw.Rows.Add(new object[] { 0.95, 100 });
                f_pw.Rows.Add(new object[] { 1.0, 200 });
                f_pw.Rows.Add(new object[] { 1.05, 300 });
                f_pw.Rows.Add(new object[] { 1.1, 400 });
                f_pw.Rows.Add(new object[] { 1.15, 500 });
                f_pw.Rows.Add(new object[] { 1.2, 550 });
                f_pw.Rows.Add(new object[] { 1.25, 800 });

                f_pj.Rows.Add(new object[] { 0, "100zł" });
                f_pj.Rows.Add(new object[] { 1, "75zł" });
                f_pj.Rows.Add(new object[] { 2, "50zł" });
                f_pj.Rows.Add(new object[] { 3, "25zł" });
                f_pj.Rows.Add(new object[] { 4, "0zł" });

                f_pkw.Rows.Add(new object[] { 1.15, 150 });
                f_pkw.Rows.Add(new object[] { 1.2, 300 });
                f_pkw.Rows.Add(new object[] { 1.25, 450 });
                #endregion

                // Set last, after every filter and template has been filled.
                adGridScheme1.FiltryWczytane = true;
            }

            adBazaProdukcja.Encje.Pracownik[] pra = null;
            // An empty selection, or an int value, means a group choice: 0 all, 1 active only, 2
            // inactive only. Any other value is treated as a single Pracownik, matched by Id
            // against the loaded list.
            if (adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc is int)
            {
                // This re-check makes a missing selection count as 0, so with nothing chosen every
                // employee is included.
                int FiltrPracownikaTyp = adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || !(adGridScheme1.Filtr3.WybranaOpcja.Wartosc is int) ? 0 : (int)adGridScheme1.Filtr3.WybranaOpcja.Wartosc;

                if (FiltrPracownikaTyp == 0) pra = pracownicy;
                if (FiltrPracownikaTyp == 1) pra = pracownicy.Where(p => p.Aktywny).ToArray();
                if (FiltrPracownikaTyp == 2) pra = pracownicy.Where(p => !p.Aktywny).ToArray();
            }
            else
            {
                // Matches by Id instead of by reference, so the filter's employee object need not
                // be the same instance as the one in `pracownicy`.
                pra = pracownicy.Where(p => p.Id == ((adBazaProdukcja.Encje.Pracownik)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id).ToArray();
            }

            Tuple<int, string>[] obszaryTowarow;
            // Only Item1 of each pair is used below, as the feature id that product areas are
            // matched on.
            adBazaProdukcja.Encje.PracownikObszar.WczytajWszystkieObszary(out obszaryTowarow, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // This resolution is passed to CzasSekundyWgNormy when each production record's norm
            // time is calculated.
            decimal rozdzielczosc = Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji;

            // The grid columns are cleared and rebuilt below, so the user's layout is captured
            // first and reapplied by PrzywrocUklad at the end of the method.
            adGridScheme1.ZalpamietajUklad();

            #region 1 tabela

            // Column positions matter. The row arrays below fill columns by position, and the
            // UstawTyp calls after binding format columns by index. For example, index 27 is
            // "Wydajność miesięczna" and 30 is "Ilość bł. j.". Inserting a column shifts every
            // index after it.
            DataTable dt = new DataTable();
            dt.Columns.Add("Prac", typeof(Pracownik));
            dt.Columns.Add("Miesiąc", typeof(string));
            dt.Columns.Add("Pracownik", typeof(string));
            dt.Columns.Add("GPP_min", typeof(decimal));
            dt.Columns.Add("GPN_min", typeof(decimal));
            dt.Columns.Add("GPW_min_Urlop", typeof(decimal));
            dt.Columns.Add("GPW_min_Inne", typeof(decimal));
            dt.Columns.Add("OdchylenieWynikajaceZAbsencji_min", typeof(decimal));
            dt.Columns.Add("CzasAbsencjiBezUrlopów_min", typeof(decimal));
            dt.Columns.Add("Przerwy1_min", typeof(decimal));
            dt.Columns.Add("Przerwy2_min", typeof(decimal));
            dt.Columns.Add("Przerwy3_min", typeof(decimal));
            dt.Columns.Add("PrzerwyNieplatne_min", typeof(decimal));
            dt.Columns.Add("Nauka_min", typeof(decimal));
            dt.Columns.Add("CzasPracy_min", typeof(decimal));
            dt.Columns.Add("CzasNormy_min", typeof(decimal));
            dt.Columns.Add("Wydajnosc", typeof(decimal));
            dt.Columns.Add("Bledow", typeof(decimal));
            dt.Columns.Add("SumaRW", typeof(decimal));
            dt.Columns.Add("SumaWE", typeof(decimal));
            dt.Columns.Add("SumaRW_WE", typeof(decimal));

            // From here on the columns hold presentation values: time strings, percentages and
            // money amounts built from the raw minute and sum columns above.
            dt.Columns.Add("Nominalny czas pracy", typeof(string));
            dt.Columns.Add("Czas nieproduktywny płatny", typeof(string));
            dt.Columns.Add("Czas pauz płatnych 2", typeof(string));
            dt.Columns.Add("Czas pauz płatnych 3", typeof(string));
            dt.Columns.Add("Czas nieproduktywny niepłatny", typeof(string));
            dt.Columns.Add("Czas produktywny", typeof(string));
            dt.Columns.Add("Wydajność miesięczna", typeof(decimal));
            dt.Columns.Add("Premia miesięczna", typeof(decimal));
            dt.Columns.Add("Premia wydajnościowa", typeof(decimal));
            dt.Columns.Add("Ilość bł. j.", typeof(decimal));
            dt.Columns.Add("Korekta premii jakościowej", typeof(decimal));
            dt.Columns.Add("Dodatek pauzy pł. lub nauki", typeof(decimal));
            dt.Columns.Add("Dodatek pauzy pł. 2", typeof(decimal));
            dt.Columns.Add("Dodatek pauzy pł. 3", typeof(decimal));
            dt.Columns.Add("Strata na detalach zniszczonych - 10zł", typeof(decimal));
            dt.Columns.Add("Kwota premii mies.", typeof(decimal));

            // Starts as the whole year for the "any" option. A value from 1 to 12 narrows it to
            // that month, and codes 20 to 23 narrow it to that quarter's three months; for
            // example, 22 gives July to September.
            int[] miesiace = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != 0 && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc <= 12) miesiace = new int[] { (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc };
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 20) miesiace = new int[] { 1, 2, 3 };
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 21) miesiace = new int[] { 4, 5, 6 };
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 22) miesiace = new int[] { 7, 8, 9 };
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 23) miesiace = new int[] { 10, 11, 12 };

            // Falls back to 2014 when no year is selected, which matches the filter's default
            // option.
            int rok = 2014;
            if (adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null) rok = (int)adGridScheme1.Filtr1.WybranaOpcja.Wartosc;

            // One entry per month and employee. Items: month, employee Id, nominal minutes, paid
            // break plus learning minutes, unpaid minutes, productive minutes, work seconds, norm
            // seconds, per-area seconds, monthly bonus, paid-II minutes, paid-III minutes. The
            // quarterly section reads these by item number.
            List<Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[], decimal, decimal, decimal>> sumyDlaKwartalow = new List<Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[], decimal, decimal, decimal>>();

            // Two semicolon-separated settings give the absence codes to exclude when working
            // hours are counted for group 1 and group 2.
            int[] przerwyPio = Ustawienia.Handler.ParametryKadr.AbesncjeGrupa1.Split(';').Select(x => x.NaInt()).ToArray();
            int[] przerwyPio2 = Ustawienia.Handler.ParametryKadr.AbesncjeGrupa2.Split(';').Select(x => x.NaInt()).ToArray();

            // These flags and date ranges live outside all the loops and are passed by ref for
            // each day. Their values therefore stay in place between calls, and the RoboczyGr0
            // check reads them after the calls for the same day.
            bool istniejeGr1 = false, istniejeGr2 = false, istniejeBezGrup = false;
            DateTime dataOdGr1 = default(DateTime), dataDoGr1 = default(DateTime);
            DateTime dataOdGr2 = default(DateTime), dataDoGr2 = default(DateTime);
            DateTime dataOdBezGrup = default(DateTime), dataDoBezGrup = default(DateTime);

            foreach (int miesiac in miesiace)
            {
                // Month window from the 1st to the last day. For February 2024, doo is 1 March
                // minus one day, which is 29 February, so the day loop below runs 29 times.
                DateTime od = new DateTime(rok, miesiac, 1);
                DateTime doo = od.AddMonths(1).AddDays(-1);

                adBazaProdukcja.Encje.Produkcja[] prod;
                // The end bound passed is midnight of the day after the last day, so records on
                // the month's last day are inside the range.
                adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(out prod, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, od, doo.AddDays(1), buffor);

                adBazaProdukcja.Encje.Przerwa[] przerwy;
                adBazaProdukcja.Encje.Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out przerwy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, od, doo.AddDays(1), buffor);

                adBazaProdukcja.Encje.WykazElementow[] wykazy;
                // Element lists are loaded for the whole month, keyed by the month's first day.
                adBazaProdukcja.Encje.WykazElementow.WczytajWykazyMiesiaca(out wykazy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, od.Date, buffor);

                // Assignments are loaded before norms because the norm load's selector reads each
                // record's Przydzial.
                buffor.ZaladujPrzydzialy(prod.Select(p => p.Przydzial_Id).ToArray());
                buffor.ZaladujNormyProdukcji(prod.Select(p => p.Przydzial.NormaProdukcji_Id).ToArray());

                int zmniejszenieWymiaruGodzin = Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin;

                foreach (adBazaProdukcja.Encje.Pracownik pracownik in pra)
                {
                    // All counters are in minutes and are summed over every day of the month.
                    int GodzinyPracyWgDniaTygodnia = 0;
                    int GodzinyPracyWgGr1 = 0;
                    int GodzinyPracyWgGr2 = 0;
                    int GodzinyPracyWgYNo = 0;
                    int GodzinyPracyWgRoboczyGr0 = 0;

                    DateTime pod = od;
                    do
                    {
                        {
                            // For each day, the worked span is taken with group-1 absences
                            // excluded. Whenever the call returns true the daily reduction is
                            // subtracted, even on a day with no span. Example: 07:00 to 15:00 is
                            // 480 minutes; with a reduction of 30 the day adds 450.
                            if (pracownik.PobierzGodzinyPracyBezAbsencji(ref istniejeGr1, ref dataOdGr1, ref dataDoGr1, pod.Date, przerwyPio))
                            {
                                if (istniejeGr1) GodzinyPracyWgGr1 += (int)(dataDoGr1 - dataOdGr1).TotalMinutes;
                                GodzinyPracyWgGr1 -= zmniejszenieWymiaruGodzin;
                            }
                        }

                        {
                            if (pracownik.PobierzGodzinyPracyBezAbsencji(ref istniejeGr2, ref dataOdGr2, ref dataDoGr2, pod.Date, przerwyPio2))
                            {
                                if (istniejeGr2) GodzinyPracyWgGr2 += (int)(dataDoGr2 - dataOdGr2).TotalMinutes;
                                GodzinyPracyWgGr2 -= zmniejszenieWymiaruGodzin;
                            }
                        }

                        {
                            // An empty absence list gives the span with no absences excluded. The
                            // result feeds GPN_min, which is the nominal time used for the bonus
                            // calculations.
                            if (pracownik.PobierzGodzinyPracyBezAbsencji(ref istniejeBezGrup, ref dataOdBezGrup, ref dataDoBezGrup, pod.Date, new int[0]))
                            {
                                if (istniejeBezGrup) GodzinyPracyWgYNo += (int)(dataDoBezGrup - dataOdBezGrup).TotalMinutes;
                                GodzinyPracyWgYNo -= zmniejszenieWymiaruGodzin;
                            }
                        }

                        {
                            bool pracuje;
                            DateTime dataOd, dataDo;
                            // The plain day-of-week schedule. Its total is the baseline that the
                            // group-1 total is compared against.
                            if (pracownik.PobierzGodzinyPracy(out pracuje, out dataOd, out dataDo, pod.Date))
                            {
                                if (pracuje) GodzinyPracyWgDniaTygodnia += (int)(dataDo - dataOd).TotalMinutes;
                                GodzinyPracyWgDniaTygodnia -= zmniejszenieWymiaruGodzin;
                            }

                            // Counts a day only when it has a span with no absences excluded but
                            // none once group-2 absences are excluded. It uses the flags and dates
                            // that the calls above left for this day.
                            if (istniejeBezGrup && !istniejeGr2)
                            {
                                GodzinyPracyWgRoboczyGr0 += (int)(dataDoBezGrup - dataOdBezGrup).TotalMinutes;
                                GodzinyPracyWgRoboczyGr0 -= zmniejszenieWymiaruGodzin;
                            }
                        }

                        pod = pod.AddDays(1);
                    }
                    while (pod <= doo);

                    // The group-1 total minus the weekday schedule total. It is subtracted when
                    // productive time is worked out.
                    int OdchylenieWartoscABS = GodzinyPracyWgGr1 - GodzinyPracyWgDniaTygodnia;
                    int OdchylenieWartoscRobocze = GodzinyPracyWgRoboczyGr0;

                    // Break minutes are split by the excuse's group name, compared after trimming
                    // and case-sensitively. A group with any other spelling falls into none of the
                    // four sums.
                    int Przerwy1 = (int)przerwy.Where(p => p.Pracownik_Id == pracownik.Id && p.Wymówka.Grupa.Trim() == "Płatna").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    int Przerwy2 = (int)przerwy.Where(p => p.Pracownik_Id == pracownik.Id && p.Wymówka.Grupa.Trim() == "Płatna II").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    int Przerwy3 = (int)przerwy.Where(p => p.Pracownik_Id == pracownik.Id && p.Wymówka.Grupa.Trim() == "Płatna III").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    int Przerwy4 = (int)przerwy.Where(p => p.Pracownik_Id == pracownik.Id && p.Wymówka.Grupa.Trim() == "Nie płatna").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);

                    // Learning time is the block minutes of assignments carrying the learning
                    // flag. Records without blocks add nothing.
                    decimal nauka1 = (decimal)(int)prod.Where(p => p.Pracownik_Id == pracownik.Id && p.Przydzial.FlagaWlasna_Id == Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka).Where(p => p.Przydzial.Bloczki.Count > 0).SelectMany(p => p.Przydzial.Bloczki).Sum(b => ((b.Data_Do - b.Data_Od).TotalMinutes));
                    // Measured in seconds, not minutes. It counts only blocks of assignments that
                    // have a norm and carry neither the learning flag nor the not-normed flag.
                    int CzasPracy = (int)prod.Where(p => p.Pracownik_Id == pracownik.Id && p.Przydzial.NormaProdukcji != null && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaDoNienormowanych).Where(p => p.Przydzial.Bloczki.Count > 0).SelectMany(p => p.Przydzial.Bloczki).Sum(b => ((b.Data_Do - b.Data_Od).TotalSeconds));
                    // Norm time in seconds for produced plus damaged quantity. It uses the same
                    // record filter as CzasPracy, so the two are comparable.
                    int CzasNormy = prod.Where(p => p.Pracownik_Id == pracownik.Id && p.Przydzial.NormaProdukcji != null && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaDoNienormowanych).Sum(p => p.Przydzial.CzasSekundyWgNormy(p.Ilosc + p.IloscUszkodzonych, rozdzielczosc, p.Przydzial.StanMaszynyPrzyStarcie));

                    // A ratio of norm time to actual time. For example, 30,600 norm seconds over
                    // 27,000 worked seconds gives 1.1333. With no work time it is 0 instead of
                    // dividing by zero.
                    decimal Wydajnosc = CzasPracy == 0 ? 0 : (decimal)CzasNormy / (decimal)CzasPracy;

                    // Quality errors come from the element lists. The reject value comes from
                    // production documents and the other sum from the element lists' documents;
                    // together they make the loss base.
                    decimal Bledy = wykazy.Where(w => w.Pracownik_Id == pracownik.Id).Sum(w => w.BledowJakosciowych);
                    decimal SumaRW = prod.Where(p => p.Pracownik_Id == pracownik.Id && p.DokumentGTRWOdrzuty != null).Sum(p => p.DokumentGTRWOdrzuty.WartNetto);
                    decimal SumaWE = wykazy.Where(w => w.Pracownik_Id == pracownik.Id && w.DokumentGT != null).Sum(w => w.DokumentGT.WartNetto);
                    decimal SumaRW_WE = SumaRW + SumaWE;

                    // The values follow the column order. CzasPracy/60 is integer division, so
                    // 27,059 seconds shows as 450 minutes. Productive time is nominal minus all
                    // breaks, learning and the deviation: 9600 − (300+0+60+0+120+960) = 8160
                    // minutes. The efficiency bonus is scaled by productive over nominal hours:
                    // 300 / 160 h × 136 h = 255. The allowances pay break hours at ×1, ×2 and ×3.
                    // The loss is anything above 10 in the combined sum, and the final bonus is 0
                    // once that sum reaches 150.
                    dt.Rows.Add(new object[]
                    {
                        pracownik,
                        NazwaMiesiaca(miesiac) + " " + rok,
                        pracownik.ToString(),
                        GodzinyPracyWgDniaTygodnia,
                        GodzinyPracyWgYNo,
                        GodzinyPracyWgGr1,
                        GodzinyPracyWgGr2,
                        OdchylenieWartoscABS,
                        OdchylenieWartoscRobocze,
                        Przerwy1,
                        Przerwy2,
                        Przerwy3,
                        Przerwy4,
                        nauka1,
                        CzasPracy / 60,
                        CzasNormy / 60,
                        Wydajnosc,
                        Bledy,
                        SumaRW,
                        SumaWE,
                        SumaRW_WE,

                        ((decimal)GodzinyPracyWgYNo * 60.0M).HHmm(),
                        ((Przerwy1 + nauka1) * 60.0M).HHmm(),
                        ((decimal)Przerwy2 * 60.0M).HHmm(),
                        ((decimal)Przerwy3 * 60.0M).HHmm(),
                        ((decimal)(Przerwy4 + OdchylenieWartoscRobocze) * 60.0M).HHmm(),
                        (((decimal)GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS)) * 60.0M).HHmm(),
                        Wydajnosc * 100,
                        WydajnoscNaPremie(Wydajnosc),
                        (GodzinyPracyWgYNo == 0 ? 0 : WydajnoscNaPremie(Wydajnosc) / ((decimal)GodzinyPracyWgYNo / 60.0M) * (((decimal)GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS)) / 60.0M)),
                        Bledy,
                        BledowNaPremie(Bledy, (GodzinyPracyWgYNo == 0 ? 0 : WydajnoscNaPremie(Wydajnosc) / ((decimal)GodzinyPracyWgYNo / 60.0M) * (((decimal)GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS)) / 60.0M))),

                        ((Przerwy1 + nauka1) / 60.0M * 1M),
                        (Przerwy2 / 60.0M * 2M),
                        (Przerwy3 / 60.0M * 3M),


                        SumaWE + SumaRW > 10 ? (SumaWE + SumaRW - 10) : 0,
                        SumaWE + SumaRW < 150 ? (GodzinyPracyWgYNo == 0 ? 0 : WydajnoscNaPremie(Wydajnosc) / ((decimal)GodzinyPracyWgYNo / 60.0M) * (((decimal)GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS)) / 60.0M)) + BledowNaPremie(Bledy, (GodzinyPracyWgYNo == 0 ? 0 : WydajnoscNaPremie(Wydajnosc) / ((decimal)GodzinyPracyWgYNo / 60.0M) * (((decimal)GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS)) / 60.0M))) + (Przerwy1 + nauka1) / 60.0M * 1M + Przerwy2 / 60.0M * 2M + Przerwy3 / 60.0M * 3M - (SumaWE + SumaRW > 10 ? (SumaWE + SumaRW - 10) : 0) : 0
                    });

                    // Seconds of normed, non-learning work per goods area. A record counts toward
                    // an area only when its goods have exactly one feature with that area id, and
                    // the area is not among the employee's Zalecany areas on the finalization
                    // date.
                    List<Tuple<int, decimal>> grupyProduktowe = new List<Tuple<int, decimal>>();
                    foreach (int obId in obszaryTowarow.Select(o => o.Item1))
                    {
                        decimal wyrplnosc = (decimal)prod.Where(p => p.Pracownik_Id == pracownik.Id && p.TowarGT != null && p.TowarGT.Cechy.Count(c => c.CechaTowaru_Id == obId) == 1 && pracownik.ObszaryNaDzien(p.DataFinalizacji, RodzajObszaru.Zalecany).Count(c => c.CechaTowaru_Id == obId) == 0 && p.Przydzial.NormaProdukcji != null && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaDoNienormowanych).Where(p => p.Przydzial.Bloczki.Count > 0).SelectMany(p => p.Przydzial.Bloczki).Sum(b => ((b.Data_Do - b.Data_Od).TotalSeconds));

                        grupyProduktowe.Add(new Tuple<int, decimal>(obId, wyrplnosc));
                    }

                    // Item10 repeats the "Kwota premii mies." formula from the row above. The two
                    // must be changed together, or the quarterly average will not match the
                    // monthly rows.
                    sumyDlaKwartalow.Add(new Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[], decimal, decimal, decimal>(miesiac, pracownik.Id, GodzinyPracyWgYNo, Przerwy1 + nauka1, Przerwy4 + OdchylenieWartoscRobocze, GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS), CzasPracy, CzasNormy, grupyProduktowe.ToArray(), SumaWE + SumaRW < 150 ? (GodzinyPracyWgYNo == 0 ? 0 : WydajnoscNaPremie(Wydajnosc) / ((decimal)GodzinyPracyWgYNo / 60.0M) * (((decimal)GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS)) / 60.0M)) + BledowNaPremie(Bledy, (GodzinyPracyWgYNo == 0 ? 0 : WydajnoscNaPremie(Wydajnosc) / ((decimal)GodzinyPracyWgYNo / 60.0M) * (((decimal)GodzinyPracyWgYNo - (Przerwy1 + nauka1 + Przerwy2 + Przerwy3 + Przerwy4 + OdchylenieWartoscABS)) / 60.0M))) + (Przerwy1 + nauka1) / 60.0M * 1M + Przerwy2 / 60.0M * 2M + Przerwy3 / 60.0M * 3M - (SumaWE + SumaRW > 10 ? (SumaWE + SumaRW - 10) : 0) : 0, Przerwy2, Przerwy3));
                }
            }

            // Clearing the columns before rebinding makes the grid generate columns from the new
            // table. BeginUpdate/EndUpdate hold off repainting until formatting is done.
            adGridScheme1.GridControl.BeginUpdate();
            adGridScheme1.GridView.Columns.Clear();
            adGridScheme1.GridControl.DataSource = null;
            adGridScheme1.GridControl.DataSource = dt;
            // Column 0 holds the Pracownik object and is hidden unless service mode is on.
            if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
            adGridScheme1.WylaczFiltry(new int[] { 2 }, new adFiltr[] { adGridScheme1.Filtr3 });

            // These indexes refer to the dt column order above: 21–26 time strings, 27 percentage,
            // 30 error count, and the remaining bonus columns as currency.
            adGridScheme1.UstawTypCzasuHHmm(new int[] { 21, 22, 23, 24, 25, 26 });
            adGridScheme1.UstawTypProcent(new int[] { 27 });
            adGridScheme1.UstawTypInteger(new int[] { 30 });
            adGridScheme1.UstawTypWalutowy(new int[] { 28, 29, 31, 32, 33, 34, 35, 36 });
            adGridScheme1.GridControl.EndUpdate();
            #endregion

            // The quarterly grid is built only for "any" (0) or a quarter code (20–23). A single
            // month hides it.
            if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && ((int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc >= 20 || (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 0))
            {
                #region Sumy dla kwartalow

                // Gives the second layout row 40 percent of the height so the quarterly grid is
                // visible; the else branch collapses it to zero.
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[1].Height = 40;
                adGrupa5.Visible = true;

                DataTable dt2 = new DataTable();
                dt2.Columns.Add("Prac", typeof(Pracownik));
                dt2.Columns.Add("Kwartał", typeof(string));
                dt2.Columns.Add("Pracownik", typeof(string));

                dt2.Columns.Add("Nominalny czas pracy", typeof(string));
                dt2.Columns.Add("Czas nieproduktywny płatny", typeof(string));
                dt2.Columns.Add("Czas pauz płatnych 2", typeof(string));
                dt2.Columns.Add("Czas pauz płatnych 3", typeof(string));
                dt2.Columns.Add("Czas nieproduktywny niepłatny", typeof(string));
                dt2.Columns.Add("Czas produktywny", typeof(string));
                dt2.Columns.Add("Wydajność", typeof(decimal));
                dt2.Columns.Add("Premia kwartalna za pełen miesiąc", typeof(decimal));
                dt2.Columns.Add("Premia wydajnościowa", typeof(decimal));
                dt2.Columns.Add("Ilość obszarów pozamacierzystych pow. 50h", typeof(decimal));
                dt2.Columns.Add("Pko - dodatek za pracę w różnych obszarach", typeof(decimal));
                dt2.Columns.Add("Razem premia kwartalna", typeof(decimal));
                dt2.Columns.Add("Razem premia średniomiesięcznie", typeof(decimal));

                // "Any" produces all four quarters, and a quarter code produces just that one. The
                // summaries exist only for the months loaded above, so these match what was
                // computed.
                int[] kwartaly = new int[] { };
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 0) kwartaly = new int[] { 1, 2, 3, 4 };
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 20) kwartaly = new int[] { 1 };
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 21) kwartaly = new int[] { 2 };
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 22) kwartaly = new int[] { 3 };
                if (adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 23) kwartaly = new int[] { 4 };

                foreach (int kwartal in kwartaly)
                {
                    foreach (adBazaProdukcja.Encje.Pracownik pracownik in pra)
                    {
                        // The quarter's months are (k−1)·3+1 to (k−1)·3+3; quarter 2 gives 4, 5
                        // and 6. A month with no summary for this employee simply contributes
                        // nothing.
                        var gdzieAktualnyKwartal = sumyDlaKwartalow.Where(s => s.Item1 == (kwartal - 1) * 3 + 1 || s.Item1 == (kwartal - 1) * 3 + 2 || s.Item1 == (kwartal - 1) * 3 + 3).Where(s => s.Item2 == pracownik.Id).ToArray();

                        // Per-area time is summed over the quarter and divided by 3600 to give
                        // hours. An area counts toward the allowance only when it exceeds 50
                        // hours.
                        var gr = gdzieAktualnyKwartal.SelectMany(s => s.Item9).GroupBy(x => x.Item1).Select(o => new Tuple<int, decimal>(o.Key, o.Sum(c => c.Item2) / 3600));

                        // Quarterly efficiency is total norm seconds over total work seconds, not
                        // the average of the monthly ratios. It is 0 when no work was recorded.
                        decimal wyrplnosc = gdzieAktualnyKwartal.Sum(s => s.Item7) == 0 ? 0 :
                            gdzieAktualnyKwartal.Sum(s => s.Item8) / (gdzieAktualnyKwartal.Sum(s => s.Item7))
                        ;
                        // The quarterly efficiency bonus is scaled by (productive + paid
                        // non-productive) over nominal minutes. Each area over 50 h adds 50. The
                        // monthly average is (sum of monthly bonuses + quarterly total) / 3, and
                        // it is 0 when nominal time is 0, even if monthly bonuses exist.
                        dt2.Rows.Add(new object[]
                        {
                            pracownik,
                            kwartal + ". kwartał " + rok,
                            pracownik.ToString(),

                            (gdzieAktualnyKwartal.Sum(s => s.Item3) * 60.0M).HHmm(),
                            (gdzieAktualnyKwartal.Sum(s => s.Item4) * 60.0M).HHmm(),
                            (gdzieAktualnyKwartal.Sum(s => s.Item11) * 60.0M).HHmm(),
                            (gdzieAktualnyKwartal.Sum(s => s.Item12) * 60.0M).HHmm(),
                            (gdzieAktualnyKwartal.Sum(s => s.Item5) * 60.0M).HHmm(),
                            (gdzieAktualnyKwartal.Sum(s => s.Item6) * 60.0M).HHmm(),
                            wyrplnosc * 100,
                            WydajnoscKwartalnaNaPremie(wyrplnosc),
                            gdzieAktualnyKwartal.Sum(s => s.Item3) == 0 ? 0 : WydajnoscKwartalnaNaPremie(wyrplnosc) / gdzieAktualnyKwartal.Sum(s => s.Item3) * (gdzieAktualnyKwartal.Sum(s => s.Item6 + s.Item4)),
                            gr.Count(o => o.Item2 > 50),
                            gr.Count(o => o.Item2 > 50) * 50,
                            gdzieAktualnyKwartal.Sum(s => s.Item3) == 0 ? 0 : WydajnoscKwartalnaNaPremie(wyrplnosc) / gdzieAktualnyKwartal.Sum(s => s.Item3) * (gdzieAktualnyKwartal.Sum(s => s.Item6 + s.Item4))
                            + (gr.Count(o => o.Item2 > 50) * 50),
                            (gdzieAktualnyKwartal.Sum(s => s.Item3) == 0 ? 0 : (gdzieAktualnyKwartal.Sum(s => s.Item10) + WydajnoscKwartalnaNaPremie(wyrplnosc) / gdzieAktualnyKwartal.Sum(s => s.Item3) * (gdzieAktualnyKwartal.Sum(s => s.Item6 + s.Item4))
                            + (gr.Count(o => o.Item2 > 50) * 50))) / 3
                        });
                    }
                }

                // The same rebind pattern as the main grid: clear the columns, reset the data
                // source, then format by index inside Begin/EndUpdate.
                f_kwartaly.BeginUpdate();
                f_kwartalyView.Columns.Clear();
                f_kwartaly.DataSource = null;
                f_kwartaly.DataSource = dt2;

                // Hides the Pracownik object column and keeps it out of the column chooser, so
                // users cannot show it again.
                f_kwartalyView.Columns[0].Visible = false;
                f_kwartalyView.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                // Columns 3 to 8 already hold formatted time strings from HHmm, and each is
                // right-aligned like the numeric columns.
                f_kwartalyView.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[3].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_kwartalyView.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[4].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_kwartalyView.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[5].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[5].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartalyView.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[6].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[6].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_kwartalyView.Columns[7].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[7].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartalyView.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[8].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[8].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartalyView.Columns[9].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                // The efficiency value was multiplied by 100 when the row was built, so this
                // format appends the percent sign without scaling again.
                f_kwartalyView.Columns[9].DisplayFormat.FormatString = "{0:0.00} %";
                f_kwartalyView.Columns[9].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartalyView.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[10].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[10].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_kwartalyView.Columns[11].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[11].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[11].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartalyView.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[12].DisplayFormat.FormatString = "{0:0}";
                f_kwartalyView.Columns[12].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                f_kwartalyView.Columns[13].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[13].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[13].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartalyView.Columns[14].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[14].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[14].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartalyView.Columns[15].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_kwartalyView.Columns[15].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[15].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

                f_kwartaly.EndUpdate();
                #endregion
            }
            else
            {
                // A single month collapses the quarterly row to zero height and hides its group,
                // so old quarterly data from a previous load is not shown.
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel1.RowStyles[1].Height = 0;
                adGrupa5.Visible = false;
            }

            // Restores the layout captured before the main grid's columns were rebuilt.
            adGridScheme1.PrzywrocUklad();
        }
    }
}
