/*
 * Loads the features assigned to one product from tw_CechaTw, filtered by cht_IdTowar, and builds
 * one Cecha_TowarGT per row. Each entity has the caller's product object attached. The method
 * returns true with an empty err, or false with a null array and a PobierzCechy() message.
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
    public class Cechy_TowarGTMgr : tordeTo.Managery.MgrBazowy<Cecha_TowarGT, ICecha_TowarERP>, ICechy_TowarMgr
    {
        public Cechy_TowarGTMgr(tordeTo.IBazaERP erp) : base(erp)
        { }

        public bool PobierzCechy(out ICecha_TowarERP[] cechy_towar, out string err, ITowarERP towar)
        {
            try
            {
                // The id is read by casting the product to IEncja within the try. A null or
                // non-IEncja product therefore becomes a false result.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT cht_Id
                          ,cht_IdTowar
                          ,cht_IdCecha
                    FROM tw_CechaTw
                    WHERE cht_IdTowar = @id", new SqlParameter[] { new SqlParameter("@id", ((IEncja)towar).Id) }, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ICecha_TowarERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ICecha_TowarERP e = Cecha_TowarGT.EncjaZRow(dr, BazaERP);
                            // All links share the product instance that was passed in.
                            e.Towar = towar;
                            lista.Add(e);
                        }
                        // No matching rows still succeed with an empty array.
                        cechy_towar = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy_towar = null;
                        err = "PobierzCechy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzCechy(): " + e.Message;
                cechy_towar = null;
                return false;
            }
        }
    }
}
