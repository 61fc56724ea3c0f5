/*
 * Loads products by id from the ERP database with one SQL query and builds each one as a TowarNX
 * with its group, kit components, per-warehouse stock and features. The query joins one-to-many
 * tables, so one product comes back as many rows. The loop keys products by tw_Id in a dictionary,
 * builds each product from its first row, then merges components, stock entries and features from
 * later rows, skipping ones already attached. Each entity's EncjaZRow reads its own prefixed
 * columns from the shared row.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using adWspolne;
using dordaVio.Encje;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Reports its outcome through the out parameters: true with the assembled products, or
        /// false with a message and null products. Any exception is caught below, so callers check
        /// the return value instead of catching.
        /// </summary>
        public bool PobierzTowaryZeSkladnikamiIStanami(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty id list returns an empty array without querying, so the IN clause below
                // is never built with no values. A null array makes Count throw, which ends in the
                // catch block.
                if (ids.Count() == 0)
                {
                    towary = new TowarNX[] { };
                    err = "";
                    return true;
                }

                // Columns carry entity prefixes (tw_, grt_, cht_, ctw_, kpl_, st_) so each
                // EncjaZRow can pick out its part of the joined row. The stock subqueries cross
                // join every warehouse with every product and then left join actual stock, so each
                // product gets a row per warehouse, with zeros where no stock record exists.
                // Reserved stock sums three quantities, so 2 + 1 + 3 gives st_StanRez 6.
                // kpl_Liczba is Ilosc divided by the subordinate count and multiplied by the
                // superior count, each defaulting to 1, so 12 / 6 * 1 gives 2. The ids are
                // deduplicated and written as integers into the IN list.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT
	                    aso.Id as tw_Id,
	                    aso.Symbol as tw_Symbol,
	                    aso.Nazwa as tw_Nazwa,
	                    aso.Opis as tw_Opis,
	                    gas.Id as tw_IdGrupa,
	                    aso.Rodzaj_Id as tw_Rodzaj,
	                    jm.Symbol as tw_JednMiary,
	                    dadp.Podmiot_Id as tw_IdPodstDostawca,
	                    swmz.StanMinimalny as tw_StanMin,
	                    kk.Kod as tw_PodstKodKresk,
	                    jma.Masa as tw_Masa,
	                    jma.Objetosc as tw_Objetosc,
	                    jma.RozmiarWysokosc as tw_Wysokosc,
	                    jma.RozmiarSzerokosc as tw_Szerokosc,
	                    jma.RozmiarDlugosc AS tw_Glebokosc,
	                    aso.Uwagi as tw_Uwagi,
	                    aso.IsInRecycleBin AS tw_Zablokowany,
	                    pola.PoleWlasne1 AS tw_Pole1,
                        pola.PoleWlasne2 AS tw_Pole2,
                        pola.PoleWlasne3 AS tw_Pole3,
                        pola.PoleWlasne4 AS tw_Pole4,
                        pola.PoleWlasne5 AS tw_Pole5,
                        pola.PoleWlasne6 AS tw_Pole6,
                        pola.PoleWlasne7 AS tw_Pole7,
                        pola.PoleWlasne8 AS tw_Pole8,
	                    aso.StawkaVatSprzedaz_Id as tw_GUIDVatSp,
	                    aso.StawkaVatKupno_Id as tw_GIUDVatZak,
	                    aso.PKWiU as tw_PKWiU,
	                    '' AS tw_SWW,
	                    dadp.Symbol as tw_DostSymbol,
	                    dadp.SredniCzasDostawy as tw_CzasDostawy,
	                    '' as tw_UrzNazwa,
	                    kpm.KodPLU as tw_PLU,
	                    swmz.StanOptymalny as tw_StanMaks,
	                    --aso.PelnaCharakterystyka as tw_Charakter,

	                    g.Id as grt_Id,
	                    g.Nazwa as grt_Nazwa,
	                    ekk.NumerAnalityki as grt_NrAnalityka,

	                    ct.Asortymenty_Id AS cht_IdTowar,
	                    ct.Cechy_Id AS cht_IdCecha,

	                    sc.Id AS ctw_Id,
	                    sc.Nazwa AS ctw_Nazwa,

	                    --s.Magazyn_Id AS st_MagId,
	                    --ISNULL(s.IloscDostepna,0) AS st_Stan,
	                    --0 AS st_StanMin,
	                    --(ISNULL(s.IloscZadysponowana,0) + ISNULL(s.IloscZarezerwowanaDostawowo,0) + ISNULL(s.IloscZarezerwowanaIlosciowo,0)) AS st_StanRez,
	                    --0 AS st_StanMax,
                        S.*,

	                    SKL.*,
	                    GR.*,
						CT.[Cechy_Id] AS cht_IdCecha,
			            CT.[Asortymenty_Id] AS cht_IdTowar,
	                    SMM.*
	                    --,KODY.Kody
                    FROM ModelDanychContainer.Asortymenty aso 
                    LEFT JOIN ModelDanychContainer.GrupyAsortymentu gas ON aso.Grupa_Id = gas.Id 
                    LEFT JOIN ModelDanychContainer.DaneAsortymentuDlaPodmiotow dadp ON aso.Id = dadp.AsortymentDlaKtoregoDostawcaPodstawowy_Id
                    LEFT JOIN ModelDanychContainer.StanWMagazynieZakresy swmz ON aso.Id = swmz.Asortyment_Id AND swmz.Magazyn_Id = 100000
                    LEFT JOIN ModelDanychContainer.JednostkiMiarAsortymentow jma ON jma.AsortymentPodstawowej_Id = aso.Id
                    LEFT JOIN ModelDanychContainer.JednostkiMiar jm ON jma.JednostkaMiary_Id = jm.Id
                    LEFT JOIN ModelDanychContainer.KodyKreskowe kk ON jma.Id = kk.JednostkaMiaryAsortymentuZKodemPodstawowym_Id
                    LEFT JOIN ModelDanychContainer.KodyPLUMap kpm ON jma.Id = kpm.JednostkaMiaryAsortymentu_Id
                    LEFT JOIN ModelDanychContainer.Asortymenty_PolaWlasneAsortyment pola ON pola.Id = aso.Id

                    LEFT JOIN [ModelDanychContainer].[GrupyAsortymentu] g on g.Id = aso.Grupa_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[ElementyKartotekZrodlowych] ekz ON ekz.GrupaAsortymentu_Id = aso.Grupa_Id
                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekKsiegowych] ekk on ekz.ElementKartotekiKsiegowej_Id = ekk.Id

                    LEFT OUTER JOIN [ModelDanychContainer].[CechyAsortymentuAsortyment] ct ON ct.Asortymenty_Id = aso.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[CechyAsortymentu] sc ON sc.Id = ct.Cechy_Id

                    --LEFT OUTER JOIN [ModelDanychContainer].[StanyMagazynowe] s ON s.Asortyment_Id = aso.Id
					LEFT OUTER JOIN
					(
						SELECT a.Id AS st_TowId, m.Id AS st_MagId, ISNULL(T.st_Stan, 0) AS st_Stan, ISNULL(T.st_StanMin, 0) AS st_StanMin, ISNULL(T.st_StanRez, 0) AS st_StanRez, ISNULL(T.st_StanMax, 0) AS st_StanMax FROM  [ModelDanychContainer].Magazyny m 
						CROSS JOIN [ModelDanychContainer].[Asortymenty] a
						LEFT JOIN 
						(
							SELECT 
								Asortyment_Id AS st_TowId
								,Magazyn_Id AS st_MagId
								,ISNULL(IloscDostepna,0) AS st_Stan
								,0 AS st_StanMin
								,(ISNULL(IloscZadysponowana,0) + ISNULL(IloscZarezerwowanaDostawowo,0) + ISNULL(IloscZarezerwowanaIlosciowo,0)) AS st_StanRez
								,0 AS st_StanMax
							FROM [ModelDanychContainer].[StanyMagazynowe]
						) T ON T.st_MagId = m.Id AND T.st_TowId = a.Id
					) S ON s.st_TowId = aso.Id

                    LEFT OUTER JOIN
                    (
	                    SELECT s.Id AS kpl_Id
		                    ,s.Komplet_Id AS kpl_IdKomplet
		                    ,s.Skladnik_Id AS kpl_IdSkladnik
		                    ,(s.Ilosc / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS kpl_Liczba
		                    --,s.[Ilosc]
		                    --,s.[JednostkaMiaryAsortymentu_Id] AS jmP
		                    --,jmSkl.Id AS jmN
		                    --,ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS ljn
		                    --,ISNULL(pjm.LiczbaJednostkiPodrzednej,1) AS ljp
	                    FROM [ModelDanychContainer].[SkladnikiKompletu] s
	                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow jmSkl ON jmSkl.AsortymentPodstawowej_Id = s.Skladnik_Id
	                    LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = jmSkl.Id AND pjm.JednostkaPodrzedna_Id = s.[JednostkaMiaryAsortymentu_Id]
                    ) SKL ON SKL.kpl_IdKomplet = aso.Id
                    LEFT OUTER JOIN
                    (
	                    SELECT
		                    ga.Id as grt_Id,
		                    ga.Nazwa as grt_Nazwa,
		                    ISNULL(ekk.NumerAnalityki, '') as grt_NrAnalityka
	                    FROM [ModelDanychContainer].[GrupyAsortymentu] ga
	                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekZrodlowych] ekz ON ekz.GrupaAsortymentu_Id = ga.Id
	                    LEFT JOIN [ModelDanychContainer].[ElementyKartotekKsiegowych] ekk ON ekz.ElementKartotekiKsiegowej_Id = ekk.Id
                    ) GR ON GR.grt_Id = aso.Grupa_Id

                    /*LEFT OUTER JOIN
                    (
                        SELECT 
	                        Asortyment_Id AS st_TowId
                            ,Magazyn_Id AS st_MagId
                            ,ISNULL(IloscDostepna,0) AS st_Stan
	                        ,0 AS st_StanMin
	                        ,(ISNULL(IloscZadysponowana,0) + ISNULL(IloscZarezerwowanaDostawowo,0) + ISNULL(IloscZarezerwowanaIlosciowo,0)) AS st_StanRez
	                        ,0 AS st_StanMax
                        FROM [ModelDanychContainer].[StanyMagazynowe]
                    ) SMM ON SMM.st_TowId = aso.Id*/
					LEFT OUTER JOIN
					(
						SELECT a.Id AS st_TowId, m.Id AS st_MagId, ISNULL(T.st_Stan, 0) AS st_Stan, ISNULL(T.st_StanMin, 0) AS st_StanMin, ISNULL(T.st_StanRez, 0) AS st_StanRez, ISNULL(T.st_StanMax, 0) AS st_StanMax FROM  [ModelDanychContainer].Magazyny m 
						CROSS JOIN [ModelDanychContainer].[Asortymenty] a
						LEFT JOIN 
						(
							SELECT 
								Asortyment_Id AS st_TowId
								,Magazyn_Id AS st_MagId
								,ISNULL(IloscDostepna,0) AS st_Stan
								,0 AS st_StanMin
								,(ISNULL(IloscZadysponowana,0) + ISNULL(IloscZarezerwowanaDostawowo,0) + ISNULL(IloscZarezerwowanaIlosciowo,0)) AS st_StanRez
								,0 AS st_StanMax
							FROM [ModelDanychContainer].[StanyMagazynowe]
						) T ON T.st_MagId = m.Id AND T.st_TowId = a.Id
					) SMM ON SMM.st_TowId = aso.Id
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE aso.Id IN (" + string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")", null, 10))
                {
                    // A null table is reported as failure with null products instead of an empty
                    // result.
                    if (dt != null)
                    {
                        // Holds one entity per product id, shared across all the joined rows for
                        // that product.
                        Dictionary<int, ITowarERP> mapa = new Dictionary<int, ITowarERP>();

                        // Each row pairs the product with one component, one feature and one
                        // warehouse's stock. A product with 2 components, 3 features and 4
                        // warehouses arrives as 2 × 3 × 4 = 24 rows, multiplied further by the
                        // second stock join.
                        foreach (DataRow row in dt.Rows)
                        {
                            // The first row seen for a product creates its entity and seeds every
                            // related collection from that row.
                            if (!mapa.ContainsKey(row["tw_Id"].NaInt()))
                            {
                                IGrupaTowaruERP grupa = null;
                                // A grt_Id of zero leaves GrupaTowaru null instead of building an
                                // empty group.
                                if (row["grt_Id"].NaInt() != 0)
                                    grupa = GrupaTowaruNX.EncjaZRow(row, BazaERP);

                                ITowarERP t = TowarNX.EncjaZRow(row, BazaERP);
                                t.GrupaTowaru = grupa;

                                // The unit multiplier comes from the unit symbol text, and any
                                // unit not matched below keeps 1. "tys. szt." is matched after
                                // trimming and lower-casing, so " Tys. Szt." gives 1000. The k/K
                                // forms are compared exactly, so "K100" gives 100 and "k10" gives
                                // 10.
                                t.PrzelicznikJm = 1;
                                if (t.Jm.Trim().ToLower() == "tys. szt.") t.PrzelicznikJm = 1000;
                                if (t.Jm == "k1000") t.PrzelicznikJm = 1000;
                                if (t.Jm == "K1000") t.PrzelicznikJm = 1000;
                                if (t.Jm == "k100") t.PrzelicznikJm = 100;
                                if (t.Jm == "K100") t.PrzelicznikJm = 100;
                                if (t.Jm == "k10") t.PrzelicznikJm = 10;
                                if (t.Jm == "K10") t.PrzelicznikJm = 10;

                                // The base unit name "szt." is set only when a multiplier other
                                // than 1 was found.
                                if (t.PrzelicznikJm != 1)
                                    t.JmPrzelicznika = "szt.";

                                // A non-zero kpl_Id puts this row's component first. Otherwise the
                                // array is set empty, so later rows can call Any on Skladniki
                                // without meeting null.
                                if (row["kpl_Id"].NaInt() != 0)
                                {
                                    ISkladnikERP sk = SkladnikNX.EncjaZRow(row, BazaERP);
                                    sk.Komplet = t;
                                    t.Skladniki = new ISkladnikERP[] { sk };
                                }
                                else 
                                {
                                    t.Skladniki = new SkladnikNX[] { }; 
                                }

                                // The first stock entry is built from this row without checking
                                // st_MagId and linked back to the product. Later rows append the
                                // other warehouses.
                                var stan = StanMagazynowyNX.EncjaZRow(row, BazaERP);
                                stan.Towar = t;
                                t.StanyMagazynowe = new IStanMagazynowyERP[] { stan };

                                // A missing feature still sets an empty array, so the Count call
                                // on later rows never meets null.
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    var cecha = Cecha_TowarNX.EncjaZRow(row, BazaERP);
                                    cecha.Towar = t;
                                    t.Cechy = new ICecha_TowarERP[] { cecha };
                                } else 
                                {
                                    t.Cechy = new Cecha_TowarNX[] { }; 
                                }

                                // The key is t.Id as read by TowarNX, while ContainsKey and later
                                // lookups use tw_Id from the row, so both must hold the same value
                                // for rows to merge.
                                mapa.Add(t.Id, t);

                            } else
                            {
                                // For a product already seen, only related entities not yet
                                // attached are added from this row.
                                ITowarERP t = mapa[row["tw_Id"].NaInt()];

                                // Only a positive kpl_Id adds a component here, while the first
                                // row accepted any non-zero id.
                                if (row["kpl_Id"].NaInt() > 0)
                                {
                                    // Components are matched by Id so that repeats caused by the
                                    // feature and stock joins are skipped. Each addition copies
                                    // the array into a list and back, one element longer.
                                    if (!t.Skladniki.Any(x => x.Id == row["kpl_Id"].NaInt()))
                                    {
                                        ISkladnikERP sk = SkladnikNX.EncjaZRow(row, BazaERP);
                                        sk.Komplet = t;
                                        List<ISkladnikERP> l = new List<ISkladnikERP>(t.Skladniki);
                                        l.Add(sk);
                                        t.Skladniki = l.ToArray();
                                    }
                                }

                                // Rows with warehouse id zero add no stock. Matching on Magazyn_Id
                                // keeps one entry per warehouse even though each warehouse repeats
                                // across component and feature rows.
                                if (row["st_MagId"].NaInt() != 0)
                                {
                                    // Count == 0 here means no stock entry for this warehouse yet,
                                    // so the new one is appended by the same copy-and-extend step
                                    // as components.
                                    if (t.StanyMagazynowe.Count(s => s.Magazyn_Id == row["st_MagId"].NaInt()) == 0)
                                    {
                                        var stan = StanMagazynowyNX.EncjaZRow(row, BazaERP);
                                        stan.Towar = t;
                                        List<IStanMagazynowyERP> l = new List<IStanMagazynowyERP>(t.StanyMagazynowe);
                                        l.Add(stan);
                                        t.StanyMagazynowe = l.ToArray();
                                    }
                                }

                                // Features are matched by comparing each attached Id with
                                // cht_IdCecha, so a feature repeated across component and stock
                                // rows is attached once.
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    if (t.Cechy.Count(c => c.Id == row["cht_IdCecha"].NaInt()) == 0)
                                    {
                                        ICecha_TowarERP cecha = Cecha_TowarNX.EncjaZRow(row, BazaERP);
                                        cecha.Towar = t;
                                        List<ICecha_TowarERP> l = new List<ICecha_TowarERP>(t.Cechy);
                                        l.Add(cecha);
                                        t.Cechy = l.ToArray();
                                    }
                                }
                            }
                        }

                        // Each product appears once, whatever duplicates were in ids or how many
                        // rows the joins produced. Ids with no matching product are simply absent
                        // from the result.
                        towary = mapa.Values.ToArray();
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
            catch (Exception)
            {
                // Any failure lands here, including a query error, a null ids array or a
                // conversion error inside an EncjaZRow. Products are null, false is returned, and
                // the exception itself is not kept.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }
    }
}
