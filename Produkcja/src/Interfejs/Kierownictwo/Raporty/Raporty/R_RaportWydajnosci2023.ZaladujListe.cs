/*
 * Builds a monthly performance and bonus report each time the grid asks for a reload. On the first
 * call it fills the year, month/quarter and employee filters and three lookup tables. It then
 * reads the filters to choose the employees, the year and the months. For each month and employee
 * it adds up schedule, absence, pause, learning and block times from that month's production,
 * pause and element-list records. From these it computes performance as norm time over block time,
 * works out the bonus amounts, and adds one row to the monthly table. Each month's figures are
 * also kept in a list. When the month filter is "(dowolny)" or a quarter, that list is summed per
 * quarter into a second table, and the grid layout saved before the rebuild is restored at the
 * end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

using adKontrolki.GridScheme;

using adBazaProdukcja;
using adBazaProdukcja.Encje;

using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci2023 : UserControl
    {
        #region adGridScheme przekazywane eventy

        /// <summary>
        /// Handler for the grid scheme's reload request. It rebuilds both data tables on every
        /// call, but the filter options and lookup rows are set up only once, guarded by
        /// FiltryWczytane.
        /// </summary>
        public void adGridSchemeAdv1_ZaladujListe( object sender, EventArgs e )
        {
            // Everything in this block runs only on the first load. Running it again would add
            // duplicate filter options and duplicate rows to f_pw, f_pj and f_pkw. The employee
            // array pracownicy is also loaded only here, so later reloads reuse the same list.
            if ( !adGridScheme1.FiltryWczytane )
            {
                adGridScheme1.Filtr1.WartoscDefault = 2023;
                adGridScheme1.Filtr1.NapisDefault = "2023";
                // Offers the years 2023 to 2033 inclusive, which is 11 options, each with its year
                // as an int value.
                for ( int i = 2023 ; i <= 2033 ; i++ )
                    adGridScheme1.Filtr1.DodajOpcje( new FiltrOpcja( i.ToString(), i ), false );
                // Preselects the year taken from the database server's clock rather than the local
                // machine's.
                adGridScheme1.Filtr1.UstawWartoscEquals( Program.BazaProdukcji.CzasSerwera( false ).Year, true );

                // Value 0 stands for "(dowolny)". Below it, months use their numbers 1 to 12 and
                // quarters use 20 to 23. The month and quarter selection further down relies on
                // exactly these values.
                adGridScheme1.Filtr2.WartoscDefault = 0;
                adGridScheme1.Filtr2.NapisDefault = "(dowolny)";
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "styczeń", 1 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "luty", 2 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "marzec", 3 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "kwiecień", 4 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "maj", 5 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "czerwiec", 6 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "lipiec", 7 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "sierpień", 8 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "wrzesień", 9 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "październik", 10 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "listopad", 11 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "grudzień", 12 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "1. kwartał", 20 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "2. kwartał", 21 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "3. kwartał", 22 ), false );
                adGridScheme1.Filtr2.DodajOpcje( new FiltrOpcja( "4. kwartał", 23 ), false );
                // Preselects the current month, again read from the server clock.
                adGridScheme1.Filtr2.UstawWartoscEquals( Program.BazaProdukcji.CzasSerwera( false ).Month, true );

                // Fills the pracownicy field through buffor, and the employee filter is then built
                // from the same buffor.
                Program.BazaProdukcji.PobierzPracownikow( out pracownicy, null, false, null, buffor );
                Kontrolki.Inne.ZaladujFiltrPracownikow( adGridScheme1.Filtr3, -1, buffor );

                // Rows are added here only, inside the first-load block, so the table gets exactly
                // these ten rows once.
                f_pw.Rows.Add(0.9, 50);
                f_pw.Rows.Add(0.95, 100);
                f_pw.Rows.Add(1.00, 200);
                f_pw.Rows.Add(1.05, 300);
                f_pw.Rows.Add(1.10, 400);
                f_pw.Rows.Add(1.13, 460);
                f_pw.Rows.Add(1.15, 500);
                f_pw.Rows.Add(1.18, 560);
                f_pw.Rows.Add(1.20, 600);
                f_pw.Rows.Add(1.25, 800);

                // Five rows pairing an int with a text amount, also added once.
                f_pj.Rows.Add(0, "100zł");
                f_pj.Rows.Add(1, "75zł");
                f_pj.Rows.Add(2, "50zł");
                f_pj.Rows.Add(3, "25zł");
                f_pj.Rows.Add(4, "0zł");

                // Three rows added once, in the same way as f_pw.
                f_pkw.Rows.Add(1.15, 150);
                f_pkw.Rows.Add(1.20, 300);
                f_pkw.Rows.Add(1.25, 450);

                // Set last, after all options and rows exist, so later reloads skip the whole
                // block.
                adGridScheme1.FiltryWczytane = true;
            }

            Pracownik[] prac = null;
            // Filtr3 holds either an int selector or a Pracownik object. A null option, a null
            // value or an int value goes down the type branch. Any other value is treated as a
            // single chosen employee.
            if ( adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc is int )
            {
                // Resolves the selector: 0 keeps all employees, 1 keeps only active ones, and 2
                // keeps only inactive ones. A missing option counts as 0.
                int FiltrPracownikaTyp = ( adGridScheme1.Filtr3.WybranaOpcja == null || adGridScheme1.Filtr3.WybranaOpcja.Wartosc == null || !( adGridScheme1.Filtr3.WybranaOpcja.Wartosc is int ) ) ? 0 : (int)adGridScheme1.Filtr3.WybranaOpcja.Wartosc;
                if ( FiltrPracownikaTyp == 0 ) prac = pracownicy;
                if ( FiltrPracownikaTyp == 1 ) prac = pracownicy.Where(p => p.Aktywny).ToArray();
                if ( FiltrPracownikaTyp == 2 ) prac = pracownicy.Where(p => !p.Aktywny).ToArray();
            }
            else
                prac = pracownicy.Where(p => p.Id == ((Pracownik)adGridScheme1.Filtr3.WybranaOpcja.Wartosc).Id).ToArray();

            Tuple<int, string>[] obszary = null;
            // Loads every area as (id, name). Only the ids are used below, to split each
            // employee's block time per area.
            PracownikObszar.WczytajWszystkieObszary( out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry );

            decimal rozdzielczosc = Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji;

            // Saves the current grid layout before the columns are cleared and regenerated.
            // PrzywrocUklad at the end restores it.
            adGridScheme1.ZalpamietajUklad();

            // The order in which columns are added fixes their indexes, and the formatting calls
            // after binding refer to columns by index (21–26, 27, 28–36). Inserting or moving a
            // column here shifts all of those indexes. The values in Rows.Add are also matched by
            // position, not by these names.
            DataTable dat = new DataTable();
            dat.Columns.Add( "Prac", typeof( Pracownik ) );
            dat.Columns.Add("Miesiąc", typeof(string));
            dat.Columns.Add("Pracownik", typeof(string));
            dat.Columns.Add("GPP_min", typeof(decimal));
            dat.Columns.Add("GPN_min", typeof(decimal));
            dat.Columns.Add("GPW_min_Urlop", typeof(decimal));
            dat.Columns.Add("GPW_min_Inne", typeof(decimal));
            dat.Columns.Add("OdchylenieWynikajaceZAbsencji_min", typeof(decimal));
            dat.Columns.Add("CzasAbsencjiBezUrlopów_min", typeof(decimal));
            dat.Columns.Add("Przerwy1_min", typeof(decimal));
            dat.Columns.Add("Przerwy2_min", typeof(decimal));
            dat.Columns.Add("Przerwy3_min", typeof(decimal));
            dat.Columns.Add("PrzerwyNieplatne_min", typeof(decimal));
            dat.Columns.Add("Nauka_min", typeof(decimal));
            dat.Columns.Add("CzasPracy_min", typeof(decimal));
            dat.Columns.Add("CzasNormy_min", typeof(decimal));
            dat.Columns.Add("Wydajnosc", typeof(decimal));
            dat.Columns.Add("Bledow", typeof(decimal));
            dat.Columns.Add("SumaRW", typeof(decimal));
            dat.Columns.Add("SumaWE", typeof(decimal));
            dat.Columns.Add("SumaRW_WE", typeof(decimal));
            dat.Columns.Add("Nominalny czas pracy", typeof(string));
            dat.Columns.Add("Czas nieproduktywny płatny", typeof(string));
            dat.Columns.Add("Czas pauz płatnych 2", typeof(string));
            dat.Columns.Add("Czas pauz płatnych 3", typeof(string));
            dat.Columns.Add("Czas nieproduktywny niepłatny", typeof(string));
            dat.Columns.Add("Czas produktywny", typeof(string));
            dat.Columns.Add("Wydajność miesięczna", typeof(decimal));
            dat.Columns.Add("Premia miesięczna", typeof(decimal));
            dat.Columns.Add("Premia wydajnościowa", typeof(decimal));
            dat.Columns.Add("Ilość bł. j.", typeof(decimal));
            dat.Columns.Add("Korekta premii jakościowej", typeof(decimal));
            dat.Columns.Add("Dodatek pauzy pł. lub nauki", typeof(decimal));
            dat.Columns.Add("Dodatek pauzy pł. 2", typeof(decimal));
            dat.Columns.Add("Dodatek pauzy pł. 3", typeof(decimal));
            dat.Columns.Add("Strata na detalach zniszczonych - 10zł", typeof(decimal));
            dat.Columns.Add("Kwota premii mies.", typeof(decimal));

            // Month selection. It defaults to all twelve months, which is the case for "(dowolny)"
            // (value 0). A value from 1 to 12 narrows it to that one month. Values 20 to 23 pick
            // the three months of a quarter; for example 22 gives July to September.
            int[] miesiace = new int[] {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12};
            if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc != 0 && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc <= 12 ) miesiace = new int[] { (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc };
            if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 20 ) miesiace = new int[] {1, 2, 3};
            if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 21 ) miesiace = new int[] {4, 5, 6};
            if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 22 ) miesiace = new int[] {7, 8, 9};
            if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 23 ) miesiace = new int[] {10, 11, 12};
            // Fallback year used only when Filtr1 has no selected option or a null value.
            int rok = 2014;
            if ( adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null ) rok = (int)adGridScheme1.Filtr1.WybranaOpcja.Wartosc;

            // Per-month, per-employee figures kept for the quarterly summary. Item1 is the month
            // and Item2 the employee Id. Item3 is nominal minutes, Item4 paid pause plus learning
            // minutes, Item5 unpaid minutes and Item6 productive minutes. Item7 is block seconds,
            // Item8 norm time and Item9 block seconds per area. Item10 is the monthly bonus
            // amount, and Item11 and Item12 are the second and third pause-group minutes.
            List<Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[], decimal, decimal, decimal>> store = new List<Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[], decimal, decimal, decimal>>();

            // Both settings are semicolon-separated lists of integers, converted with NaInt. They
            // are passed as the exclusion lists to the first two PobierzGodzinyPracyBezAbsencji
            // calls. The third call passes an empty list instead.
            int[] ag1 = Ustawienia.Handler.ParametryKadr.AbesncjeGrupa1.Split(';').ToArray().Select(x => x.NaInt()).ToArray();
            int[] ag2 = Ustawienia.Handler.ParametryKadr.AbesncjeGrupa2.Split(';').ToArray().Select(x => x.NaInt()).ToArray();

            // Declared outside both loops and passed by ref, so each call receives the flags and
            // times left by the previous call. That previous call may have been for another day or
            // another employee.
            bool odczytano1 = false, odczytano2 = false, odczytano3 = false;
            DateTime dOd1 = default( DateTime ), dDo1 = default( DateTime );
            DateTime dOd2 = default( DateTime ), dDo2 = default( DateTime );
            DateTime dOd3 = default( DateTime ), dDo3 = default( DateTime );
            foreach ( int m in miesiace )
            {
                // od is the first day of the month at midnight and _do the last day of it. For
                // February 2024 that gives 1 Feb to 29 Feb.
                DateTime od = new DateTime( rok, m, 1 );
                DateTime _do = od.AddMonths(1).AddDays(-1);

                adBazaProdukcja.Encje.Produkcja[] prod;
                // The upper bound is moved one day past _do, because _do is midnight at the start
                // of the last day. Records from later that day would otherwise fall after the
                // bound.
                adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji( out prod, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, od, _do.AddDays(1), buffor );

                Przerwa[] prze;
                Przerwa.Wczytaj_WgIdPracownikaDataOdDo( out prze, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, od, _do.AddDays(1), buffor );

                WykazElementow[] wyk;
                // Element lists are read for the whole month by its first day, not by a range.
                WykazElementow.WczytajWykazyMiesiaca( out wyk, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, od.Date, buffor );

                // Preloads into buffor the allocations, and then the norms of those allocations,
                // for this month's production. The per-employee loop reads p.Przydzial and its
                // norm many times. The norm load uses p.Przydzial, so it must come after the
                // allocation load.
                buffor.ZaladujPrzydzialy( prod.Select(p => p.Przydzial_Id).ToArray() );
                buffor.ZaladujNormyProdukcji( prod.Select(p => p.Przydzial.NormaProdukcji_Id).ToArray() );

                // Minutes subtracted once for every day on which one of the schedule calls below
                // returns true.
                int zmniejszenieWymiaruGodzin = Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin;
                foreach ( Pracownik pra in prac )
                {
                    int czasPracy, golgPoza, golgNominalne, golgWypadkowy, golgInne;
                    czasPracy = golgPoza = golgNominalne = golgWypadkowy = golgInne = 0;

                    // Walks every calendar day from od to _do inclusive and accumulates four
                    // schedule totals in minutes, plus golgInne. Each total follows the same rule:
                    // when the call returns true, add the interval length if odczytano is set, and
                    // subtract the reduction whether or not it is set. For example, a 06:00–14:00
                    // day with a reduction of 15 adds 480 − 15 = 465.
                    DateTime d = od;
                    do
                    {
                        // golgPoza is the schedule after excluding the first absence group.
                        if ( pra.PobierzGodzinyPracyBezAbsencji( ref odczytano1, ref dOd1, ref dDo1, d.Date, ag1 ) )
                        {
                            if ( odczytano1 )
                                golgPoza += (int)( dDo1 - dOd1 ).TotalMinutes;
                            golgPoza -= zmniejszenieWymiaruGodzin;
                        }
                        // golgWypadkowy is the schedule after excluding the second absence group.
                        if ( pra.PobierzGodzinyPracyBezAbsencji( ref odczytano2, ref dOd2, ref dDo2, d.Date, ag2 ) )
                        {
                            if ( odczytano2 )
                                golgWypadkowy += (int)( dDo2 - dOd2 ).TotalMinutes;
                            golgWypadkowy -= zmniejszenieWymiaruGodzin;
                        }
                        // golgNominalne is the schedule with nothing excluded. It is used as the
                        // nominal time everywhere below.
                        if ( pra.PobierzGodzinyPracyBezAbsencji( ref odczytano3, ref dOd3, ref dDo3, d.Date, new int[0] ) )
                        {
                            if ( odczytano3 )
                                golgNominalne += (int)( dDo3 - dOd3 ).TotalMinutes;
                            golgNominalne -= zmniejszenieWymiaruGodzin;
                        }
                        DateTime dOd, dDo;
                        bool odczytano;
                        // czasPracy comes from PobierzGodzinyPracy, which uses out parameters, so
                        // it carries nothing over from earlier days.
                        if ( pra.PobierzGodzinyPracy( out odczytano, out dOd, out dDo, d.Date ) )
                        {
                            if ( odczytano )
                                czasPracy += (int)( dDo - dOd ).TotalMinutes;
                            czasPracy -= zmniejszenieWymiaruGodzin;
                        }
                        // Adds the day's nominal interval to golgInne when the unfiltered call
                        // found hours but the second-group call did not. These are the day's
                        // odczytano3 and odczytano2 values left after the calls above.
                        if ( odczytano3 && !odczytano2 )
                        {
                            golgInne += (int)( dDo3 - dOd3 ).TotalMinutes;
                            golgInne -= zmniejszenieWymiaruGodzin;
                        }

                        d = d.AddDays(1);
                    }
                    while ( d <= _do );

                    // Deviation in minutes between golgPoza and czasPracy. It is subtracted from
                    // nominal time when productive time is computed.
                    int odch = golgPoza - czasPracy;

                    // Pause minutes for this employee are summed per group name, compared after
                    // Trim: "Płatna", "Płatna II", "Płatna III" and "Nie płatna". Each sum is
                    // truncated to whole minutes only after adding up.
                    int przerwy1 = (int)prze.Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Płatna").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    int przerwy2 = (int)prze.Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Płatna II").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    int przerwy3 = (int)prze.Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Płatna III").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    int przerwyNieplatne = (int)prze.Where(p => p.Pracownik_Id == pra.Id && p.Wymówka.Grupa.Trim() == "Nie płatna").Sum(p => (p.DataDo - p.DataOd).TotalMinutes);
                    // Learning time is the total block minutes of this employee's production whose
                    // allocation carries the learning flag.
                    decimal naukaWbloczkach = (int)prod.Where(p => p.Pracownik_Id == pra.Id && p.Przydzial.FlagaWlasna_Id == Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka ).Select(p => p.Przydzial.Bloczki).Where(l => l.Count > 0).SelectMany(l => l).Sum(b => ( b.Data_Do - b.Data_Od ).TotalMinutes);

                    // Actual block time, in seconds, covers only allocations that have a norm and
                    // are flagged neither as learning nor as unnormed. The next line totals norm
                    // time over the same set of records. It counts good and damaged pieces
                    // together and uses the configured norm resolution and the machine state at
                    // start.
                    int sumaMasBloczkow = (int)prod.Where(p => p.Pracownik_Id == pra.Id && p.Przydzial.NormaProdukcji != null && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaDoNienormowanych).Select(p => p.Przydzial.Bloczki).Where(l => l.Count > 0).SelectMany(l => l).Sum(b => ( b.Data_Do - b.Data_Od ).TotalSeconds );
                    int sumaCzasuNorma = prod.Where(p => p.Pracownik_Id == pra.Id && p.Przydzial.NormaProdukcji != null && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaDoNienormowanych).Sum(p => p.Przydzial.CzasSekundyWgNormy( p.Ilosc + p.IloscUszkodzonych, rozdzielczosc, p.Przydzial.StanMaszynyPrzyStarcie ));
                    // Performance is the ratio of norm time to block time, and 0 when there is no
                    // block time. For example, 27 000 over 30 000 gives 0.9, which is stored as 90
                    // in the percent column.
                    decimal wydajnosc = ( sumaMasBloczkow == 0 ? 0 : sumaCzasuNorma / (decimal)sumaMasBloczkow	);
                    decimal bledy = wyk.Where(w => w.Pracownik_Id == pra.Id).Sum(w => w.BledowJakosciowych);
                    // Net value of the rejects document on production records plus net value of
                    // the document on element lists. This combined sum drives the loss deduction
                    // and the cut-off at 150 below.
                    decimal sumaRW = prod.Where(p => p.Pracownik_Id == pra.Id && p.DokumentGTRWOdrzuty != null).Sum(p => p.DokumentGTRWOdrzuty.WartNetto);
                    decimal sumaWE = wyk.Where(w => w.Pracownik_Id == pra.Id && w.DokumentGT != null).Sum(w => w.DokumentGT.WartNetto);
                    decimal sumaRW_WE = sumaRW + sumaWE;
                    // Values are positional. Columns 3 to 8 receive czasPracy, golgNominalne,
                    // golgPoza, golgWypadkowy, odch and golgInne in that order. sumaMasBloczkow/60
                    // and sumaCzasuNorma/60 are integer divisions, so part minutes are dropped.
                    // Productive time is nominal minus paid pauses, learning, the second and third
                    // pause groups, unpaid pauses and odch. The performance bonus
                    // WydajnoscNaPremie is prorated by productive hours over nominal hours: 400
                    // with 140 of 160 hours gives 350. The allowances are pause hours multiplied
                    // by 1, 2 and 3. The loss is the part of sumaRW_WE above 10, so 35 gives 25.
                    // The final amount is 0 once sumaRW_WE reaches 150. Otherwise it is the
                    // prorated bonus plus the BledowNaPremie correction plus the allowances minus
                    // the loss.
                    dat.Rows.Add(pra, NazwaMiesiaca(m) + " " + rok, pra.ToString(), czasPracy, golgNominalne, golgPoza, golgWypadkowy, odch, golgInne, przerwy1, przerwy2, przerwy3, przerwyNieplatne, naukaWbloczkach, sumaMasBloczkow / 60, sumaCzasuNorma / 60, wydajnosc, bledy, sumaRW, sumaWE, sumaRW_WE,
                        ( (decimal)golgNominalne * 60.0m ).HHmm(),
                        ( ( (decimal)przerwy1 + naukaWbloczkach ) * 60.0m ).HHmm(),
                        ( (decimal)przerwy2 * 60.0m ).HHmm(),
                        ( (decimal)przerwy3 * 60.0m ).HHmm(),
                        ( (decimal)( przerwyNieplatne + golgInne ) * 60.0m ).HHmm(),
                        ( ( (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ) ) * 60.0m ).HHmm(),
                        wydajnosc * 100,
                        WydajnoscNaPremie(wydajnosc),
                        ( golgNominalne == 0 ? 0 : WydajnoscNaPremie(wydajnosc) / ( (decimal)golgNominalne / 60.0m ) * ( ( (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ) ) / 60.0m ) ),
                        bledy,
                        BledowNaPremie(bledy, ( golgNominalne == 0 ? 0 : WydajnoscNaPremie(wydajnosc) / ( (decimal)golgNominalne / 60.0m ) * ( ( (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ) ) / 60.0m ) ) ),
                        ( ( przerwy1 + naukaWbloczkach ) / 60.0m ) * 1,
                        ( przerwy2 / 60.0m ) * 2,
                        ( przerwy3 / 60.0m ) * 3,
                        ( sumaRW_WE <= 10 ? 0 : ( sumaRW_WE - 10 ) ),
                        ( sumaRW_WE >= 150 ? 0 : ( golgNominalne == 0 ? 0 : WydajnoscNaPremie(wydajnosc) / ( (decimal)golgNominalne / 60.0m ) * ( ( (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ) ) / 60.0m ) ) + BledowNaPremie(bledy, ( golgNominalne == 0 ? 0 : WydajnoscNaPremie(wydajnosc) / ( (decimal)golgNominalne / 60.0m ) * ( ( (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ) ) / 60.0m ) ) ) + ((decimal)przerwy1 + naukaWbloczkach ) / 60.0m * 1 + (decimal)przerwy2 / 60.0m * 2 + (decimal)przerwy3 / 60.0m * 3 - ( sumaRW_WE <= 10 ? 0 : ( sumaRW_WE - 10 ) ) )
                    );

                    // For each area, the employee's block seconds on products that have exactly
                    // one feature with that area id. The area must not be among the employee's
                    // recommended areas on the finalization date, and the same norm and flag
                    // filters as sumaMasBloczkow apply. Areas with no matching time still get an
                    // entry with 0.
                    List<Tuple<int, decimal>> mapOb = new List<Tuple<int,decimal>>();

                    foreach ( int ob in obszary.Select(o => o.Item1) )
                    {
                        decimal masBloczkow = (decimal)prod.Where(p => p.Pracownik_Id == pra.Id && p.TowarGT != null && ( p.TowarGT.Cechy.Count(c => c.CechaTowaru_Id == ob) == 1 && pra.ObszaryNaDzien( p.DataFinalizacji, RodzajObszaru.Zalecany ).Count(c => c.CechaTowaru_Id == ob) == 0 && p.Przydzial.NormaProdukcji != null && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka && p.Przydzial.FlagaWlasna_Id != Produkcja.IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaDoNienormowanych ) ).Select(p => p.Przydzial.Bloczki).Where(l => l.Count > 0).SelectMany(l => l).Sum(b => ( b.Data_Do - b.Data_Od).TotalSeconds );
                        mapOb.Add(new Tuple<int, decimal>(ob, masBloczkow));
                    }

                    // Stores the same month's figures unrounded, with block and norm time still in
                    // seconds, so the quarterly ratio uses exact totals. Item10 repeats the
                    // monthly bonus expression from the row above. That expression has to be kept
                    // in step in both places.
                    store.Add(new Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[], decimal, decimal, decimal>(m, pra.Id, golgNominalne, (decimal)przerwy1 + naukaWbloczkach, (decimal)( przerwyNieplatne + golgInne ), (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ), sumaMasBloczkow, sumaCzasuNorma, mapOb.ToArray(), ( sumaRW_WE >= 150 ? 0 : ( golgNominalne == 0 ? 0 : WydajnoscNaPremie(wydajnosc) / ( (decimal)golgNominalne / 60.0m ) * ( ( (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ) ) / 60.0m ) ) + BledowNaPremie(bledy, ( golgNominalne == 0 ? 0 : WydajnoscNaPremie(wydajnosc) / ( (decimal)golgNominalne / 60.0m ) * ( ( (decimal)golgNominalne - ( (decimal)przerwy1 + naukaWbloczkach + (decimal)przerwy2 + (decimal)przerwy3 + (decimal)przerwyNieplatne + (decimal)odch ) ) / 60.0m ) ) ) + ((decimal)przerwy1 + naukaWbloczkach ) / 60.0m * 1 + (decimal)przerwy2 / 60.0m * 2 + (decimal)przerwy3 / 60.0m * 3 - ( sumaRW_WE <= 10 ? 0 : ( sumaRW_WE - 10 ) ) ), (decimal)przerwy2, (decimal)przerwy3 ));
                }
            }

            // Batches the rebind. Clearing the columns and nulling DataSource before setting the
            // new table makes the grid regenerate its columns from dat, so the index-based
            // formatting below lines up with dat's column order.
            adGridScheme1.GridControl.BeginUpdate();
            adGridScheme1.GridView.Columns.Clear();
            adGridScheme1.GridControl.DataSource = null;
            adGridScheme1.GridControl.DataSource = dat;

            // Column 0 holds the Pracownik object and stays visible only in service mode.
            if ( !Ustawienia.Handler.TrybSerwisowy ) adGridScheme1.UkryjCalkowicieKolumny( 0 );
            adGridScheme1.WylaczFiltry( new int[] { 2 }, new adFiltr[] { adGridScheme1.Filtr3 } );
            // Indexes follow dat's column order: 21 to 26 are the formatted time strings, 27 the
            // monthly performance, 30 the error count, and the rest the money amounts.
            adGridScheme1.UstawTypCzasuHHmm( 21, 22, 23, 24, 25, 26 );
            adGridScheme1.UstawTypProcent( 27 );
            adGridScheme1.UstawTypInteger( 30 );
            adGridScheme1.UstawTypWalutowy( 28, 29, 31, 32, 33, 34, 35, 36 );
            adGridScheme1.GridControl.EndUpdate();

            // The quarterly panel is shown only for "(dowolny)" (0) or a quarter (20 and above).
            // For a single month it is collapsed in the else branch.
            if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && ( (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc >= 20 || (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 0 ) )
            {
                // Gives the quarterly grid's row 40 percent of the panel height. The else branch
                // sets it to zero absolute height.
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutPanel1.RowStyles[1].Height = 40;
                adGrupa5.Visible = true;

                DataTable kwartaly = new DataTable();
                kwartaly.Columns.Add( "Prac", typeof( Pracownik ) );
                kwartaly.Columns.Add("Kwartał", typeof(string));
                kwartaly.Columns.Add("Pracownik", typeof(string));
                kwartaly.Columns.Add("Nominalny czas pracy", typeof(string));
                kwartaly.Columns.Add("Czas nieproduktywny płatny", typeof(string));
                kwartaly.Columns.Add("Czas pauz płatnych 2", typeof(string));
                kwartaly.Columns.Add("Czas pauz płatnych 3", typeof(string));
                kwartaly.Columns.Add("Czas nieproduktywny niepłatny", typeof(string));
                kwartaly.Columns.Add("Czas produktywny", typeof(string));
                kwartaly.Columns.Add("Wydajność", typeof(decimal));
                kwartaly.Columns.Add("Premia kwartalna za pełen miesiąc", typeof(decimal));
                kwartaly.Columns.Add("Premia wydajnościowa", typeof(decimal));
                kwartaly.Columns.Add("Ilość obszarów pozamacierzystych pow. 50h", typeof(decimal));
                kwartaly.Columns.Add("Pko - dodatek za pracę w różnych obszarach", typeof(decimal));
                kwartaly.Columns.Add("Razem premia kwartalna", typeof(decimal));
                kwartaly.Columns.Add("Razem premia średniomiesięcznie", typeof(decimal));

                // Quarters to summarise: all four for "(dowolny)", otherwise just the chosen one.
                // With value 0 every month was computed above, so all quarters have data in store.
                int[] kw = new int[] {};
                if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 0 ) kw = new int[] {1, 2, 3, 4};
                if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 20 ) kw = new int[] {1};
                if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 21 ) kw = new int[] {2};
                if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 22 ) kw = new int[] {3};
                if ( adGridScheme1.Filtr2.WybranaOpcja != null && adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null && (int)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 23 ) kw = new int[] {4};

                foreach ( int kwartal in kw )
                {
                    foreach ( Pracownik pra in prac )
                    {
                        // Picks this employee's stored months of the quarter, (kwartal−1)·3+1 to
                        // +3. Quarter 2 gives months 4, 5 and 6, and a month missing from store
                        // simply contributes nothing.
                        Tuple2<int, int, decimal, decimal, decimal, decimal, decimal, decimal, Tuple<int, decimal>[], decimal, decimal, decimal>[] pm = store
                            .Where(s => s.Item1 == ( kwartal - 1 ) * 3 + 1 || s.Item1 == ( kwartal - 1 ) * 3 + 2 || s.Item1 == ( kwartal - 1 ) * 3 + 3 )
                            .Where(s => s.Item2 == pra.Id).ToArray();

                        // Sums each area's block seconds across the quarter's months and divides
                        // by 3600 to get hours per area.
                        IEnumerable<Tuple<int, decimal>> czasy = pm.SelectMany(s => s.Item9).GroupBy(x => x.Item1).Select(o => new Tuple<int, decimal>(o.Key, o.Sum(c => c.Item2) / 3600));

                        // Quarterly performance is the total norm time divided by the total block
                        // time. This weights months by their block time and is not an average of
                        // the monthly ratios.
                        decimal wydajnosc = pm.Sum(s => s.Item7) == 0 ? 0 : pm.Sum(s => s.Item8) / pm.Sum(s => s.Item7);
                        // The quarterly bonus is prorated by paid non-productive plus productive
                        // minutes (Item4 + Item6) over nominal minutes. Each area over 50 hours
                        // adds 50; for example, three such areas add 150. The quarterly total is
                        // the bonus plus that area allowance. The monthly average also adds the
                        // stored monthly bonuses (Item10) and divides by 3. Both totals are 0 when
                        // the nominal sum is 0, including the area allowance.
                        kwartaly.Rows.Add(pra, kwartal + ". kwartał " + rok, pra.ToString(),
                            ( pm.Sum(s => s.Item3) * 60.0m ).HHmm(),
                            ( pm.Sum(s => s.Item4) * 60.0m ).HHmm(),
                            ( pm.Sum(s => s.Item11) * 60.0m ).HHmm(),
                            ( pm.Sum(s => s.Item12) * 60.0m ).HHmm(),
                            ( pm.Sum(s => s.Item5) * 60.0m ).HHmm(),
                            ( pm.Sum(s => s.Item6) * 60.0m ).HHmm(),
                            wydajnosc * 100,
                            WydajnoscKwartalnaNaPremie(wydajnosc),
                            pm.Sum(s => s.Item3) == 0 ? 0 : WydajnoscKwartalnaNaPremie(wydajnosc) / pm.Sum(s => s.Item3) * pm.Sum(s => s.Item6 + s.Item4),
                            czasy.Count(o => o.Item2 > 50),
                            czasy.Count(o => o.Item2 > 50) * 50,
                            pm.Sum(s => s.Item3) == 0 ? 0 : WydajnoscKwartalnaNaPremie(wydajnosc) / pm.Sum(s => s.Item3) * pm.Sum(s => s.Item6 + s.Item4) + czasy.Count(o => o.Item2 > 50) * 50,
                            pm.Sum(s => s.Item3) == 0 ? 0 : ( pm.Sum(s => s.Item10) + WydajnoscKwartalnaNaPremie(wydajnosc) / pm.Sum(s => s.Item3) * pm.Sum(s => s.Item6 + s.Item4) + czasy.Count(o => o.Item2 > 50) * 50 ) / 3
                            );
                    }
                }

                // Same rebind pattern as the main grid, so the generated columns match kwartaly's
                // column order used by the indexes below.
                f_kwartaly.BeginUpdate();
                f_kwartalyView.Columns.Clear();
                f_kwartaly.DataSource = null;
                f_kwartaly.DataSource = kwartaly;

                // Column 0 is the Pracownik object. It is hidden and also kept out of the column
                // customization form.
                f_kwartalyView.Columns[0].Visible = false;
                f_kwartalyView.Columns[0].OptionsColumn.ShowInCustomizationForm = false;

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

                f_kwartalyView.Columns[7].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[7].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[7].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[8].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[8].DisplayFormat.FormatString = "HH:mm";
                f_kwartalyView.Columns[8].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                // Column 9 holds performance already multiplied by 100, so the format only appends
                // the percent sign.
                f_kwartalyView.Columns[9].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[9].DisplayFormat.FormatString = "{0:0.00} %";
                f_kwartalyView.Columns[9].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                f_kwartalyView.Columns[10].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[10].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[10].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[11].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[11].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[11].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                // Column 12 is the count of areas over 50 hours, shown without decimals.
                f_kwartalyView.Columns[12].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[12].DisplayFormat.FormatString = "{0:0}";
                f_kwartalyView.Columns[12].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                f_kwartalyView.Columns[13].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[13].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[13].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[14].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[14].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[14].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                f_kwartalyView.Columns[15].DisplayFormat.FormatType = FormatType.Custom;
                f_kwartalyView.Columns[15].DisplayFormat.FormatString = "{0:# ##0.00} zł";
                f_kwartalyView.Columns[15].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                f_kwartaly.EndUpdate();

            }
            else
            {
                // No quarterly data for a single month, so the row is collapsed to zero height and
                // the group hidden. The previous kwartaly binding is left in place.
                tableLayoutPanel1.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel1.RowStyles[1].Height = 0;
                adGrupa5.Visible = false;
            }

            // Restores the layout saved before the rebuild, after both grids have been rebound.
            adGridScheme1.PrzywrocUklad();
        }

        #endregion
    }
}
