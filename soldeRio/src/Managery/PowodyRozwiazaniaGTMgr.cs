/*
 * Reads termination reasons from sl_GratPrzyczynaRozwUmowy, either one by id or the whole table,
 * and turns each row into an entity via EncjaZRow. Both methods return a bool, fill an error text
 * out parameter that is empty on success, and catch every exception instead of letting it
 * propagate.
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
    /// Klasa zarządza obsługą encji "PowodRozwiazaniaGT"
    /// </summary>
    [ComVisible(false)]
    public class PowodyRozwiazaniaGTMgr : MgrBazowy<Encje.PowodRozwiazaniaGT,
        IPowodRozwiazaniaERP>, IPowodyRozwiazaniaMgr
    {
        #region [ Konstruktory ]

        /// <summary>
        /// Only passes erp to MgrBazowy; the BazaSQL and BazaERP members used below are inherited,
        /// not declared here.
        /// </summary>
        public PowodyRozwiazaniaGTMgr(IBazaERP erp)
            : base(erp) { }

        #endregion

        #region [ Metody ]

        /// <summary>
        /// Pobiera z bazy wybrany powod rozwiązania
        /// </summary>
        /// <param name="powod">zwrócony dany powód</param>
        /// <param name="err">wynik operacji, "" gdy ok, lub opis błędu</param>
        /// <param name="pr_id">id powodu w bazie</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool PobierzPowodRozwiazania(out IPowodRozwiazaniaERP powod, out string err, int pr_id)
        {
            // Reads the id, the name and the code of a reason. The list query below selects the
            // same three columns, and both feed the same EncjaZRow.
            string sql = @"
                    SELECT gpru_Id
                          ,gpru_Nazwa
                          ,gpru_Kod
                    FROM sl_GratPrzyczynaRozwUmowy
                    WHERE gpru_Id = @id";

            SqlParameter p0 = new SqlParameter("@id", pr_id);

            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, new SqlParameter[] { p0 }, 10))
                {
                    // Exactly one row counts as success. An unknown id returns zero rows, which
                    // gives false with the row-count note in err.
                    if (dt.Rows.Count == 1)
                    {
                        powod = Encje.PowodRozwiazaniaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        powod = null;
                        err = "PobierzPowodRozwiazania(" + pr_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                } // using dt
            }
            catch (Exception ex)
            {
                err = "PobierzPowodRozwiazania(" + pr_id.NaString() + "): " + ex.Message;
                powod = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera z bazy wszystkie powody rozwiązania
        /// </summary>
        /// <param name="powody">zwrócone powody</param>
        /// <param name="err">wynik operacji, "" gdy ok, lub opis błędu</param>
        /// <returns>czy operacja zakończona poprawnie</returns>
        public bool PobierzPowodyRozwiazan(out IPowodRozwiazaniaERP[] powody, out string err)
        {
            // No ORDER BY is active, so the array follows whatever row order the server returns,
            // and SQL Server does not guarantee that order.
            string sql = @"
                    SELECT gpru_Id
                          ,gpru_Nazwa
                          ,gpru_Kod
                    FROM sl_GratPrzyczynaRozwUmowy
                    /*ORDER BY gpru_Nazwa ASC*/";

            try
            {
                // null is passed as the parameter array because this query has no parameters.
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, null, 10))
                {
                    // Only a null table is treated as failure. An empty table yields an empty
                    // array and true.
                    if (dt != null)
                    {
                        List<IPowodRozwiazaniaERP> tmp
                            = new List<IPowodRozwiazaniaERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            // Each row becomes one entity, in the same order as dt.Rows.
                            tmp.Add(Encje.PowodRozwiazaniaGT.EncjaZRow(row, this.BazaERP));
                        }

                        powody = tmp.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzPowodyRozwiazan(): dt == null";
                        powody = null;
                        return false;
                    }
                } // using dt
            }
            catch (Exception ex)
            {
                // Any exception discards the partly built list, and powody is null.
                err = "PobierzPowodyRozwiazan(): " + ex.Message;
                powody = null;
                return false;
            }
        }
        #endregion
    }
}
