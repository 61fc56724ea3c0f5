/*
 * Reads process scenarios from the ScenariuszeProcesu table, either a single one by Id or the
 * whole table. Each row is mapped to a ScenariuszNX through EncjaZRow with the manager's BazaERP.
 * Both methods return true with an empty err when they succeed. On failure the out value is null
 * and err holds the method name, plus the Id for the single lookup, followed by the reason.
 */
namespace dordaVio.Managery
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Runtime.InteropServices;
    using dordaVio;
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;

    [ComVisible(false)]
    public class ScenariuszeNXMgr : MgrBazowy<ScenariuszNX, IScenariuszERP>, IScenariuszeMgr
    {
        public ScenariuszeNXMgr(IBazaERP erp)
            : base(erp)
        { }

        /// <summary>
        /// Only a result of exactly one row is accepted, so a missing Id and a duplicated Id both
        /// return false with the row-count message. If the query helper returned null, reading
        /// dt.Rows would throw, and the catch would report that as false with the exception text.
        /// </summary>
        public bool PobierzScenariusz(out IScenariuszERP scenariusz, out string err, int sc_id)
        {
            try
            {
                // The columns are aliased to trc_Id and trc_Nazwa, which are the names the row
                // carries into ScenariuszNX.EncjaZRow.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
                        Id as trc_Id,
                        Nazwa as trc_Nazwa
                        FROM [ModelDanychContainer].[ScenariuszeProcesu]
                    WHERE Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", sc_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        scenariusz = ScenariuszNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        scenariusz = null;
                        err = "PobierzScenariusz(" + sc_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                err = "PobierzScenariusz(" + sc_id.NaString() + "): " + ee.Message;
                scenariusz = null;
                return false;
            }
        }

        public bool PobierzScenariusze(out IScenariuszERP[] scenariusze, out string err)
        {
            try
            {
                // With no active ORDER BY the row order is up to SQL Server. An empty table gives
                // an empty array and true, and only a null table from the helper gives false.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
                        Id as trc_Id,
                        Nazwa as trc_Nazwa
                        FROM [ModelDanychContainer].[ScenariuszeProcesu]
                    /*ORDER BY Nazwa ASC*/", null, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<IScenariuszERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(ScenariuszNX.EncjaZRow(dr, BazaERP));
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
            catch (Exception ee)
            {
                err = "PobierzScenariusze(): " + ee.Message;
                scenariusze = null;
                return false;
            }
        }

    }
}
