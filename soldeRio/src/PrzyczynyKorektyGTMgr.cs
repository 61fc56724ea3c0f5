/*
 * Reads correction reasons from the sl_PrzyczynaKorekty table, each row holding only pkr_Id and
 * pkr_Nazwa, and builds a PrzyczynaKorektyGT from it through EncjaZRow. One method looks up a
 * single reason by id and the other lists all of them. Both report through a bool and an out error
 * text, empty on success, and catch any exception instead of passing it on.
 */
using System;

using System.Collections.Generic;

using tordeTo.Encje;

using System.Runtime.InteropServices;

using adWspolne;

namespace soldeRio {
    namespace Managery {
        /// <summary>
        /// metody klasy do przyczyn korekt
        /// </summary>
        [ComVisible(false)]
        public class PrzyczynyKorektyGTMgr : tordeTo.Managery.MgrBazowy<soldeRio.Encje.PrzyczynaKorektyGT, IPrzyczynaKorektyERP>, tordeTo.Managery.IPrzyczynyKorektyMgr
        {

            /// <summary>
            /// Passes the ERP connection to the base manager, which provides BazaSQL and BazaERP.
            /// </summary>
            public PrzyczynyKorektyGTMgr(tordeTo.IBazaERP erp) : base(erp) { }

            /// <summary>
            /// Returns one reason by its pkr_Id. Success requires exactly one row, so an unknown id
            /// gives false, a null reason and an error text with the id.
            /// </summary>
            public bool PobierzPrzyczyneKorekty(out IPrzyczynaKorektyERP przyczyna, out string err, int prz_id)
            {
                #region SQL

                try
                {
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT pkr_Id
                          ,pkr_Nazwa
                    FROM sl_PrzyczynaKorekty
                    WHERE pkr_Id = @id",
                        new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", prz_id) }))
                    {
                        if (dt.Rows.Count == 1)
                        {
                            przyczyna = Encje.PrzyczynaKorektyGT.EncjaZRow(dt.Rows[0], BazaERP);

                            err = "";
                            return true;
                        }
                        else
                        {
                            przyczyna = null;
                            err = "PobierzPrzyczyneKorekty(" + prz_id.NaString() + "): dt.Rows.Count != 1";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends here with the id in the message, so callers learn of it
                    // only from the false result.
                    err = "PobierzPrzyczyneKorekty(" + prz_id.NaString() + "): " + ex.Message;
                    przyczyna = null;
                    return false;
                }
                #endregion SQL
            }

            /// <summary>
            /// pobiera wszystkie encje przyczyny korekty
            /// </summary>
            /// <param name="przyczyny">zmienna do ktorej zostana zapisane przyczyny korekt</param>
            /// <param name="err">zmienna do ktorej zostanie wrzucony blad</param>
            /// <returns>true - jesli powiodlo sie</returns>
            public bool PobierzPrzyczynyKorekty(out IPrzyczynaKorektyERP[] przyczyny, out string err)
            {
                #region SQL

                try
                {
                    // Lists every reason with no filter; the ORDER BY on pkr_Nazwa is commented
                    // out, so the order is the database's.
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT pkr_Id
                          ,pkr_Nazwa
                    FROM sl_PrzyczynaKorekty
                    /*ORDER BY pkr_Nazwa ASC*/"))
                    {
                        // An empty table is a success with an empty array; only a null table
                        // fails.
                        if (dt != null)
                        {
                            List<IPrzyczynaKorektyERP> lista = new List<IPrzyczynaKorektyERP>();

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                lista.Add(Encje.PrzyczynaKorektyGT.EncjaZRow(dr, BazaERP));
                            }

                            przyczyny = lista.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            przyczyny = null;
                            err = "PobierzPrzyczynyKorekty(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error text carries the method name and the exception message; the result
                    // array is null rather than empty.
                    err = "PobierzPrzyczynyKorekty(): " + ex.Message;
                    przyczyny = null;
                    return false;
                }
                #endregion SQL
            }
        }
    }
}
