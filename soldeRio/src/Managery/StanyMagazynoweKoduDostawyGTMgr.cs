/*
 * Computes product stock per warehouse and delivery code from dok_MagRuch movements. It sums each
 * movement's remaining quantity, grouped by product, warehouse and code. The code is the serial
 * number on the document line of the movement that mr_SeriaId points to, or an empty string when
 * there is none. One public method returns the rows for a single product. The other fills
 * StanyMagazynoweKodowDostaw on many products at once. It walks the slices produced by
 * Pagination(10000) and runs one IN query per slice through the private part method. That method
 * groups the rows by product id and hands each product its list. Processing stops at the first
 * failing slice.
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
    public class StanyMagazynoweKoduDostawyGTMgr : MgrBazowy<StanMagazynowyKoduDostawyGT, IStanMagazynowyKoduDostawyERP>, IStanyMagazynoweKoduDostawyMgr
    {
        public StanyMagazynoweKoduDostawyGTMgr(IBazaERP erp)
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
        public bool PobierzStanyMagazynoweKoduDostawy(out IStanMagazynowyKoduDostawyERP[] stany, out string err, ITowarERP towar)
        {
            try
            {
                // Both LEFT JOINs keep movements that have no series movement or no document line.
                // Their remaining quantity is counted under the empty code. The COLLATE expression
                // is repeated in GROUP BY so the selected code matches the grouping key. With a
                // case-sensitive collation, "ab" and "AB" form two separate groups.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS AS KodDostawy, SUM(mr.mr_Pozostalo) AS Stan
                    FROM dok_MagRuch mr
                    LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
                    LEFT OUTER JOIN dok_Pozycja ob ON ob.ob_Id = mr2.mr_PozId
                    WHERE mr.mr_MagId IS NOT NULL AND mr.mr_TowId = @id
                    GROUP BY mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", towar.Id) }
                    ))
                {
                    if (dt != null)
                    {
                        var l = new List<IStanMagazynowyKoduDostawyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var s = StanMagazynowyKoduDostawyGT.EncjaZRow(r, BazaERP);
                            // Each entity is linked to the caller's product. Only movements with a
                            // warehouse are summed.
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
                        err = "PobierzStanyMagazynoweKoduDostawy(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                err = "PobierzStanyMagazynoweKoduDostawy(): " + ex.Message;
                stany = null;
                return false;
            }
        }

        public bool PobierzStanyMagazynoweKoduDostawy(out string err, ITowarERP[] towary)
        {
            // A null or empty array returns true with an empty err and touches no product.
            if (towary == null || towary.Count() == 0)
            {
                err = "";
                return true;
            }
            err = "";
            foreach (var towaryIter in towary.Pagination(10000))
            {
                // The first failing slice returns false with that slice's err. Products in earlier
                // slices already hold their new arrays, and later slices are never queried.
                if (!PobierzStanyMagazynoweKoduDostawyPart(out err, towaryIter))
                {
                    return false;
                }
            }
            return true;
        }

        private bool PobierzStanyMagazynoweKoduDostawyPart(out string err, ITowarERP[] towary)
        {
            try
            {
                // An empty slice returns before the query, because an empty IN list would not be
                // valid SQL.
                if (towary.Count() == 0)
                {
                    err = "";
                    return true;
                }

                // The IN list is built from the distinct non-null product ids. The ids are
                // integers turned to text, so a slice listing one product twice queries it once.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS AS KodDostawy, SUM(mr.mr_Pozostalo) AS Stan
                    FROM dok_MagRuch mr
                    LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
                    LEFT OUTER JOIN dok_Pozycja ob ON ob.ob_Id = mr2.mr_PozId
                    WHERE mr.mr_MagId IS NOT NULL AND mr.mr_TowId IN (" + string.Join(", ", towary.Where(t => t != null).Select(t => t.Id).Distinct().Select(t => t.ToString()).ToArray()) + @")
                    GROUP BY mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS
                    /*ORDER BY mr.mr_TowId*/"))
                {
                    if (dt != null)
                    {
                        var l = new Dictionary<int, List<IStanMagazynowyKoduDostawyERP>>();
                        foreach (DataRow r in dt.Rows)
                        {
                            List<IStanMagazynowyKoduDostawyERP> kody;
                            // The first row of a product creates its list. For example, rows for
                            // product 7 with codes A and B and a row for product 9 with code ''
                            // give key 7 with two entries and key 9 with one.
                            if (!l.TryGetValue(r["mr_TowId"].NaInt(), out kody))
                                l[r["mr_TowId"].NaInt()] = kody = new List<IStanMagazynowyKoduDostawyERP>();
                            kody.Add(StanMagazynowyKoduDostawyGT.EncjaZRow(r, BazaERP));
                        }
                        // A product with no movement rows is skipped. Its
                        // StanyMagazynoweKodowDostaw keeps whatever it held before and is not
                        // cleared.
                        foreach (var t in towary.Where(t => t != null))
                        {
                            List<IStanMagazynowyKoduDostawyERP> kody;
                            if (l.TryGetValue(t.Id, out kody))
                            {
                                // If two products in the slice share an Id, each gets its own
                                // array built from the same list. The entities' Towar then ends up
                                // pointing at the later of the two.
                                t.StanyMagazynoweKodowDostaw = kody.ToArray();
                                foreach (var k in kody)
                                    k.Towar = t;
                            }
                        }
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzStanyMagazynoweKoduDostawy(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                err = "PobierzStanyMagazynoweKoduDostawy(): " + ex.Message;
                return false;
            }
        }
    }
}
