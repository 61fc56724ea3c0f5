/*
 * Reads product parameter records from the tw_Parametr table and turns each row into an
 * ITowarParametrERP entity through TowarParametrGT.EncjaZRow. Both methods follow one pattern: run
 * a query through BazaSQL.Zapytanie, build entities from the returned rows, and report the outcome
 * through the bool return value plus an err message rather than by throwing. The two queries
 * select identical columns, so EncjaZRow sees the same row shape from either method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class TowarParametrGTMgr : MgrBazowy<TowarParametrGT, ITowarParametrERP>, ITowarParametrMgr
    {
        public TowarParametrGTMgr(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Looks up one record by id, passing pr_id as a SQL parameter rather than splicing it into
        /// the query text.
        /// </summary>
        public bool PobierzParametr(out ITowarParametrERP parametr, out string err, int pr_id)
        {
            try
            {
                // The using block disposes the table when it ends, after the entity has already
                // been built from its row.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT twp_Id
                      ,twp_Nazwa1
                      ,twp_Nazwa2
                      ,twp_Nazwa3
                      ,twp_Nazwa4
                      ,twp_Nazwa5
                      ,twp_Nazwa6
                      ,twp_Nazwa7
                      ,twp_Nazwa8
                      ,twp_NazwaCeny1
                      ,twp_NazwaCeny2
                      ,twp_NazwaCeny3
                      ,twp_NazwaCeny4
                      ,twp_NazwaCeny5
                      ,twp_NazwaCeny6
                      ,twp_NazwaCeny7
                      ,twp_NazwaCeny8
                      ,twp_NazwaCeny9
                      ,twp_NazwaCeny10
                    FROM tw_Parametr
                    WHERE twp_Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", pr_id) }, 10))
                {
                    // Only exactly one row counts as success. Zero rows (an unknown id) and
                    // several rows both give a null result and an error message that names the
                    // requested id.
                    if (dt.Rows.Count == 1)
                    {
                        parametr = TowarParametrGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        parametr = null;
                        err = "PobierzParametr(" + pr_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either the query or the mapping end up here, so callers only
                // ever see false, with the exception message prefixed by the method name and id.
                err = "PobierzParametr(" + pr_id.NaString() + "): " + ex.Message;
                parametr = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every record, sorted by twp_Id ascending, so the returned array is in id order.
        /// </summary>
        public bool PobierzParametry(out ITowarParametrERP[] parametry, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT twp_Id
                      ,twp_Nazwa1
                      ,twp_Nazwa2
                      ,twp_Nazwa3
                      ,twp_Nazwa4
                      ,twp_Nazwa5
                      ,twp_Nazwa6
                      ,twp_Nazwa7
                      ,twp_Nazwa8
                      ,twp_NazwaCeny1
                      ,twp_NazwaCeny2
                      ,twp_NazwaCeny3
                      ,twp_NazwaCeny4
                      ,twp_NazwaCeny5
                      ,twp_NazwaCeny6
                      ,twp_NazwaCeny7
                      ,twp_NazwaCeny8
                      ,twp_NazwaCeny9
                      ,twp_NazwaCeny10
                    FROM tw_Parametr
                    ORDER BY twp_Id ASC", (SqlParameter[])null, 10))
                {
                    // A non-null table with no rows still succeeds and yields an empty array, not
                    // null; only a null table is treated as failure.
                    if (dt != null)
                    {
                        List<ITowarParametrERP> list = new List<ITowarParametrERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            list.Add(TowarParametrGT.EncjaZRow(row, BazaERP));
                        }

                        parametry = list.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        parametry = null;
                        err = "PobierzParametry(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // If an exception is thrown partway through the loop, the entities already built
                // are dropped: parametry is set to null rather than to a partial array.
                err = "PobierzParametry(): " + ex.Message;
                parametry = null;
                return false;
            }
        }
    }
}
