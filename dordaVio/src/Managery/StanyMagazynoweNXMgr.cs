/*
 * Reads per-warehouse stock for a single product from the ERP database with one parameterised
 * query and turns each row into a stock entity linked back to that product. Both methods report
 * through a bool result, with the error message and stock array passed back as out parameters.
 * Every failure path leaves stany null. The date-based variant reads nothing and only fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class StanyMagazynoweNXMgr : MgrBazowy<Encje.StanMagazynowyNX, IStanMagazynowyERP>, IStanyMagazynoweMgr
    {
         public StanyMagazynoweNXMgr(IBazaERP erp) : base(erp)
        { }

        /// <summary>
        /// Returns one row per warehouse for the product, including warehouses with no stock
        /// record, because every warehouse is cross-joined with the product.
        /// </summary>
        public bool PobierzStanyMagazynowe(out IStanMagazynowyERP[] stany, out string err, ITowarERP towar)
        {
            // The try covers reading towar.Id, the query and the row mapping, so a null towar or
            // an exception from Zapytanie or EncjaZRow ends in the catch and returns false.
            try
            {
                // Missing stock records come back as zeros; reserved stock is the sum of
                // allocated, delivery-reserved and quantity-reserved amounts, and min and max are
                // always 0.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT a.Id AS st_TowId, m.Id AS st_MagId, ISNULL(T.st_Stan, 0) AS st_Stan, ISNULL(T.st_StanMin, 0) AS st_StanMin, ISNULL(T.st_StanRez, 0) AS st_StanRez, ISNULL(T.st_StanMax, 0) AS st_StanMax FROM  [ModelDanychContainer].Magazyny m 
                    CROSS JOIN [ModelDanychContainer].[Asortymenty] a
                    LEFT JOIN 
                    (
	                    SELECT 
		                    Asortyment_Id AS st_TowId
		                    ,Magazyn_Id AS st_MagId
		                    ,ISNULL(IloscDostepna,0) AS st_Stan
		                    ,0 AS st_StanMin
		                    ,(ISNULL(IloscZadysponowana,0) + ISNULL(IloscZarezerwowanaDostawowo,0) + ISNULL(IloscZarezerwowanaIlosciowo,0)) AS st_StanRez
		                    ,0 AS st_StanMax
	                    FROM [ModelDanychContainer].[StanyMagazynowe]
                    ) T ON T.st_MagId = m.Id AND T.st_TowId = a.Id
                    WHERE a.Id = @id", new SqlParameter[] { new SqlParameter("@id", towar.Id) }, 10))
                {
                    // A product id with no match in Asortymenty gives zero rows from the cross
                    // join, so the call succeeds with an empty array rather than failing.
                    if (dt != null)
                    {
                        List<IStanMagazynowyERP> lista = new List<IStanMagazynowyERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            // The st_ column aliases in the query are what this row carries into
                            // EncjaZRow, so renaming one needs the matching change on the entity
                            // side.
                            IStanMagazynowyERP item = Encje.StanMagazynowyNX.EncjaZRow(row, BazaERP);
                            // Each entity is given the caller's own product object, not a copy, so
                            // all returned rows point at the same instance.
                            item.Towar = towar;
                            lista.Add(item);
                        }

                        stany = lista.ToArray();
                    }
                    else
                    {
                        err = "PobierzStanyMagazynowe(): dt == null";
                        stany = null;
                        return false;
                    }
                }

                // err is cleared only after the using block has disposed the table and stany has
                // been filled.
                err = "";
                return true;
            }
            catch (Exception e)
            {
                err = "PobierzStanyMagazynowe(): " + e.Message;
                stany = null;
                return false;
            }
        }

        /// <summary>
        /// Stock at a given date is not supported; this always fails with stany null.
        /// </summary>
        public bool PobierzStanyMagazynoweNaDzien(out IStanMagazynowyERP[] stany, out string err, ITowarERP towar, DateTime data)
        {
            // Neither towar nor data is read, so a null towar returns false here instead of
            // throwing.
            err = "PobierzStanyMagazynoweNaDzien(): brak obsługi";
            stany = null;
            return false;
        }
    }
}
