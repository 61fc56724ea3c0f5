/*
 * Loads products from the ERP database together with their kit components, group, features and
 * per-warehouse stock, and turns the flat rows of a multi-join query into one object per product.
 * Both methods run a single SQL query whose LEFT JOINs repeat each product row once per
 * combination of joined rows, then fold those rows by tw_Id into a dictionary. The first row seen
 * for a product builds the product and its first related objects; later rows only append related
 * objects not yet present. The first method reads stock grouped by delivery code from warehouse
 * movements and filters by product ids; the second reads plain warehouse stock and filters by one
 * feature id.
 */
using tordeTo.Encje;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace soldeRio.Managery
{
    public partial class TowaryGTMgr : tordeTo.Managery.MgrBazowy<Encje.TowarGT, tordeTo.Encje.ITowarERP>, tordeTo.Managery.ITowaryMgr
    {
        /// <summary>
        /// Returns true with the distinct products for the given ids, or false with an error text
        /// and a null array when the query gives no table or anything throws. A null ids array also
        /// ends in the catch block, since Any() throws on null.
        /// </summary>
        private bool PobierzTowaryZeSkladnikamiIStanamiKodowPart(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty id list returns an empty result without querying, which also avoids
                // building an "IN ()" clause that SQL Server would reject.
                if (!ids.Any())
                {
                    towary = new Encje.TowarGT[] { };
                    err = "";
                    return true;
                }

                // Subquery T sums mr_Pozostalo per product, warehouse and serial number of the
                // position that the movement's seria movement points to, so one product can yield
                // several stock rows. The Polish_CS_AS collation makes that grouping
                // case-sensitive, and ISNULL puts movements without a code into one '' group. Ids
                // are passed through Distinct before being joined into the IN list.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
						,tw_IdVatSp
						,tw_IdVatZak
						,tw_PKWiU
						,tw_SWW
						,tw_DostSymbol
						,tw_CzasDostawy
						,tw_UrzNazwa
						,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        ,k.*
                        ,g.*
                        ,T.*
	                    ,ct.*
                        --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN tw_Komplet k ON k.kpl_IdKomplet = tw_Id
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN (
	                SELECT mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS AS KodDostawy, SUM(mr.mr_Pozostalo) AS Stan
                        FROM dok_MagRuch mr
                        LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
                        LEFT OUTER JOIN dok_Pozycja ob ON ob.ob_Id = mr2.mr_PozId
                        WHERE mr.mr_MagId IS NOT NULL
                        GROUP BY mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS
                    ) T ON T.mr_TowId = tw_Id
                    LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_id IN (" + string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")", (SqlParameter[])null, 10))
                {
                    // A null table is reported as a failure rather than as an empty result.
                    if (dt != null)
                    {
                        // Keyed by tw_Id, this merges the repeated rows of one product. For
                        // example, a kit with 3 components, 2 stock groups and 2 features arrives
                        // as 3 × 2 × 2 = 12 rows but ends up as one object.
                        Dictionary<int, ITowarERP> d = new Dictionary<int, ITowarERP>();
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            ITowarERP towar;
                            // The first row for a product creates it; every later row for the same
                            // id goes to the else branch and only adds related objects.
                            if (!d.TryGetValue(row["tw_Id"].NaInt(), out towar))
                            {
                                IGrupaTowaruERP g = null;
                                // A zero value is taken to mean that the LEFT JOIN found no
                                // matching row, so no related object is built from the NULL
                                // columns.
                                if (row["grt_Id"].NaInt() != 0)
                                    g = GrupaTowaruGT.EncjaZRow(row, BazaERP);

                                ISkladnikERP s = null;
                                // Only the first row's component is created here; the rest are
                                // added in the else branch, keyed by kpl_IdSkladnik.
                                if (row["kpl_Id"].NaInt() != 0)
                                    s = SkladnikGT.EncjaZRow(row, BazaERP);

                                IStanMagazynowyKoduDostawyERP amk = null;
                                // The first stock entry is stored without the Magazyn_Id and
                                // KodDostawy duplicate check used later, since the list is still
                                // empty.
                                if (row["mr_MagId"].NaInt() != 0)
                                    amk = StanMagazynowyKoduDostawyGT.EncjaZRow(row, BazaERP);

                                ICecha_TowarERP ctw = null;
                                if (row["cht_Id"].NaInt() != 0)
                                    ctw = Cecha_TowarGT.EncjaZRow(row, BazaERP);

                                // The product itself is built before the back-references are set,
                                // so each related object can point to it through Komplet or Towar.
                                towar = TowarGT.EncjaZRow(row, BazaERP);
                                if (s != null) s.Komplet = towar;
                                if (amk != null) amk.Towar = towar;
                                if (ctw != null) ctw.Towar = towar;
                                // Collections are always assigned, as one-element or empty arrays,
                                // so the else branch can call Any() on them without null checks.
                                towar.Skladniki = s != null ? new ISkladnikERP[] { s } : new SkladnikGT[] { };
                                towar.StanyMagazynoweKodowDostaw = amk != null ? new IStanMagazynowyKoduDostawyERP[] { amk } : new StanMagazynowyKoduDostawyGT[] { };
                                towar.Cechy = ctw != null ? new ICecha_TowarERP[] { ctw } : new Cecha_TowarGT[] { };
                                towar.GrupaTowaru = g;

                                // Jm is read with Trim(), so it must not be null here; otherwise
                                // the exception ends in the catch block and the whole call returns
                                // false.
                                towar.PrzelicznikJm = 1;
                                // Only "tys. szt." is matched after trimming and lowercasing, so "
                                // Tys. Szt." gives 1000. The k/K variants are matched exactly, so
                                // " k100" with a leading space keeps the factor 1.
                                if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                if (towar.Jm == "K10") towar.PrzelicznikJm = 10;

                                // Any non-default factor also sets the target unit to "szt.", so a
                                // "K10" product gets factor 10 with unit "szt.".
                                if (towar.PrzelicznikJm != 1)
                                    towar.JmPrzelicznika = "szt.";

                                // Add cannot hit a duplicate key here, because TryGetValue just
                                // failed for this id, provided TowarGT sets Id from tw_Id.
                                d.Add(towar.Id, towar);
                            }
                            else
                            {
                                // towar jest już obsłużony
                                if (row["kpl_IdSkladnik"].NaInt() != 0)
                                {
                                    // Each distinct component is added once, although the same
                                    // component row repeats for every stock and feature
                                    // combination. The arrays are rebuilt through a List because
                                    // the properties hold arrays.
                                    if (!towar.Skladniki.Any(s => s.SkladnikKompletu_Id == row["kpl_IdSkladnik"].NaInt()))
                                    {
                                        ISkladnikERP s = SkladnikGT.EncjaZRow(row, BazaERP);
                                        s.Komplet = towar;
                                        List<ISkladnikERP> lst = new List<ISkladnikERP>(towar.Skladniki);
                                        lst.Add(s);
                                        towar.Skladniki = lst.ToArray();
                                    }
                                }
                                // A stock entry is unique per warehouse and delivery code, so one
                                // warehouse can have several entries with different codes.
                                if (row["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP amk = StanMagazynowyKoduDostawyGT.EncjaZRow(row, BazaERP);
                                    amk.Towar = towar;
                                    // The entry is built before the check so its parsed Magazyn_Id
                                    // and KodDostawy can be compared; entries whose Magazyn_Id
                                    // parses to 0 are dropped.
                                    if (amk.Magazyn_Id != 0 && !towar.StanyMagazynoweKodowDostaw.Any(s => s.Magazyn_Id == amk.Magazyn_Id && s.KodDostawy == amk.KodDostawy))
                                    {
                                        List<IStanMagazynowyKoduDostawyERP> lst = new List<IStanMagazynowyKoduDostawyERP>(towar.StanyMagazynoweKodowDostaw);
                                        lst.Add(amk);
                                        towar.StanyMagazynoweKodowDostaw = lst.ToArray();
                                    }
                                }
                                // Features are compared by their own cht_Id, so each feature row
                                // is kept once however many times the joins repeat it.
                                if (row["cht_Id"].NaInt() != 0)
                                {
                                    if (!towar.Cechy.Any(c => c.Id == row["cht_Id"].NaInt()))
                                    {
                                        ICecha_TowarERP cht = Cecha_TowarGT.EncjaZRow(row, BazaERP);
                                        cht.Towar = towar;
                                        List<ICecha_TowarERP> lst = new List<ICecha_TowarERP>(towar.Cechy);
                                        lst.Add(cht);
                                        towar.Cechy = lst.ToArray();
                                    }
                                }

                            }
                        }
                        // The order of the result is the dictionary's enumeration order, not the
                        // order of the requested ids.
                        towary = d.Values.ToArray();
                        err = "";
                        return true;

                    }
                    else
                    {
                        // The same message is returned here and from the catch block, so it does
                        // not show which of the two cases occurred.
                        err = "PobierzTowaryIds(): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch 
            {
                // Every exception, from the query or from mapping, is turned into a false return,
                // and its details are not kept.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Same folding as the id-based method, but stock comes straight from tw_Stan per
        /// warehouse, and only products that have feature cechaTw are returned.
        /// </summary>
        public bool PobierzTowaryZeSkladnikamiIStanamiWgCechy(out ITowarERP[] towary, out string err, int cechaTw)
        {
            try
            {
                // The WHERE clause on the joined ct table keeps only rows whose feature is
                // cechaTw, so each product's Cechy holds only entries for that feature, not all of
                // its features. The feature id is passed as a parameter instead of being
                // concatenated into the SQL text.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
						,tw_IdVatSp
						,tw_IdVatZak
						,tw_PKWiU
						,tw_SWW
						,tw_DostSymbol
						,tw_CzasDostawy
						,tw_UrzNazwa
						,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        ,k.*
                        ,g.*
                        ,s.*
	                    ,ct.*
                        --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN tw_Komplet k ON k.kpl_IdKomplet = tw_Id
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN tw_Stan s ON s.st_TowId = tw_Id
                    LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE ct.cht_IdCecha = @cecha", new SqlParameter("@cecha", cechaTw), 5))
                {
                    if (dt != null)
                    {
                        Dictionary<int, ITowarERP> d = new Dictionary<int, ITowarERP>();
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            ITowarERP towar;
                            // As in the id-based method, the first row creates the product and
                            // later rows with the same tw_Id only append components, warehouses
                            // and features.
                            if (!d.TryGetValue(row["tw_Id"].NaInt(), out towar))
                            {
                                IGrupaTowaruERP g = null;
                                if (row["grt_Id"].NaInt() != 0)
                                    g = GrupaTowaruGT.EncjaZRow(row, BazaERP);

                                ISkladnikERP s = null;
                                if (row["kpl_Id"].NaInt() != 0)
                                    s = SkladnikGT.EncjaZRow(row, BazaERP);

                                // Unlike the other related objects, the stock object is built
                                // without checking st_MagId, so a product without any tw_Stan row
                                // still gets one entry built from NULL columns.
                                IStanMagazynowyERP sm = StanMagazynowyGT.EncjaZRow(row, BazaERP);

                                ICecha_TowarERP ctw = null;
                                if (row["cht_Id"].NaInt() != 0)
                                    ctw = Cecha_TowarGT.EncjaZRow(row, BazaERP);

                                towar = TowarGT.EncjaZRow(row, BazaERP);
                                if (s != null) s.Komplet = towar;
                                sm.Towar = towar;
                                if (ctw != null) ctw.Towar = towar;
                                towar.Skladniki = s != null ? new ISkladnikERP[] { s } : new SkladnikGT[] { };
                                // Warehouse stock goes into StanyMagazynowe here;
                                // StanyMagazynoweKodowDostaw is not set by this method.
                                towar.StanyMagazynowe = new IStanMagazynowyERP[]{ sm };
                                towar.Cechy = ctw != null ? new ICecha_TowarERP[] { ctw } : new Cecha_TowarGT[] { };
                                towar.GrupaTowaru = g;

                                // Same unit-factor rules as in the id-based method, for example
                                // "k1000" or "K1000" gives 1000 and "K10" gives 10, each with the
                                // unit "szt.".
                                towar.PrzelicznikJm = 1;
                                if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                if (towar.Jm == "K10") towar.PrzelicznikJm = 10;

                                if (towar.PrzelicznikJm != 1)
                                    towar.JmPrzelicznika = "szt.";

                                d.Add(towar.Id, towar);
                            }
                            else
                            {
                                // towar jest już obsłużony
                                if (row["kpl_IdSkladnik"].NaInt() != 0)
                                {
                                    if (!towar.Skladniki.Any(s => s.SkladnikKompletu_Id == row["kpl_IdSkladnik"].NaInt()))
                                    {
                                        ISkladnikERP s = SkladnikGT.EncjaZRow(row, BazaERP);
                                        s.Komplet = towar;
                                        List<ISkladnikERP> lst = new List<ISkladnikERP>(towar.Skladniki);
                                        lst.Add(s);
                                        towar.Skladniki = lst.ToArray();
                                    }
                                }
                                // Later stock rows are skipped when st_MagId is zero and are added
                                // once per warehouse, because tw_Stan holds one row per product
                                // and warehouse.
                                if (row["st_MagId"].NaInt() != 0)
                                {
                                    // The duplicate check uses the raw st_MagId from the row, so a
                                    // second row for the same warehouse is never parsed.
                                    if (!towar.StanyMagazynowe.Any(s => s.Magazyn_Id == row["st_MagId"].NaInt()))
                                    {
                                        IStanMagazynowyERP sm = StanMagazynowyGT.EncjaZRow(row, BazaERP);
                                        sm.Towar = towar;
                                        List<IStanMagazynowyERP> lst = new List<IStanMagazynowyERP>(towar.StanyMagazynowe);
                                        lst.Add(sm);
                                        towar.StanyMagazynowe = lst.ToArray();
                                    }
                                }
                                // Because of the WHERE filter, this adds only further tw_CechaTw
                                // rows that carry the same feature id for this product.
                                if (row["cht_Id"].NaInt() != 0)
                                {
                                    if (!towar.Cechy.Any(c => c.Id == row["cht_Id"].NaInt()))
                                    {
                                        ICecha_TowarERP cht = Cecha_TowarGT.EncjaZRow(row, BazaERP);
                                        cht.Towar = towar;
                                        List<ICecha_TowarERP> lst = new List<ICecha_TowarERP>(towar.Cechy);
                                        lst.Add(cht);
                                        towar.Cechy = lst.ToArray();
                                    }
                                }

                            }
                        }
                        // Products without any matching feature row are not in the table at all,
                        // so an unused feature id gives an empty array with true, not false.
                        towary = d.Values.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzTowaryIds(): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch
            {
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

    }
}
