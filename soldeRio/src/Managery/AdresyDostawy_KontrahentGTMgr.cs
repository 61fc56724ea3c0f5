/*
 * Loads the delivery-address links of one contractor from kh_AdresyDostawy and turns each row into
 * an AdresDostawy_KontrahentGT through EncjaZRow, attaching the given contractor object to it. The
 * method follows a try-pattern: it returns true with an array and an empty err, or false with a
 * null array and a message prefixed by the method name, also when an exception is caught.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

using soldeRio.Encje;


namespace soldeRio.Managery
{
    public class AdresyDostawy_KontrahentGTMgr : MgrBazowy<AdresDostawy_KontrahentGT, IAdresDostawy_KontrahentERP>, IAdresyDostawy_KontrahentMgr
    {
        public AdresyDostawy_KontrahentGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzAdresyDostaw(out IAdresDostawy_KontrahentERP[] adresy_kontrahent, out string err, IKontrahentERP kontrahent)
        {
            const string zapytanie =
                @"
                    SELECT adk_Id
                        ,adk_IdKhnt
                        ,adk_IdAdresuHist
                    FROM kh_AdresyDostawy
                    WHERE adk_IdKhnt = @id";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@id", kontrahent.Id)
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresDostawy_KontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var adres = AdresDostawy_KontrahentGT.EncjaZRow(row, BazaERP);
                            // Each returned entry points to the same contractor object that the
                            // caller passed in.
                            adres.Kontrahent = kontrahent;

                            tmp.Add(adres);
                        }
                        adresy_kontrahent = tmp.ToArray();
                        err = "";
                        return true;
                    }
                // Reached only when the query returns a null table; an empty table still gives
                // true with an empty array.
                adresy_kontrahent = null;
                err = "PobierzAdresyDostaw(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdresyDostaw(): " + ex.Message;
                adresy_kontrahent = null;
                return false;
            }
        }
    }
}
