/*
 * Loads goods records by id from the ERP tables and builds linked entity objects from joined rows.
 * Besides the base record, each product gets its set components and either its custom-field data
 * or its stock levels and features. Each public method returns early on an empty id list, sends
 * each page from ids.Pagination(10_000) to a private Part method, and joins the pages together,
 * stopping at the first page that fails. A Part method runs one joined SELECT over tw__Towar and
 * folds the rows into one object per tw_Id, held in a dictionary, even when the joins give several
 * rows per product. Results come back through a bool return value and out parameters.
 */
namespace soldeRio.Managery
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using soldeRio;
    using soldeRio.Encje;
    using tordeTo.Managery;
    using tordeTo.Encje;
    using adWspolne;

    public partial class TowaryGTMgr : MgrBazowy<TowarGT, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns products with their components and custom-field data. A null or empty ids gives
        /// true with an empty array, and no query runs. When a page fails, its err is passed
        /// through unchanged and products from earlier pages are dropped, so the caller gets either
        /// every page or null.
        /// </summary>
        public bool PobierzTowaryZeSkladnikamizPW(out ITowarERP[] towary, out string err, int[] ids)
        {
            if (ids == null || !ids.Any())
            {
                err = "";
                towary = new TowarGT[0];
                return true;
            }

            err = "";
            List<ITowarERP> lstTowary = new List<ITowarERP>();

            // Each int[] page from ids.Pagination(10_000) becomes its own query, and its products
            // are appended in page order.
            foreach (int[] pagination in ids.Pagination(10_000))
            {
                if (!this.PobierzTowaryZeSkladnikamizPWPart(out ITowarERP[] pageTowary, out err, pagination))
                {
                    towary = null;
                    return false;
                }

                lstTowary.AddRange(pageTowary);
            }

            towary = lstTowary.ToArray();
            return true;
        }
        /// <summary>
        /// Runs one query for one page of ids and turns its rows into products. The left join to
        /// tw_Komplet returns one row per product and component, so the first row for a tw_Id
        /// builds the product and each later row only adds a component. Any exception, from the
        /// query or from the entity builders, is caught and reported as false with a fixed message;
        /// the exception itself is not passed on.
        /// </summary>
        private bool PobierzTowaryZeSkladnikamizPWPart(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // Handles an empty page directly, because the interpolated list would otherwise
                // give IN (), which SQL Server rejects as a syntax error.
                if (!ids.Any())
                {
                    towary = new TowarGT[0];
                    err = "";
                    return true;
                }

                // The IN list is built from the Distinct ids formatted with ToString, so an id
                // repeated within a page is queried only once.
                using (DataTable dt = this.BazaSQL.Zapytanie($@"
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
                        ,pw.*
                        --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN tw_Komplet k ON k.kpl_IdKomplet = tw_Id
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN pw_Dane pw ON pw.pwd_IdObiektu = tw_Id AND pw.pwd_TypObiektu = -14
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_id IN ({String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray())})", null, 10))
                {
                    // A null table from Zapytanie falls through to the failure return below, with
                    // towary set to null.
                    if (dt != null)
                    {
                        // Keyed by product id; this dictionary folds the joined rows back into one
                        // object per product.
                        Dictionary<int, ITowarERP> towaryIds = new Dictionary<int, ITowarERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            if (!towaryIds.TryGetValue(row["tw_Id"].NaInt(), out var p))
                            {
                                IGrupaTowaruERP grupaTw = null;
                                // When NaInt reads grt_Id as 0, GrupaTowaru stays null; otherwise
                                // the group is built from the g.* columns of the same row.
                                if (row["grt_Id"].NaInt() != 0)
                                    grupaTw = GrupaTowaruGT.EncjaZRow(row, this.BazaERP);

                                IPolaWlasneRozszerzoneERP pwd = null;
                                // Called for every new product, whether or not the pw_Dane join
                                // matched; BrakPolaWlasnego below records whether it returned
                                // null.
                                pwd = PolaWlasneRozszerzoneGT.EncjaZRow(row, this.BazaERP);
                                
                                ITowarERP towar = TowarGT.EncjaZRow(row, this.BazaERP);
                                towar.GrupaTowaru = grupaTw;
                                towar.PolaRozszerzone = pwd;
                                towar.BrakPolaWlasnego = pwd == null;
                                // Sets the unit conversion factor: 1 by default, raised for the
                                // thousand, hundred and ten units. For example, Jm 'K100' gives
                                // 100 and JmPrzelicznika 'szt.'. ' Tys. szt. ' gives 1000 because
                                // only the first test trims and lowercases. The k/K codes must
                                // match exactly, so 'k100 ' stays at 1.
                                towar.PrzelicznikJm = 1;
                                if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                                // JmPrzelicznika is set only when a factor other than 1 applied;
                                // otherwise it keeps whatever TowarGT.EncjaZRow assigned.
                                if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                                // A non-zero kpl_Id means this row carries a component; the
                                // component points back to its parent product through Komplet.
                                if (row["kpl_Id"].NaInt() != 0)
                                {
                                    ISkladnikERP skladnik = SkladnikGT.EncjaZRow(row, this.BazaERP);
                                    skladnik.Komplet = towar;

                                    towar.Skladniki = new ISkladnikERP[] { skladnik };
                                }
                                else
                                    towar.Skladniki = new SkladnikGT[] { };

                                // Added only once fully built. The key is towar.Id, which the
                                // lookup above compares with the row's tw_Id.
                                towaryIds.Add(towar.Id, towar); 
                            }
                            else
                            {
                                // A repeated tw_Id: every such row is taken as one more component
                                // of the existing product. The array is copied into a list and
                                // replaced, so Skladniki stays an array.
                                ITowarERP towar = p;

                                ISkladnikERP skladnik = SkladnikGT.EncjaZRow(row, this.BazaERP);
                                skladnik.Komplet = towar;

                                var lstSkladniki = new List<ISkladnikERP>(towar.Skladniki);
                                lstSkladniki.Add(skladnik);
                                towar.Skladniki = lstSkladniki.ToArray();
                            }
                        }

                        // The products are taken from the dictionary's Values, and err is cleared
                        // on success.
                        towary = towaryIds.Values.ToArray();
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
                // Uses the same message as the null-table case, so a caller cannot tell a thrown
                // exception from a null result.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Uses the same paging wrapper as above, but over the variant that attaches stock levels
        /// and features instead of custom fields. Null or empty ids return true with an empty
        /// array; a failing page gives false, null towary and that page's err.
        /// </summary>
        public bool PobierzTowaryZeSkladnikamiIStanami(out ITowarERP[] towary, out string err, int[] ids)
        {
            if (ids == null || !ids.Any())
            {
                err = "";
                towary = new TowarGT[0];
                return true;
            }

            err = "";
            List<ITowarERP> lstTowary = new List<ITowarERP>();

            foreach (int[] pagination in ids.Pagination(10_000))
            {
                if (!this.PobierzTowaryZeSkladnikamiIStanamiPart(out ITowarERP[] pageTowary, out err, pagination))
                {
                    towary = null;
                    return false;
                }

                lstTowary.AddRange(pageTowary);
            }

            towary = lstTowary.ToArray();
            return true;
        }
        /// <summary>
        /// Joins tw_Komplet, tw_Stan and tw_CechaTw, with sl_CechaTw for the feature definitions,
        /// so one product returns a row for every mix of component, warehouse stock and feature.
        /// For example, 2 components, 3 warehouses and 1 feature give 6 rows. The first row creates
        /// the product with one of each, and later rows add only ids not yet attached, ending with
        /// 2, 3 and 1.
        /// </summary>
        private bool PobierzTowaryZeSkladnikamiIStanamiPart(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                if (!ids.Any())
                {
                    towary = new TowarGT[0];
                    err = "";
                    return true;
                }

                using (DataTable dt = this.BazaSQL.Zapytanie($@"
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
                        ,sc.*
                        --,KODY.Kody
                    FROM tw__Towar
                    LEFT OUTER JOIN tw_Komplet k ON k.kpl_IdKomplet = tw_Id
                    LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                    LEFT OUTER JOIN tw_Stan s ON s.st_TowId = tw_Id
                    LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                    LEFT OUTER JOIN sl_CechaTw sc ON sc.ctw_Id = ct.cht_IdCecha
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_id IN ({String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray())})", null, 10))
                {
                    if (dt != null)
                    {
                        Dictionary<int, ITowarERP> towaryIds = new Dictionary<int, ITowarERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            if (!towaryIds.TryGetValue(row["tw_Id"].NaInt(), out var p))
                            {
                                IGrupaTowaruERP grupaTw = null;
                                if (row["grt_Id"].NaInt() != 0)
                                    grupaTw = GrupaTowaruGT.EncjaZRow(row, this.BazaERP);

                                // This variant sets no PolaRozszerzone or BrakPolaWlasnego; the
                                // unit conversion below follows the same rules as the custom-field
                                // variant.
                                ITowarERP towar = TowarGT.EncjaZRow(row, this.BazaERP);
                                towar.GrupaTowaru = grupaTw;
                                towar.PrzelicznikJm = 1;
                                if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                                if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                                if (row["kpl_Id"].NaInt() != 0)
                                {
                                    ISkladnikERP skladnik = SkladnikGT.EncjaZRow(row, this.BazaERP);
                                    skladnik.Komplet = towar;

                                    towar.Skladniki = new ISkladnikERP[] { skladnik };
                                }
                                else
                                    towar.Skladniki = new SkladnikGT[] { };

                                // The first row always creates one stock entry without checking
                                // st_MagId, so a product with no matching tw_Stan row still gets
                                // one entry built from that row's stock columns.
                                IStanMagazynowyERP stan = null;

                                stan = StanMagazynowyGT.EncjaZRow(row, this.BazaERP);
                                stan.Towar = towar;
                                towar.StanyMagazynowe = new IStanMagazynowyERP[] { stan };

                                // A feature is attached only when cht_Id is non-zero. It pairs the
                                // link record (Cecha_TowarGT) with the definition (CechaTowaruGT)
                                // read from the same row, and the link points back to the product.
                                if (row["cht_Id"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(row, this.BazaERP);

                                    ICecha_TowarERP cechaTw = Cecha_TowarGT.EncjaZRow(row, this.BazaERP);
                                    cechaTw.Towar = towar;
                                    cechaTw.CechaTowaru = cecha;

                                    towar.Cechy = new ICecha_TowarERP[] { cechaTw };
                                }
                                else
                                    towar.Cechy = new Cecha_TowarGT[] { };

                                towaryIds.Add(towar.Id, towar);
                            }
                            else
                            {
                                ITowarERP towar = p;

                                // Later rows repeat the same component for each stock and feature
                                // combination. A component is therefore added only when its
                                // kpl_IdSkladnik is non-zero and not yet among the
                                // SkladnikKompletu_Id values of attached components.
                                if (row["kpl_IdSkladnik"].NaInt() != 0
                                    && !towar.Skladniki.Any(s => s.SkladnikKompletu_Id == row["kpl_IdSkladnik"].NaInt()))
                                {
                                    ISkladnikERP skladnik = SkladnikGT.EncjaZRow(row, this.BazaERP);
                                    skladnik.Komplet = towar;

                                    var lstSkladniki = new List<ISkladnikERP>(towar.Skladniki);
                                    lstSkladniki.Add(skladnik);
                                    towar.Skladniki = lstSkladniki.ToArray();
                                }

                                // Stock follows the same rule: a warehouse id st_MagId is appended
                                // once, compared with the Magazyn_Id of existing entries.
                                if (row["st_MagId"].NaInt() != 0
                                    && !towar.StanyMagazynowe.Any(s => s.Magazyn_Id == row["st_MagId"].NaInt()))
                                {
                                    IStanMagazynowyERP stan = StanMagazynowyGT.EncjaZRow(row, this.BazaERP);
                                    stan.Towar = towar;

                                    var lstStany = new List<IStanMagazynowyERP>(towar.StanyMagazynowe);
                                    lstStany.Add(stan);
                                    towar.StanyMagazynowe = lstStany.ToArray();
                                }

                                // Features are deduplicated by comparing cht_Id with the Id of the
                                // attached links, so each feature appears once however many
                                // components or warehouses multiplied its row.
                                if (row["cht_Id"].NaInt() != 0
                                    && !towar.Cechy.Any(w => w.Id == row["cht_Id"].NaInt()))
                                {
                                    ICechaTowaruERP cecha = CechaTowaruGT.EncjaZRow(row, this.BazaERP);

                                    ICecha_TowarERP cechaTw = Cecha_TowarGT.EncjaZRow(row, this.BazaERP);
                                    cechaTw.Towar = towar;
                                    cechaTw.CechaTowaru = cecha;

                                    List<ICecha_TowarERP> cechy = new List<ICecha_TowarERP>(towar.Cechy);
                                    cechy.Add(cechaTw);
                                    towar.Cechy = cechy.ToArray();
                                }
                            }
                        }

                        // Only reached when the table was not null; each product now carries
                        // deduplicated arrays.
                        towary = towaryIds.Values.ToArray();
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
                // Any exception ends the page with the same fixed message as a null table.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Paging wrapper for the codes variant. It has the same shortcut for empty input and stops
        /// at the first failing page. Each page goes to
        /// PobierzTowaryZeSkladnikamiIStanamiKodowPart, and the products are collected in page
        /// order.
        /// </summary>
        public bool PobierzTowaryZeSkladnikamiIStanamiKodow(out ITowarERP[] towary, out string err, int[] ids)
        {
            if (ids == null || !ids.Any())
            {
                err = "";
                towary = new TowarGT[0];
                return true;
            }

            err = "";
            List<ITowarERP> lstTowary = new List<ITowarERP>();

            foreach (int[] pagination in ids.Pagination(10_000))
            {
                if (!this.PobierzTowaryZeSkladnikamiIStanamiKodowPart(out ITowarERP[] pageTowary, out err, pagination))
                {
                    towary = null;
                    return false;
                }

                lstTowary.AddRange(pageTowary);
            }

            towary = lstTowary.ToArray();
            return true;
        }
    }
}
