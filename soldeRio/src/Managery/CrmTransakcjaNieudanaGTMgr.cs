/*
 * Reads entries of the sl_CrmTransakcjaNieudana dictionary, either one by trn_Id or the whole
 * table. Each row is converted with CrmTransakcjaNieudanaGT.EncjaZRow. Both methods report through
 * out parameters. They return true with an empty err on success. On failure they return false, set
 * the result to null and write a message that starts with the method name. Exceptions raised by
 * the query or by the row mapping are caught and folded into that message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using tordeTo.Encje;
using tordeTo.Managery;

using adWspolne;

using System.Data;
using soldeRio.Encje;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class CrmTransakcjaNieudanaGTMgr : tordeTo.Managery.MgrBazowy<CrmTransakcjaNieudanaGT, ICrmTransakcjaNieudanaERP>, ICrmTransakcjaNieudanaMgr
    {
        /// <summary>
        /// Only forwards the ERP handle to the base class.
        /// </summary>
        public CrmTransakcjaNieudanaGTMgr(tordeTo.IBazaERP erp) : base(erp)
        { }

        public bool PobierzCrmTransakcjaNieudana(out ICrmTransakcjaNieudanaERP przyczyna, out string err, int prz_id)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT trn_Id
                          ,trn_Nazwa
                    FROM sl_CrmTransakcjaNieudana
                    WHERE trn_Id = @trn_Id", new SqlParameter[] { new SqlParameter("@trn_Id", prz_id) }, 10))
                {
                    // Exactly one row must match prz_id. No match and duplicate matches both take
                    // the false branch with the "dt.Rows.Count != 1" message.
                    if (dt.Rows.Count == 1)
                    {
                        przyczyna = CrmTransakcjaNieudanaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        przyczyna = null;
                        err = "PobierzCrmTransakcjaNieudana(" + prz_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Adds the requested id to the exception text, so the failing entry can be
                // identified. A null table also arrives here, because the Rows access above
                // throws.
                err = "PobierzCrmTransakcjaNieudana(" + prz_id.NaString() + "): " + e.Message;
                przyczyna = null;
                return false;
            }
        }

        public bool PobierzCrmTransakcjaNieudane(out ICrmTransakcjaNieudanaERP[] przyczyny, out string err)
        {
            try
            {
                // The ORDER BY is inside a SQL comment, so entries arrive in the server's order,
                // not sorted by trn_Nazwa.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT trn_Id
                          ,trn_Nazwa
                    FROM sl_CrmTransakcjaNieudana
                    /*ORDER BY trn_Nazwa ASC*/", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ICrmTransakcjaNieudanaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(CrmTransakcjaNieudanaGT.EncjaZRow(dr, BazaERP));
                        }
                        // An empty dictionary still returns true, with a zero-length array rather
                        // than null.
                        przyczyny = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        przyczyny = null;
                        err = "PobierzCrmTransakcjaNieudane(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzCrmTransakcjaNieudane(): " + e.Message;
                przyczyny = null;
                return false;
            }
        }
    }
}
