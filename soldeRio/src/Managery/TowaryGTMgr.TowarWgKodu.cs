/*
 * Loads product records from the ERP database by SQL and turns result rows into product entities.
 * A private method builds one filtered query from a product kind, group, feature, supplier and id
 * list. It then folds the joined rows into one product per tw_Id, gathering that product's
 * features and stock records. Three public lookups fetch a single product by barcode, by barcode
 * among unblocked products, or by supplier symbol, and succeed only when exactly one row matches.
 * Every method reports through a bool result, an out entity and an out error text, and each sets
 * the unit factor from the unit name with the same mapping.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;
using soldeRio.Encje;
using System.Collections.Generic;

namespace soldeRio.Managery
{
    /// <summary>
    /// Manager towarów dla bazy Subiekta GT
    /// </summary>
    public partial class TowaryGTMgr : MgrBazowy<TowarGT, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Builds a WHERE clause as an AND of text fragments, each defaulting to " (1=1) " so an
        /// unused filter changes nothing, runs the query and groups the rows by product id. When
        /// idsTw is null the query also requires tw_Zablokowany = 0; when ids are given, blocked
        /// products are returned too. On success towary holds one entity per distinct tw_Id and err
        /// is empty.
        /// </summary>
        private bool PobierzTowaryZeStanamiPart(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, int cechaTwId, IKontrahentERP dostawcaTw)
        {
            // An empty but non-null id array means no products were asked for, so an empty array
            // is returned at once without querying. A null array means no id filter at all.
            if (idsTw != null && idsTw.Length == 0)
            {
                err = "";
                towary = new TowarGT[0];
                return true;
            }

            #region rodzaj
            // Each if is checked independently and at most one matches a given kind, so the order
            // has no effect. Kinds not listed keep " (1=1) ". Surowiec and
            // TowarLUBKompletLUBopakowanie give the same code set here; Surowiec is narrowed
            // further by s_towaryProduktow.
            string s_rodz = " (1=1) ";
            if (rodzaj == RodzajTowaruERP.Dowolny)
                s_rodz = " (1=1) ";
            if (rodzaj == RodzajTowaruERP.Towar)
                s_rodz = " (tw_Rodzaj = 1) ";
            if (rodzaj == RodzajTowaruERP.Usluga)
                s_rodz = " (tw_Rodzaj = 2) ";
            if (rodzaj == RodzajTowaruERP.Opakowanie)
                s_rodz = " (tw_Rodzaj = 4) ";
            // All three set kinds map to code 8 here. The split into top and lowest level comes
            // only from s_kplTowary below.
            if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                s_rodz = " (tw_Rodzaj = 8) ";
            if (rodzaj == RodzajTowaruERP.Surowiec)
                s_rodz = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
            if (rodzaj == RodzajTowaruERP.Oplata)
                s_rodz = " (tw_Rodzaj = 16) ";
            if (rodzaj == RodzajTowaruERP.TowarLUBKomplet)
                s_rodz = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
            if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie)
                s_rodz = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
            #endregion
            #region komponenty
            string s_kplTowary = " (1=1) ";
            // Top level means the product is a set in tw_Komplet (appears as kpl_IdKomplet) and is
            // never a component of another set.
            if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu)
                s_kplTowary = " tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
            // Lowest level means the product is both a component and a set, and none of its
            // components has tw_Rodzaj 8. Example: set A holds set B, and B holds plain product C.
            // B is a component of A, is itself a set, and holds only kind-1 C, so B matches. A is
            // not a component, so it does not match.
            if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                s_kplTowary = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) \r\n                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko\r\n                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik\r\n                                        WHERE tw.tw_Rodzaj = 8) ";

            string s_towaryProduktow = " (1=1) ";
            // Raw material must, besides its kind code, appear as a component of at least one set.
            if (rodzaj == RodzajTowaruERP.Surowiec)
                s_towaryProduktow = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet) ";

            string s_Grupa = " (1=1) ";
            // The group id is written into the SQL text as a number, aliased through t.
            if (grupaTw != null)
                s_Grupa = " (t.tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";

            string s_Cechy = " (1=1) ";
            // A cechaTwId of 0 means no feature filter. With a filter, only the joined feature
            // rows for that feature pass, so the built products carry just that one feature in
            // Cechy.
            if (cechaTwId != 0)
                s_Cechy = $" (ct.cht_IdCecha = {cechaTwId.NaString()}) ";

            string s_Dostawcy = " (1=1) ";
            // Supplier filter on the product's base supplier id; a null supplier means no filter.
            if (dostawcaTw != null)
                s_Dostawcy = $" (t.tw_IdPodstDostawca = {dostawcaTw.Id.NaString()}) ";

            string s_Ids = " (1=1) ";
            // Distinct drops repeated ids before joining. Example: ids {5, 5, 7} give " (tw_id IN
            // (5, 7)) ".
            if (idsTw != null && idsTw.Any())
                s_Ids = " (tw_id IN (" + string.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";

            if (idsTw != null && !idsTw.Any())
                s_Ids = " (1<>1) ";

            #endregion

            try
            {
                // The LEFT OUTER JOINs keep products that have no group, supplier, feature or
                // stock rows, with nulls in those columns. They also repeat a product once per
                // feature × stock combination: two features and three stock rows give six rows.
                // The loop below relies on this to collect everything per product. The query is
                // sent with an empty parameter array because all values are already in the text.
                using (DataTable dt = BazaSQL.Zapytanie(
                   $@"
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
                        ,s.*
	                    --,KODY.Kody
                    FROM tw__Towar t
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN kh__Kontrahent k ON k.kh_Id = tw_IdPodstDostawca 
                    LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                    LEFT OUTER JOIN sl_CechaTw sc ON sc.ctw_Id = ct.cht_IdCecha
                    LEFT OUTER JOIN tw_Stan s ON s.st_TowId = tw_Id
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE {s_rodz} AND {(idsTw == null ? " tw_Zablokowany = 0 " : " (1=1) ")} AND {s_Grupa} AND {s_kplTowary} AND {s_towaryProduktow} AND {s_Cechy} AND {s_Dostawcy} AND {s_Ids}
                    /*ORDER BY tw_Symbol*/", new SqlParameter[0]))
                {
                    // The null case falls through to the false result below.
                    if (dt != null)
                    {
                        // Keyed by tw_Id, so repeated joined rows of one product all land on the
                        // same entity.
                        var dictTw = new Dictionary<int, ITowarERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // The first row seen for an id builds the product with its supplier,
                            // group, first feature and first stock record. Any later row for that
                            // id only adds features and stock not yet present.
                            if (!dictTw.TryGetValue(row["tw_Id"].NaInt(), out ITowarERP towar))
                            {
                                IKontrahentERP tw = null;
                                // A supplier entity is built only when the joined kh_Id reads as
                                // non-zero; otherwise PodstDostawca stays null.
                                if (row["kh_Id"].NaInt() != 0)
                                    tw = KontrahentGT.EncjaZRow(row, BazaERP);

                                IGrupaTowaruERP grTw = null;
                                if (row["grt_Id"].NaInt() != 0)
                                    grTw = GrupaTowaruGT.EncjaZRow(row, BazaERP);

                                ITowarERP nowyTw = TowarGT.EncjaZRow(row, BazaERP);
                                nowyTw.PodstDostawca = tw;
                                nowyTw.GrupaTowaru = grTw;

                                // The first feature goes into a one-element array. Without one,
                                // Cechy gets an empty array, so the Any and List calls on later
                                // rows always have an array to work on.
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(row, BazaERP);
                                    ICecha_TowarERP cechaTowarERP = Cecha_TowarGT.EncjaZRow(row, BazaERP);
                                    cechaTowarERP.Towar = nowyTw;
                                    cechaTowarERP.CechaTowaru = cecha;

                                    nowyTw.Cechy = new ICecha_TowarERP[] { cechaTowarERP };
                                }
                                else
                                {
                                    nowyTw.Cechy = new Cecha_TowarGT[0];
                                }

                                // Jm i PrzelicznikJm
                                nowyTw.PrzelicznikJm = 1;
                                // Jm must be non-null here, since Trim is called on it. "tys.
                                // szt." is compared after trimming and lowercasing, so " Tys.
                                // Szt." also matches, while the k/K codes must match exactly.
                                // Example: Jm "K100" gives PrzelicznikJm 100, and any factor other
                                // than 1 also sets JmPrzelicznika to "szt.".
                                if (nowyTw.Jm.Trim().ToLower() == "tys. szt.")
                                    nowyTw.PrzelicznikJm = 1000;
                                else if (nowyTw.Jm == "k1000")
                                    nowyTw.PrzelicznikJm = 1000;
                                else if (nowyTw.Jm == "K1000")
                                    nowyTw.PrzelicznikJm = 1000;
                                else if (nowyTw.Jm == "k100")
                                    nowyTw.PrzelicznikJm = 100;
                                else if (nowyTw.Jm == "K100")
                                    nowyTw.PrzelicznikJm = 100;
                                else if (nowyTw.Jm == "k10")
                                    nowyTw.PrzelicznikJm = 10;
                                else if (nowyTw.Jm == "K10")
                                    nowyTw.PrzelicznikJm = 10;

                                if (nowyTw.PrzelicznikJm != 1)
                                    nowyTw.JmPrzelicznika = "szt.";

                                // The first row's stock record is added without the st_MagId check
                                // that later rows get.
                                IStanMagazynowyERP stanMag = StanMagazynowyGT.EncjaZRow(row, BazaERP);
                                stanMag.Towar = nowyTw;
                                nowyTw.StanyMagazynowe = new IStanMagazynowyERP[] { stanMag };

                                // Add cannot collide here, because this branch runs only after
                                // TryGetValue found no entry for the id.
                                dictTw.Add(nowyTw.Id, nowyTw);
                            }
                            else
                            {
                                // A feature from a later row is appended only if its link Id is
                                // non-zero and not already in Cechy. Example: two features and
                                // three stock rows repeat each feature three times, but each is
                                // kept once.
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(row, BazaERP);
                                    ICecha_TowarERP cechaTowarERP = Cecha_TowarGT.EncjaZRow(row, BazaERP);
                                    cechaTowarERP.Towar = towar;
                                    cechaTowarERP.CechaTowaru = cecha;

                                    if (cechaTowarERP.Id != 0 && towar.Cechy.Any(c => c.Id == cechaTowarERP.Id) == false)
                                    {
                                        // Cechy is an array, so it is copied into a list, extended
                                        // and written back as a new array.
                                        List<ICecha_TowarERP> cechy = new List<ICecha_TowarERP>(towar.Cechy);
                                        cechy.Add(cechaTowarERP);
                                        towar.Cechy = cechy.ToArray();
                                    }
                                }

                                // Stock is deduplicated by Magazyn_Id, so a warehouse repeated
                                // across feature rows is added only once, and a row reading 0 is
                                // skipped.
                                if (row["st_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyERP stanMag = StanMagazynowyGT.EncjaZRow(row, BazaERP);
                                    stanMag.Towar = towar;

                                    if (stanMag.Magazyn_Id != 0 && towar.StanyMagazynowe.Any(s => s.Magazyn_Id == stanMag.Magazyn_Id) == false)
                                    {
                                        List<IStanMagazynowyERP> stany = new List<IStanMagazynowyERP>(towar.StanyMagazynowe);
                                        stany.Add(stanMag);
                                        towar.StanyMagazynowe = stany.ToArray();
                                    }
                                }

                            }
                        }

                        // Order follows the dictionary's enumeration, not any SQL ordering, since
                        // the ORDER BY is commented out.
                        towary = dictTw.Values.ToArray();
                        err = "";
                        return true;
                    }
                    err = $"PobierzTowary({rodzaj.NaString()}, {grupaTw.Id.NaString()}): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // Any exception ends here. err names the kind and the group id or "null", but not
                // the exception text.
                err = $"PobierzTowary({rodzaj.NaString()}, {(grupaTw == null ? "null" : grupaTw.Id.NaString())}): dt == null";
                towary = null;
                return false;
            }

        }

        /// <summary>
        /// Matches a product whose main barcode equals the code, or that has that code in
        /// tw_KodKreskowy; blocked products are included. Putting the code into the join condition
        /// keeps other barcodes of the same product from adding rows. A product found only through
        /// its main code still gives one row with null join columns.
        /// </summary>
        public bool PobierzTowarWgKodu(out ITowarERP towar, out string err, string kodKreskowy)
        {
            try
            {
                // The barcode is passed as the @kod parameter, used three times in the query.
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
	                    --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN tw_KodKreskowy kk ON kk.kk_IdTowar = tw_Id AND kk.kk_Kod = @kod
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_PodstKodKresk = @kod OR kk.kk_Kod = @kod", new SqlParameter[] { new SqlParameter("@kod", kodKreskowy) }))
                {
                    if (dt != null)
                    {
                        // Exactly one row is required. No match returns false, and so do several
                        // matches. Several rows can come from different products sharing a code.
                        if (dt.Rows.Count == 1)
                        {
                            // Only tw__Towar columns are selected, so group, supplier, features
                            // and stock are not filled on this entity.
                            towar = TowarGT.EncjaZRow(dt.Rows[0], BazaERP);

                            // Jm i PrzelicznikJm
                            towar.PrzelicznikJm = 1;
                            // Same unit mapping as in the batch loader: "tys. szt." ignoring case
                            // and outer spaces gives 1000, the exact codes k1000/K1000, k100/K100
                            // and k10/K10 give 1000, 100 and 10, and anything else stays 1.
                            if (towar.Jm.Trim().ToLower() == "tys. szt.")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "k1000")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "K1000")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "k100")
                                towar.PrzelicznikJm = 100;
                            else if (towar.Jm == "K100")
                                towar.PrzelicznikJm = 100;
                            else if (towar.Jm == "k10")
                                towar.PrzelicznikJm = 10;
                            else if (towar.Jm == "K10")
                                towar.PrzelicznikJm = 10;

                            if (towar.PrzelicznikJm != 1)
                                towar.JmPrzelicznika = "szt.";

                            err = "";
                            return true;
                        }
                        // Reached for zero rows and for several rows alike; err does not tell the
                        // two apart.
                        err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt.Rows.Count != 1";
                        towar = null;
                        return false;
                    }
                    err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt == null";
                    towar = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions, including ones from a null Jm during the unit mapping, are turned
                // into a false result with the exception message appended.
                err = "PobierzTowar(" + kodKreskowy.NaString() + "): " + e.Message;
                towar = null;
                return false;
            }
        }
        
        /// <summary>
        /// Same lookup as PobierzTowarWgKodu, with tw_Zablokowany = 0 added. Blocked products do
        /// not count toward the one-row rule, so a code shared by one blocked and one active
        /// product resolves to the active one.
        /// </summary>
        public bool PobierzTowarWgKoduAktywny(out ITowarERP towar, out string err, string kodKreskowy)
        {
            try
            {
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
	                    --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN tw_KodKreskowy kk ON kk.kk_IdTowar = tw_Id AND kk.kk_Kod = @kod
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE (tw_PodstKodKresk = @kod OR kk.kk_Kod = @kod) AND tw_Zablokowany = 0", new SqlParameter[] { new SqlParameter("@kod", kodKreskowy) }))
                {
                    if (dt != null)
                    {
                        // Exactly one active row is needed; zero or several give false with the
                        // same error text.
                        if (dt.Rows.Count == 1)
                        {
                            towar = TowarGT.EncjaZRow(dt.Rows[0], BazaERP);

                            // Jm i PrzelicznikJm
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "k1000")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "K1000")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "k100")
                                towar.PrzelicznikJm = 100;
                            else if (towar.Jm == "K100")
                                towar.PrzelicznikJm = 100;
                            else if (towar.Jm == "k10")
                                towar.PrzelicznikJm = 10;
                            else if (towar.Jm == "K10")
                                towar.PrzelicznikJm = 10;

                            if (towar.PrzelicznikJm != 1)
                                towar.JmPrzelicznika = "szt.";

                            err = "";
                            return true;
                        }
                        err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt.Rows.Count != 1";
                        towar = null;
                        return false;
                    }
                    err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt == null";
                    towar = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                err = "PobierzTowar(" + kodKreskowy.NaString() + "): " + e.Message;
                towar = null;
                return false;
            }
        }

        /// <summary>
        /// Finds a product by supplier symbol, ignoring case and outer spaces on both sides: the
        /// parameter is upper-cased and trimmed in C#, and the column in SQL. Example: " ab-1 "
        /// matches a stored "AB-1 ".
        /// </summary>
        public bool PobierzTowarWgSymboluDostawcy(out ITowarERP towar, out string err, string symbol)
        {
            try
            {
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
                        --,KODY.Kody
                    FROM tw__Towar
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE RTRIM(LTRIM(UPPER(tw_DostSymbol))) = @symbol", new SqlParameter[] { new SqlParameter("@symbol", symbol.ToUpper().Trim()) }))
                {
                    if (dt != null)
                    {
                        // Several products sharing one supplier symbol give false, just as no
                        // match does.
                        if (dt.Rows.Count == 1)
                        {
                            towar = TowarGT.EncjaZRow(dt.Rows[0], BazaERP);

                            // Jm i PrzelicznikJm
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "k1000")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "K1000")
                                towar.PrzelicznikJm = 1000;
                            else if (towar.Jm == "k100")
                                towar.PrzelicznikJm = 100;
                            else if (towar.Jm == "K100")
                                towar.PrzelicznikJm = 100;
                            else if (towar.Jm == "k10")
                                towar.PrzelicznikJm = 10;
                            else if (towar.Jm == "K10")
                                towar.PrzelicznikJm = 10;

                            if (towar.PrzelicznikJm != 1)
                                towar.JmPrzelicznika = "szt.";

                            err = "";
                            return true;
                        }
                        err = "PobierzTowar(" + symbol.NaString() + "): dt.Rows.Count != 1";
                        towar = null;
                        return false;
                    }
                    err = "PobierzTowar(" + symbol.NaString() + "): dt == null";
                    towar = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                err = "PobierzTowar(" + symbol.NaString() + "): " + e.Message;
                towar = null;
                return false;
            }
        }
    }
}
