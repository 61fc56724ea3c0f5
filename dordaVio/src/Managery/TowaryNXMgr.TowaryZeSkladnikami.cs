/*
 * Loads products by id from the SQL database, along with their kit components, product group and
 * group accounting number, and turns the flattened join into one product object per id. One query
 * joins many tables, so a product can span many rows. The first row for an id builds the product,
 * and later rows only add kit components it does not yet have. Results and error text go back
 * through out parameters, and the return value signals success.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using dordaVio.Encje;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns true with the product array and an empty error on success. On failure it returns
        /// false with towary set to null. A null ids array throws inside the try, so it ends in the
        /// catch block and returns false.
        /// </summary>
        public bool PobierzTowaryZeSkladnikami(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty id list returns at once with an empty array, because joining no ids
                // would produce "IN ()", which is not valid SQL.
                if (ids.Count() == 0)
                {
                    towary = new TowarNX[0];
                    err = "";
                    return true;
                }

                // The ids are deduplicated and joined as integer text into the IN list, e.g. {5,
                // 3, 5} gives "IN (5, 3)". Rows multiply per product: one per component × feature
                // × warehouse. The stock subquery cross-joins every warehouse with every product,
                // so stock comes out as 0 where no record exists. The component quantity
                // kpl_Liczba is Ilosc / LiczbaJednostkiPodrzednej * LiczbaJednostkiNadrzednej,
                // e.g. 10 / 2 * 1 = 5. A missing unit converter counts as 1 on both sides. Min and
                // optimal stock come from one fixed warehouse id.
                using (DataTable dt = this.BazaSQL.Zapytanie(
                    @"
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
	                    GR.*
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
                    WHERE aso.Id IN ("+ string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")", null, 10))
                {
                    // A null table ends the call with false and an error text instead of an empty
                    // result.
                    if (dt != null)
                    {
                        // Keyed by product id so the many joined rows for one product merge into a
                        // single object. The output order follows this dictionary's enumeration,
                        // not the order of ids.
                        Dictionary<int, ITowarERP> towaryD = new Dictionary<int, ITowarERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            // Only the first row seen for a product id creates the product. Later
                            // rows for that id fall to the else branch.
                            if (!towaryD.ContainsKey(row["tw_Id"].NaInt()))
                            {

                                IGrupaTowaruERP grupaTow = null;
                                // A group id of zero means no group was joined, so GrupaTowaru
                                // stays null.
                                if (row["grt_Id"].NaInt() != 0) grupaTow = GrupaTowaruNX.EncjaZRow(row, BazaERP);

                                ITowarERP tw = TowarNX.EncjaZRow(row, this.BazaERP);
                                tw.GrupaTowaru = grupaTow;
                                // Sets the unit multiplier from the unit symbol. "tys. szt." is
                                // matched after trimming and lowercasing, while the k/K codes must
                                // match exactly. For example, Jm "K100" gives PrzelicznikJm 100,
                                // and "k1000" gives 1000. Any unit that leaves the multiplier at 1
                                // keeps JmPrzelicznika unchanged.
                                tw.PrzelicznikJm = 1;
                                if (tw.Jm.Trim().ToLower() == "tys. szt.") tw.PrzelicznikJm = 1000;
                                if (tw.Jm == "k1000") tw.PrzelicznikJm = 1000;
                                if (tw.Jm == "K1000") tw.PrzelicznikJm = 1000;
                                if (tw.Jm == "k100") tw.PrzelicznikJm = 100;
                                if (tw.Jm == "K100") tw.PrzelicznikJm = 100;
                                if (tw.Jm == "k10") tw.PrzelicznikJm = 10;
                                if (tw.Jm == "K10") tw.PrzelicznikJm = 10;
                                // A non-default multiplier always converts to pieces.
                                if (tw.PrzelicznikJm != 1) tw.JmPrzelicznika = "szt.";

                                // The first row carries at most one component. Without one,
                                // Skladniki is set to an empty array, so the Any check on later
                                // rows never sees null.
                                if (row["kpl_Id"].NaInt() != 0)
                                {
                                    ISkladnikERP skl = SkladnikNX.EncjaZRow(row, this.BazaERP);
                                    skl.Komplet = tw;
                                    tw.Skladniki = new ISkladnikERP[1] { skl };
                                }
                                else tw.Skladniki = new SkladnikNX[0];

                                towaryD.Add(tw.Id, tw);
                            }
                            else
                            {
                                // Later rows are not read again for product or group fields. Only
                                // the component columns matter here.
                                ITowarERP tw = towaryD[row["tw_Id"].NaInt()];
                                // The same component repeats across the feature and warehouse
                                // rows, so it is added only when its id is positive and not
                                // already in the list. A product with three components and two
                                // warehouses yields six rows but three components.
                                if (row["kpl_Id"].NaInt() > 0 && !tw.Skladniki.Any(x => x.Id == row["kpl_Id"].NaInt()))
                                {
                                    ISkladnikERP skl = SkladnikNX.EncjaZRow(row, this.BazaERP);
                                    skl.Komplet = tw;
                                    // Skladniki is an array, so each new component rebuilds it
                                    // through a list.
                                    List<ISkladnikERP> sk = new List<ISkladnikERP>(tw.Skladniki);
                                    sk.Add(skl);
                                    tw.Skladniki = sk.ToArray();
                                }
                            }
                        }

                        // Every requested id found in the database yields exactly one product. Ids
                        // with no matching row are simply absent, not reported as errors.
                        towary = towaryD.Values.ToArray();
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
                // Any exception ends the call with false and the same message as a null table. The
                // exception itself is not passed on, so the error text does not say what failed.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }
    }
}
