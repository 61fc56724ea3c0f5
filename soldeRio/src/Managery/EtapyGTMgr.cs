/*
 * Reads topic stages from the sl_CrmEtap table, selecting only trd_Id and trd_Nazwa, and turns
 * each row into an IEtapERP via EtapGT.EncjaZRow with BazaERP. One method loads a single stage by
 * id and another loads all stages; both report problems through a false result, a null output and
 * a message in err instead of letting exceptions escape.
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
    /// <summary>
    /// Obsługa rekordów przechowujących etapy tematu
    /// </summary>
    [ComVisible(false)]
    public class EtapyGTMgr : MgrBazowy<EtapGT, IEtapERP>, IEtapyMgr
    {
        /// <summary>
        /// Hands the ERP database object to MgrBazowy, which supplies the BazaSQL and BazaERP
        /// members used by the queries.
        /// </summary>
        public EtapyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IEtapyMgr Members

        public bool PobierzEtap(out IEtapERP etap, out string err, int et_id)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT trd_Id
                          ,trd_Nazwa
                    FROM sl_CrmEtap
                    WHERE trd_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", et_id)
                    },
                    10))
                {
                    // Only an exact single match counts: a missing id (0 rows) or repeated trd_Id
                    // values (2 or more) both return false with etap null.
                    if (dt.Rows.Count == 1)
                    {
                        etap = EtapGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        etap = null;
                        err = "PobierzEtapy(" + et_id.NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from reading dt.Rows on a null table, becomes a
                // false result with the exception message in err.
                err = "PobierzEtapy(" + et_id.NaString() + "): " + ex.Message;
                etap = null;
                return (false);
            }
        }


        public bool PobierzEtapy(out IEtapERP[] etapy, out string err)
        {
            try
            {
                // The ORDER BY is commented out, so the list comes back in no guaranteed order;
                // callers that need sorting must sort the array themselves.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT trd_Id
                          ,trd_Nazwa
                    FROM sl_CrmEtap
                    /*ORDER BY trd_Nazwa ASC*/",
                    null,
                    10))
                {
                    // A table with no rows still counts as success and produces an empty array.
                    if (dt != null)
                    {
                        List<IEtapERP> lista = new List<IEtapERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(EtapGT.EncjaZRow(row, this.BazaERP));
                        }
                        etapy = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        etapy = null;
                        err = "PobierzEtapy(): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzEtapy(): " + ex.Message;
                etapy = null;
                return (false);
            }
        }

        #endregion
    }
}
