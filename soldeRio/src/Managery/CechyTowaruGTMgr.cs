/*
 * Reads product feature dictionary entries from sl_CechaTw, either a single entry by ctw_Id or the
 * full list. Each row is converted with CechaTowaruGT.EncjaZRow. Success returns true with an
 * empty err. Any failure, including a thrown exception, returns false with a null out result and a
 * message that names the method. The id is included in that message for single lookups.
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
    public class CechyTowaruGTMgr : tordeTo.Managery.MgrBazowy<CechaTowaruGT, ICechaTowaruERP>, ICechyTowaruMgr
    {
        /// <summary>
        /// Only forwards the ERP handle to the base class.
        /// </summary>
        public CechyTowaruGTMgr(tordeTo.IBazaERP erp) : base(erp)
        { }

        public bool PobierzCecheTowaru(out ICechaTowaruERP cecha, out string err, int ce_id)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ctw_Id
                          ,ctw_Nazwa
                    FROM sl_CechaTw
                    WHERE ctw_Id = @id", new SqlParameter[] { new SqlParameter("@id", ce_id) }, 10))
                {
                    // The lookup needs exactly one row. A missing id and a duplicated id both fail
                    // here with the same message.
                    if (dt.Rows.Count == 1)
                    {
                        cecha = CechaTowaruGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        cecha = null;
                        err = "PobierzCecheTowaru(" + ce_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the query or from EncjaZRow land here. A null table lands here
                // too, through the Rows access.
                err = "PobierzCecheTowaru(" + ce_id.NaString() + "): " + e.Message;
                cecha = null;
                return false;
            }
        }

        public bool PobierzCechyTowarow(out ICechaTowaruERP[] cechy, out string err)
        {
            try
            {
                // With the ORDER BY inside a SQL comment, the result order is whatever the server
                // produces.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ctw_Id
                          ,ctw_Nazwa
                    FROM sl_CechaTw
                    /*ORDER BY ctw_Nazwa ASC*/", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ICechaTowaruERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(CechaTowaruGT.EncjaZRow(dr, BazaERP));
                        }
                        // No rows still counts as success and yields an empty array.
                        cechy = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy = null;
                        err = "PobierzCechyTowarow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzCechyTowarow(): " + e.Message;
                cechy = null;
                return false;
            }
        }
    }
}
