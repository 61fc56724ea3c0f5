/*
 * Applies production business rules and builds progress figures for the production monitor, as
 * part of the BazaProdukcji class. The rule methods load orders, workstations and assignments
 * through the entities' static Wczytaj methods, passing this instance with BazaMagazyn and
 * BazaKadry, and return a bool for success with any result in an out parameter. Every method
 * except PostepyGotoweZlecenSQL catches exceptions and turns them into false or an empty result.
 * Queue numbering works only on the in-memory array it is given and saves nothing. Order progress
 * is computed by raw SQL on this.Baza, run once per chunk of IDs, with all chunks filling one
 * shared dictionary.
 */
using adWspolne;
using System.Data.SqlClient;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using System.Data;
using adKontrolki;

namespace adBazaProdukcja
{
    /// <summary>
    /// Klasa zawiera metody związane z produkcją.
    /// </summary>
    public partial class BazaProdukcji
    {
        #region ========== Reguły biznesowe ==========

        /// <summary>
        /// Sprawdza czy zlecenie jest anulowane całkowicie czyli można uznać je za anulowane
        /// </summary>
        /// <param name="id_zlecenia"></param>
        /// <returns></returns>
        public bool CzyZamowienieAnulowaneCalkowicie(int id_zlecenia)
        {
            // A false result can mean the order is not ready to close, could not be loaded, could
            // not be saved, or threw, so callers cannot tell these cases apart.
            try
            {
                Zlecenie zlecenie;
                if (Zlecenie.Wczytaj(out zlecenie, this, this.BazaMagazyn, this.BazaKadry, id_zlecenia, false))
                {
                    // Only an order in Wycofywane status can be closed; any other status returns
                    // false and nothing is changed or saved.
                    if (zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane)
                    {
                        foreach (PozycjaZlecenia poz in zlecenie.Pozycje)
                        {
                            // Any single assignment in one of these nine active statuses, plain or
                            // Akord, blocks closing; assignments in other statuses do not. An
                            // order with no positions or assignments goes straight on to be
                            // closed.
                            if (poz.Przydziały.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.W_tolku || p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane || p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku).Count() > 0)
                            {
                                return false;
                            }
                        }
                        //jesli powyższe się nie stanie oznacza to że zlecenie jest anulowane całkowicie
                        zlecenie.StatusZlecenia = StatusZlecenia.AnulowaneZakonczone;
                        //zapisuje zlecenie
                        if (zlecenie.Zapisz(this, false))
                        {
                            // The new status is persisted only when Zapisz succeeds; if it fails,
                            // the in-memory order still holds AnulowaneZakonczone while the method
                            // returns false.
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
       
        
        /// <summary>
        /// Wyszukuje czy użytkownik ma stanowiska czynności, czy użytkownik ma stanowiska.
        /// czy_ma = 0 jak nie ma; czy_ma = 1 jak ma; 
        /// funckja zwraca true jeżeli wszystko jest ok
        /// </summary>
        /// <param name="czy_ma">
        /// czy_ma = 0 jak nie ma; czy_ma = 1 jak ma;
        /// </param>
        /// <param name="id_uzytkownika">
        /// id użytkownika
        /// </param>
        /// <returns>
        /// true/false
        /// </returns>
        public bool CzyUzytkownikMaStanowisko(out Boolean czy_ma, int id_uzytkownika)
        {
            try
            {
                Encje.Stanowisko[] st;
                // The return value reports whether the lookup succeeded, and czy_ma whether the
                // user has at least one workstation.
                if (Encje.Stanowisko.Wczytaj_WgIdUzytkownika(out st, this, this.BazaMagazyn, this.BazaKadry, id_uzytkownika))
                {
                    if (!(st.Count() < 1))
                    {
                        czy_ma = true;
                        return true;
                    }
                    czy_ma = false;
                    return true;
                }
                czy_ma = false;
                // On a failed load both outputs are false, so callers must check the return value
                // before trusting czy_ma.
                return false;
            }
            catch
            {
                czy_ma = false;
                return false;
            }
        }

        /// <summary>
        /// Metoda nadaje nowe wartości "numer w kolejce" dla pp. 
        /// parametr pomijaj oznacza że  następuje pominięcie w liczeniu. 
        /// Parameter pomijajUw mówi o tym aby nie liczyć osrobników uszkodzonych
        /// </summary>
        public bool NadajNumeryWKolejce(Encje.Przydział[] pp, Encje.Stanowisko stanowisko, bool pomijaj, bool pomijajUw)
        {
            try
            {
                string temp = "";
                // Each assignment's queue number is the count of other assignments of the same
                // kind (Akordowy or not) ahead of it. Only statuses and NumerPorzadkowy are read,
                // never NumerWkolejce, so the iteration order does not change the results.
                foreach (Encje.Przydział prz in pp.OrderBy(x => x.NumerPorzadkowy))
                {
                    int nr = 0;

                    // Example without pomijaj, all non-Akord: A(1, W_kolejce), B(2, W_tolku), C(3,
                    // DoPrzygotowania), D(4, W_kolejce). D counts B as in progress, plus C and A
                    // as lower-numbered waiting ones, giving 3. A counts only B, giving 1. B
                    // counts A (1 < 2), giving 1.
                    if (prz.Akordowy == false)
                    {
                        // Because && binds tighter than ||, the filter reads (pomijajUw &&
                        // NormalnyTryb) || !pomijajUw: with pomijajUw false every assignment
                        // passes, with it true only NormalnyTryb ones count.
                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.W_tolku).Count();
                        else nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.W_tolku && p.PozycjaZlecenia.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy).Count();

                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane).Count();
                        else nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane && p.PozycjaZlecenia.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy).Count();

                        // DoPrzygotowania assignments are counted only when pomijaj is false; with
                        // pomijaj they never move anyone back.
                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania && p.NumerPorzadkowy < prz.NumerPorzadkowy).Count();

                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && (p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo && p.NumerPorzadkowy < prz.NumerPorzadkowy)).Count();
                        else nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && (p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo && p.NumerPorzadkowy < prz.NumerPorzadkowy) && p.PozycjaZlecenia.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy).Count();

                        // The comparison is strictly less than, so two waiting assignments with
                        // the same NumerPorzadkowy do not count each other and get the same queue
                        // number.
                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce && p.NumerPorzadkowy < prz.NumerPorzadkowy).Count();
                        else nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == false && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && (p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce && p.NumerPorzadkowy < prz.NumerPorzadkowy) && p.PozycjaZlecenia.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy).Count();
                    }
                    else
                    {
                        // In the Akord branch no paused status is counted; only Akord_W_toku
                        // counts regardless of order, and the remaining statuses count only when
                        // lower-numbered.
                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == true && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku).Count();
                        else nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == true && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku && p.PozycjaZlecenia.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy).Count();

                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == true && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania && p.NumerPorzadkowy < prz.NumerPorzadkowy).Count();

                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == true && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && (p.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo && p.NumerPorzadkowy < prz.NumerPorzadkowy)).Count();
                        else nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == true && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && (p.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo && p.NumerPorzadkowy < prz.NumerPorzadkowy) && p.PozycjaZlecenia.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy).Count();

                        if (!pomijaj) nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == true && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce && p.NumerPorzadkowy < prz.NumerPorzadkowy).Count();
                        else nr += pp.Where(p => p.Id != prz.Id).Where(p => p.Akordowy == true && (pomijajUw && p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb || !pomijajUw) && (p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce && p.NumerPorzadkowy < prz.NumerPorzadkowy) && p.PozycjaZlecenia.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy).Count();
                    }
                    // The number is set only on the in-memory object; persisting it is left to the
                    // caller.
                    prz.NumerWkolejce = nr;
                    temp += prz.Id.ToString() + "; " + prz.NumerWkolejce.ToString() + "\r\n";
                }
                return true;
            }
            catch
            {
                // Assignments numbered before the exception keep their new values, so the array
                // may be partly renumbered when false is returned.
                return false;
            }
        }

        /// <summary>
        /// Wyciąga przydział stanowiska który jest w toku
        /// czyli na stanowisku w tej chwili pracuje produkcja.
        /// </summary>
        /// <param name="przydzial">
        /// przydział stanowiska które jest w toku czyli
        /// na stanowisku w tej chwili ktoś pracuje
        /// </param>
        /// <param name="stanowisko">
        /// stanowisko które dokłądnie chcemy wyciągnąc
        /// </param>
        /// <returns></returns>
        public bool PrzydzialStanowiskaWToku(out Encje.Przydział przydzial, Encje.Stanowisko stanowisko)
        {
            try
            {
                Encje.Przydział[] przydzialy;
                // A null stanowisko throws here and ends in false with a null assignment.
                if (Encje.Przydział.Wczytaj_WgStanowiskoPracownikaStatus(out przydzialy, this, this.BazaMagazyn, this.BazaKadry, stanowisko.Id, StatusPrzydzialu.W_tolku))
                {
                    // A single in-progress assignment is returned. With zero or several, the
                    // result is null but the return is still true, so null alone does not signal
                    // an error.
                    if (przydzialy.Count() == 1)
                    {
                        przydzial = przydzialy[0];
                        return true;
                    }
                    przydzial = null;
                    return true;
                }
                przydzial = null;
                return false;
            }
            catch
            {
                przydzial = null;
                return false;
            }
        }
        #endregion

        #region ========== Monitor Produkcji ==========
        
        public Dictionary<int, decimal> PostepyGotoweZlecenSQL(int[] ids)
        {
            // Null or empty input returns an empty dictionary without querying the database.
            if (ids == null || ids.Count() == 0)
            {
                return new Dictionary<int, decimal>();
            }
            else
            {
                Dictionary<int, decimal> res = new Dictionary<int, decimal>();

                // Each chunk from Pagination(10000) writes into the same dictionary. Orders that
                // return no row get no key, so callers must handle missing IDs.
                foreach(int[] ids_part in ids.Pagination(10000))
                {
                    PostepyGotoweZlecenSQLPart(res, ids_part);
                }

                return res;
            }            
        }

        private void PostepyGotoweZlecenSQLPart(Dictionary<int, decimal> res, int[] ids)
        {
            // Any exception is swallowed, so a failing chunk adds nothing (or only the rows read
            // before the failure), and the remaining chunks still run.
            try
            {
                if (ids.Count() == 0)
                {
                    return;
                }

                // Per order position, the ready quantity sums production quantity for status 4, 5
                // or NULL. For other statuses except 6, it sums pallet quantity when
                // KorygowanieSkladnikow is 3, and otherwise 0. MAX keeps the ordered quantity from
                // being multiplied by the joined rows. Example: position 1 ordered 100 with
                // produced 30 and 20, position 2 ordered 50 with nothing, gives 50 / 150. A zero
                // ordered total yields 0 instead of a division error. IDs are de-duplicated before
                // being joined into the IN list.
                using (DataTable dt = this.Baza.Zapytanie(@"
                SELECT T3.Zlecenie_Id, 
                CASE 
	                WHEN SUM(T3.Ilosc_Zlecenia) = 0 THEN 0
	                ELSE SUM(T3.Ilosc_Gotowa) / SUM(T3.Ilosc_Zlecenia)
                END AS Postep
                FROM
                (
	                SELECT MAX(T2.Zlecenie_Id) AS Zlecenie_Id, T2.Id, MAX(T2.Ilosc_Zlecenia) AS Ilosc_Zlecenia, SUM(T2.Ilosc_Gotowa) AS Ilosc_Gotowa FROM
	                (
		                SELECT T.Zlecenie_Id, T.Id, T.Ilosc_Zlecenia, 
		                CASE
			                WHEN T.StatusPrzydzialu = 4 OR T.StatusPrzydzialu = 5 OR T.StatusPrzydzialu IS NULL THEN T.proIlosc
			                WHEN T.StatusPrzydzialu <> 4 AND T.StatusPrzydzialu <> 5 AND T.StatusPrzydzialu IS NOT NULL AND T.StatusPrzydzialu <> 6 AND T.KorygowanieSkladnikow = 3 THEN T.sumaPalet
			                ELSE 0
		                END AS Ilosc_Gotowa
		                FROM
		                (
			                SELECT pz.Zlecenie_Id, pz.Id, ISNULL(pz.Ilosc_Zlecenia,0) AS Ilosc_Zlecenia, ISNULL(prz.Ilosc,0) AS przIlosc, ISNULL(pro.Ilosc,0) AS proIlosc, ISNULL(P.SumaPalet,0) AS sumaPalet, prz.StatusPrzydzialu, nor.KorygowanieSkladnikow
			                FROM _produkcjaGT_PozycjaZlecenia pz
			                LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.PozycjaZlecenia_Id = pz.Id
			                LEFT OUTER JOIN _produkcjaGT_Produkcja pro ON pro.Przydzial_Id = prz.Id
			                LEFT OUTER JOIN
			                (
				                SELECT pal.Przydzial_Id, SUM(pal.Ilosc) AS SumaPalet FROM _produkcjaGT_Paleta pal
				                GROUP BY Pal.Przydzial_Id
			                ) P ON P.Przydzial_Id = prz.Id
			                LEFT OUTER JOIN _produkcjaGT_Norma nor ON nor.Id = prz.NormaProdukcji_Id
		                ) T
	                ) T2 GROUP BY T2.Id
                ) T3 
                WHERE T3.Zlecenie_Id IN (" + string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")
                GROUP BY T3.Zlecenie_Id
                ", (SqlParameter[])null, 10))
                {
                    // A null table is treated as no rows.
                    if (dt != null)
                    {
                        foreach(DataRow dr in dt.Rows)
                        {
                            // The indexer overwrites rather than throws, so a repeated order ID
                            // keeps its last value.
                            res[dr["Zlecenie_Id"].NaInt()] = dr["Postep"].NaDecimal();
                        }
                    }
                }
            }
            catch
            {              
            }
        }

        #endregion
    }
}
