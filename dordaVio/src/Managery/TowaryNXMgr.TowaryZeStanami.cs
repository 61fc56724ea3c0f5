/*
 * Loads goods items from the SQL database, each with its basic supplier, group, features and stock
 * per warehouse, and can filter by kind, group, feature, supplier and a list of ids. The method
 * first builds one WHERE fragment per filter and then runs a single query. Its joins return
 * several rows for the same item, one for each mix of feature, warehouse and supplier group. The
 * rows are folded into one object per tw_Id through a dictionary: the first row creates the object
 * and later rows add any feature or warehouse stock not yet present. The result is true with the
 * array filled, or false with a message and a null array.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns true and fills towary when the query succeeds. It returns false, with towary
        /// null and err set, when the query gives back no table or anything throws. idsTw null
        /// means no id filter and leaves out items in the recycle bin. A non-null idsTw also
        /// returns recycled items whose ids it lists.
        /// </summary>
        public bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw,
            RodzajTowaruERP rodzaj = RodzajTowaruERP.Dowolny, IGrupaTowaruERP grupaTw = null,
            ICechaTowaruERP cechaTw = null, IKontrahentERP dostawcaTw = null)
        {
            // Holds the outcome for the final return on the failure paths; the success path
            // returns directly after building the array.
            bool rezultat = false;

            try
            {
                // A non-null but empty id list cannot match anything, so the method returns an
                // empty array and true without sending a query.
                if(idsTw != null && idsTw.Length == 0)
                {
                    err = "";
                    towary = new TowarNX[] { };

                    return true;
                }

                // Every filter starts as (1=1), which is always true, so the WHERE clause can join
                // all fragments with AND whether or not a filter is used. For example, Dowolny
                // with no other filters gives "(1=1) AND aso.IsInRecycleBin = 0 AND (1=1) ...".
                string filtrRodzaj = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny)
                    filtrRodzaj = " (1=1) ";
                // These checks are separate ifs, and each enum value matches only one of them, so
                // each maps to a fixed set of Rodzaj_Id values written into the SQL.
                if (rodzaj == RodzajTowaruERP.Towar)
                    filtrRodzaj = " (aso.Rodzaj_Id = 2) ";
                if (rodzaj == RodzajTowaruERP.TowarLUBKomplet)
                    filtrRodzaj = " (aso.Rodzaj_Id = 1 OR aso.Rodzaj_Id = 8) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie)
                    filtrRodzaj = " (aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7) ";
                // Usluga, Komplet and KompletNajnizszegoPoziomu all select kind 4; Komplet and KompletNajnizszegoPoziomu
                // are narrowed further by the set filters below.
                if (rodzaj == RodzajTowaruERP.Usluga || rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                    filtrRodzaj = " (aso.Rodzaj_Id = 4) ";
                // Surowiec accepts kinds 2 through 7 but not 1 or 8. The component filter further
                // down narrows it more.
                if (rodzaj == RodzajTowaruERP.Surowiec)
                    filtrRodzaj = " (aso.Rodzaj_Id = 2 OR aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7 OR aso.Rodzaj_Id = 4) ";

                // SkladnikiKompletu links a set (Komplet_Id) to each of its components
                // (Skladnik_Id). The Komplet filter keeps items that have components but are not a
                // component of any other set.
                string filtrKompletStandardowy = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Komplet)
                    filtrKompletStandardowy = @" aso.Id NOT IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) ";
                // KompletNajnizszegoPoziomu keeps sets that are also a component elsewhere and contain no
                // component of kind 4.
                if(rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)
                    filtrKompletStandardowy = @" aso.Id IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) 
                                    and aso.Id NOT IN (SELECT ko.[Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu] ko
                                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty tw ON tw.Id = ko.[Skladnik_Id]
                                        WHERE tw.Rodzaj_Id = 4) ";

                string filtrKompletUslugi = " (1=1) ";
                // Surowiec keeps only items already used as a component of some set.
                if (rodzaj == RodzajTowaruERP.Surowiec)
                    filtrKompletUslugi = " aso.Id IN (SELECT Skladnik_Id FROM [ModelDanychContainer].[SkladnikiKompletu]) ";

                // The group id is written into the SQL text through NaString. The query itself is
                // sent with an empty parameter array.
                string filtrGrupy = " (1=1) ";
                if (grupaTw != null)
                    filtrGrupy = " (gas.Id = " + grupaTw.Id.NaString() + ") ";

                string filtrCech = " (1=1) ";
                // The query joins one ct row per feature of an item, so this filter keeps only the
                // rows for the chosen feature. Items found this way then carry just that one
                // feature in Cechy.
                if (cechaTw != null)
                    filtrCech = " (ct.Cechy_Id = " + cechaTw.Id.NaString() + ") ";

                string filtrDostawca = " (1=1) ";
                // The supplier is matched on dadp.Podmiot_Id, which is the item's basic supplier
                // row.
                if (dostawcaTw != null)
                    filtrDostawca = " (dadp.Podmiot_Id = " + dostawcaTw.Id.NaString() + ") ";

                string filtrIdsTow = " (1=1) ";

                // Distinct drops repeated ids before they are joined. For example, [5, 5, 7]
                // becomes " (aso.Id IN (5, 7)) ".
                if (idsTw != null && idsTw.Count() > 0)
                    filtrIdsTow = " (aso.Id IN (" + string.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";

                if (idsTw != null && idsTw.Count() == 0)
                    filtrIdsTow = " (1<>1) ";

                // Subquery S cross-joins every warehouse with every item and left-joins stock, so
                // each item gets one row per warehouse, and ISNULL turns missing stock into zeros.
                // Subquery T adds the basic supplier's contractor columns, with one row per
                // contractor group. The st_ and kh_ column prefixes are the names the entity
                // builders below read. The query has a 10-second timeout.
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
                        s.*,
						  
                        T.*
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
                    SELECT
	                    pg.Grupy_Id AS kh_IdGrupa,
                        p.Id as kh_Id, 
	                    p.NazwaSkrocona AS kh_Symbol,
	                    0 AS kh_Rodzaj,
                        f.REGON as kh_REGON, 
                        '' as kh_Kontakt, 
	                    CASE p.Typ WHEN 1 THEN 1 ELSE 0 END AS kh_Osoba,
                        o.PESEL as kh_PESEL, 
                        o.SeriaINumerDokumentuTozsamosci as kh_NrDowodu,
                        p.Domena as kh_WWW, 
                        k.Wartosc as kh_EMail, 
	                    --k.*,
	                    p.Uwagi AS kh_Uwagi,
	                    CASE p.Aktywny WHEN 0 THEN 1 ELSE 0 END AS kh_Zablokowany,
                        o.Imie as kh_Imie, 
                        o.Nazwisko as kh_Nazwisko,
	                    p.Jednorazowy AS kh_Jednorazowy
                        FROM [ModelDanychContainer].[Podmioty] p 
                        left join [ModelDanychContainer].[Kontakty] k on p.Id = k.Podmiot_Id AND k.Rodzaj_Id = 3 AND k.Podstawowy = 1
                        left join [ModelDanychContainer].[Osoby] o on p.Id = o.Podmiot_Id
                        left join [ModelDanychContainer].[Firmy] f on p.Id = f.Id
                        LEFT OUTER JOIN [ModelDanychContainer].[PodmiotGrupa] pg ON pg.Podmioty_Id = p.Id
	                    --WHERE p.Kontrahent = 1
                    ) T ON T.kh_Id = dadp.Podmiot_Id
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE " + filtrRodzaj + @" AND " + (idsTw == null? " aso.IsInRecycleBin = 0 " : " (1=1) ") + @" AND " + filtrGrupy + @" AND " + filtrKompletStandardowy + @" AND " + filtrKompletUslugi + @" AND " + filtrCech + @" AND " + filtrDostawca + @" AND " + filtrIdsTow + @"
                    /*ORDER BY aso.Symbol*/", new SqlParameter[] { }, timeout: 10))
                {
                    // A null table is reported as a failure in the else branch rather than as an
                    // empty result.
                    if (dt != null)
                    {
                        // Rows are keyed by tw_Id. The first row of an item builds the whole
                        // object, and later rows of the same item only add features and stocks.
                        Dictionary<int, ITowarERP> dzt = new Dictionary<int, ITowarERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            if (!dzt.ContainsKey(dr["tw_Id"].NaInt()))
                            {
                                IKontrahentERP kt = null;

                                // A kh_Id of zero is taken to mean the item has no basic supplier,
                                // so PodstDostawca stays null.
                                if (dr["kh_Id"].NaInt() != 0)
                                    kt = KontrahentNX.EncjaZRow(dr, BazaERP);

                                IGrupaTowaruERP grp = null;

                                // The group is built only when grt_Id is non-zero; otherwise
                                // GrupaTowaru stays null.
                                if (dr["grt_Id"].NaInt() != 0)
                                    grp = GrupaTowaruNX.EncjaZRow(dr, BazaERP);

                                // The item is built from the tw_ columns, and the supplier and
                                // group built above are attached to it afterwards.
                                ITowarERP tw = TowarNX.EncjaZRow(dr, BazaERP);
                                tw.PodstDostawca = kt;
                                tw.GrupaTowaru = grp;

                                // If this first row has a feature, it becomes the only element of
                                // Cechy. Otherwise Cechy is an empty array, not null, because
                                // later rows call Count on it.
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cht = CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    ICecha_TowarERP cc = Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    cc.Towar = tw;
                                    cc.CechaTowaru = cht;
                                    
                                    tw.Cechy = new ICecha_TowarERP[] { cc };
                                }
                                else
                                    tw.Cechy = new Cecha_TowarNX[] { };

                                // The unit conversion factor comes from the unit symbol and
                                // defaults to 1. "tys. szt." is compared after trimming and
                                // lower-casing, so " Tys. Szt. " gives 1000. The k-forms must
                                // match exactly as written: k1000/K1000 give 1000, k100/K100 give
                                // 100 and k10/K10 give 10.
                                tw.PrzelicznikJm = 1.0M;
                                if (tw.Jm.Trim().ToLower() == "tys. szt.")
                                    tw.PrzelicznikJm = 1000.0M;

                                if (tw.Jm == "k1000")
                                    tw.PrzelicznikJm = 1000.0M;

                                if (tw.Jm == "K1000")
                                    tw.PrzelicznikJm = 1000.0M;

                                if (tw.Jm == "k100")
                                    tw.PrzelicznikJm = 100M;

                                if (tw.Jm == "K100")
                                    tw.PrzelicznikJm = 100M;

                                if (tw.Jm == "k10")
                                    tw.PrzelicznikJm = 10M;

                                if (tw.Jm == "K10")
                                    tw.PrzelicznikJm = 10;

                                // Any factor other than 1 also sets the converted unit to "szt.";
                                // for example, K100 gives a factor of 100 with unit "szt.".
                                if (tw.PrzelicznikJm != 1.0M)
                                    tw.JmPrzelicznika = "szt.";


                                // The first row's stock is created without checking st_MagId,
                                // unlike the later rows, and it starts the StanyMagazynowe array.
                                IStanMagazynowyERP sm = StanMagazynowyNX.EncjaZRow(dr, BazaERP);
                                sm.Towar = tw;

                                tw.StanyMagazynowe = new IStanMagazynowyERP[] { sm };

                                dzt.Add(tw.Id, tw);
                            }
                            else
                            {
                                // Later rows of an item already in the dictionary only add to its
                                // feature and stock arrays.
                                ITowarERP towaronaleyn = dzt[dr["tw_Id"].NaInt()];

                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cht = CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    ICecha_TowarERP cc = Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    cc.Towar = towaronaleyn;
                                    cc.CechaTowaru = cht;

                                    // The same feature comes back on every warehouse row of the
                                    // item, so a feature is added only when its Id is non-zero and
                                    // not already present. For example, 2 features over 3
                                    // warehouses give 6 rows but end as 2 entries.
                                    if (cc.Id != 0 && towaronaleyn.Cechy.Count(c => c.Id == cc.Id) == 0)
                                    {
                                        // Cechy is an array, so it is copied into a list, extended
                                        // and turned back into an array.
                                        List<ICecha_TowarERP> ccs = new List<ICecha_TowarERP>(towaronaleyn.Cechy);
                                        ccs.Add(cc);
                                        towaronaleyn.Cechy = ccs.ToArray();
                                    }
                                }

                                // Each warehouse row comes back once per feature, so a stock is
                                // added only for a non-zero warehouse that the item does not yet
                                // have.
                                if (dr["st_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyERP stanmag = StanMagazynowyNX.EncjaZRow(dr, BazaERP);
                                    stanmag.Towar = towaronaleyn;

                                    if (stanmag.Magazyn_Id != 0 && towaronaleyn.StanyMagazynowe.Count(s => s.Magazyn_Id == stanmag.Magazyn_Id) == 0)
                                    {
                                        // The array is copied through a list here in the same way
                                        // as Cechy above.
                                        List<IStanMagazynowyERP> stnm = new List<IStanMagazynowyERP>(towaronaleyn.StanyMagazynowe);
                                        stnm.Add(stanmag);
                                        towaronaleyn.StanyMagazynowe = stnm.ToArray();
                                    }
                                }
                            }

                        }

                        // Items come out in the dictionary's value order. The query's ORDER BY is
                        // commented out, so no ordering is set.
                        towary = dzt.Values.ToArray();
                        err = "";
                        rezultat = true;
                        return true;
                    }
                    else
                    {
                        // The message holds the kind and the group id, or "null" when no group was
                        // given. For example, Towar with group 12 gives text starting
                        // "PobierzTowary(" followed by both values.
                        err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null? "null" : grupaTw.Id.NaString()) + "): dt == null";
                        towary = null;
                        rezultat = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while querying or building entities gives false and null towary.
                // The exception itself is not kept, and err gets the same text as the null-table
                // case.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                rezultat = false;
            }

            // Only the failure paths reach this line, so rezultat is false here.
            return rezultat;
        }
    }
}
