/*
 * Reads employee feature dictionary entries from sl_CechaPr, either one by cpr_Id or all of them,
 * and maps every row through CechaPracownikaGT.EncjaZRow. Each method returns true with an empty
 * err when it succeeds. Otherwise it returns false, sets the out result to null and writes a
 * message prefixed with the method name. Every exception is caught and reported this way instead
 * of propagating.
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
    public class CechyPracownikaGTMgr : tordeTo.Managery.MgrBazowy<CechaPracownikaGT, ICechaPracownikaERP>, ICechyPracownikaMgr
    {
        /// <summary>
        /// Only hands the ERP handle to the base class.
        /// </summary>
        public CechyPracownikaGTMgr(tordeTo.IBazaERP erp) : base(erp)
        { }

        public bool PobierzCechePracownika(out ICechaPracownikaERP cecha, out string err, int ce_id)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT cpr_Id
                          ,cpr_Nazwa
                    FROM sl_CechaPr
                    WHERE cpr_Id = @id", new SqlParameter[] { new SqlParameter("@id", ce_id) }, 10))
                {
                    // Zero matching rows and more than one matching row are treated the same: the
                    // lookup fails with the "dt.Rows.Count != 1" message.
                    if (dt.Rows.Count == 1)
                    {
                        cecha = CechaPracownikaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        cecha = null;
                        err = "PobierzCechePracownika(" + ce_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Covers failures of the query itself and of EncjaZRow. A null table also ends up
                // here, since the Rows access above throws on it.
                err = "PobierzCechePracownika(" + ce_id.NaString() + "): " + e.Message;
                cecha = null;
                return false;
            }
        }

        public bool PobierzCechyPracownikow(out ICechaPracownikaERP[] cechy, out string err)
        {
            try
            {
                // The ordering clause is commented out in the SQL, so the array follows the
                // server's row order.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT cpr_Id
                          ,cpr_Nazwa
                    FROM sl_CechaPr
                    /*ORDER BY cpr_Nazwa ASC*/", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ICechaPracownikaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(CechaPracownikaGT.EncjaZRow(dr, BazaERP));
                        }
                        // An empty dictionary table gives an empty array and a true result.
                        cechy = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy = null;
                        err = "PobierzCechyPracownikow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzCechyPracownikow(): " + e.Message;
                cechy = null;
                return false;
            }
        }
    }
}
