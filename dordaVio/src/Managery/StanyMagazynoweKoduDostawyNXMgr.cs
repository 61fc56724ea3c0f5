/*
 * Reads the stock left in each warehouse for products, split by delivery code, from the ERP's SQL
 * database, and turns each result row into a stock entity tied to its product. The two public
 * methods run the same grouped query. The single-product method hands back the entities through an
 * out array. The batch method stores them on each product's StanyMagazynoweKodowDostaw property
 * instead. Exceptions are caught in both and reported as a false return with a message in err.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps this manager out of the COM type library even when the rest of the
    /// assembly is exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public class StanyMagazynoweKoduDostawyNXMgr : MgrBazowy<Encje.StanMagazynowyKoduDostawyNX, IStanMagazynowyKoduDostawyERP>, IStanyMagazynoweKoduDostawyMgr
    {
        public StanyMagazynoweKoduDostawyNXMgr(IBazaERP erp) : base(erp)
        { }

        /// <summary>
        /// On success stany holds one entity per warehouse and delivery code pair of towar, each
        /// with Towar set to it. An empty result gives an empty array, not null; a null table or an
        /// exception gives null stany, false and a message in err.
        /// </summary>
        public bool PobierzStanyMagazynoweKoduDostawy(out IStanMagazynowyKoduDostawyERP[] stany, out string err, ITowarERP towar)
        {
            try
            {
                // For every receipt of the product that has a warehouse, the query takes the
                // received quantity minus the summed issues drawn from that receipt in the same
                // warehouse, then sums these remainders per product, warehouse and delivery
                // number. Example: receipts of 10 and 5 under code A with issues of 3 and 5 give
                // Stan 7. Receipts with no specification row get KodDostawy '' and form their own
                // group, and the case- and accent-sensitive Polish collation keeps codes that
                // differ only in case or accents apart.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                SELECT 
	                --ISNULL(poz2.Id, poz.Id) AS mr_PozId
	                --,r.PrzychodPierwotny_Id AS mr_DoId
	                r.Asortyment_Id AS mr_TowId
	                ,r.Magazyn_Id AS mr_MagId
	                --,r.Id AS mr_Id
	                --,1 AS Rodzaj
	                --,poz.Cena_NettoPoRabacie AS mr_Cena
	                --,r.Data AS mr_Data
	                --,r.Ilosc AS mr_Ilosc
	                --,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
	                ,SUM(ISNULL(Zostalo.Przyjeto, 0) - ISNULL(Zostalo.Zuzyto, 0)) AS Stan
	                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
	                --,r.Partia_Id AS mr_SeriaId
	                --,s.Termin AS mr_Termin 
	                ,ISNULL(s.Numer, '') COLLATE Polish_CS_AS AS KodDostawy
	                --,r.RozchodZrodlowy_Id
                FROM [ModelDanychContainer].[Przychody] r
                --LEFT OUTER JOIN [Nexo_Demo_1].[ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
				LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
				LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
                LEFT OUTER JOIN
                (
	                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
	                FROM [ModelDanychContainer].[Przychody] p0
	                LEFT OUTER JOIN
	                (
		                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
		                FROM [ModelDanychContainer].[Przychody]
		                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
	                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
	                LEFT OUTER JOIN
	                (
		                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
		                FROM [ModelDanychContainer].Rozchody
		                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
	                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
	                --WHERE p0.PrzychodPierwotny_Id IS NULL
                ) Zostalo ON Zostalo.Id = r.Id
                WHERE r.Magazyn_Id IS NOT NULL AND r.Asortyment_Id = @id
                GROUP BY r.Asortyment_Id, r.Magazyn_Id, ISNULL(s.Numer, '') COLLATE Polish_CS_AS", new SqlParameter[] { new SqlParameter("@id", towar.Id) }, 10))
                {
                    // A null table counts as a failure, while a table with no rows succeeds with
                    // an empty array.
                    if (dt != null)
                    {
                        List<IStanMagazynowyKoduDostawyERP> lista = new List<IStanMagazynowyKoduDostawyERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            // The row carries only the product id, so the entity's Towar is set
                            // from the argument here.
                            IStanMagazynowyKoduDostawyERP item = Encje.StanMagazynowyKoduDostawyNX.EncjaZRow(row, BazaERP);
                            item.Towar = towar;
                            lista.Add(item);
                        }

                        stany = lista.ToArray();
                    }
                    else
                    {
                        err = "PobierzStanyMagazynoweKoduDostawy(): dt == null";
                        stany = null;
                        return false;
                    }
                }

                // Reached only after a non-null table, since the null case has already returned;
                // err must be set on every path because it is an out parameter.
                err = "";
                return true;
            }
            catch (Exception e)
            {
                err = "PobierzStanyMagazynoweKoduDostawy(): " + e.Message;
                stany = null;
                return false;
            }
        }

        /// <summary>
        /// Rather than returning entities, this assigns each product its own array of them. Null
        /// entries are skipped. A product with no rows in the result keeps whatever array it
        /// already had, because assignment happens only for ids present in the result.
        /// </summary>
        public bool PobierzStanyMagazynoweKoduDostawy(out string err, params ITowarERP[] towary)
        {
            try
            {
                // An empty argument list succeeds at once without a query, since an empty IN ()
                // list would not be valid SQL.
                if (towary.Count() == 0)
                {
                    err = "";
                    return true;
                }

                // The aggregation matches the single-product query, but the filter is an IN list
                // built from the distinct ids of the non-null products, so no parameters are
                // passed.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    --ISNULL(poz2.Id, poz.Id) AS mr_PozId
	                    --,r.PrzychodPierwotny_Id AS mr_DoId
	                    r.Asortyment_Id AS mr_TowId
	                    ,r.Magazyn_Id AS mr_MagId
	                    --,r.Id AS mr_Id
	                    --,1 AS Rodzaj
	                    --,poz.Cena_NettoPoRabacie AS mr_Cena
	                    --,r.Data AS mr_Data
	                    --,r.Ilosc AS mr_Ilosc
	                    --,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
	                    ,SUM(ISNULL(Zostalo.Przyjeto, 0) - ISNULL(Zostalo.Zuzyto, 0)) AS Stan
	                    --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
	                    --,r.Partia_Id AS mr_SeriaId
	                    --,s.Termin AS mr_Termin 
	                    ,ISNULL(s.Numer, '') COLLATE Polish_CS_AS AS KodDostawy
	                    --,r.RozchodZrodlowy_Id
                    FROM [ModelDanychContainer].[Przychody] r
                    --LEFT OUTER JOIN [Nexo_Demo_1].[ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
                    LEFT OUTER JOIN
                    (
	                    SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
	                    FROM [ModelDanychContainer].[Przychody] p0
	                    LEFT OUTER JOIN
	                    (
		                    SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
		                    FROM [ModelDanychContainer].[Przychody]
		                    GROUP BY PrzychodPierwotny_Id, Magazyn_Id
	                    ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
	                    LEFT OUTER JOIN
	                    (
		                    SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
		                    FROM [ModelDanychContainer].Rozchody
		                    GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
	                    ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
	                    --WHERE p0.PrzychodPierwotny_Id IS NULL
                    ) Zostalo ON Zostalo.Id = r.Id
                    WHERE r.Magazyn_Id IS NOT NULL AND r.Asortyment_Id IN (" + string.Join(", ", towary.Where(t => t != null).Select(t => t.Id).Distinct().Select(t => t.ToString()).ToArray()) + @")
                    GROUP BY r.Asortyment_Id, r.Magazyn_Id, ISNULL(s.Numer, '') COLLATE Polish_CS_AS
                    /*ORDER BY r.Asortyment_Id*/", null, 10))
                {
                    if (dt != null)
                    {
                        // Results are grouped by product id so each product can be given its own
                        // array in one pass over the products.
                        Dictionary<int, List<IStanMagazynowyKoduDostawyERP>> towID_lista = new Dictionary<int, List<IStanMagazynowyKoduDostawyERP>>();

                        foreach (DataRow r in dt.Rows)
                        {
                            // The first row seen for an id creates that id's list; later rows with
                            // the same id append to it.
                            if (!towID_lista.ContainsKey(r["mr_TowId"].NaInt())) towID_lista.Add(r["mr_TowId"].NaInt(), new List<IStanMagazynowyKoduDostawyERP>());

                            towID_lista[r["mr_TowId"].NaInt()].Add(Encje.StanMagazynowyKoduDostawyNX.EncjaZRow(r, BazaERP));
                        }

                        // When two product objects share an id, each gets its own array holding
                        // the same entities. Each entity's Towar ends up pointing at the later
                        // object, because the inner loop sets it for every match.
                        foreach (ITowarERP t in towary.Where(t => t != null))
                        {
                            if (towID_lista.ContainsKey(t.Id)) t.StanyMagazynoweKodowDostaw = towID_lista[t.Id].ToArray();

                            if (towID_lista.ContainsKey(t.Id)) foreach (IStanMagazynowyKoduDostawyERP sm in towID_lista[t.Id]) sm.Towar = t;
                        }

                        err = "";
                        return true;
                    }
                    else
                    {
                        // On this path no product has been changed yet, because assignment happens
                        // only after a non-null table.
                        err = "PobierzStanyMagazynoweKoduDostawy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzStanyMagazynoweKoduDostawy(): " + e.Message;
                return false;
            }
        }
    }
}
