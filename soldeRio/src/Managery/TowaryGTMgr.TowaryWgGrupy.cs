/*
 * Reads goods records from tw__Towar into ITowarERP objects by building SQL text and running it
 * with BazaSQL.Zapytanie. Each record also gets a unit multiplier, PrzelicznikJm, taken from its
 * unit of measure. Two overloads filter by kind, by group and by the blocked flag; they join
 * sl_GrupaTw so that the same row can also fill the record's group. The id-array overloads split
 * the ids into pages of 10000 and call a PobierzTowaryPart overload once per page, appending the
 * results and stopping at the first page that fails. Every method reports through its bool result
 * and the out parameters towary and err.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using adWspolne;
using soldeRio.Managery;

namespace soldeRio.Managery
{
    public partial class TowaryGTMgr : MgrBazowy<TowarGT, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Builds one WHERE clause from four conditions joined with AND, each defaulting to " (1=1)
        /// " so an unused filter matches every row; for example, rodzaj Towar with a null group
        /// yields "(tw_Rodzaj = 1) AND tw_Zablokowany = 0 AND (1=1) AND (1=1)".
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw)
        {
            try
            {
                // Any rodzaj value not tested below keeps this always-true condition, so the query
                // then selects goods of every kind.
                string rTw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny) rTw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar) rTw = " (tw_Rodzaj = 1) ";
                if (rodzaj == RodzajTowaruERP.Usluga) rTw = " (tw_Rodzaj = 2) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie) rTw = " (tw_Rodzaj = 4) ";
                // Komplet, KompletNajwyzszegoPoziomu and KompletNajnizszegoPoziomu all select tw_Rodzaj = 8. Only the skl
                // condition below tells KompletNajwyzszegoPoziomu and KompletNajnizszegoPoziomu apart from a plain Komplet.
                if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) rTw = " (tw_Rodzaj = 8) ";
                // The OR alternatives sit inside parentheses so the following AND conditions apply
                // to the whole group rather than only to the last alternative.
                if (rodzaj == RodzajTowaruERP.TowarLUBKomplet) rTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie) rTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.Oplata) rTw = " (tw_Rodzaj = 16) ";

                // For every rodzaj other than the two set variants, skl stays always-true and adds
                // no restriction on set membership.
                string skl = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu)
                {
                    // KompletNajwyzszegoPoziomu keeps sets that have components of their own but are never used
                    // as a component of another set.
                    skl = @" tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)
                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                }
                else if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                {
                    // KompletNajnizszegoPoziomu keeps sets that are a component of another set and have components
                    // of their own, and none of whose components is itself of kind 8.
                    skl = @" tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)
                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) 
                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko
                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik
                                        WHERE tw.tw_Rodzaj = 8) ";
                }

                // A null grupaTw leaves the query unrestricted by group; otherwise the group id is
                // written into the SQL text as a literal through NaString.
                string grupaTwl = " (1=1) ";
                // The column is qualified with the alias t because sl_GrupaTw is joined in and
                // tw__Towar is aliased t in the query below.
                if (grupaTw != null) grupaTwl = " (t.tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";

                string sql = @"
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
                        --,KODY.Kody
                    FROM tw__Towar t
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE " + rTw + @" AND tw_Zablokowany = 0 AND " + grupaTwl + " AND " + skl + @"
                    /*ORDER BY tw_Symbol*/";

                // The query runs with an empty parameter array because every filter value is
                // already part of the SQL text. The using block disposes the table when the block
                // exits.
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, new SqlParameter[0], 10))
                {
                    // A null table is reported as a failure after this block rather than being
                    // treated as an empty result.
                    if (dt != null)
                    {
                        List<ITowarERP> towaryL = new List<ITowarERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            IGrupaTowaruERP grupaTwTwr = null;
                            // The group object is built from the same row as the goods record. A
                            // row whose grt_Id reads as 0 leaves GrupaTowaru null instead of
                            // getting an empty group.
                            if (row["grt_Id"].NaInt() != 0) grupaTwTwr = GrupaTowaruGT.EncjaZRow(row, BazaERP);
                            ITowarERP towar = TowarGT.EncjaZRow(row, BazaERP);
                            towar.GrupaTowaru = grupaTwTwr;

                            // The multiplier is reset to 1 before matching. Only "tys. szt." is
                            // compared after trimming and lowercasing: " Tys. Szt. " gives 1000.
                            // The k/K codes must match exactly, so "K100 " with a trailing space
                            // keeps 1.
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;

                            // ustawienia w przypadku gdy jm jest inna niż szt
                            // jedna sprzedaż może być mniejsza/większa od jednej sztuki
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                            // Each row adds exactly one record, so the array has as many items as
                            // the query returned rows.
                            towaryL.Add(towar);
                        }

                        // Zero matching rows still counts as success and returns an empty array.
                        towary = towaryL.ToArray();
                        err = "";
                        return true;
                    }

                    // On this path the message carries the kind and the group id.
                    err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTw.Id.NaString() + "): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // Any exception from building the SQL, running the query or mapping rows ends
                // here. The exception itself is discarded, err carries only the kind and the group
                // id, and towary is null.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Same query and mapping as the overload taking an IGrupaTowaruERP, but the group is given
        /// by id and 0 means no group filter. The two bodies are separate copies, so a change to
        /// one must be repeated in the other.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, int grupaTwId)
        {
            try
            {
                string rTw = " (1=1) ";
                // These kind checks repeat the first overload's mapping and are not shared with
                // it.
                if (rodzaj == RodzajTowaruERP.Dowolny) rTw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar) rTw = " (tw_Rodzaj = 1) ";
                if (rodzaj == RodzajTowaruERP.Usluga) rTw = " (tw_Rodzaj = 2) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie) rTw = " (tw_Rodzaj = 4) ";
                if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) rTw = " (tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKomplet) rTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie) rTw = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
                if (rodzaj == RodzajTowaruERP.Oplata) rTw = " (tw_Rodzaj = 16) ";

                // The two set variants narrow tw_Rodzaj = 8 results through tw_Komplet exactly as
                // in the first overload.
                string skl = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu)
                {
                    skl = @" tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)
                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
                }
                else if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                {
                    skl = @" tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)
                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) 
                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko
                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik
                                        WHERE tw.tw_Rodzaj = 8) ";
                }

                string grupaTwl = " (1=1) ";
                // Any non-zero id, including a negative one, becomes an equality filter on
                // t.tw_IdGrupa.
                if (grupaTwId != 0) grupaTwl = " (t.tw_IdGrupa = " + grupaTwId.NaString() + ") ";

                string sql = @"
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
                        --,KODY.Kody
                    FROM tw__Towar t
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE " + rTw + @" AND tw_Zablokowany = 0 AND " + grupaTwl + " AND " + skl + @"
                    /*ORDER BY tw_Symbol*/";

                // As in the first overload, no SQL parameters are passed because grupaTwId is
                // already embedded in the text.
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, new SqlParameter[0], 10))
                {
                    if (dt != null)
                    {
                        List<ITowarERP> towaryL = new List<ITowarERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            IGrupaTowaruERP grupaTwTwr = null;
                            // Rows whose grt_Id reads as 0 leave GrupaTowaru null.
                            if (row["grt_Id"].NaInt() != 0) grupaTwTwr = GrupaTowaruGT.EncjaZRow(row, BazaERP);
                            ITowarERP towar = TowarGT.EncjaZRow(row, BazaERP);
                            towar.GrupaTowaru = grupaTwTwr;

                            // Same multiplier rules as in the first overload; the only
                            // case-insensitive, trimmed check is "tys. szt.".
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;

                            // ustawienia w przypadku gdy jm jest inna niż szt
                            // jedna sprzedaż może być mniejsza/większa od jednej sztuki
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                            towaryL.Add(towar);
                        }

                        // Success with possibly zero rows; failure paths below set towary to null
                        // instead of an empty array.
                        towary = towaryL.ToArray();
                        err = "";
                        return true;
                    }

                    err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTwId.NaString() + "): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // A zero group id is written as the text "0"; any other id goes through NaString.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTwId == 0 ? "0" : grupaTwId.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Loads goods by id without kind, group or blocked filters, sending the ids in pages so
        /// that each query's IN list stays bounded.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, int[] ids)
        {
            // A null or empty id array returns success with an empty array and runs no query at
            // all.
            if (ids == null || !ids.Any())
            {
                err = "";
                towary = new TowarGT[0];
                return true;
            }

            err = "";
            var towaryL = new List<ITowarERP>();
            // Distinct runs only inside PobierzTowaryPart, one page at a time, so an id that lands
            // in two different pages can appear twice in the combined result.
            foreach (var parted in ids.Pagination(10000))
            {
                ITowarERP[] towaryP;
                // The first failing page ends the whole call. Its err passes straight out, and
                // records already loaded from earlier pages are discarded.
                if (!this.PobierzTowaryPart(out towaryP, out err, parted))
                {
                    towary = null;
                    return false;
                }
                // Pages are appended in the order Pagination yields them, and each page keeps the
                // server's row order.
                towaryL.AddRange(towaryP);
            }
            towary = towaryL.ToArray();
            return true;
        }

        /// <summary>
        /// Runs a single query for one page of ids. There is no group join, so GrupaTowaru stays
        /// unset, and there is no tw_Zablokowany filter, so blocked goods are returned too.
        /// </summary>
        private bool PobierzTowaryPart(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty page returns before the SQL is built, because "IN ()" with nothing
                // inside is not valid SQL.
                if (!ids.Any()) { towary = new TowarGT[0]; err = ""; return true; }
                // Ids are de-duplicated and joined as integer literals; for example, ids {5, 5, 7}
                // give "WHERE tw_id IN (5, 7)".
                string sql = @"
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
                    FROM tw__Towar
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_id IN (" + string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")";

                // Ids with no matching row simply produce no record, so the result can be shorter
                // than the id list, and its order does not follow the input.
                using (DataTable dt = this.BazaSQL.Zapytanie(sql, null, 10))
                {
                    if (dt != null)
                    {
                        var towaryL = new List<ITowarERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            ITowarERP towar = TowarGT.EncjaZRow(row, BazaERP);

                            // The unit-multiplier rules match the filtered overloads and are a
                            // separate copy of that code.
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;

                            // ustawienia w przypadku gdy jm jest inna niż szt
                            // jedna sprzedaż może być mniejsza/większa od jednej sztuki
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                            towaryL.Add(towar);
                        }

                        towary = towaryL.ToArray();
                        err = "";
                        return true;
                    }

                    // Unlike the filtered overloads, this message names no ids, so a caller cannot
                    // tell from err alone which page failed.
                    err = "PobierzTowaryIds(): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // Any exception while querying or mapping, including one raised inside ids.Any(),
                // leaves towary null and returns false.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Combines an optional id list with kind, group, attribute and supplier filters, passing
        /// all of them to the seven-argument PobierzTowaryPart.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw)
        {
            // A null idsTw skips paging and makes one call with null ids. A non-null empty array
            // is not short-circuited here the way it is in the int[] overload, so it goes through
            // Pagination.
            if (idsTw is null)
                return PobierzTowaryPart(out towary, out err, null, rodzaj,  grupaTw, cechaTw, dostawcaTw);


            err = "";
            var towaryL = new List<ITowarERP>();
            foreach (var parted in idsTw.Pagination(10000))
            {
                ITowarERP[] towaryP;
                // The same filter objects go with every page, so each page is filtered identically
                // and only the id set changes.
                if (!this.PobierzTowaryPart(out towaryP, out err, parted, rodzaj, grupaTw, cechaTw, dostawcaTw))
                {
                    towary = null;
                    return false;
                }
                towaryL.AddRange(towaryP);
            }
            // The combined array holds the pages' results in page order, and err keeps the value
            // from the last successful call.
            towary = towaryL.ToArray();
            return true;
        }
    }
}
