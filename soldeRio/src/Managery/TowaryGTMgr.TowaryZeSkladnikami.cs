/*
 * Loads product records from an SQL database into ERP product entities in three shapes: with
 * supplier, group and feature links; with group and stock rows; or with group and set components.
 * Each private Part method builds a SELECT whose WHERE clause chains AND-ed text fragments, runs
 * it through BazaSQL.Zapytanie, and folds the result into one entity per tw_Id using a dictionary,
 * since the joins return one row per joined child. The public methods split an id list into
 * batches with Pagination, call the matching Part method for each batch and concatenate the
 * results, stopping at the first batch that fails. Failure is reported through a false return, a
 * null array and an err message. Each Part method also derives a unit conversion factor for
 * products measured in thousands, hundreds or tens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using soldeRio.Encje;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;

namespace soldeRio.Managery
{
    public partial class TowaryGTMgr : MgrBazowy<TowarGT, ITowarERP>,
                ITowaryMgr
    {

        /// <summary>
        /// Returns one entity per matching product, filled with its supplier, group and feature
        /// links. When idsTw is null there is no id filter, but blocked products (tw_Zablokowany)
        /// are excluded. An empty idsTw matches nothing. A non-empty idsTw restricts the query to
        /// those ids and also returns blocked products. A null grupaTw, cechaTw or dostawcaTw
        /// leaves that filter off.
        /// </summary>
        private bool PobierzTowaryPart(out ITowarERP[] towary, out string err,
            int[] idsTw,
            RodzajTowaruERP rodzaj,
            IGrupaTowaruERP grupaTw,
            ICechaTowaruERP cechaTw,
            IKontrahentERP dostawcaTw)
        {
            try
            {

                // Every fragment starts as the always-true (1=1), so the WHERE clause can AND all
                // fragments together and an unset filter has no effect on the result.
                string query_rodzajTw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny) query_rodzajTw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar) query_rodzajTw = " (tw_Rodzaj = 1) ";
                if (rodzaj == RodzajTowaruERP.Usluga) query_rodzajTw = " (tw_Rodzaj = 2) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie) query_rodzajTw = " (tw_Rodzaj = 4) ";
                // All three set kinds map to tw_Rodzaj = 8 here; KompletNajwyzszegoPoziomu and
                // KompletNajnizszegoPoziomu are narrowed further through query_czyKomplet below.
                if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) query_rodzajTw = " (tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.Surowiec) query_rodzajTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.Oplata) query_rodzajTw = " (tw_Rodzaj = 16) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKomplet) query_rodzajTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie) query_rodzajTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";

                string query_czyKomplet = " (1=1) ";
                // KompletNajwyzszegoPoziomu keeps kind-8 products that have components themselves but are not
                // used as a component of another set.
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu) query_czyKomplet = " tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                // KompletNajnizszegoPoziomu keeps kind-8 sets that are also a component elsewhere, excluding sets
                // that have any kind-8 component of their own.
                if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) query_czyKomplet = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) \r\n                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko\r\n                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik\r\n                                        WHERE tw.tw_Rodzaj = 8) ";

                string query_czySkladnik = " (1=1) ";
                // Surowiec keeps products of kinds 1, 4 or 8 that appear as a component in
                // some set.
                if (rodzaj == RodzajTowaruERP.Surowiec) query_czySkladnik = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet) ";

                string query_grupaTw = " (1=1) ";
                // The group id is written into the SQL text through NaString, in line with the
                // empty SqlParameter array passed to the query call.
                if (grupaTw != null) query_grupaTw = " (t.tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";

                string query_cechaTw = " (1=1) ";
                // With cechaTw set, the WHERE clause drops each product's other tw_CechaTw rows. A
                // returned product's Cechy then holds only that one feature, and products without
                // that feature are excluded even though the join is a LEFT OUTER JOIN.
                if (cechaTw != null) query_cechaTw = " (ct.cht_IdCecha = " + cechaTw.Id.NaString() + ") ";


                string query_dostawca = " (1=1) ";
                if (dostawcaTw != null) query_dostawca = " (t.tw_IdPodstDostawca = " + dostawcaTw.Id.NaString() + ") ";

                string query_idsTw = " (1=1) ";
                // Repeated ids are removed first, so idsTw {5, 5, 7} becomes (tw_id IN (5, 7)).
                if (idsTw != null && idsTw.Any()) query_idsTw = " (tw_id IN (" + string.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";
                // A non-null but empty array yields (1<>1), so the query returns no rows and the
                // method succeeds with an empty array.
                if (idsTw != null && !idsTw.Any()) query_idsTw = " (1<>1) ";

                // The joins multiply rows: a product with three tw_CechaTw entries comes back as
                // three rows that share the same tw_ columns, and the loop below merges them. The
                // blocked-product condition is added only when idsTw is null.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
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
	                    ,g.*
	                    ,k.*
	                    ,ct.*
                        ,sc.*
                        --,KODY.Kody
                    FROM tw__Towar t
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN kh__Kontrahent k ON k.kh_Id = tw_IdPodstDostawca 
                    LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                    LEFT OUTER JOIN sl_CechaTw sc ON sc.ctw_Id = ct.cht_IdCecha
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE " + query_rodzajTw + @" AND " + (idsTw == null ? " tw_Zablokowany = 0 " : " (1=1) ") + @" AND " + query_grupaTw + " AND " + query_czyKomplet + " AND " + query_czySkladnik + " AND " + query_cechaTw + " AND " + query_dostawca + @" AND " + query_idsTw + @"
                    /*ORDER BY tw_Symbol*/",
                    new SqlParameter[0], 10))
                    if (dt != null)
                    {
                        // Keyed by tw_Id: the first row of a product creates its entity, and later
                        // rows only add features. The query has no ORDER BY, so neither the rows
                        // nor the returned products follow a defined order.
                        Dictionary<int, ITowarERP> _d = new Dictionary<int, ITowarERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            ITowarERP tw;
                            if (!_d.TryGetValue(dr["tw_Id"].NaInt(), out tw))
                            {
                                IKontrahentERP kh = null;
                                // A zero kh_Id means the supplier join found no row, and
                                // PodstDostawca stays null. Otherwise the supplier entity is read
                                // from the k.* columns of this same row.
                                if (dr["kh_Id"].NaInt() != 0) kh = KontrahentGT.EncjaZRow(dr, this.BazaERP);

                                IGrupaTowaruERP gr = null;
                                // The same zero check on grt_Id decides whether the group entity
                                // is read from the g.* columns or GrupaTowaru stays null.
                                if (dr["grt_Id"].NaInt() != 0) gr = GrupaTowaruGT.EncjaZRow(dr, this.BazaERP);

                                ITowarERP tempTw = TowarGT.EncjaZRow(dr, this.BazaERP);
                                tempTw.PodstDostawca = kh;
                                tempTw.GrupaTowaru = gr;

                                // A zero cht_IdCecha means this row carries no feature. Cechy is
                                // then set to an empty array rather than left unset, because the
                                // append branch below copies Cechy into a list.
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(dr, this.BazaERP);
                                    ICecha_TowarERP cecha_t = Cecha_TowarGT.EncjaZRow(dr, this.BazaERP);
                                    cecha_t.Towar = tempTw;
                                    cecha_t.CechaTowaru = cecha;
                                    tempTw.Cechy = new Cecha_TowarGT[] { (Cecha_TowarGT)cecha_t };
                                }
                                else
                                {
                                    tempTw.Cechy = new Cecha_TowarGT[] { };
                                }

                                // The factor defaults to 1. "tys. szt." is compared after Trim and
                                // ToLower, so " Tys. Szt." gives 1000. The k/K codes are compared
                                // exactly, so "K100" gives 100, while "k100 " with a trailing
                                // space stays at 1.
                                tempTw.PrzelicznikJm = 1;
                                if (tempTw.Jm.Trim().ToLower() == "tys. szt.") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "k1000") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "K1000") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "k100") tempTw.PrzelicznikJm = 100;
                                if (tempTw.Jm == "K100") tempTw.PrzelicznikJm = 100;
                                if (tempTw.Jm == "k10") tempTw.PrzelicznikJm = 10;
                                if (tempTw.Jm == "K10") tempTw.PrzelicznikJm = 10;
                                // Only a factor other than 1 assigns JmPrzelicznika; products with
                                // factor 1 keep whatever value the entity was built with.
                                if (tempTw.PrzelicznikJm != 1) tempTw.JmPrzelicznika = "szt.";

                                _d.Add(tempTw.Id, tempTw);
                            }
                            else if (tw != null)
                            {
                                ITowarERP towarTemp = tw;
                                // A repeated tw_Id row adds its feature only when it has one. Its
                                // link entity gets the existing product as Towar, so every feature
                                // points to the single merged entity.
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(dr, this.BazaERP);
                                    ICecha_TowarERP cecha_t = Cecha_TowarGT.EncjaZRow(dr, this.BazaERP);
                                    cecha_t.Towar = towarTemp;
                                    cecha_t.CechaTowaru = cecha;
                                    if (cecha_t.Id != 0 && !towarTemp.Cechy.Any(c => c.Id == cecha_t.Id)) // pod warunkiem ze to nie ma samo dla siebie cechy
                                    {
                                        // Cechy is an array, so appending copies it into a list,
                                        // adds the feature and replaces the whole array.
                                        List<ICecha_TowarERP> tcechy = new List<ICecha_TowarERP>(towarTemp.Cechy);
                                        tcechy.Add(cecha_t);
                                        towarTemp.Cechy = tcechy.ToArray();
                                    }
                                }
                            }
                        }
                        // Each product appears once; on success err is the empty string.
                        towary = _d.Values.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTw.Id.NaString() +"): dt == null";
                        towary = null;
                        return false;
                    }
            }
            catch
            {
                // Any exception raised while building the query, running it or mapping rows ends
                // up here. The caller receives false, a null array and this message, which does
                // not carry the exception text.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Returns success with an empty array for null or empty ids, without running a query. In
        /// the Part method, a null id list would mean no id filter, so this check keeps the public
        /// call from ever requesting all products. Because ids reach the Part method non-null,
        /// blocked products are included.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err,
            RodzajTowaruERP rodzaj,
            IGrupaTowaruERP grupaTw,
            int[] ids)
        {
            if (ids == null || !ids.Any())
            {

                err = "";
                towary = new TowarGT[] { };
                return true;
            }

            err = "";
            List<ITowarERP> _towary = new List<ITowarERP>();
            // Pagination, called with 10000, yields int[] batches. Each batch runs its own query,
            // and the results are appended in batch order.
            foreach (int[] id_tw in ids.Pagination<int>(10000))
            {
                ITowarERP[] t;
                // On the first failing batch, towary becomes null, err keeps that batch's message,
                // and products from earlier batches are discarded.
                if (!this.PobierzTowaryPart(out t, out err, rodzaj, grupaTw, id_tw))
                {
                    towary = null;
                    return false;
                }
                _towary.AddRange(t);
            }
            towary = _towary.ToArray();
            return true;            
        }

        /// <summary>
        /// Uses the same kind, group and id filtering as the richer overload, but has no feature,
        /// supplier or component-of-a-set fragment. It joins tw_Stan, so each product carries its
        /// stock rows in StanyMagazynowe. Ids are not deduplicated here, which the SQL IN list
        /// tolerates.
        /// </summary>
        private bool PobierzTowaryPart(out ITowarERP[] towary, out string err,
            RodzajTowaruERP rodzaj,
            IGrupaTowaruERP grupaTw,
            int[] ids)
        {
            try
            {
                
                string query_rodzajTw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny) query_rodzajTw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar) query_rodzajTw = " (tw_Rodzaj = 1) ";
                if (rodzaj == RodzajTowaruERP.Usluga) query_rodzajTw = " (tw_Rodzaj = 2) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie) query_rodzajTw = " (tw_Rodzaj = 4) ";
                if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) query_rodzajTw = " (tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.Oplata) query_rodzajTw = " (tw_Rodzaj = 16) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKomplet) query_rodzajTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie) query_rodzajTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";

                string query_czyKomplet = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu) query_czyKomplet = " tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) query_czyKomplet = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) \r\n                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko\r\n                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik\r\n                                        WHERE tw.tw_Rodzaj = 8) ";

                string query_grupaTw = " (1=1) ";
                if (grupaTw != null) query_grupaTw = " (t.tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";
                                
                // With ids {4, 8}, this produces (tw_id IN(4, 8)); an empty non-null array
                // produces (1<>1), which matches nothing.
                string query_ids = " (1=1) ";
                if (ids != null && ids.Any()) query_ids = " (tw_id IN(" + string.Join(", ", ids.Select(x => x.ToString()).ToArray()) + ")) ";
                if (ids != null && !ids.Any()) query_ids = " (1<>1) ";
                
                // Each tw_Stan row of a product yields one result row. A product with no stock row
                // yields a single row whose s.* columns are null.
                using (DataTable dt = BazaSQL.Zapytanie( 
                    @"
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
                        ,g.*
                        ,s.*
                        --,KODY.Kody
                    FROM tw__Towar t
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN tw_Stan s ON s.st_TowId = tw_Id
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE " + query_rodzajTw + @" AND " + (ids == null ? " tw_Zablokowany = 0 " : " (1=1) ") + @" AND " + query_grupaTw + " AND " + query_czyKomplet + " AND " + query_ids + @"
                    /*ORDER BY tw_Symbol*/",
                    new SqlParameter[0], 10))
                    if (dt != null)
                    {
                        // Merges the joined rows by tw_Id in the same way as the feature-based
                        // overload, here collecting stock rows instead of features.
                        Dictionary<int, ITowarERP> _d = new Dictionary<int, ITowarERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            ITowarERP tw;
                            if (!_d.TryGetValue(dr["tw_Id"].NaInt(), out tw))
                            {
                                IGrupaTowaruERP gr = null;
                                if (dr["grt_Id"].NaInt() != 0) gr = GrupaTowaruGT.EncjaZRow(dr, this.BazaERP);

                                ITowarERP tempTw = TowarGT.EncjaZRow(dr, this.BazaERP);
                                tempTw.GrupaTowaru = gr;

                                // A zero st_TowId means no stock row was joined, and
                                // StanyMagazynowe is not assigned here. Otherwise it starts as a
                                // one-element array holding this row's stock entity.
                                if (dr["st_TowId"].NaInt() != 0)
                                {
                                    IStanMagazynowyERP stan = StanMagazynowyGT.EncjaZRow(dr, this.BazaERP);
                                    stan.Towar = tempTw;
                                    tempTw.StanyMagazynowe = new StanMagazynowyGT[] { (StanMagazynowyGT)stan };
                                }

                                tempTw.PrzelicznikJm = 1;
                                if (tempTw.Jm.Trim().ToLower() == "tys. szt.") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "k1000") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "K1000") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "k100") tempTw.PrzelicznikJm = 100;
                                if (tempTw.Jm == "K100") tempTw.PrzelicznikJm = 100;
                                if (tempTw.Jm == "k10") tempTw.PrzelicznikJm = 10;
                                if (tempTw.Jm == "K10") tempTw.PrzelicznikJm = 10;
                                if (tempTw.PrzelicznikJm != 1) tempTw.JmPrzelicznika = "szt.";

                                _d.Add(tempTw.Id, tempTw);
                            }
                            else if (tw != null)
                            {
                                ITowarERP towarTemp = tw;
                                // Each later row for the same tw_Id carries another stock row,
                                // which is appended by copying the array into a list. Unlike the
                                // feature branch, there is no zero or duplicate check before
                                // appending.
                                IStanMagazynowyERP stan = StanMagazynowyGT.EncjaZRow(dr, this.BazaERP);
                                stan.Towar = towarTemp;
                                List<IStanMagazynowyERP> st = new List<IStanMagazynowyERP>(towarTemp.StanyMagazynowe);
                                st.Add(stan);
                                towarTemp.StanyMagazynowe = st.ToArray();
                            }
                        }
                        // Returns one entity per product, each with all of its joined stock rows
                        // collected.
                        towary = _d.Values.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTw.Id.NaString() + "): dt == null";
                        towary = null;
                        return false;
                    }
            }
            catch
            {
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Uses the same batching and early return for null or empty ids as PobierzTowary. It
        /// applies no kind or group filter and no blocked-product condition, so blocked products
        /// are returned too.
        /// </summary>
        public bool PobierzTowaryZeSkladnikami(out ITowarERP[] towary, out string err, int[] ids)
        {
            if (ids == null || !ids.Any())
            {

                err = "";
                towary = new TowarGT[] { };
                return true;
            }

            err = "";
            List<ITowarERP> _towary = new List<ITowarERP>();
            // Each batch is queried separately; a failure returns null with that batch's err, and
            // earlier batches' products are discarded.
            foreach (int[] id_tw in ids.Pagination<int>(10000))
            {
                ITowarERP[] t;
                if (!this.PobierzTowaryZeSkladnikamiPart(out t, out err, id_tw))
                {
                    towary = null;
                    return false;
                }

                _towary.AddRange(t);
            }
            towary = _towary.ToArray();
            return true;
        }

        /// <summary>
        /// Fetches products by id together with their group and every tw_Komplet row in which the
        /// product is the set (kpl_IdKomplet). Each such row becomes an ISkladnikERP in Skladniki.
        /// </summary>
        private bool PobierzTowaryZeSkladnikamiPart(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty batch returns success without a query, because an empty IN () list is a
                // syntax error in SQL Server.
                if (!ids.Any())
                {
                    towary = new TowarGT[]{};
                    err = "";
                    return true;
                }

                // Returns one row per component of a set. A product that is not a set yields one
                // row whose k.* columns are null. Ids are deduplicated, so {3, 3, 9} becomes IN
                // (3, 9).
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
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
                        --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN tw_Komplet k ON k.kpl_IdKomplet = tw_Id
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_id IN (" + string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")",
                    null, 10))
                    if (dt != null)
                    {
                        // Keyed by tw_Id: the first row builds the product, and each later row for
                        // the same id adds one component.
                        Dictionary<int, ITowarERP> _d = new Dictionary<int, ITowarERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            ITowarERP tw;
                            if (!_d.TryGetValue(dr["tw_Id"].NaInt(), out tw))
                            {
                                IGrupaTowaruERP gr = null;
                                if (dr["grt_Id"].NaInt() != 0) gr = GrupaTowaruGT.EncjaZRow(dr, this.BazaERP);

                                ITowarERP tempTw = TowarGT.EncjaZRow(dr, this.BazaERP);
                                tempTw.GrupaTowaru = gr;
                                // Applies the same unit factor rules as the other Part methods,
                                // for example "k10" gives 10 and sets JmPrzelicznika to "szt.".
                                tempTw.PrzelicznikJm = 1;
                                if (tempTw.Jm.Trim().ToLower() == "tys. szt.") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "k1000") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "K1000") tempTw.PrzelicznikJm = 1000;
                                if (tempTw.Jm == "k100") tempTw.PrzelicznikJm = 100;
                                if (tempTw.Jm == "K100") tempTw.PrzelicznikJm = 100;
                                if (tempTw.Jm == "k10") tempTw.PrzelicznikJm = 10;
                                if (tempTw.Jm == "K10") tempTw.PrzelicznikJm = 10;
                                if (tempTw.PrzelicznikJm != 1) tempTw.JmPrzelicznika = "szt.";

                                // A zero kpl_Id is treated as no component row. Skladniki is then
                                // an empty array, so the append branch can copy it.
                                if (dr["kpl_Id"].NaInt() != 0)
                                {
                                    ISkladnikERP skladnik = SkladnikGT.EncjaZRow(dr, this.BazaERP);
                                    // Each component's Komplet points back to the owning set
                                    // entity, linking the two in both directions.
                                    skladnik.Komplet = tempTw;
                                    tempTw.Skladniki = new ISkladnikERP[] { skladnik };
                                }
                                else
                                {
                                    tempTw.Skladniki = new SkladnikGT[] { };
                                }

                                _d.Add(tempTw.Id, tempTw);
                            }
                            else if (tw != null)
                            {
                                // Later rows for the same set each add one more component by
                                // copying the array into a list; there is no duplicate check here.
                                ITowarERP towarTemp = tw;
                                ISkladnikERP skladnik = SkladnikGT.EncjaZRow(dr, this.BazaERP);
                                skladnik.Komplet = towarTemp;
                                List<ISkladnikERP> st = new List<ISkladnikERP>(towarTemp.Skladniki);
                                st.Add(skladnik);
                                towarTemp.Skladniki = st.ToArray();
                            }
                        }
                        // Returns one entity per requested product found, each with all of its
                        // tw_Komplet rows as components.
                        towary = _d.Values.ToArray();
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
            catch
            {
                // Any exception during the query or the mapping ends here with false, a null array
                // and a fixed message.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }
    }
}
