/*
 * Supplies price levels as entities, mixing fixed levels defined in code with named levels read
 * from the database. Ids from 0 down to -14 are fixed entries whose names are written in this file
 * and need no query. Ids 1 to 10 take their names from the columns twp_NazwaCeny1 to
 * twp_NazwaCeny10 of the single row in tw_Parametr. The single-level method picks one branch by id
 * range, and the list method returns all fixed entries followed by every database level with a
 * non-empty name. Both report success as a bool with an error text out parameter and turn
 * exceptions into a false result. The fixed id-to-name table appears once in each method, so both
 * copies must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;
using adWspolne;

using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;


namespace soldeRio.Managery
{
    /// <summary>
    /// Klasa zarządza obsługą encji "PoziomCenyGT"
    /// </summary>
    [ComVisible(false)]
    public class PoziomyCenGTMgr : MgrBazowy<Encje.PoziomCenyGT,
        IPoziomCenyERP>, IPoziomyCenMgr
    {
        #region [ Konstruktory ]

        /// <summary>
        /// Only passes erp to MgrBazowy, from which BazaSQL and BazaERP are inherited.
        /// </summary>
        public PoziomyCenGTMgr(IBazaERP erp)
            : base(erp) { }

        #endregion

        #region [ Metody ]

        /// <summary>
        /// Pobiera z bazy wybrany poziom ceny (LUB CENĘ SHADOW REFERENCE POZIOMU CENY, pozycje z id<=0)
        /// </summary>
        /// <param name="poziomCeny">zwrócony dany poziom ceny</param>
        /// <param name="err">wynik operacji, "" gdy ok, lub opis błędu</param>
        /// <param name="poz_id">id poziomu w bazie/ straw datasourcu GT</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool PobierzPoziomCeny(out IPoziomCenyERP poziomCeny, out string err, int poz_id)
        {
            try
            {
                // The id range is checked first. Ids -14 to 0 never touch the database, ids 1 to
                // 10 query tw_Parametr, and anything else, such as 11 or -15, fails in the final
                // else branch.
                if (poz_id <= 0 && poz_id >= -14)
                {
                    // Each case builds a new entity carrying this manager's BazaERP. Its id and
                    // name must match the pair added in PobierzPoziomyCen, or the single lookup
                    // and the list would disagree for the same id.
                    switch (poz_id)
                    {
                        case 0:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = 0, Nazwa = "Cena kartotekowa towaru" };
                            break;
                        case -1:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -1, Nazwa = "Cena z ostatniej dostawy" };
                            break;
                        case -2:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -2, Nazwa = "Średnia ważona cena z istniejących dostaw" };
                            break;
                        case -3:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -3, Nazwa = "Średnia arytmetyczna cena z istniejących dostaw" };
                            break;
                        case -4:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -4, Nazwa = "Cena z najstarszej, istniejącej dostawy" };
                            break;
                        case -5:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -5, Nazwa = "Cena z najmłodszej, istniejącej dostawy" };
                            break;
                        case -6:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -6, Nazwa = "Minimalna cena z istniejących dostaw" };
                            break;
                        case -7:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -7, Nazwa = "Maksymalna cena z istniejących dostaw" };
                            break;
                        case -8:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -8, Nazwa = "Minimalna cena dostawy" };
                            break;
                        case -9:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -9, Nazwa = "Maksymalna cena dostawy" };
                            break;
                        case -10:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -10, Nazwa = "Ostatnia cena sprzedaży" };
                            break;
                        case -11:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -11, Nazwa = "Ostatnia cena sprzedaży kontrahenta" };
                            break;
                        case -12:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -12, Nazwa = "Ostatnia cena zakupu" };
                            break;
                        case -13:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -13, Nazwa = "Ostatnia cena zakupu kontrahenta" };
                            break;
                        case -14:
                            poziomCeny = new Encje.PoziomCenyGT(this.BazaERP) { Id = -14, Nazwa = "Ostatnia cena przychodu" };
                            break;
                        default:
                            poziomCeny = null;
                            break;
                    }

                    // This branch returns true with an empty err without any database access.
                    err = "";
                    return true;
                }
                else if (poz_id >= 1 && poz_id <= 10)
                {
                    // All ten name columns are read at once, and the wanted one is picked
                    // afterwards by building its column name from poz_id.
                    string sql = @"
                            SELECT
	                            twp_NazwaCeny1
	                            ,twp_NazwaCeny2
	                            ,twp_NazwaCeny3
	                            ,twp_NazwaCeny4
	                            ,twp_NazwaCeny5
	                            ,twp_NazwaCeny6
	                            ,twp_NazwaCeny7
	                            ,twp_NazwaCeny8
	                            ,twp_NazwaCeny9
	                            ,twp_NazwaCeny10
                            FROM tw_Parametr";

                    using (DataTable dt = this.BazaSQL.Zapytanie(sql, null, 10))
                    {
                        // tw_Parametr must return exactly one row; zero rows or several rows are
                        // reported as failure.
                        if (dt.Rows.Count == 1)
                        {
                            // The column name is built from the id, for example poz_id 3 reads
                            // twp_NazwaCeny3. The range check above keeps the suffix between 1 and
                            // 10. An empty name is treated as failure rather than returned as a
                            // nameless level.
                            if (dt.Rows[0]["twp_NazwaCeny" + poz_id.NaString()].NaString().Length > 0)
                            {
                                poziomCeny = new Encje.PoziomCenyGT(this.BazaERP)
                                {
                                    Id = poz_id,
                                    Nazwa = dt.Rows[0]["twp_NazwaCeny" + poz_id.NaString()].NaString()
                                };
                                err = "";
                                return true;
                            }
                            else
                            {
                                poziomCeny = null;
                                err = "PobierzPoziomCeny(" + poz_id.NaString() + "): pusta nazwa poziomu";
                                return false;
                            }
                        }
                        else
                        {
                            poziomCeny = null;
                            err = "PobierzPoziomCeny(" + poz_id.NaString() + "): dt.Rows.Count != 1";
                            return false;
                        }
                    } // using dt
                }
                else
                {
                    // Reached for any id below -14 or above 10, with no database access.
                    poziomCeny = null;
                    err = "PobierzPoziomCeny(" + poz_id.NaString() + "): poz_id z poza zakresu";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Catches errors from the query and from reading the row, so the method never
                // throws to its caller and poziomCeny is null on every failure.
                err = "PobierzPoziomCeny(" + poz_id.NaString() + "): " + ex.Message;
                poziomCeny = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera z bazy listę wszystkich poziomów cen, włącznie z shadow reference z datasource'a GT
        /// </summary>
        /// <param name="poziomyCen">zwrócone poziomy cen</param>
        /// <param name="err">wynik operacji, "" gdy ok, lub opis błędu</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool PobierzPoziomyCen(out IPoziomCenyERP[] poziomyCen, out string err)
        {
            try
            {
                // The fixed entries are added first, in the order 0, -1 down to -14, so they
                // always lead the returned array.
                List<IPoziomCenyERP> poziomy = new List<IPoziomCenyERP>();

                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = 0, Nazwa = "Cena kartotekowa towaru" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -1, Nazwa = "Cena z ostatniej dostawy" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -2, Nazwa = "Średnia ważona cena z istniejących dostaw" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -3, Nazwa = "Średnia arytmetyczna cena z istniejących dostaw" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -4, Nazwa = "Cena z najstarszej, istniejącej dostawy" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -5, Nazwa = "Cena z najmłodszej, istniejącej dostawy" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -6, Nazwa = "Minimalna cena z istniejących dostaw" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -7, Nazwa = "Maksymalna cena z istniejących dostaw" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -8, Nazwa = "Minimalna cena dostawy" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -9, Nazwa = "Maksymalna cena dostawy" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -10, Nazwa = "Ostatnia cena sprzedaży" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -11, Nazwa = "Ostatnia cena sprzedaży kontrahenta" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -12, Nazwa = "Ostatnia cena zakupu" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -13, Nazwa = "Ostatnia cena zakupu kontrahenta" });
                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP) { Id = -14, Nazwa = "Ostatnia cena przychodu" });

                // The same query as in PobierzPoziomCeny, reading all ten level names from
                // tw_Parametr.
                string sql = @"
                    SELECT
	                    twp_NazwaCeny1
	                    ,twp_NazwaCeny2
	                    ,twp_NazwaCeny3
	                    ,twp_NazwaCeny4
	                    ,twp_NazwaCeny5
	                    ,twp_NazwaCeny6
	                    ,twp_NazwaCeny7
	                    ,twp_NazwaCeny8
	                    ,twp_NazwaCeny9
	                    ,twp_NazwaCeny10
                    FROM tw_Parametr";

                using (DataTable dt = this.BazaSQL.Zapytanie(sql, null, 10))
                {
                    // Only a null table is treated as failure here, and the row count is not
                    // checked. An empty tw_Parametr makes Rows[0] throw, and the catch block then
                    // returns false. Any rows after the first are not read.
                    if (dt != null)
                    {
                        // Levels 1 to 10 are appended in ascending id order, each only when its
                        // name is non-empty. For example, names set only for levels 1 and 4 give
                        // 17 entries: the 15 fixed ones, then 1, then 4.
                        for (int i = 1; i <= 10; i++)
                            if (dt.Rows[0]["twp_NazwaCeny" + i.NaString()].NaString().Length > 0)
                            {
                                poziomy.Add(new Encje.PoziomCenyGT(this.BazaERP)
                                {
                                    Id = i,
                                    Nazwa = dt.Rows[0]["twp_NazwaCeny" + i.NaString()].NaString()
                                });
                            }
                                

                        // The array is taken from the list only after all database levels are
                        // added.
                        err = "";
                        poziomyCen = poziomy.ToArray();
                        return true;
                    }
                    else
                    {
                        err = "PobierzPoziomyCen(): dt == null";
                        poziomyCen = null;
                        return false;
                    }
                } // using dt
            }
            catch (Exception ex) 
            {
                // On any exception the whole list is discarded, including the fixed entries
                // already built, and poziomyCen is null.
                err = "PobierzPoziomyCen(): " + ex.Message;
                poziomyCen = null;
                return false;
            }
        }

        #endregion
    }
}
