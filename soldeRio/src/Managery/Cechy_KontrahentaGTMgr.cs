/*
 * Loads the links between one customer and its features from kh_CechaKh, filtered by ck_IdKhnt,
 * and builds one Cecha_KontrahentGT per row. The caller's customer object is attached to each
 * built link. The result follows the usual contract: true with an empty err, or false with a null
 * array and a message prefixed by PobierzCechy().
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
    public class Cechy_KontrahentaGTMgr : tordeTo.Managery.MgrBazowy<Cecha_KontrahentGT, ICecha_KontrahentERP>, ICechy_KontrahentaMgr
    {
        public Cechy_KontrahentaGTMgr(tordeTo.IBazaERP erp) : base(erp)
        { }

        public bool PobierzCechy(out ICecha_KontrahentERP[] cechy_kontrahent, out string err, IKontrahentERP kontrahent)
        {
            try
            {
                // The id comes from casting the customer to IEncja inside the try. So a null
                // argument, or one that is not an IEncja, ends in a false result rather than an
                // exception.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT ck_Id
                        ,ck_IdKhnt
                        ,ck_IdCecha
                    FROM kh_CechaKh
                    WHERE ck_IdKhnt = @id", new SqlParameter[] { new SqlParameter("@id", ((IEncja)kontrahent).Id) }, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ICecha_KontrahentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ICecha_KontrahentERP e = Cecha_KontrahentGT.EncjaZRow(dr, BazaERP);
                            // Each link then refers to the same customer instance the caller
                            // passed in.
                            e.Kontrahent = kontrahent;
                            lista.Add(e);
                        }
                        // A customer with no features gives an empty array and true.
                        cechy_kontrahent = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        cechy_kontrahent = null;
                        err = "PobierzCechy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzCechy(): " + e.Message;
                cechy_kontrahent = null;
                return false;
            }
        }
    }
}
