/*
 * Loads every product that carries a given feature id in one SQL query, together with its group,
 * kit components, per-warehouse stock and feature link. The query returns flattened rows, and a
 * product repeats once for each combination of joined rows. The loop folds these rows back into
 * one entity per product id, using a dictionary keyed by tw_Id. A product's first row builds the
 * entity and seeds its child arrays, and later rows only append children whose ids are not yet
 * present. Success or failure comes back through the bool result and the out parameters.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        public bool PobierzTowaryZeSkladnikamiIStanamiWgCechy(out ITowarERP[] towary, out string err, int cechaTw)
        {
            try
            {
                // The stock subquery cross joins every warehouse with every product and then left
                // joins actual stock, so each product gets a row for each warehouse, with 0 where
                // no stock record exists. Reserved stock is the sum of the three reservation
                // columns. Component quantity kpl_Liczba is converted through the unit conversion
                // table: Ilosc 12 with 6 subordinate units and 1 superior unit gives (12 / 6) * 1
                // = 2, and a missing conversion defaults to 1. Min and optimal stock come from
                // swmz rows for one fixed warehouse id. The WHERE on ct makes the feature join act
                // as an inner join.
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

	                    SKL.*,
	                    GR.*,
						CT.[Cechy_Id] AS cht_IdCecha,
			            CT.[Asortymenty_Id] AS cht_IdTowar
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
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE ct.Cechy_Id = @cecha",
                     new SqlParameter("@cecha", cechaTw), 5))
                {
                    // A null result is reported as a failure, not as an empty product list.
                    if (dt == null)
                    {
                        err = "PobierzTowaryIds(): dt == null";
                        towary = null;
                        return false;
                    }
                    else
                    {
                        // The dictionary is keyed by product id, so the repeated rows of one
                        // product (one per component and warehouse combination) map back to a
                        // single entity.
                        var towaryList = new System.Collections.Generic.Dictionary<int, ITowarERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            if (!towaryList.ContainsKey(row["tw_Id"].NaInt()))
                            {
                                IGrupaTowaruERP gr = null;
                                // The group is built only when the row has a non-zero grt_Id;
                                // otherwise the product's group stays null.
                                if (row["grt_Id"].NaInt() != 0)
                                    gr = GrupaTowaruNX.EncjaZRow(row, BazaERP);
                                var t = TowarNX.EncjaZRow(row, BazaERP);
                                t.GrupaTowaru = gr; t.PrzelicznikJm = 1;

                                // The unit multiplier defaults to 1. "tys. szt." is matched after
                                // trimming and lowercasing, while the k-codes are matched exactly,
                                // and only in all-lower or all-upper case. For example, Jm "K100"
                                // gives 100, but "k100 " with a trailing space stays 1.
                                if (t.Jm.Trim().ToLower() == "tys. szt.")
                                    t.PrzelicznikJm = 1000;
                                if (t.Jm == "k1000")
                                    t.PrzelicznikJm = 1000;
                                if (t.Jm == "K1000")
                                    t.PrzelicznikJm = 1000;
                                if (t.Jm == "k100")
                                    t.PrzelicznikJm = 100;
                                if (t.Jm == "K100")
                                    t.PrzelicznikJm = 100;
                                if (t.Jm == "k10")
                                    t.PrzelicznikJm = 10;
                                if (t.Jm == "K10")
                                    t.PrzelicznikJm = 10;
                                // Any multiplier other than 1 sets the converted unit to pieces.
                                if (t.PrzelicznikJm != 1)
                                    t.JmPrzelicznika = "szt.";
                                // On the first row, a component is added when kpl_Id is non-zero.
                                // A product without components gets an empty array, so later rows
                                // can call Any on it without a null check.
                                if (row["kpl_Id"].NaInt() != 0)
                                {
                                    var s = SkladnikNX.EncjaZRow(row, BazaERP);
                                    s.Komplet = t;
                                    t.Skladniki = new ISkladnikERP[] { s };
                                }
                                else
                                    t.Skladniki = new SkladnikNX[] { };

                                // The first row's stock entry is added without checking st_MagId,
                                // so the warehouse from that row is always present in the list.
                                var tms = StanMagazynowyNX.EncjaZRow(row, BazaERP);
                                tms.Towar = t;
                                t.StanyMagazynowe = new IStanMagazynowyERP[] { tms };

                                // The feature link follows the same pattern: an entity when
                                // cht_IdCecha is non-zero, otherwise an empty array so later Count
                                // calls work.
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    var c = Cecha_TowarNX.EncjaZRow(row, BazaERP);
                                    c.Towar = t;
                                    t.Cechy = new ICecha_TowarERP[] { c };
                                }
                                else
                                    t.Cechy = new Cecha_TowarNX[] { };

                                towaryList.Add(t.Id, t);
                            }
                            else
                            {
                                // The product already exists, so this row can only add children
                                // that have not been seen yet.
                                var t = towaryList[row["tw_Id"].NaInt()];

                                // Components are deduplicated by id because the same component row
                                // repeats for every warehouse. Each append copies the array into a
                                // list and back, so every addition rebuilds the array.
                                if (row["kpl_Id"].NaInt() > 0 && !t.Skladniki.Any(x => x.Id == row["kpl_Id"].NaInt()))
                                {
                                    var s = SkladnikNX.EncjaZRow(row, BazaERP);
                                    s.Komplet = t;
                                    var tmpSkl = new System.Collections.Generic.List<ISkladnikERP>(t.Skladniki);
                                    tmpSkl.Add(s);
                                    t.Skladniki = tmpSkl.ToArray();
                                }

                                // Stock entries are deduplicated by warehouse id. Because of the
                                // cross join, a product ends up with one entry per warehouse once
                                // all its rows have been read.
                                if (row["st_MagId"].NaInt() != 0 && t.StanyMagazynowe.Count(s => s.Magazyn_Id == row["st_MagId"].NaInt()) == 0)
                                {
                                    var tms = StanMagazynowyNX.EncjaZRow(row, BazaERP);
                                    tms.Towar = t;
                                    var tmpStn = new System.Collections.Generic.List<IStanMagazynowyERP>(t.StanyMagazynowe);
                                    tmpStn.Add(tms);
                                    t.StanyMagazynowe = tmpStn.ToArray();
                                }

                                // A feature link is appended only when no existing entry's Id
                                // equals the row's cht_IdCecha.
                                if (row["cht_IdCecha"].NaInt() != 0 && t.Cechy.Count(c => c.Id == row["cht_IdCecha"].NaInt()) == 0)
                                {
                                    var c = Cecha_TowarNX.EncjaZRow(row, BazaERP);
                                    c.Towar = t;
                                    var tmpCht = new System.Collections.Generic.List<ICecha_TowarERP>(t.Cechy);
                                    tmpCht.Add(c);
                                    t.Cechy = tmpCht.ToArray();
                                }
                            }
                        }
                        // Dictionary enumeration order is not specified, so callers should not
                        // rely on the order of the returned products.
                        towary = towaryList.Values.ToArray();
                        err = "";

                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from the query or from building entities, ends in the
                // same result and message as a null table, and the exception itself is discarded.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }
    }
}
