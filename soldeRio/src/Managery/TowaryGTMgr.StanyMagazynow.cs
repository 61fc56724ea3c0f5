/*
 * Loads products from the ERP database together with their group, default supplier, feature
 * assignments and per-warehouse stock. Results can be filtered by product kind, group, feature,
 * supplier, id list and warehouse. The private method builds one WHERE clause from separate SQL
 * fragments, each defaulting to (1=1) so an unset filter changes nothing. It reads the joined rows
 * in pages of 125000 and folds them into one object per tw_Id. The public method passes id lists
 * in chunks to PobierzTowaryZeStanamiMagazynowPart and concatenates the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using System.Data.SqlClient;
using System.Data;
using adWspolne;
using soldeRio.Encje;
using InsERT;

namespace soldeRio.Managery
{
    public partial class TowaryGTMgr : tordeTo.Managery.MgrBazowy<soldeRio.Encje.TowarGT, tordeTo.Encje.ITowarERP>, tordeTo.Managery.ITowaryMgr
    {
        /// <summary>
        /// Returns true with the merged products, or false with towary null and a message in err.
        /// All filters are ANDed together, and a null filter argument or null magId adds no
        /// restriction.
        /// </summary>
        private bool PobierzTowaryZeStanamiPart(out tordeTo.Encje.ITowarERP[] towary, out String err, int[] idsTw, RodzajTowaruERP rodzaj,
                                            IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw, int? magId)
        {
            try
            {
                // A non-empty-checked but empty id list can match nothing, so an empty array is
                // returned without querying; a null list instead means no id restriction.
                if (idsTw != null && idsTw.Length == 0)
                {
                    err = "";
                    towary = new TowarGT[] { };
                    return true;
                }
                // The ifs run in order and a later match overwrites an earlier one. The values -1
                // and -4 both select tw_Rodzaj 8 plus a set filter below. The values -2 and -5
                // select kinds 1, 4 and 8, and -3 selects kinds 1 and 8.
                String rodzajSql = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny) rodzajSql = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar) rodzajSql = " (tw_Rodzaj = 1) ";
                if (rodzaj == RodzajTowaruERP.Usluga) rodzajSql = " (tw_Rodzaj = 2) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie) rodzajSql = " (tw_Rodzaj = 4) ";
                if (rodzaj == RodzajTowaruERP.Komplet || (int)rodzaj == -1 || (int)rodzaj == -4) rodzajSql = " (tw_Rodzaj = 8) ";
                if ((int)rodzaj == -2) rodzajSql = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                if ((int)rodzaj == 16) rodzajSql = " (tw_Rodzaj = 16) ";
                if ((int)rodzaj == -3) rodzajSql = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                if ((int)rodzaj == -5) rodzajSql = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";

                String kompletSql = " (1=1) ";
                // For -1, keeps products that head a set in tw_Komplet and never appear as a
                // component of one.
                if ((int)rodzaj == -1) kompletSql = @" tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)
                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                // For -4, keeps products that are both a component and a set head, minus sets
                // having any kind-8 component.
                if ((int)rodzaj == -4) kompletSql = @" tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)
                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) 
                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko
                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik
                                        WHERE tw.tw_Rodzaj = 8) ";

                String skladnikSql = " (1=1) ";
                // For -2, only products used as a component of some set pass.
                if ((int)rodzaj == -2) skladnikSql = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet) ";

                String grupaTwSql = " (1=1) ";
                // Ids are inserted into the SQL as text. The t., ct. and s. prefixes refer to
                // aliases in the query below.
                if (grupaTw != null) grupaTwSql = " (t.tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";

                String cechaSql = " (1=1) ";
                // This filters joined feature rows, so only rows carrying this feature come back
                // and each product's Cechy then holds just that feature.
                if (cechaTw != null) cechaSql = " (ct.cht_IdCecha = " + cechaTw.Id.NaString() + ") ";

                String dostSql = " (1=1) ";
                if (dostawcaTw != null) dostSql = " (t.tw_IdPodstDostawca = " + dostawcaTw.Id.NaString() + ") ";

                String idsSql = " (1=1) ";
                // Distinct drops repeated ids, so {5, 5, 7} becomes "tw_id IN (5, 7)".
                if (idsTw != null && idsTw.Any()) idsSql = " (tw_id IN (" + String.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";
                if (idsTw != null && !idsTw.Any()) idsSql = " (1<>1) ";

                String magIdSql = " (1=1) ";
                // Because this tests the left-joined stock row in WHERE, products with no stock
                // row for that warehouse are dropped entirely.
                if (magId != null) magIdSql = " (s.st_MagId=" + magId.ToString() + ") ";

                // Keyed by tw_Id and kept across pages, so a product whose rows straddle a page
                // boundary still merges into one object.
                Dictionary<int, ITowarERP> dtowary = new Dictionary<int, ITowarERP>();

                int page = 0;

                // The loop is left only through a return.
                while (true)
                {
                    page++;

                    // OFFSET is 125000 * (page - 1), so page 1 skips 0 rows and page 2 skips
                    // 125000. Ordering by tw_Id, cht_IdCecha and st_MagId keeps the paging stable.
                    // Blocked products are excluded only when no id list is given.
                    using (DataTable dt2 = this.BazaSQL.Zapytanie(String.Format(@"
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
                         --,k.*
						  ,k.kh_Id
						  ,k.kh_Symbol
						  ,k.kh_Rodzaj
						  ,k.kh_REGON
						  ,k.kh_Kontakt
						  ,k.kh_Osoba
						  ,k.kh_PESEL
						  ,k.kh_NrDowodu
						  ,k.kh_WWW
						  ,k.kh_EMail
						  ,k.kh_IdGrupa
						  ,k.kh_Uwagi
						  ,k.kh_Zablokowany
						  ,k.kh_Imie
						  ,k.kh_Nazwisko
						  ,k.kh_Jednorazowy
						  ,k.kh_NrAnalitykaO
						  ,k.kh_NrAnalitykaD
                         ,ct.*
                            ,sc.*
                            ,s.*
                         --,KODY.Kody
                        FROM tw__Towar t
                        LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                        LEFT OUTER JOIN kh__Kontrahent k ON k.kh_Id = tw_IdPodstDostawca 
                        LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                        LEFT OUTER JOIN sl_CechaTw sc ON sc.ctw_Id = ct.cht_IdCecha
                        LEFT OUTER JOIN tw_Stan s ON s.st_TowId = tw_Id
                        --LEFT OUTER JOIN tw_Stan s2 ON s2.st_TowId = tw_Id
                        --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                        WHERE " + rodzajSql + @" AND " + (idsTw == null ? " tw_Zablokowany = 0 " : " (1=1) ") + @" AND " + grupaTwSql + @" AND " + kompletSql + @" AND " + skladnikSql + @" AND " + cechaSql + @" AND " + dostSql + @" AND " + idsSql + @" AND " + magIdSql + @"
                        ORDER BY tw_Id, cht_IdCecha, st_MagId OFFSET {0} * ({1} - 1) ROWS  FETCH NEXT {0} ROWS ONLY", 125000, page), new SqlParameter[] { }, 10))
                    {
                        // A null table is reported as failure.
                        if (dt2 != null)
                        {
                            if (dt2.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt2.Rows)
                                {
                                    ITowarERP towar;

                                    // The first row seen for a product builds it, and later rows
                                    // only merge into it.
                                    if (!dtowary.TryGetValue(dr["tw_Id"].NaInt(), out towar))
                                    {
                                        IKontrahentERP kontr = null; 
                                        // A zero kh_Id or grt_Id means the left join found no
                                        // supplier or group, so the reference stays null.
                                        if (dr["kh_Id"].NaInt() != 0) kontr = KontrahentGT.EncjaZRow(dr, BazaERP);
                                        IGrupaTowaruERP grt = null;
                                        if (dr["grt_Id"].NaInt() != 0) grt = GrupaTowaruGT.EncjaZRow(dr, BazaERP);

                                        // Every factory reads the same row, since the query
                                        // returns all joined columns side by side.
                                        towar = TowarGT.EncjaZRow(dr, BazaERP);
                                        towar.PodstDostawca = kontr;
                                        towar.GrupaTowaru = grt;

                                        /*
                                        cechy towaru
                                        */

                                        if (dr["cht_IdCecha"].NaInt() != 0)
                                        {
                                            // The feature definition and its assignment come from
                                            // the same row and are linked to each other and to the
                                            // product.
                                            ICechaTowaruERP ctw = CechaTowaruGT.EncjaZRow(dr, BazaERP);
                                            ICecha_TowarERP ct = Cecha_TowarGT.EncjaZRow(dr, BazaERP);


                                            ct.Towar = towar;
                                            ct.CechaTowaru = ctw;


                                            towar.Cechy = new ICecha_TowarERP[] { ct };
                                        }
                                        else
                                        {
                                            // An empty array rather than null lets the later Any
                                            // checks on Cechy run.
                                            towar.Cechy = new Cecha_TowarGT[] { };
                                        }

                                        /*
                                        przelicznik
                                        */

                                        towar.PrzelicznikJm = 1;

                                        // "tys. szt." is compared trimmed and case-insensitively,
                                        // while the k/K codes must match exactly. For example, Jm
                                        // "K100" gives 100 with JmPrzelicznika "szt.", but "k 100"
                                        // keeps 1.
                                        if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                        if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                        if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                        if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                        if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                        if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                        if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                                        if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                                        /*
                                        stan magazynowy towaru
                                        */

                                        IStanMagazynowyERP stan = StanMagazynowyGT.EncjaZRow(dr, BazaERP);
                                        // The stock entry from a product's first row is stored
                                        // without the st_MagId check applied to later rows.
                                        stan.Towar = towar;


                                        towar.StanyMagazynowe = new IStanMagazynowyERP[] { stan };
                                        // Registering the product sends all its further rows,
                                        // including those on later pages, to the merge branch.
                                        dtowary.Add(towar.Id, towar);

                                    }
                                    else
                                    { //pozycja juz jest dodana

                                        // Joins yield one row per feature × stock combination. For
                                        // example, 2 features in 3 warehouses give 6 rows, which
                                        // merge into 2 features and 3 stock entries.
                                        var tow = towar;
                                        if (dr["cht_IdCecha"].NaInt() != 0)
                                        {
                                            ICechaTowaruERP ctw = CechaTowaruGT.EncjaZRow(dr, BazaERP);
                                            ICecha_TowarERP ct = Cecha_TowarGT.EncjaZRow(dr, BazaERP);

                                            ct.Towar = tow;
                                            ct.CechaTowaru = ctw;

                                            // A feature is appended only if its Id is non-zero and
                                            // not already present, because each feature repeats
                                            // once per stock row.
                                            if (ct.Id != 0 && !tow.Cechy.Any(c => c.Id == ct.Id))
                                            {
                                                var crs = new List<ICecha_TowarERP>(tow.Cechy);
                                                crs.Add(ct);
                                                tow.Cechy = crs.ToArray();
                                            }
                                        }

                                        if (dr["st_MagId"].NaInt() != 0)
                                        {
                                            IStanMagazynowyERP st = StanMagazynowyGT.EncjaZRow(dr, BazaERP);
                                            st.Towar = tow;

                                            // Stock is deduplicated by Magazyn_Id in the same way,
                                            // since each warehouse row repeats once per feature.
                                            if (st.Magazyn_Id != 0 && !tow.StanyMagazynowe.Any(s => s.Magazyn_Id == st.Magazyn_Id))
                                            {
                                                var sms = new List<IStanMagazynowyERP>(tow.StanyMagazynowe);
                                                sms.Add(st);
                                                tow.StanyMagazynowe = sms.ToArray();
                                            }
                                        }
                                    }
                                }

                                // A page shorter than the page size must be the last one, so the
                                // collected products are returned.
                                if (dt2.Rows.Count < 125000)
                                {
                                    towary = dtowary.Values.ToArray();
                                    err = "";
                                    return true;
                                }
                            }
                            else
                            {
                                // An empty page means the previous page was exactly full. For
                                // example, 250000 matching rows end on page 3.
                                towary = dtowary.Values.ToArray();
                                err = "";
                                return true;
                            }
                        }
                        else
                        {
                            // The message names the kind and the group id.
                            err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTw.Id.NaString() + "): dt == null";
                            towary = null;
                            return false;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including a query failure, ends here with false and no products.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Same result contract as the private method, but it takes a list of warehouse ids and
        /// delegates to PobierzTowaryZeStanamiMagazynowPart.
        /// </summary>
        public bool PobierzTowaryZeStanamiMagazynow(out tordeTo.Encje.ITowarERP[] towary, out String err, int[] idsTw, RodzajTowaruERP rodzaj,
                                            IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw, int[] magIds)
        {
            // Without an id list, a single call covers everything.
            if (idsTw == null)
            {
                return PobierzTowaryZeStanamiMagazynowPart(out towary, out err, null, rodzaj, grupaTw, cechaTw, dostawcaTw, magIds);
            }
            else
            {
                err = "";

                List<ITowarERP> tws = new List<ITowarERP>();
                // Ids are passed in the chunks Pagination(10000) yields, and each chunk's products
                // are appended to tws.
                foreach (var p in idsTw.Pagination(10000))
                {
                    ITowarERP[] towary2;
                    if (!PobierzTowaryZeStanamiMagazynowPart(out towary2, out err, p.ToArray(), rodzaj, grupaTw, cechaTw, dostawcaTw, magIds))
                    {
                        towary = null;
                        return false;
                    }
                    tws.AddRange(towary2);
                }
                // The concatenated results of all chunks are returned as one array.
                towary = tws.ToArray();
                return true;
            }
        }
    }
}
