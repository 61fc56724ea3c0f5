/*
 * Rebuilds the two grids of norm-based production tasks for the chosen employee or group and
 * period. OdswiezNormowane loads production results and all areas, then preloads the related
 * assignments, order items, goods and norms into buffor. It keeps only results that have a
 * production norm and splits them into non-piecework and piecework rows. Each row compares the
 * time worked with the time the norm allows for the quantity made, and the totals go into the sum_
 * fields. Each DataTable is then bound to its grid, whose columns are formatted and given
 * summaries by index, and each group caption shows its row count.
 */
#pragma warning disable 67, 108, 114, 472, 612, 618, 649
namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty

{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using adWspolne;
    #nullable disable
    public partial class R_ZestawienieCzasuPracyPracownika : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// When either load call returns false, nothing below runs, so the grids, captions and sum_
        /// fields keep their values from the previous refresh.
        /// </summary>
        public void OdswiezNormowane()
        {
            // Both tables share the same sixteen columns in the same order. The grid setup below
            // addresses columns by position: 0 is the hidden entity, 1 the flag, 2 and 3 the
            // dates, 6, 8 and 10 the quantities and mass, 7, 11 and 13 the time texts and 12 the
            // percentage. Adding or reordering a column shifts every index used there.
            System.Data.DataTable tabNormowane = new System.Data.DataTable();
            // Holds the Produkcja entity itself, so a grid row can be traced back to its source
            // result; the grid hides this column.
            tabNormowane.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
            tabNormowane.Columns.Add("FW", typeof(string));
            tabNormowane.Columns.Add("Data rozpoczęcia", typeof(System.DateTime));
            tabNormowane.Columns.Add("Data zakończenia", typeof(System.DateTime));
            tabNormowane.Columns.Add("Zlecenie", typeof(string));
            tabNormowane.Columns.Add("Przydział", typeof(string));
            tabNormowane.Columns.Add("Ilość zlecona", typeof(decimal));
            // The time columns hold strings produced by HHmmss, so the grid cannot sum them and
            // they get Custom summaries instead.
            tabNormowane.Columns.Add("Czas trwania", typeof(string));
            tabNormowane.Columns.Add("Ilość wykonana", typeof(decimal));
            tabNormowane.Columns.Add("Jm", typeof(string));
            tabNormowane.Columns.Add("Masa wykonana", typeof(decimal));
            tabNormowane.Columns.Add("Czas wg. normy", typeof(string));
            tabNormowane.Columns.Add("Wynik normy", typeof(decimal));
            tabNormowane.Columns.Add("Suma godzin na premię", typeof(string));
            tabNormowane.Columns.Add("Uwagi pracownika", typeof(string));
            tabNormowane.Columns.Add("Obszary", typeof(string));
            // Same layout as tabNormowane, filled only with rows from piecework assignments.
            System.Data.DataTable tabAkordowe = new System.Data.DataTable();
            tabAkordowe.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
            tabAkordowe.Columns.Add("FW", typeof(string));
            tabAkordowe.Columns.Add("Data rozpoczęcia", typeof(System.DateTime));
            tabAkordowe.Columns.Add("Data zakończenia", typeof(System.DateTime));
            tabAkordowe.Columns.Add("Zlecenie", typeof(string));
            tabAkordowe.Columns.Add("Przydział", typeof(string));
            tabAkordowe.Columns.Add("Ilość zlecona", typeof(decimal));
            tabAkordowe.Columns.Add("Czas trwania", typeof(string));
            tabAkordowe.Columns.Add("Ilość wykonana", typeof(decimal));
            tabAkordowe.Columns.Add("Jm", typeof(string));
            tabAkordowe.Columns.Add("Masa wykonana", typeof(decimal));
            tabAkordowe.Columns.Add("Czas wg. normy", typeof(string));
            tabAkordowe.Columns.Add("Wynik normy", typeof(decimal));
            tabAkordowe.Columns.Add("Suma godzin na premię", typeof(string));
            tabAkordowe.Columns.Add("Uwagi pracownika", typeof(string));
            tabAkordowe.Columns.Add("Obszary", typeof(string));
            // The employee selector holds either a Pracownik or an int. An int selects a group and
            // leaves wybranyPracownik null, so no single employee is filtered by id.
            adBazaProdukcja.Encje.Pracownik wybranyPracownik = ((f_pracownik.WybranaOpcja == null || f_pracownik.WybranaOpcja.Wartosc == null || f_pracownik.WybranaOpcja.Wartosc is int) ? null : ((adBazaProdukcja.Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc));
            adBazaProdukcja.Encje.Produkcja[] produkcje;
            Tuple<int, string>[] obszary;
            // Group code from the selector, 0 when an employee or nothing is chosen. In the pallet
            // rows, 1 skips employees whose Aktywny flag is false and 2 skips employees whose flag
            // is true.
            int grupa = ((f_pracownik.WybranaOpcja == null || f_pracownik.WybranaOpcja.Wartosc == null || !(f_pracownik.WybranaOpcja.Wartosc is int)) ? 0 : (int)f_pracownik.WybranaOpcja.Wartosc);
            // Both loads must succeed. The loader receives the selected employee, the group, the
            // period and buffor; the two trailing false flags are passed as they stand.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgPracownikaKontrahentZPzOkresu(out produkcje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, wybranyPracownik, grupa, null, f_okres, buffor, false, false) && adBazaProdukcja.Encje.PracownikObszar.WczytajWszystkieObszary(out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                // Preloads related records for all results in batches, before the loop reads them
                // through buffor and the entity properties. The later selectors read p.Przydzial,
                // so the assignments are loaded first.
                buffor.ZaladujPrzydzialy(produkcje.Select((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(produkcje.Select((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujTowaryGT(produkcje.Select((adBazaProdukcja.Encje.Produkcja p) => p.Id_tw).ToArray());
                buffor.ZaladujNormyProdukcji(produkcje.Select((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial.NormaProdukcji_Id).ToArray());
                // Rows are added in this order, earliest finalization first, which gives both
                // grids their initial row order.
                produkcje = produkcje.OrderBy((adBazaProdukcja.Encje.Produkcja p) => p.DataFinalizacji).ToArray();
                // Running totals in seconds: czasPracy and czasNormy for non-piecework rows, the
                // Akord pair for piecework rows. The two counters count the rows added to each
                // table.
                decimal czasPracy = default(decimal);
                decimal czasNormy = default(decimal);
                decimal czasPracyAkord = default(decimal);
                decimal czasNormyAkord = default(decimal);
                int liczbaNormowanych = 0;
                int liczbaAkordowych = 0;
                // Results whose assignment has no production norm are dropped here and appear in
                // neither table nor in any total.
                adBazaProdukcja.Encje.Produkcja[] normowane = produkcje.Where((adBazaProdukcja.Encje.Produkcja p) => p.Przydzial.NormaProdukcji != null).ToArray();
                for (int i = 0; i < normowane.Length; i++)
                {
                    adBazaProdukcja.Encje.Produkcja pro = normowane[i];
                    // Non-piecework rows measure work time as the sum of the assignment's blocks;
                    // the piecework branch measures it from the assignment start to finalization.
                    if (!pro.Przydzial.Akordowy)
                    {
                        // With pallet-based correction and at least one pallet, one row is
                        // produced for each pallet and employee. Otherwise the whole result
                        // becomes a single row.
                        if ((pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv) && pro.Palety.Count > 0)
                        {
                            using (System.Collections.Generic.List<adBazaProdukcja.Encje.Paleta>.Enumerator enumeratorPalet = pro.Palety.GetEnumerator())
                            {
                                while (enumeratorPalet.MoveNext())
                                {
                                    adBazaProdukcja.Encje.Paleta pal = enumeratorPalet.Current;
                                    // Distinct employee ids on this pallet's positions, limited to
                                    // the selected employee when there is one. Positions for ids
                                    // 5, 5 and 7 give one row for 5 and one for 7.
                                    foreach (int id_pra in (from s in pal.PozycjePalety.Select((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id)
                                                            where wybranyPracownik == null || wybranyPracownik.Id == s
                                                            select s).Distinct())
                                    {
                                        // buffor.GetPracownik is called for an id only when a
                                        // group filter is active.
                                        if (grupa == 1 && !buffor.GetPracownik(id_pra).Aktywny)
                                        {
                                            continue;
                                        }
                                        if (grupa == 2 && buffor.GetPracownik(id_pra).Aktywny)
                                        {
                                            continue;
                                        }
                                        // The employee's quantity is the sum of their positions on
                                        // this pallet; positions of 10 and 6 give 16.
                                        decimal iloscPracownika = pal.PozycjePalety.Where<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id == id_pra).Sum<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Ilosc);
                                        // Seconds across all blocks of the assignment. The value
                                        // depends on neither the pallet nor the employee, and it
                                        // is added to czasPracy once per row.
                                        decimal czasBloczkow = (decimal)pro.Przydzial.Bloczki.Sum((adBazaProdukcja.Encje.Bloczek b) => (b.Data_Do - b.Data_Od).TotalSeconds);
                                        // Norm time in seconds for this employee's quantity, using
                                        // the configured norm resolution and the machine state at
                                        // start.
                                        decimal czasWgNormy = pro.Przydzial.CzasSekundyWgNormy(iloscPracownika, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                                        czasPracy += czasBloczkow;
                                        czasNormy += czasWgNormy;
                                        // The start date is the earliest block start, or the
                                        // finalization date when the assignment has no blocks.
                                        // Unit is Jm when PrzelicznikJm is 1, else JmPrzelicznika,
                                        // and '-' when the goods are not found. Mass is quantity
                                        // times Masa, or 0 without goods. Wynik normy divides by 1
                                        // when the block time is 0; for example, 4500 norm seconds
                                        // over 3600 worked gives 125 %, and the premium column
                                        // shows 900 seconds. Obszary lists the names of areas
                                        // whose id is among the goods' feature ids, joined with ';
                                        // '.
                                        tabNormowane.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), (pro.Przydzial.Bloczki.Count <= 0) ? pro.DataFinalizacji : pro.Przydzial.Bloczki.OrderBy((adBazaProdukcja.Encje.Bloczek b) => b.Data_Od).First().Data_Od, pro.DataFinalizacji, pal.NumerPelny, ((buffor.GetTowarGT(pal.Id_tw) == null) ? "-" : buffor.GetTowarGT(pal.Id_tw).Nazwa) + ((pal.KodDostawy == "") ? "" : (" [" + pal.KodDostawy + "]")), pro.Przydzial.Ilosc, czasBloczkow.HHmmss(), iloscPracownika, (buffor.GetTowarGT(pal.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pal.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pal.Id_tw).Jm : buffor.GetTowarGT(pal.Id_tw).JmPrzelicznika), iloscPracownika * ((buffor.GetTowarGT(pal.Id_tw) == null) ? 0m : buffor.GetTowarGT(pal.Id_tw).Masa), czasWgNormy.HHmmss(), czasWgNormy / ((czasBloczkow > 0m) ? czasBloczkow : 1m) * 100m, (czasWgNormy - czasBloczkow).HHmmss(), pal.Uwagi, (buffor.GetTowarGT(pal.Id_tw) == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => buffor.GetTowarGT(pal.Id_tw).Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                 select c.Item2));
                                        // Counts one per pallet and employee row, so the caption
                                        // reports rows, not results.
                                        liczbaNormowanych++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same calculation for the whole result, with damaged pieces counted
                            // in the quantity: 40 good and 2 damaged give 42.
                            decimal czasBloczkow = (decimal)pro.Przydzial.Bloczki.Sum((adBazaProdukcja.Encje.Bloczek b) => (b.Data_Do - b.Data_Od).TotalSeconds);
                            decimal czasWgNormy = pro.Przydzial.CzasSekundyWgNormy(pro.Ilosc + pro.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                            czasPracy += czasBloczkow;
                            czasNormy += czasWgNormy;
                            // Zlecenie is the assignment's text and Przydział comes from the order
                            // item and its goods. In the pallet branch these come from the
                            // pallet's number and goods.
                            tabNormowane.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), (pro.Przydzial.Bloczki.Count <= 0) ? pro.DataFinalizacji : pro.Przydzial.Bloczki.OrderBy((adBazaProdukcja.Encje.Bloczek b) => b.Data_Od).First().Data_Od, pro.DataFinalizacji, pro.Przydzial.ToString(), pro.Przydzial.PozycjaZlecenia.Nazwa + ((pro.Przydzial.PozycjaZlecenia.KodDostawy == "") ? "" : (" [" + pro.Przydzial.PozycjaZlecenia.KodDostawy + "]")), pro.Przydzial.Ilosc, czasBloczkow.HHmmss(), pro.Ilosc + pro.IloscUszkodzonych, (buffor.GetTowarGT(pro.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pro.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pro.Id_tw).Jm : buffor.GetTowarGT(pro.Id_tw).JmPrzelicznika), (pro.Ilosc + pro.IloscUszkodzonych) * ((buffor.GetTowarGT(pro.Id_tw) == null) ? 0m : buffor.GetTowarGT(pro.Id_tw).Masa), czasWgNormy.HHmmss(), czasWgNormy / ((czasBloczkow > 0m) ? czasBloczkow : 1m) * 100m, (czasWgNormy - czasBloczkow).HHmmss(), pro.Uwagi, (pro.Przydzial.PozycjaZlecenia.TowarGT == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => pro.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                                       select c.Item2));
                            liczbaNormowanych++;
                        }
                    }
                    else
                    {
                        // Same pallet split as the non-piecework branch, but with piecework
                        // timing.
                        if ((pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletami || pro.Przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.ProdukcjaPaletamiAdv) && pro.Palety.Count > 0)
                        {
                            using (System.Collections.Generic.List<adBazaProdukcja.Encje.Paleta>.Enumerator enumeratorPalet = pro.Palety.GetEnumerator())
                            {
                                while (enumeratorPalet.MoveNext())
                                {
                                    adBazaProdukcja.Encje.Paleta pal = enumeratorPalet.Current;
                                    using (System.Collections.Generic.IEnumerator<int> enumeratorPracownikow = (from s in pal.PozycjePalety.Select((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id)
                                                                                                      where wybranyPracownik == null || wybranyPracownik.Id == s
                                                                                                      select s).Distinct().GetEnumerator())
                                    {
                                        while (enumeratorPracownikow.MoveNext())
                                        {
                                            int id_pra = enumeratorPracownikow.Current;
                                            if (grupa == 1 && !buffor.GetPracownik(id_pra).Aktywny)
                                            {
                                                continue;
                                            }
                                            if (grupa == 2 && buffor.GetPracownik(id_pra).Aktywny)
                                            {
                                                continue;
                                            }
                                            decimal iloscPracownika = pal.PozycjePalety.Where<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Pracownik_Id == id_pra).Sum<adBazaProdukcja.Encje.PozycjaPalety>((adBazaProdukcja.Encje.PozycjaPalety s) => s.Ilosc);
                                            // Norm time for the employee's pallet quantity,
                                            // computed as in the non-piecework pallet rows.
                                            decimal czasWgNormy = pro.Przydzial.CzasSekundyWgNormy(iloscPracownika, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                                            czasNormyAkord += czasWgNormy;
                                            // Work time is finalization minus assignment start,
                                            // added once for each pallet and employee row.
                                            czasPracyAkord += (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds;
                                            // The start date is DataStartu rather than the first
                                            // block. The percentage divides by the elapsed seconds
                                            // truncated to an int and raised to at least 1, so a
                                            // zero or negative span gives norm seconds times 100.
                                            tabAkordowe.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), pro.Przydzial.DataStartu, pro.DataFinalizacji, pal.NumerPelny, ((buffor.GetTowarGT(pal.Id_tw) == null) ? "-" : buffor.GetTowarGT(pal.Id_tw).Nazwa) + ((pal.KodDostawy == "") ? "" : (" [" + pal.KodDostawy + "]")), pro.Przydzial.Ilosc, ((decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), iloscPracownika, (buffor.GetTowarGT(pal.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pal.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pal.Id_tw).Jm : buffor.GetTowarGT(pal.Id_tw).JmPrzelicznika), iloscPracownika * ((buffor.GetTowarGT(pal.Id_tw) == null) ? 0m : buffor.GetTowarGT(pal.Id_tw).Masa), czasWgNormy.HHmmss(), czasWgNormy / (decimal)Math.Max(1, (int)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds) * 100m, (czasWgNormy - (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), pal.Uwagi, (buffor.GetTowarGT(pal.Id_tw) == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => buffor.GetTowarGT(pal.Id_tw).Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                       select c.Item2));
                                            // Counts rows, one per pallet and employee, as in the
                                            // non-piecework branch.
                                            liczbaAkordowych++;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The whole result becomes one piecework row; the quantity includes
                            // damaged pieces.
                            decimal czasWgNormy = pro.Przydzial.CzasSekundyWgNormy(pro.Ilosc + pro.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, pro.Przydzial.StanMaszynyPrzyStarcie);
                            czasNormyAkord += czasWgNormy;
                            czasPracyAkord += (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds;
                            // Same columns as the pallet piecework row, but the values come from
                            // the result, its assignment and the order item.
                            tabAkordowe.Rows.Add(pro, (pro.Przydzial.FlagaWlasna == null) ? "" : (pro.Przydzial.FlagaWlasna.Opis + ": " + pro.Przydzial.FlagaWlasnaUwaga), pro.Przydzial.DataStartu, pro.DataFinalizacji, pro.Przydzial.ToString(), pro.Przydzial.PozycjaZlecenia.Nazwa + ((pro.Przydzial.PozycjaZlecenia.KodDostawy == "") ? "" : (" [" + pro.Przydzial.PozycjaZlecenia.KodDostawy + "]")), pro.Przydzial.Ilosc, ((decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), pro.Ilosc + pro.IloscUszkodzonych, (buffor.GetTowarGT(pro.Id_tw) == null) ? "-" : ((buffor.GetTowarGT(pro.Id_tw).PrzelicznikJm == 1m) ? buffor.GetTowarGT(pro.Id_tw).Jm : buffor.GetTowarGT(pro.Id_tw).JmPrzelicznika), (pro.Ilosc + pro.IloscUszkodzonych) * ((buffor.GetTowarGT(pro.Id_tw) == null) ? 0m : buffor.GetTowarGT(pro.Id_tw).Masa), czasWgNormy.HHmmss(), czasWgNormy / (decimal)Math.Max(1, (int)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds) * 100m, (czasWgNormy - (decimal)(pro.DataFinalizacji - pro.Przydzial.DataStartu).TotalSeconds).HHmmss(), pro.Uwagi, (pro.Przydzial.PozycjaZlecenia.TowarGT == null) ? "" : string.Join("; ", from c in obszary.Where((Tuple<int, string> o) => pro.Przydzial.PozycjaZlecenia.TowarGT.Cechy.Select((tordeTo.Encje.ICecha_TowarERP c) => c.CechaTowaru_Id).Contains(o.Item1))
                                                                                                                                                                                                                   select c.Item2));
                            liczbaAkordowych++;
                        }
                    }
                }
                // The overall result is total norm time over total work time, in percent, and 0
                // when no work time was counted. For example, 7200 norm seconds over 6000 worked
                // gives 120.
                if (czasPracy == 0m)
                {
                    sum_wynik_normy = 0m;
                }
                else
                {
                    sum_wynik_normy = czasNormy / czasPracy * 100m;
                }
                // Same rule for the piecework totals.
                if (czasPracyAkord == 0m)
                {
                    sum_wynikA_normy = 0m;
                }
                else
                {
                    sum_wynikA_normy = czasNormyAkord / czasPracyAkord * 100m;
                }
                // The totals are kept in seconds in fields of the control. Each premium total is
                // norm time minus work time and goes negative when the work took longer than the
                // norm.
                sum_czas_pracy = czasPracy;
                sum_czas_normy = czasNormy;
                sum_czasA_pracy = czasPracyAkord;
                sum_czasA_normy = czasNormyAkord;
                sum_czas_premia = czasNormy - czasPracy;
                sum_czasA_premia = czasNormyAkord - czasPracyAkord;
                // BeginUpdate and EndUpdate batch the rebinding. Clearing the columns and
                // resetting DataSource makes the grid create its columns anew from tabNormowane.
                // This also drops the summaries from the previous refresh, so the AddRange calls
                // below do not stack them.
                f_normowane.BeginUpdate();
                f_normowane_view.Columns.Clear();
                f_normowane.DataSource = null;
                f_normowane.DataSource = tabNormowane;
                // Hides the entity column both from the grid and from its column chooser.
                f_normowane_view.Columns[0].Visible = false;
                f_normowane_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                // Gives the flag column a fixed narrow width; it is hidden entirely when flags are
                // not shown for production results.
                f_normowane_view.Columns[1].MaxWidth = 25;
                f_normowane_view.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.WynikProdukcji))
                {
                    f_normowane_view.Columns[1].Visible = false;
                    f_normowane_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                // Date and number formats are set by DataTable position, so they follow the column
                // order above.
                f_normowane_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowane_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowane_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowane_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowane_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowane_view.Columns[10].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowane_view.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                // Wynik normy already holds a percentage, so this format only rounds it and
                // appends ' %'.
                f_normowane_view.Columns[12].DisplayFormat.FormatString = "{0:0.00} %";
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[2].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[3].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[7].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[9].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[11].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowane_view.Columns[13].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                // Numeric columns 6, 8 and 10 get built-in sums. The string time columns and the
                // percentage column get Custom summaries, whose values must be supplied through
                // the view's custom summary handling.
                f_normowane_view.Columns[6].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowane_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowane_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowane_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowane_view.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowane_view.Columns[12].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowane_view.Columns[13].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                // Display formats for the summaries just added, matching the cell formats of the
                // same columns.
                f_normowane_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowane_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_normowane_view.Columns[8].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowane_view.Columns[10].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowane_view.Columns[11].SummaryItem.DisplayFormat = "{0}";
                f_normowane_view.Columns[12].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_normowane_view.Columns[13].SummaryItem.DisplayFormat = "{0}";
                f_normowane.EndUpdate();
                // The caption shows the row count. The group is collapsed when there are no rows
                // and expanded otherwise.
                groupControl8.Text = "Zadania normowane (" + liczbaNormowanych + ")";
                if (liczbaNormowanych == 0)
                {
                    groupControl8.Zwiniety = true;
                }
                else
                {
                    groupControl8.Zwiniety = false;
                }
                // The piecework grid is set up exactly like the non-piecework grid, using the same
                // column indices.
                f_normowaneAkordowe.BeginUpdate();
                f_normowaneAkordowe_view.Columns.Clear();
                f_normowaneAkordowe.DataSource = null;
                f_normowaneAkordowe.DataSource = tabAkordowe;
                f_normowaneAkordowe_view.Columns[0].Visible = false;
                f_normowaneAkordowe_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
                f_normowaneAkordowe_view.Columns[1].MaxWidth = 25;
                f_normowaneAkordowe_view.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.WynikProdukcji))
                {
                    f_normowaneAkordowe_view.Columns[1].Visible = false;
                    f_normowaneAkordowe_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
                }
                f_normowaneAkordowe_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowaneAkordowe_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
                f_normowaneAkordowe_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[10].DisplayFormat.FormatString = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[12].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                f_normowaneAkordowe_view.Columns[12].DisplayFormat.FormatString = "{0:0.00} %";
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[2].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[3].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[7].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[9].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[11].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                ((DevExpress.Utils.AppearanceObject)f_normowaneAkordowe_view.Columns[13].AppearanceCell).TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                // Same summary types as the non-piecework grid: sums for the numeric columns and
                // Custom summaries for the time and percentage columns.
                f_normowaneAkordowe_view.Columns[6].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowaneAkordowe_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowaneAkordowe_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)
                });
                f_normowaneAkordowe_view.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[12].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[13].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[1]
                {
                    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)
                });
                f_normowaneAkordowe_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
                f_normowaneAkordowe_view.Columns[8].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[10].SummaryItem.DisplayFormat = "{0:# ##0.000}";
                f_normowaneAkordowe_view.Columns[11].SummaryItem.DisplayFormat = "{0}";
                f_normowaneAkordowe_view.Columns[12].SummaryItem.DisplayFormat = "{0:0.00} %";
                f_normowaneAkordowe_view.Columns[13].SummaryItem.DisplayFormat = "{0}";
                f_normowaneAkordowe.EndUpdate();
                // Same caption and collapse rule for the piecework group.
                adGrupa1.Text = "Zadania normowane akordowe (" + liczbaAkordowych + ")";
                if (liczbaAkordowych == 0)
                {
                    adGrupa1.Zwiniety = true;
                }
                else
                {
                    adGrupa1.Zwiniety = false;
                }
            }
        }
    }
}
#pragma warning restore 67, 108, 114, 472, 612, 618, 649
