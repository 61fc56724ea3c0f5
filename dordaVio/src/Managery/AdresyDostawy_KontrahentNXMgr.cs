/*
 * Looks up a contractor's delivery addresses with one SQL query through the inherited BazaSQL
 * helper, then turns each row into an entity via EncjaZRow. Rows come from address-history records
 * with type id 3 whose address is the newest version, joined to the address-to-party link and
 * filtered by the contractor's Id. On success it returns true with an array and an empty err; a
 * null table or any exception returns false with a null array and a message.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace dordaVio.Managery
{
    [ComVisibleAttribute(false)]
    public class AdresyDostawy_KontrahentNXMgr : MgrBazowy<dordaVio.Encje.AdresDostawy_KontrahentNX, IAdresDostawy_KontrahentERP>, IAdresyDostawy_KontrahentMgr
    {
        public AdresyDostawy_KontrahentNXMgr(tordeTo.IBazaERP erp) : base(erp) { }

        public bool PobierzAdresyDostaw(out IAdresDostawy_KontrahentERP[] adresy_kontrahent, out string err, IKontrahentERP kontrahent)
        {
            try
            {
                // The contractor Id is sent as a SqlParameter rather than spliced into the text,
                // and the query is given a 10 second timeout. A null kontrahent throws when Id is
                // read here and ends up in the catch block.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    h.Id AS adk_Id,
	                    h.Id AS adk_IdAdresuHist,
	                    p.Podmiot_Id AS adk_IdKhnt
                    FROM [ModelDanychContainer].[AdresHistorie] h
                    LEFT OUTER JOIN [ModelDanychContainer].[Adresy_AdresPodmiotu] p ON p.Id = h.Adres_Id
                    WHERE h.TypAdresu_Id = 3 AND h.Adres_Id = h.AdresDlaKtoregoNajnowszy_Id
                    AND p.Podmiot_Id = @id"
                ,
                    new[] { new SqlParameter("@id", kontrahent.Id), },
                    timeout: 10
                ))
                {
                    // An empty table still counts as success and gives a zero-length array; only a
                    // null table is reported as a failure.
                    if (dt != null)
                    {
                        List<IAdresDostawy_KontrahentERP> list = new List<IAdresDostawy_KontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // EncjaZRow builds the entity from the row; Kontrahent is then set to
                            // the caller's own instance.
                            IAdresDostawy_KontrahentERP adresy_k = Encje.AdresDostawy_KontrahentNX.EncjaZRow(row, BazaERP);
                            adresy_k.Kontrahent = kontrahent;
                            list.Add(adresy_k);
                        }
                        adresy_kontrahent = list.ToArray();
                        err = "";
                        return true;
                    }
                    adresy_kontrahent = null;
                    err = "PobierzAdresyDostaw(): dt == null";
                    return false;
                }
            }
            catch (Exception exc)
            {
                err = "PobierzAdresyDostaw(): " + exc.Message;
                adresy_kontrahent = null;
                return false;
            }
        }
    }
}
