/*
 * Reads the warehouse stock records of one product from tw_Stan. It can return them as currently
 * stored, or with the quantity recomputed for a given moment from movement rows in dok_MagRuch.
 * Both methods return one entity per tw_Stan row of the product. Each entity goes through
 * StanMagazynowyGT.EncjaZRow and gets its Towar set to the product passed in. The dated query
 * keeps st_StanMin, st_StanRez and st_StanMax as stored now and replaces only the quantity. It
 * returns that quantity under the st_Stan name, so the same mapper reads both result shapes.
 * Exceptions are caught, and failure gives false and a null array.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class StanyMagazynoweGTMgr : MgrBazowy<StanMagazynowyGT, IStanMagazynowyERP>, IStanyMagazynoweMgr
    {
        public StanyMagazynoweGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        
        /// <summary>
        /// Pobiera stany magazynowe towaru
        /// </summary>
        /// <param name="stany"></param>
        /// <param name="err"></param>
        /// <param name="towar"></param>
        /// <returns></returns>
        public bool PobierzStanyMagazynowe(out IStanMagazynowyERP[] stany, out string err, ITowarERP towar)
        {
            try
            {
                // Current quantities come straight from tw_Stan, one row per warehouse record held
                // for this product.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT st_TowId
                          ,st_MagId
                          ,st_Stan
                          ,st_StanMin
                          ,st_StanRez
                          ,st_StanMax
                    FROM tw_Stan
                    WHERE st_TowId = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", towar.Id) }
                    ))
                {
                    // A product with no tw_Stan rows yields an empty array and true, not a
                    // failure.
                    if (dt != null)
                    {
                        var l = new List<IStanMagazynowyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var s = StanMagazynowyGT.EncjaZRow(r, BazaERP);
                            // Every entity is linked to the caller's ITowarERP instance, so the
                            // product is not loaded again per warehouse.
                            s.Towar = towar;
                            l.Add(s);
                        }
                        stany = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        stany = null;
                        err = "PobierzStanyMagazynowe(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                err = "PobierzStanyMagazynowe(): " + ex.Message;
                stany = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera stany magazynowe na dzień
        /// </summary>
        /// <param name="stany"></param>
        /// <param name="err"></param>
        /// <param name="towar"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool PobierzStanyMagazynoweNaDzien(out IStanMagazynowyERP[] stany, out string err, ITowarERP towar, DateTime data)
        {
            // data keeps its time of day. A movement stamped later on the same day counts as after
            // data and is left out, unless data carries the end of that day.
            try
            {
                // The LEFT JOIN keeps every warehouse listed in tw_Stan; a warehouse with no
                // movements up to the date gets 0 through ISNULL. Movements with no warehouse are
                // left out. Each movement dated on or before data counts what remains of it now
                // plus what the issues from it (mr_DoId, same warehouse) dated after data took:
                // a receipt of 8 with 5 issued later still counts 8.
                using (DataTable dt = BazaSQL.Zapytanie(
                        @"
                        SELECT st_TowId, st_MagId, ISNULL(T.Stan, 0) AS st_Stan, st_StanMin, st_StanRez, st_StanMax
                        FROM tw_Stan
                        LEFT OUTER JOIN 
                        (
	                        SELECT mr.mr_TowId, mr.mr_MagId, SUM(mr.mr_Pozostalo + ISNULL(W.Wydano, 0)) AS Stan
	                        FROM dok_MagRuch mr
	                        LEFT OUTER JOIN (SELECT mr_DoId, mr_MagId, SUM(mr_Ilosc) AS Wydano FROM dok_MagRuch WHERE mr_Data > @data GROUP BY mr_DoId, mr_MagId) W
	                        ON W.mr_DoId = mr.mr_Id AND W.mr_MagId = mr.mr_MagId
	                        WHERE mr.mr_MagId IS NOT NULL AND mr.mr_TowId = @id
	                        AND mr_Data <= @data
	                        GROUP BY mr.mr_TowId, mr.mr_MagId
                        ) T ON T.mr_TowId = st_TowId AND T.mr_MagId = st_MagId
                        WHERE st_TowId = @id",
                    new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter("@id", towar.Id),
                        new System.Data.SqlClient.SqlParameter("@data", data)
                    }
                    ))
                {
                    // Warehouses are taken from tw_Stan, not from the movements. A warehouse with
                    // movements but no tw_Stan row for the product does not appear in the result.
                    if (dt != null)
                    {
                        var l = new List<IStanMagazynowyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var s = StanMagazynowyGT.EncjaZRow(r, BazaERP);
                            // As in the current-stock method, each entity points at the same
                            // ITowarERP the caller passed.
                            s.Towar = towar;
                            l.Add(s);
                        }
                        stany = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        stany = null;
                        err = "PobierzStanyMagazynoweNaDzien(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The caught exception's message is prefixed with the method name; the product id
                // is not included.
                err = "PobierzStanyMagazynoweNaDzien(): " + ex.Message;
                stany = null;
                return false;
            }
        }
    }
}
