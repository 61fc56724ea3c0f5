/*
 * Reads the id and name columns of sl_Wojewodztwo and maps each row to a WojewodztwoGT through
 * EncjaZRow. Records can be read one at a time by id or all at once. Both methods report the
 * outcome through a bool and err instead of exceptions: on failure the result is null and err
 * begins with the method name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using tordeTo.Managery;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;
using soldeRio.Encje;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class WojewodztwaGTMgr : MgrBazowy<WojewodztwoGT, IWojewodztwoERP>, IWojewodztwaMgr
    {
        public WojewodztwaGTMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Succeeds only when exactly one row matches woj_id. Any other row count returns false,
        /// and exceptions are caught and reported with their message.
        /// </summary>
        public bool PobierzWojewodztwo(out IWojewodztwoERP wojewodztwo, out string err, int woj_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT 
                        woj_Id
                        ,woj_Nazwa
                    FROM sl_Wojewodztwo
                    WHERE woj_Id = @id", new SqlParameter[] { new SqlParameter("@id", woj_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        wojewodztwo = WojewodztwoGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    wojewodztwo = null;
                    err = "PobierzWojewodztwo(" + woj_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzWojewodztwo(" + woj_id.NaString() + "): " + ex.Message;
                wojewodztwo = null;
                return false;
            }
        }

        /// <summary>
        /// Returns all rows in server order, because the ORDER BY is commented out. An empty table
        /// gives true and an empty array.
        /// </summary>
        public bool PobierzWojewodztwa(out IWojewodztwoERP[] wojewodztwa, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT 
                        woj_Id
                        ,woj_Nazwa
                    FROM sl_Wojewodztwo
                    /*ORDER BY woj_Nazwa ASC*/", null, 10))
                {
                    // A non-null table with no rows still counts as success; only a null table
                    // returns false here.
                    if (dt != null)
                    {
                        List<IWojewodztwoERP> li = new List<IWojewodztwoERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            li.Add(WojewodztwoGT.EncjaZRow(r, BazaERP));
                        }
                        wojewodztwa = li.ToArray();
                        err = "";
                        return true;
                    }
                    wojewodztwa = null;
                    err = "PobierzWojewodztwa(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzWojewodztwa(): " + ex.Message;
                wojewodztwa = null;
                return false;
            }
        }
    }
}
