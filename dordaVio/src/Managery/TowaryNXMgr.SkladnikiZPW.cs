/*
 * Loads goods by id together with their kit components, and returns each distinct good once as an
 * ITowarERP. A single SQL query joins each good with its unit, barcode, supplier data, group and
 * accounting analytics, features, per-warehouse stock and kit components. Because these joins
 * repeat a good across many rows, the loop folds rows by tw_Id into a dictionary. The first row of
 * an id builds the entity, and later rows only add components not yet attached. The method reports
 * success through its return value, passes the goods through `towary`, and puts a message in `err`
 * on failure.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using adWspolne;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns true with the built goods and an empty `err`, or false with `towary` null. Any
        /// exception thrown inside, including one from a null `ids`, ends in the catch and yields
        /// false.
        /// </summary>
        public bool PobierzTowaryZeSkladnikamizPW(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty id list returns an empty array without querying, because the id list is
                // pasted into an IN clause and "IN ()" is not valid SQL.
                if (ids.Count() == 0)
                {
                    towary = new TowarNX[0];
                    err = "";
                    return true;
                }

                // Each joined table can multiply rows. There is one row per feature, per warehouse
                // and per kit component of a good. The stock subquery cross joins all warehouses
                // with all goods, so every warehouse appears with zeros even where no stock record
                // exists. kpl_Liczba rescales a component quantity by its unit converter, using 1
                // when there is none: Ilosc 12 with a subordinate count of 12 and a superior count
                // of 1 gives (12 / 12) * 1 = 1. Ids are de-duplicated and written in as text, so
                // [5, 3, 5] becomes "IN (5, 3)".
                using (DataTable dt = BazaSQL.Zapytanie(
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
                    --LEFT OUTER JOIN pw_Dane pw ON pw.pwd_IdObiektu = tw_Id AND pw.pwd_TypObiektu = -14
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE aso.Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")",
                    (SqlParameter[])null, 10
                ))
                {
                    // A null table is reported as a failure, not as an empty result.
                    if (dt != null)
                    {
                        // Holds one entity per good id while rows are merged, so repeated rows of
                        // a good update the same object.
                        Dictionary<int, ITowarERP> kol = new Dictionary<int, ITowarERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // The first row seen for an id creates the entity. Any later row with
                            // the same tw_Id goes to the merge branch below.
                            if (!kol.ContainsKey(row["tw_Id"].NaInt()))
                            {
                                IGrupaTowaruERP gt = null;
                                // A group entity is built from the same row only when the joined
                                // group id is nonzero. Otherwise GrupaTowaru stays null.
                                if (row["grt_Id"].NaInt() != 0)
                                    gt = GrupaTowaruNX.EncjaZRow(row, BazaERP);
                                // Extended custom fields are not read by this query. pw stays
                                // null, so every good gets BrakPolaWlasnego set to true.
                                IPolaWlasneRozszerzoneERP pw = null;

                                ITowarERP towar = TowarNX.EncjaZRow(row, BazaERP);
                                towar.GrupaTowaru = gt;
                                towar.PolaRozszerzone = pw;
                                towar.BrakPolaWlasnego = pw == null;
                                // The factor defaults to 1 and is overridden only for the unit
                                // names matched below.
                                towar.PrzelicznikJm = 1;

                                // "tys. szt." is matched after trimming and lower-casing. The
                                // k-codes are compared exactly, in their listed lower and upper
                                // case forms only. For example, Jm "K100" gives 100, while "k100 "
                                // with a trailing space keeps 1.
                                if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                if (towar.Jm == "K10") towar.PrzelicznikJm = 10;

                                // Any factor other than 1 sets the counting unit to "szt.", so a
                                // "k1000" good reads as 1000 "szt." per unit.
                                if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                                // The first row may already carry a component. Otherwise Skladniki
                                // starts as an empty array, never null, so the Any check in the
                                // merge branch can run on it.
                                if (row["kpl_Id"].NaInt() != 0)
                                {
                                    ISkladnikERP sk = SkladnikNX.EncjaZRow(row, BazaERP);
                                    sk.Komplet = towar;
                                    towar.Skladniki = new ISkladnikERP[] { sk };
                                }
                                else
                                    towar.Skladniki = new SkladnikNX[] { };
                                // The dictionary is keyed by towar.Id, while lookups use the row's
                                // tw_Id. Later rows of this good only merge correctly when the two
                                // values agree.
                                kol.Add(towar.Id, towar);
                            }
                            else
                            {
                                // Repeated rows come from features and warehouses as well as
                                // components. A component is added only when the row has a
                                // positive kpl_Id that is not already attached. This stops one
                                // component from being copied once per warehouse or feature row.
                                ITowarERP towar = kol[row["tw_Id"].NaInt()];
                                if (row["kpl_Id"].NaInt() > 0 && !towar.Skladniki.Any(x => x.Id == row["kpl_Id"].NaInt()))
                                {
                                    ISkladnikERP sk = SkladnikNX.EncjaZRow(row, BazaERP);
                                    sk.Komplet = towar;
                                    // The array is copied into a list, extended by one element and
                                    // turned back into an array. The Skladniki property is
                                    // therefore replaced, not changed in place.
                                    List<ISkladnikERP> skladniki = new List<ISkladnikERP>(towar.Skladniki);
                                    skladniki.Add(sk);
                                    towar.Skladniki = skladniki.ToArray();
                                }
                            }
                        }
                        // One entry is returned per distinct good found. Ids with no matching row
                        // are simply absent from the result.
                        towary = kol.Values.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        // Reports the null-table case with the same message text that the catch
                        // block uses.
                        err = "PobierzTowaryIds(): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // The exception itself is discarded. Callers see only false, a null `towary` and
                // this fixed message.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }

        }
    }
}
