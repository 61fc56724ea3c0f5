/*
 * Loads goods records from the ERP database into ITowarERP entities: either bare, or with their
 * group, features and stock per warehouse and delivery code. Filters are built as SQL text
 * fragments that default to the always-true (1=1), so they can all be joined with AND, and results
 * are read from a DataTable. The joins repeat a goods row once per feature and stock line, so rows
 * are folded into one entity per tw_Id and duplicates are skipped. The methods report through a
 * bool result plus out parameters. The public batched entry point sends a given id list in pages
 * of 10000 and appends the results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using InsERT;

namespace soldeRio.Managery
{
    public partial class TowaryGTMgr : MgrBazowy<TowarGT, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns goods matching every given filter, each with its group, all its features and one
        /// stock entry per warehouse and delivery code. A null filter argument adds no restriction.
        /// A null idsTw also limits the result to unblocked goods, while a non-null list includes
        /// blocked ones as well. Returns false with towary null when the table is null or anything
        /// throws, including a null unit text reaching Trim.
        /// </summary>
        private bool PobierzTowaryZeStanamiKodowPart(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw)
        {
            try
            {
                // All three kit kinds map to tw_Rodzaj = 8 here; the top-level and lowest-level
                // split is added by the komplety fragment below.
                string rodzTowary = " (1=1) ";
                     if (rodzaj == RodzajTowaruERP.Dowolny) rodzTowary = " (1=1) ";
                else if (rodzaj == RodzajTowaruERP.Towar) rodzTowary = " (tw_Rodzaj = 1) ";
                else if (rodzaj == RodzajTowaruERP.Usluga) rodzTowary = " (tw_Rodzaj = 2) ";
                else if (rodzaj == RodzajTowaruERP.Opakowanie) rodzTowary = " (tw_Rodzaj = 4) ";
                else if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) rodzTowary = " (tw_Rodzaj = 8) ";
                else if (rodzaj == RodzajTowaruERP.Oplata) rodzTowary = " (tw_Rodzaj = 16) ";
                else if (rodzaj == RodzajTowaruERP.TowarLUBKomplet) rodzTowary = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                else if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie) rodzTowary = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                string komplety = " (1=1) ";
                     // Top level means a kit (it appears as kpl_IdKomplet) that is not a component
                     // of any kit. Lowest level means a kit that is also a component, none of
                     // whose components is of kind 8, i.e. it holds no nested kit.
                     if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu) komplety = " tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                else if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) komplety = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) \r\n                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko\r\n                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik\r\n                                        WHERE tw.tw_Rodzaj = 8) ";
                string grupa = " (1=1) ";
                // Ids are inlined as text, and the query is run without parameters.
                if (grupaTw != null) 
                    grupa = " (tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";
                string cecha = " (1=1) ";
                if (cechaTw != null)
                    cecha = " (ct.cht_IdCecha = " + cechaTw.Id.NaString() + ") ";
                string ids = " (1=1) ";
                // Ids are deduplicated before inlining; e.g. {5, 7, 5} becomes tw_id IN (5, 7).
                if (idsTw != null && idsTw.Any())
                    ids = " (tw_id IN (" + string.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";
                // An empty list gives the always-false (1<>1), so an empty selection returns no
                // goods rather than all of them.
                if (idsTw != null && !idsTw.Any())
                    ids = " (1<>1) ";
                string dostawca = " (1=1) ";
                if (dostawcaTw != null)
                    dostawca = " (tw_IdPodstDostawca = " + dostawcaTw.Id.NaString() + ") ";

                // Subquery T sums mr_Pozostalo per goods, warehouse and delivery code. The
                // delivery code is the ob_NumerSeryjny of the position behind the movement's
                // mr_SeriaId, or '' when there is none. The case-sensitive collation keeps codes
                // that differ only in letter case apart, and movements without a warehouse are
                // excluded. Because both features and T are joined, goods with 2 features and 3
                // stock lines come back as 6 rows.
                using (DataTable dt = BazaSQL.Zapytanie($@"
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
	                    ,ct.*
                        ,sc.*
                        ,T.*
	                    --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                    LEFT OUTER JOIN sl_CechaTw sc ON sc.ctw_Id = ct.cht_IdCecha
                    LEFT OUTER JOIN (
	                SELECT mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS AS KodDostawy, SUM(mr.mr_Pozostalo) AS Stan
                        FROM dok_MagRuch mr
                        LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
                        LEFT OUTER JOIN dok_Pozycja ob ON ob.ob_Id = mr2.mr_PozId
                        WHERE mr.mr_MagId IS NOT NULL
                        GROUP BY mr.mr_TowId, mr.mr_MagId, ISNULL(ob.ob_NumerSeryjny, '') COLLATE Polish_CS_AS
                    ) T ON T.mr_TowId = tw_Id
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE {rodzTowary} AND {(idsTw == null ? " tw_Zablokowany = 0 " : " (1=1) ")} AND {grupa} AND {cecha} AND {komplety} AND {dostawca} AND {ids}
                    /*ORDER BY tw_Symbol*/", (SqlParameter[])null, 10)) 
                {
                    if (dt != null)
                    {
                        // Keyed by tw_Id. The first row for an id builds the entity; later rows
                        // only add features and stock lines it lacks.
                        Dictionary<int, ITowarERP> towaryTmp = new Dictionary<int, ITowarERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            ITowarERP tw;
                            if (!towaryTmp.TryGetValue(row["tw_Id"].NaInt(), out tw))
                            {
                                IGrupaTowaruERP gr = null;
                                // A zero group id from the outer join leaves GrupaTowaru null.
                                if (row["grt_Id"].NaInt() != 0)
                                    gr = GrupaTowaruGT.EncjaZRow(row, BazaERP);
                               
                                ITowarERP tow = TowarGT.EncjaZRow(row, BazaERP);
                                tow.GrupaTowaru = gr;
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cechaTowaru = CechaTowaruGT.EncjaZRow(row, BazaERP);
                                    ICecha_TowarERP ct = Cecha_TowarGT.EncjaZRow(row, BazaERP);
                                    ct.Towar = tow;
                                    ct.CechaTowaru = cechaTowaru;
                                    tow.Cechy = new ICecha_TowarERP[] { ct };
                                }
                                else
                                    tow.Cechy = new Cecha_TowarGT[0];

                                // The factor defaults to 1. 'tys. szt.' is matched trimmed and
                                // case-insensitively, but the kN codes only in the exact spellings
                                // listed. E.g. Jm 'K100' gives factor 100 and JmPrzelicznika
                                // 'szt.', while 'k 100' stays at 1 and leaves JmPrzelicznika
                                // untouched.
                                tow.PrzelicznikJm = 1;
                                if (tow.Jm.Trim().ToLower() == "tys. szt.") tow.PrzelicznikJm = 1000;                                                       
                                if (tow.Jm == "k1000") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "K1000") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "k100") tow.PrzelicznikJm = 100;
                                if (tow.Jm == "K100") tow.PrzelicznikJm = 100;
                                if (tow.Jm == "k10") tow.PrzelicznikJm = 10;
                                if (tow.Jm == "K10") tow.PrzelicznikJm = 10;
                                if (tow.PrzelicznikJm != 1) tow.JmPrzelicznika = "szt.";

                                if (row["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP st = StanMagazynowyKoduDostawyGT.EncjaZRow(row, BazaERP);
                                    st.Towar = tow;
                                    tow.StanyMagazynoweKodowDostaw = new IStanMagazynowyKoduDostawyERP[] { st };
                                }
                                else
                                    tow.StanyMagazynoweKodowDostaw = new StanMagazynowyKoduDostawyGT[0];

                                towaryTmp.Add(tow.Id, tow);
                            }
                            else
                            {
                                ITowarERP t = tw;
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cechaTowaru = CechaTowaruGT.EncjaZRow(row, BazaERP);
                                    ICecha_TowarERP ct1 = Cecha_TowarGT.EncjaZRow(row, BazaERP);
                                    ct1.Towar = t;
                                    ct1.CechaTowaru = cechaTowaru;
                                    // A feature link is added only if its Id is non-zero and not
                                    // yet present. The array is copied into a list and back, which
                                    // replaces it with a longer one.
                                    if (ct1.Id != 0 && !t.Cechy.Any(c => c.Id == ct1.Id))
                                    {
                                        List<ICecha_TowarERP> ccl = new List<ICecha_TowarERP>(t.Cechy);
                                        ccl.Add(ct1);
                                        t.Cechy = ccl.ToArray();
                                    }
                                }
                                if (row["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP st = StanMagazynowyKoduDostawyGT.EncjaZRow(row, BazaERP);
                                    st.Towar = t;
                                    // Stock lines are deduplicated on warehouse plus delivery
                                    // code. With several features, each such pair arrives once per
                                    // feature row.
                                    if (st.Magazyn_Id != 0 && !t.StanyMagazynoweKodowDostaw.Any(s => s.Magazyn_Id == st.Magazyn_Id && s.KodDostawy == st.KodDostawy))
                                    {
                                        List<IStanMagazynowyKoduDostawyERP> stl = new List<IStanMagazynowyKoduDostawyERP>(t.StanyMagazynoweKodowDostaw);
                                        stl.Add(st);
                                        t.StanyMagazynoweKodowDostaw = stl.ToArray();
                                    }
                                }
                            }
                        }
                        // No ordering is imposed, since the query has no ORDER BY.
                        towary = towaryTmp.Values.ToArray();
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
                // Any exception ends here with the same message as a null table, so err does not
                // tell the two cases apart.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Returns unblocked goods without features or stock, optionally limited to one group;
        /// grupaTwId 0 means all groups.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, int grupaTwId)
        {
            try
            {
                string grupa = " (1=1) ";
                if (grupaTwId != 0)
                    grupa = " (t.tw_IdGrupa = " + grupaTwId.NaString() + ") ";

                using (DataTable dt = BazaSQL.Zapytanie($@"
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
	                    --,KODY.Kody
                    FROM tw__Towar t
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_Zablokowany = 0 AND {grupa}
                    /*ORDER BY tw_Symbol*/", new SqlParameter[0], 10)) 
                {
                    if (dt != null)
                    {
                        List<ITowarERP> ts = new List<ITowarERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            ITowarERP tow = TowarGT.EncjaZRow(row, BazaERP);
                            // Same unit factor rule as in the detailed loader: e.g. 'k1000' gives
                            // factor 1000 with 'szt.', and any other unit keeps factor 1.
                            tow.PrzelicznikJm = 1;
                            if (tow.Jm.Trim().ToLower() == "tys. szt.") tow.PrzelicznikJm = 1000;
                            if (tow.Jm == "k1000") tow.PrzelicznikJm = 1000;
                            if (tow.Jm == "K1000") tow.PrzelicznikJm = 1000;
                            if (tow.Jm == "k100") tow.PrzelicznikJm = 100;
                            if (tow.Jm == "K100") tow.PrzelicznikJm = 100;
                            if (tow.Jm == "k10") tow.PrzelicznikJm = 10;
                            if (tow.Jm == "K10") tow.PrzelicznikJm = 10;
                            if (tow.PrzelicznikJm != 1) tow.JmPrzelicznika = "szt.";
                            ts.Add(tow);
                        }
                        towary = ts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzTowary(" +grupaTwId.NaString() + "): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch
            {
                // The message embeds the group id and has the same wording as the null-table case
                // above.
                err = "PobierzTowary(" + (grupaTwId == 0 ? "0" : grupaTwId.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// With idsTw null, a single unbatched call covers all goods. Otherwise the ids go through
        /// in pages of 10000 and the results are appended in page order.
        /// </summary>
        public bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, int cechaTwId, IKontrahentERP dostawcaTw)
        {
            if (idsTw == null)
                return this.PobierzTowaryZeStanamiPart(out towary, out err, null, rodzaj, grupaTw, cechaTwId, dostawcaTw);

            // err is preset because it must be assigned even if the loop runs zero times.
            err = "";
            List<ITowarERP> tow = new List<ITowarERP>();

            foreach (var idss in idsTw.Pagination(10000))
            {
                // The first failing page aborts the whole call with towary null and that page's
                // err; goods already collected are discarded.
                if (!PobierzTowaryZeStanamiPart(out ITowarERP[] twArr, out err, idss, rodzaj, grupaTw, cechaTwId, dostawcaTw))
                {
                    towary = null;
                    return false;
                }
                tow.AddRange(twArr);
            }

            towary = tow.ToArray();
            return true;
        }
    }
}
