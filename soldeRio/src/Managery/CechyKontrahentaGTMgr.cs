/*
 * Reads customer feature dictionary entries from the sl_CechaKh table, either one entry by ckh_Id
 * or the whole table. Each row becomes a CechaKontrahentaGT entity through its EncjaZRow factory.
 * Both methods use the same out-parameter contract. On success they return true with err set to an
 * empty string. On any failure they return false with a null result and an err message that starts
 * with the method name. Exceptions are caught inside the methods and turned into that message.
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
    public class CechyKontrahentaGTMgr : tordeTo.Managery.MgrBazowy<CechaKontrahentaGT, ICechaKontrahentaERP>, ICechyKontrahentaMgr
    {
        /// <summary>
        /// Only passes the ERP handle on to the base class.
        /// </summary>
        public CechyKontrahentaGTMgr(tordeTo.IBazaERP erp) : base(erp)
        { }

        public bool PobierzCecheKontrahenta(out ICechaKontrahentaERP cecha, out string err, int ce_id)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ckh_Id
                        ,ckh_Nazwa
                    FROM sl_CechaKh
                    WHERE ckh_Id = @id", new SqlParameter[] { new SqlParameter("@id", ce_id) }, 10))
                {
                    // Exactly one row is required. An unknown id (zero rows) and duplicated ids
                    // both take the false branch with the same message.
                    if (dt.Rows.Count == 1)
                    {
                        cecha = CechaKontrahentaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        cecha = null;
                        err = "PobierzCecheKontrahenta(" + ce_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The message keeps the id, so failures for different entries can be told apart.
                // Errors from the query and from EncjaZRow both arrive here. So does a null table,
                // because reading Rows on it throws.
                err = "PobierzCecheKontrahenta(" + ce_id.NaString() + "): " + e.Message;
                cecha = null;
                return false;
            }
        }

        public bool PobierzCechyKontrahentow(out ICechaKontrahentaERP[] cechy, out string err)
        {
            try
            {
                // The ORDER BY sits inside a SQL comment, so rows come back in whatever order the
                // server returns them.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ckh_Id
                        ,ckh_Nazwa
                    FROM sl_CechaKh
                    /*ORDER BY ckh_Nazwa ASC*/", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ICechaKontrahentaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(CechaKontrahentaGT.EncjaZRow(dr, BazaERP));
                        }
                        // A table with no rows still succeeds and yields an empty array, not null.
                        cechy = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy = null;
                        err = "PobierzCechyKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzCechyKontrahentow(): " + e.Message;
                cechy = null;
                return false;
            }
        }
    }
}
