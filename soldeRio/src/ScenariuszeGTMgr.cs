/*
 * Reads scenario entries from sl_CrmScenariusz, a table of trc_Id and trc_Nazwa pairs, and turns
 * each row into a ScenariuszGT through EncjaZRow. PobierzScenariusz finds one entry by id and
 * PobierzScenariusze lists them all. Each returns a bool, puts an error text in an out parameter
 * that is empty on success, and catches exceptions rather than letting them reach the caller.
 */
using System;

using System.Collections.Generic;

using tordeTo.Encje;

using System.Runtime.InteropServices;

using adWspolne;

namespace soldeRio {
    namespace Managery {
        /// <summary>
        /// klasa z metodami dla scenariuszy czynnosci
        /// </summary>
        [ComVisible(false)]
        public class ScenariuszeGTMgr : tordeTo.Managery.MgrBazowy<soldeRio.Encje.ScenariuszGT, IScenariuszERP>, tordeTo.Managery.IScenariuszeMgr
        {

            /// <summary>
            /// Hands the ERP connection to the base manager, which supplies the BazaSQL and BazaERP
            /// members used by both queries.
            /// </summary>
            public ScenariuszeGTMgr(tordeTo.IBazaERP erp) : base(erp) { }

            #region SQL
            /// <summary>
            /// pobiera pojedynczy elemnt scenariusza o podanym id
            /// </summary>
            /// <param name="sc_id">od podany Id</param>
            /// <param name="err">ewentualny blad</param>
            /// <returns>true - gdy sie powiodlo</returns>
            public bool PobierzScenariusz(out IScenariuszERP scenariusz, out string err, int sc_id)
            {
                #region SQL

                try
                {
                    // The id goes in as an SQL parameter. Exactly one matching row is success; an
                    // unknown id or several rows both yield false with a null scenario.
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT trc_Id
                          ,trc_Nazwa
                    FROM sl_CrmScenariusz
                    WHERE trc_Id = @id",
                        new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", sc_id) }))
                    {
                        if (dt.Rows.Count == 1)
                        {
                            scenariusz = Encje.ScenariuszGT.EncjaZRow(dt.Rows[0], BazaERP);

                            err = "";
                            return true;
                        }
                        else
                        {
                            scenariusz = null;
                            // The message names the id so a failed lookup can be traced; it does
                            // not say whether zero or several rows were found.
                            err = "PobierzScenariusz(" + sc_id.NaString() + "): dt.Rows.Count != 1";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the query or from building the entity are caught here and
                    // returned as text along with the id.
                    err = "PobierzScenariusz(" + sc_id.NaString() + "): " + ex.Message;
                    scenariusz = null;
                    return false;
                }
                #endregion SQL
            }
            /// <summary>
            /// pobiera wszystkie elemnty scenariuszy
            /// </summary>
            /// <param name="scenariusze">wszystkie scenariusze</param>
            /// <param name="err">ewentualni blad</param>
            /// <returns>true - gdy sie powidlo</returns>
            public bool PobierzScenariusze(out IScenariuszERP[] scenariusze, out string err)
            {
                #region SQL

                try
                {
                    // Lists every scenario without a filter; the ORDER BY on trc_Nazwa is
                    // commented out, so rows come in database order.
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT trc_Id
                          ,trc_Nazwa
                    FROM sl_CrmScenariusz
                    /*ORDER BY trc_Nazwa ASC*/"))
                    {
                        // No rows is still a success with an empty array; only a null table counts
                        // as failure.
                        if (dt != null)
                        {
                            List<IScenariuszERP> lista = new List<IScenariuszERP>();

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                lista.Add(Encje.ScenariuszGT.EncjaZRow(dr, BazaERP));
                            }

                            scenariusze = lista.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            scenariusze = null;
                            err = "PobierzScenariusze(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    err = "PobierzScenariusze(): " + ex.Message;
                    scenariusze = null;
                    return false;
                }
                #endregion SQL
            }
            #endregion SQL
        }
    }
}
