/*
 * Loads NEXO products by id together with their kit components, their per-warehouse stock per
 * delivery code and their assigned features, using one SQL query whose joins return several flat
 * rows per product. The rows are folded into one entity per product id. The first row for an id
 * builds the product and its group, and seeds each child array with at most one item. Later rows
 * for the same id only append child items that are not yet present. The result is reported through
 * out parameters and a bool, with err empty on success.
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
    /// <summary>
    /// obsługa NEXO
    /// </summary>
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns true with towary filled (possibly empty) and err empty, or false with towary
        /// null and a message in err. Ids that match no product are simply absent from the result,
        /// and duplicate ids yield one product.
        /// </summary>
        public bool PobierzTowaryZeSkladnikamiIStanamiKodow(out ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty id list would leave the clause as IN (), which SQL Server rejects. So
                // an empty success is returned without touching the database.
                if (ids.Count() == 0)
                {
                    towary = new TowarNX[0];
                    err = "";
                    return true;
                }

                // Every LEFT JOIN that can match several rows multiplies the output. The S
                // subquery cross-joins all warehouses with all products, so each product gets one
                // row per warehouse, with zeros where no stock record exists. That is multiplied
                // again by each kit component (SKL), each feature (ct) and each warehouse and
                // delivery-code pair (SMK), and the loop below removes the repeats. The only
                // placeholder is {0}; any literal brace added to this text must be doubled, or
                // String.Format throws.
                string q = @"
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
	                    SMK.*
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

                    LEFT OUTER JOIN
                    (
	                    SELECT 
		                    --ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                    --,r.PrzychodPierwotny_Id AS mr_DoId
		                    r.Asortyment_Id AS mr_TowId
		                    ,r.Magazyn_Id AS mr_MagId
		                    --,r.Id AS mr_Id
		                    --,1 AS Rodzaj
		                    --,poz.Cena_NettoPoRabacie AS mr_Cena
		                    --,r.Data AS mr_Data
		                    --,r.Ilosc AS mr_Ilosc
		                    --,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                    ,SUM(ISNULL(Zostalo.Przyjeto, 0) - ISNULL(Zostalo.Zuzyto, 0)) AS Stan
		                    --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                    --,r.Partia_Id AS mr_SeriaId
		                    --,s.Termin AS mr_Termin 
		                    ,ISNULL(s.Numer, '') COLLATE Polish_CS_AS AS KodDostawy
		                    --,r.RozchodZrodlowy_Id
	                    FROM [ModelDanychContainer].[Przychody] r
	                    --LEFT OUTER JOIN [Nexo_Demo_1].[ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                    LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                    LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					    LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					    LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
	                    LEFT OUTER JOIN
	                    (
		                    SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                    FROM [ModelDanychContainer].[Przychody] p0
		                    LEFT OUTER JOIN
		                    (
			                    SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                    FROM [ModelDanychContainer].[Przychody]
			                    GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                    ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                    LEFT OUTER JOIN
		                    (
			                    SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                    FROM [ModelDanychContainer].Rozchody
			                    GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                    ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                    --WHERE p0.PrzychodPierwotny_Id IS NULL
	                    ) Zostalo ON Zostalo.Id = r.Id
	                    WHERE r.Magazyn_Id IS NOT NULL --AND r.Asortyment_Id = @id
	                    GROUP BY r.Asortyment_Id, r.Magazyn_Id, ISNULL(s.Numer, '') COLLATE Polish_CS_AS
                    ) SMK ON SMK.mr_TowId = aso.Id
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE aso.Id IN ({0})
                    ";

                // Ids are deduplicated and written as plain integers, so {5, 7, 5} becomes "5, 7",
                // which fills the IN list.
                string idsStr = String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray());
                q = String.Format(q, idsStr);

                // The table is disposed when this block ends, so all reading from its rows has to
                // happen inside it.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(q, null, 10))
                {
                    // A null table is reported as a failure rather than as an empty result.
                    if (dt != null)
                    {
                        // Keyed by product id, this holds each product built so far, so that later
                        // rows for the same id extend it instead of creating a second entity.
                        Dictionary<int, ITowarERP> dico = new Dictionary<int, ITowarERP>();


                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            // The key is read from tw_Id but stored under towar.Id below, so the
                            // two must agree. Otherwise a later row would reach Add with a key
                            // already present, and the exception would end in the catch.
                            if (!dico.ContainsKey(row["tw_Id"].NaInt()))
                            {
                                // A product whose grt_Id reads as 0 gets no group.
                                IGrupaTowaruERP grupa = null;
                                if (row["grt_Id"].NaInt() != 0) grupa = GrupaTowaruNX.EncjaZRow(row, BazaERP);
                                ITowarERP towar = TowarNX.EncjaZRow(row, BazaERP);
                                towar.GrupaTowaru = grupa;
                                // The unit converter starts at 1 and is raised only for the listed
                                // unit symbols. "tys. szt." is matched after trimming and
                                // lowercasing, whereas the k/K variants must match exactly, so
                                // "k1000 " with a trailing space stays at 1.
                                towar.PrzelicznikJm = 1;
                                if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                                // Any converted unit, for example K100 with converter 100, gets
                                // "szt." as the unit it converts to.
                                if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                                // Each child array is always assigned, empty when the row has no
                                // child, because the merge branch below calls Any and Count on
                                // these arrays.
                                if (row["kpl_Id"].NaInt() != 0)
                                {
                                    // The row's kpl_Liczba, computed in the query, is the
                                    // component quantity converted by the unit ratio, with both
                                    // factors defaulting to 1 when no converter row matches. For
                                    // example, 12 with 6 subordinate units per 1 superior unit
                                    // gives (12 / 6) * 1 = 2.
                                    ISkladnikERP skladnik = SkladnikNX.EncjaZRow(row, BazaERP);
                                    skladnik.Komplet = towar;
                                    towar.Skladniki = new ISkladnikERP[] { skladnik };
                                }
                                else towar.Skladniki = new SkladnikNX[0];

                                // A row whose mr_MagId reads as 0 has no SMK match, so stock by
                                // delivery code starts empty.
                                if (row["mr_MagId"].NaInt() != 0)
                                {
                                    // In the SMK columns, Stan is the sum over receipts of the
                                    // received quantity minus what was issued from that receipt in
                                    // the same warehouse. It is grouped by product, warehouse and
                                    // delivery number, and the number is compared
                                    // case-sensitively. For example, receipts of 10 and 4 with 3
                                    // issued from the first give 7 + 4 = 11.
                                    IStanMagazynowyKoduDostawyERP stan = StanMagazynowyKoduDostawyNX.EncjaZRow(row, BazaERP);
                                    stan.Towar = towar;
                                    towar.StanyMagazynoweKodowDostaw = new IStanMagazynowyKoduDostawyERP[] { stan };
                                }
                                else towar.StanyMagazynoweKodowDostaw = new StanMagazynowyKoduDostawyNX[0];

                                // Features are seeded the same way, keyed on cht_IdCecha.
                                if (row["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICecha_TowarERP cecha = Cecha_TowarNX.EncjaZRow(row, BazaERP);
                                    cecha.Towar = towar;
                                    towar.Cechy = new ICecha_TowarERP[] { cecha };
                                }
                                else towar.Cechy = new Cecha_TowarNX[0];

                                dico.Add(towar.Id, towar);
                            }
                            else
                            {
                                // Later rows for a known product add only child items whose key is
                                // not yet present, because the joins repeat the same component,
                                // stock and feature values across many rows.
                                ITowarERP existing = dico[row["tw_Id"].NaInt()];

                                // Components are matched by kpl_Id. Here a positive id is
                                // required, while the first row only needs a non-zero one.
                                if (row["kpl_Id"].NaInt() > 0
                                    && !existing.Skladniki.Any(x => x.Id == row["kpl_Id"].NaInt())
                                    )
                                {
                                    // zainicjuj skladniki
                                    ISkladnikERP skla = SkladnikNX.EncjaZRow(row, BazaERP);
                                    skla.Komplet = existing;
                                    // Arrays cannot grow, so each append copies into a list and
                                    // back, costing linear time per added item.
                                    var nowaLd = new List<ISkladnikERP>(existing.Skladniki);
                                    nowaLd.Add(skla);
                                    existing.Skladniki = nowaLd.ToArray();
                                }

                                if (row["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP stan = StanMagazynowyKoduDostawyNX.EncjaZRow(row, BazaERP);
                                    stan.Towar = existing;

                                    // Stock entries are unique per warehouse and delivery code.
                                    // With two warehouses and two codes, a product keeps at most
                                    // four entries however many rows repeat them. The check also
                                    // reads Magazyn_Id from the built entity, not only mr_MagId
                                    // from the row.
                                    if (
                                        stan.Magazyn_Id != 0
                                        && existing.StanyMagazynoweKodowDostaw.Count(s => s.Magazyn_Id == stan.Magazyn_Id && s.KodDostawy == stan.KodDostawy) == 0
                                        )
                                    {
                                        var nowaLs = new List<IStanMagazynowyKoduDostawyERP>(existing.StanyMagazynoweKodowDostaw);
                                        nowaLs.Add(stan);
                                        existing.StanyMagazynoweKodowDostaw = nowaLs.ToArray();
                                    }
                                }

                                // Features are deduplicated by comparing each stored entry's Id
                                // with the row's cht_IdCecha.
                                if (row["cht_IdCecha"].NaInt() != 0
                                    && existing.Cechy.Count(c => c.Id == row["cht_IdCecha"].NaInt()) == 0
                                    )
                                {
                                    ICecha_TowarERP cecha = Cecha_TowarNX.EncjaZRow(row, BazaERP);
                                    cecha.Towar = existing;
                                    var nowe = new List<ICecha_TowarERP>(existing.Cechy);
                                    nowe.Add(cecha);
                                    existing.Cechy = nowe.ToArray();
                                }
                            }
                        }
                        



                        // No ordering is applied to the result, so callers needing a fixed order
                        // must sort it themselves.
                        towary = dico.Values.ToArray();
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
                // Any exception, whether from the query or from building entities, is swallowed
                // and reported with the same text as a null table. The cause is therefore not
                // passed on to the caller.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }
    }
}
