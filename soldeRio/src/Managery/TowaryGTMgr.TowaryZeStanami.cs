/*
 * Loads products that are not blocked (tw_Zablokowany = 0) from the ERP tables, together with
 * their stock, and turns the joined SQL rows into product entities. Each query method builds WHERE
 * fragments from the requested kind, group and, in the delivery-code variant, feature. It
 * concatenates them into one statement and then folds the result rows back into one product per
 * tw_Id through a dictionary, attaching the stock records and features carried by each extra row.
 * Both query methods report failure only through the bool result, with towary null and a message
 * in err, and that includes any exception. The id-list overloads delegate to
 * PobierzTowaryZeStanamiPart.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace soldeRio.Managery
{
    public partial class TowaryGTMgr : MgrBazowy<TowarGT, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns every matching product with one IStanMagazynowyERP per tw_Stan row joined to it.
        /// The filter is the AND of four fragments for kind, group, set level and component, and
        /// each fragment defaults to (1=1) so that unused filters drop out of the WHERE clause.
        /// </summary>
        public bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw)
        {
            try
            {
                string warunekRodzaju = " (1=1) ";
                // Each check below overwrites the previous one, so the last matching kind wins;
                // Dowolny and any kind not listed keep the filter that matches every row.
                if (rodzaj == RodzajTowaruERP.Dowolny)
                {
                    warunekRodzaju = " (1=1) ";
                }
                if (rodzaj == RodzajTowaruERP.Towar)
                {
                    warunekRodzaju = " (tw_Rodzaj = 1) ";
                }
                if (rodzaj == RodzajTowaruERP.Usluga)
                {
                    warunekRodzaju = " (tw_Rodzaj = 2) ";
                }
                if (rodzaj == RodzajTowaruERP.Opakowanie)
                {
                    warunekRodzaju = " (tw_Rodzaj = 4) ";
                }
                // KompletNajwyzszegoPoziomu and KompletNajnizszegoPoziomu are both limited to kind 8 here and narrowed further
                // by warekunekKompletu below.
                if ((rodzaj == RodzajTowaruERP.Komplet) || (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu) || (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu))
                {
                    warunekRodzaju = " (tw_Rodzaj = 8) ";
                }
                if (rodzaj == RodzajTowaruERP.Surowiec)
                {
                    // Surowiec accepts kinds 1, 4 and 8 and is the only kind that also sets
                    // warunekSkladnika below, which keeps just the items listed as a component
                    // (kpl_IdSkladnik) of some set.
                    warunekRodzaju = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                }
                if (rodzaj == RodzajTowaruERP.Oplata)
                {
                    warunekRodzaju = " (tw_Rodzaj = 16) ";
                }
                if (rodzaj == RodzajTowaruERP.TowarLUBKomplet)
                {
                    warunekRodzaju = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                }
                if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie)
                {
                    warunekRodzaju = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                }
                // Top level means the item appears as a set in tw_Komplet but never as a component
                // of another set.
                string warunekKompletu = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu)
                {
                    warunekKompletu = " tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                }
                // Lowest level means the item is both a component and a set, and none of its own
                // components is of kind 8, so it contains no nested set.
                if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                {
                    warunekKompletu = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) \r\n                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko\r\n                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik\r\n                                        WHERE tw.tw_Rodzaj = 8) ";
                }
                string warunekSkladnika = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Surowiec)
                {
                    warunekSkladnika = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet) ";
                }
                string warunekGrupy = " (1=1) ";
                // The group id is inserted into the SQL as text. A null group leaves the fragment
                // matching every group, including products with no group.
                if (grupaTw != null)
                {
                    warunekGrupy = " (tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";
                }
                // Both joins are LEFT OUTER, so a product yields one row per tw_Stan record and
                // still yields one row when it has none. The g.* and s.* columns travel in the
                // same row for the entity factories below. No ORDER BY is applied, so the result
                // is not sorted by symbol.
                using (DataTable table = base.BazaSQL.Zapytanie(@"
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
                    FROM tw__Towar
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN tw_Stan s ON s.st_TowId = tw_Id
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE " + warunekRodzaju + " AND tw_Zablokowany = 0 AND " + warunekGrupy + " AND " + warunekKompletu + " AND " + warunekSkladnika + @"
                    /*ORDER BY tw_Symbol*/", null, 10))
                {
                    // A null table is reported as a failure rather than as an empty list. An empty
                    // table, by contrast, gives true with an empty array.
                    if (table != null)
                    {
                        // The dictionary is keyed by tw_Id, which turns the one-row-per-stock
                        // shape of the query back into one entity per product.
                        Dictionary<int, ITowarERP> dictionary = new Dictionary<int, ITowarERP>();
                        foreach (DataRow row in table.Rows)
                        {
                            ITowarERP item;
                            // The first row for a product builds the product, its group and its
                            // first stock record. Later rows for the same tw_Id only contribute
                            // another stock record.
                            if (!dictionary.TryGetValue(row["tw_Id"].NaInt(), out item))
                            {
                                IGrupaTowaruERP grupa = null;
                                // The group entity is built only when grt_Id reads as nonzero;
                                // otherwise GrupaTowaru stays null.
                                if (row["grt_Id"].NaInt() != 0)
                                {
                                    grupa = GrupaTowaruGT.EncjaZRow(row, this.BazaERP);
                                }
                                ITowarERP nowyTowar = TowarGT.EncjaZRow(row, this.BazaERP);
                                nowyTowar.GrupaTowaru = grupa;

                                // Sets the factor that converts the product's unit into pieces.
                                // "tys. szt." is compared after trimming and lowercasing, while
                                // the k/K codes must match exactly. For example, Jm "K100" gives
                                // 100 and " Tys. Szt. " gives 1000, but "k 100" stays at 1. Jm
                                // must not be null here: Trim would throw and the catch would turn
                                // the whole call into false.
                                nowyTowar.PrzelicznikJm = 1.0M;
                                if (nowyTowar.Jm.Trim().ToLower() == "tys. szt.")
                                {
                                    nowyTowar.PrzelicznikJm = 1000.0M;
                                }
                                if (nowyTowar.Jm == "k1000")
                                {
                                    nowyTowar.PrzelicznikJm = 1000.0M;
                                }
                                if (nowyTowar.Jm == "K1000")
                                {
                                    nowyTowar.PrzelicznikJm = 1000.0M;
                                }
                                if (nowyTowar.Jm == "k100")
                                {
                                    nowyTowar.PrzelicznikJm = 100.0M;
                                }
                                if (nowyTowar.Jm == "K100")
                                {
                                    nowyTowar.PrzelicznikJm = 100.0M;
                                }
                                if (nowyTowar.Jm == "k10")
                                {
                                    nowyTowar.PrzelicznikJm = 10.0M;
                                }
                                if (nowyTowar.Jm == "K10")
                                {
                                    nowyTowar.PrzelicznikJm = 10.0M;
                                }
                                // JmPrzelicznika is set only when a factor other than 1 was found,
                                // so products counted directly in their own unit leave it
                                // untouched.
                                if (nowyTowar.PrzelicznikJm != 1.0M)
                                {
                                    nowyTowar.JmPrzelicznika = "szt.";
                                }

                                // A stock entity is built from every row, including a row where
                                // the LEFT JOIN to tw_Stan found nothing.
                                IStanMagazynowyERP stan = StanMagazynowyGT.EncjaZRow(row, this.BazaERP);
                                stan.Towar = nowyTowar;
                                nowyTowar.StanyMagazynowe = new IStanMagazynowyERP[] { stan };
                                dictionary.Add(nowyTowar.Id, nowyTowar);
                            }
                            else
                            {
                                // The array is rebuilt through a list for each extra row, so a
                                // product with three stock rows ends with an array of three, in
                                // row order. No duplicate check is made here.
                                ITowarERP towar = item;
                                IStanMagazynowyERP stan = StanMagazynowyGT.EncjaZRow(row, this.BazaERP);
                                stan.Towar = towar;
                                List<IStanMagazynowyERP> listaStanow = new List<IStanMagazynowyERP>(towar.StanyMagazynowe);
                                listaStanow.Add(stan);
                                towar.StanyMagazynowe = listaStanow.ToArray();
                            }
                        }
                        // Success always sets err to an empty string, never null.
                        towary = dictionary.Values.ToArray();
                        err = "";
                        return true;
                    }
                    err = "PobierzTowaryIds(): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // Any exception, whether from the query, the entity factories or the unit
                // handling, is swallowed. It is reported with the same message as a null table, so
                // callers cannot tell the two apart.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Like the method above, but stock comes per warehouse and delivery code, and the
        /// product's features are loaded as well. The filter combines kind, group, feature and set
        /// level; there is no component filter.
        /// </summary>
        public bool PobierzTowaryZeStanamiKodow(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw)
        {
            try
            {
                string warunekRodzaju = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny)
                {
                    warunekRodzaju = " (1=1) ";
                }
                if (rodzaj == RodzajTowaruERP.Towar)
                {
                    warunekRodzaju = " (tw_Rodzaj = 1) ";
                }
                if (rodzaj == RodzajTowaruERP.Usluga)
                {
                    warunekRodzaju = " (tw_Rodzaj = 2) ";
                }
                if (rodzaj == RodzajTowaruERP.Opakowanie)
                {
                    warunekRodzaju = " (tw_Rodzaj = 4) ";
                }
                // In this method Surowiec has no branch, so it keeps the filter that
                // matches every kind and adds no component condition.
                if ((rodzaj == RodzajTowaruERP.Komplet) || (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu) || (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu))
                {
                    warunekRodzaju = " (tw_Rodzaj = 8) ";
                }
                if (rodzaj == RodzajTowaruERP.TowarLUBKomplet)
                {
                    warunekRodzaju = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                }
                if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie)
                {
                    warunekRodzaju = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                }
                if (rodzaj == RodzajTowaruERP.Oplata)
                {
                    warunekRodzaju = " (tw_Rodzaj = 16) ";
                }
                string warunekKompletu = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu)
                {
                    warunekKompletu = " tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                }
                if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                {
                    warunekKompletu = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) \r\n                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko\r\n                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik\r\n                                        WHERE tw.tw_Rodzaj = 8) ";
                }
                string warunekGrupy = " (1=1) ";
                if (grupaTw != null)
                {
                    warunekGrupy = " (tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";
                }
                // Because the feature condition sits in the WHERE clause on a left-joined table, a
                // given feature excludes products without it, and the products returned carry only
                // that one feature in Cechy.
                string warunekCechy = " (1=1) ";
                if (cechaTw != null)
                {
                    warunekCechy = " (ct.cht_IdCecha = " + cechaTw.Id.NaString() + ") ";
                }
                // Each product row is multiplied by its features and by its stock groups, so two
                // features and three stock groups give six rows. Subquery T sums mr_Pozostalo per
                // product, warehouse and delivery code, where the delivery code is the serial
                // number of the position behind the movement's series, or empty. Polish_CS_AS
                // makes that grouping case-sensitive, and movements without a warehouse are left
                // out.
                using (DataTable table = base.BazaSQL.Zapytanie(@"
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
                    WHERE " + (warunekRodzaju + " AND tw_Zablokowany = 0 AND " + warunekGrupy) + " AND " + warunekCechy + " AND " + warunekKompletu + @"
                    /*ORDER BY tw_Symbol*/", null, 10))
                {
                    if (table != null)
                    {
                        Dictionary<int, ITowarERP> dictionary = new Dictionary<int, ITowarERP>();
                        foreach (DataRow row in table.Rows)
                        {
                            ITowarERP item;
                            // The first row of a product seeds Cechy and
                            // StanyMagazynoweKodowDostaw with that row's values. The else branch
                            // merges later rows while skipping the repeats the multiplied join
                            // produces.
                            if (!dictionary.TryGetValue(row["tw_Id"].NaInt(), out item))
                            {
                                IGrupaTowaruERP grupa = null;
                                if (row["grt_Id"].NaInt() != 0)
                                {
                                    grupa = GrupaTowaruGT.EncjaZRow(row, this.BazaERP);
                                }
                                ITowarERP nowyTowar = TowarGT.EncjaZRow(row, this.BazaERP);
                                nowyTowar.GrupaTowaru = grupa;

                                // When the row carries no feature, Cechy is set to an empty array
                                // rather than left null. The Any checks in later rows rely on
                                // this.
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(row, this.BazaERP);
                                    ICecha_TowarERP cechaTowaru = Cecha_TowarGT.EncjaZRow(row, this.BazaERP);
                                    cechaTowaru.Towar = nowyTowar;
                                    cechaTowaru.CechaTowaru = cecha;
                                    nowyTowar.Cechy = new ICecha_TowarERP[] { cechaTowaru };
                                }
                                else
                                {
                                    nowyTowar.Cechy = new Cecha_TowarGT[0];
                                }

                                nowyTowar.PrzelicznikJm = 1.0M;
                                if (nowyTowar.Jm.Trim().ToLower() == "tys. szt.")
                                {
                                    nowyTowar.PrzelicznikJm = 1000.0M;
                                }
                                if (nowyTowar.Jm == "k1000")
                                {
                                    nowyTowar.PrzelicznikJm = 1000.0M;
                                }
                                if (nowyTowar.Jm == "K1000")
                                {
                                    nowyTowar.PrzelicznikJm = 1000.0M;
                                }
                                if (nowyTowar.Jm == "k100")
                                {
                                    nowyTowar.PrzelicznikJm = 100.0M;
                                }
                                if (nowyTowar.Jm == "K100")
                                {
                                    nowyTowar.PrzelicznikJm = 100.0M;
                                }
                                if (nowyTowar.Jm == "k10")
                                {
                                    nowyTowar.PrzelicznikJm = 10.0M;
                                }
                                if (nowyTowar.Jm == "K10")
                                {
                                    nowyTowar.PrzelicznikJm = 10.0M;
                                }
                                if (nowyTowar.PrzelicznikJm != 1.0M)
                                {
                                    nowyTowar.JmPrzelicznika = "szt.";
                                }

                                // Likewise, StanyMagazynoweKodowDostaw is set to an empty array
                                // when the row has no stock group, so the duplicate check below
                                // can always enumerate it.
                                if (row["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP stan = StanMagazynowyKoduDostawyGT.EncjaZRow(row, this.BazaERP);
                                    stan.Towar = nowyTowar;
                                    nowyTowar.StanyMagazynoweKodowDostaw = new IStanMagazynowyKoduDostawyERP[] { stan };
                                }
                                else
                                {
                                    nowyTowar.StanyMagazynoweKodowDostaw = new StanMagazynowyKoduDostawyGT[0];
                                }
                                dictionary.Add(nowyTowar.Id, nowyTowar);
                            }
                            else
                            {
                                ITowarERP towar = item;
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(row, this.BazaERP);
                                    ICecha_TowarERP nowaCecha = Cecha_TowarGT.EncjaZRow(row, this.BazaERP);
                                    nowaCecha.Towar = towar;
                                    nowaCecha.CechaTowaru = cecha;
                                    // Duplicates are detected by the feature link's Id, and a link
                                    // with Id 0 is never added. In the six-row example, features A
                                    // and B each end up in Cechy once.
                                    if ((nowaCecha.Id != 0) && !towar.Cechy.Any<ICecha_TowarERP>(c => c.Id == nowaCecha.Id))
                                    {
                                        List<ICecha_TowarERP> listaCech = new List<ICecha_TowarERP>(towar.Cechy);
                                        listaCech.Add(nowaCecha);
                                        towar.Cechy = listaCech.ToArray();
                                    }
                                }

                                // A stock group is identified by its warehouse and delivery code.
                                // Stock entities repeated by the feature join are skipped, and so
                                // are those with Magazyn_Id 0, so three stock groups stay three
                                // entries.
                                if (row["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP st = StanMagazynowyKoduDostawyGT.EncjaZRow(row, this.BazaERP);
                                    st.Towar = item;
                                    if (st.Magazyn_Id != 0 && !towar.StanyMagazynoweKodowDostaw.Any(s => s.Magazyn_Id == st.Magazyn_Id && s.KodDostawy == st.KodDostawy))
                                    {
                                        List<IStanMagazynowyKoduDostawyERP> listaStanow = new List<IStanMagazynowyKoduDostawyERP>(towar.StanyMagazynoweKodowDostaw);
                                        listaStanow.Add(st);
                                        towar.StanyMagazynoweKodowDostaw = listaStanow.ToArray();
                                    }
                                }
                            }
                        }
                        // As in the first method, the array keeps no particular order, and err is
                        // empty on success.
                        towary = dictionary.Values.ToArray();
                        err = "";
                        return true;
                    }
                    err = "PobierzTowaryIds(): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Same as the overload below with magId set to null.
        /// </summary>
        public bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, 
            IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw) =>
            PobierzTowaryZeStanami(out towary, out err, idsTw, rodzaj, grupaTw, cechaTw, dostawcaTw, null);

        /// <summary>
        /// Loads products by id list, kind, group, feature, supplier and warehouse through
        /// PobierzTowaryZeStanamiPart, splitting the id list with Pagination(10000) so that each
        /// call gets one part.
        /// </summary>
        public bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw
            , RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw
            , int? magId)
        {
            // A null id list is passed through unchanged in a single call, leaving the id
            // filtering to PobierzTowaryZeStanamiPart.
            if (idsTw == null) return this.PobierzTowaryZeStanamiPart(out towary, out err, null, rodzaj, grupaTw, cechaTw, dostawcaTw, magId);

            // err starts empty, so it holds an empty string if the loop makes no call.
            err = "";
            List<ITowarERP> lista = new List<ITowarERP>();
            foreach (var idsTwPart in idsTw.Pagination(10000))
            {
                ITowarERP[] towarPart;
                // The first failing part ends the whole call. Products from earlier parts are
                // discarded, towary becomes null, and err holds the message from that part.
                if (PobierzTowaryZeStanamiPart(out towarPart, out err, idsTwPart, rodzaj, grupaTw, cechaTw, dostawcaTw, magId) == false)
                {
                    towary = null;
                    return false;
                }
                // Parts are appended in the order Pagination yields them. Because each part is a
                // separate query, duplicate ids across parts would produce separate entities.
                lista.AddRange(towarPart);
            }
            towary = lista.ToArray();
            return true;
        }
    }
}
