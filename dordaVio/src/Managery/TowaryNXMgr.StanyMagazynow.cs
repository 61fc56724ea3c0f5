/*
 * Loads ERP goods together with their stock level in each warehouse using one SQL query, filtered
 * by goods kind, group, feature, basic supplier, goods ids and warehouse ids. Each filter is built
 * as a SQL fragment that defaults to " (1=1) ", so every fragment can be joined with AND whether
 * or not the caller set it. The query returns many rows per item, one for each combination of
 * warehouse, feature and joined supplier data. A dictionary keyed by item id folds these rows into
 * one entity per item, gathering its features and stock levels into arrays. The result goes out
 * through out parameters, and a bool reports success.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using adWspolne;
using dordaVio.Encje;
using System.Data;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// On success it returns true with an empty err. It returns false with towary null when the
        /// query gives no table or anything throws. idsTw null means no id filter and also hides
        /// recycle-bin goods. An empty idsTw returns at once with no goods. magIds null or empty
        /// means all warehouses.
        /// </summary>
        public bool PobierzTowaryZeStanamiMagazynow(out ITowarERP[] towary, out string err,
            int[] idsTw,
            RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw,
            IKontrahentERP dostawcaTw,
            int[] magIds)
        {
            // Any exception from building the SQL, running it or mapping rows to entities is
            // caught below and becomes a false return.
            try
            {
                // An empty id array means the caller asked for no goods, so no query is run. This
                // differs from null, which means no id restriction.
                if (idsTw != null && idsTw.Length == 0) // nie ma sensu pobierac
                {
                    err = "";
                    towary = new TowarNX[0];
                    return true;
                }

                // preprocessing parametrów

                string rodzWhere = " (1=1) ";
                // Each kind maps to a condition on aso.Rodzaj_Id. The ifs are independent, so when
                // several match, the later assignment wins.
                if (rodzaj == RodzajTowaruERP.Dowolny) rodzWhere = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar) rodzWhere = " (aso.Rodzaj_Id = 2) ";
                if (rodzaj == RodzajTowaruERP.Usluga) // takie są 2 typy w NX
                    rodzWhere = " (aso.Rodzaj_Id = 1 OR aso.Rodzaj_Id = 8) ";

                if (rodzaj == RodzajTowaruERP.Opakowanie)
                    rodzWhere = " (aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7) ";

                // The cast values -1 and -4 both restrict to Rodzaj_Id 4, the same as Komplet, and
                // rodzKompl narrows them further below.
                if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == (RodzajTowaruERP)(-1) || rodzaj == (RodzajTowaruERP)(-4))
                    rodzWhere = " (aso.Rodzaj_Id = 4) "; // Rodzaj_Id (Asortymenty)

                // -2 accepts Rodzaj_Id 2, 3, 5, 6, 7 and 4, the Towar, Opakowanie and Komplet
                // lists combined, so only 1 and 8 are left out. rodzKomplSkl then narrows this.
                if (rodzaj == (RodzajTowaruERP)(-2))
                    rodzWhere =
                        " (aso.Rodzaj_Id = 2 OR aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7 OR aso.Rodzaj_Id = 4) ";

                string rodzKompl = " (1=1) ";
                // -1 keeps items that appear as a set (Komplet_Id) but never as a component
                // (Skladnik_Id) of any set, so only top-level sets remain.
                if (rodzaj == (RodzajTowaruERP)(-1))
                    rodzKompl = @" aso.Id NOT IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) ";

                // -4 keeps items that are both a component and a set, minus any set that has a
                // component with Rodzaj_Id 4.
                if (rodzaj == (RodzajTowaruERP)(-4))
                    rodzKompl = @" aso.Id IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) 
                                    and aso.Id NOT IN (SELECT ko.[Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu] ko
                                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty tw ON tw.Id = ko.[Skladnik_Id]
                                        WHERE tw.Rodzaj_Id = 4) ";

                string rodzKomplSkl = " (1=1) ";
                // -2 keeps only items listed as a component of some set.
                if (rodzaj == (RodzajTowaruERP)(-2))
                    rodzKomplSkl = " aso.Id IN (SELECT Skladnik_Id FROM [ModelDanychContainer].[SkladnikiKompletu]) ";

                string grupaWhere = " (1=1) ";
                // The id is written straight into the SQL text. The query call below gets an empty
                // parameter array.
                if (grupaTw != null) grupaWhere = " (gas.Id = " + grupaTw.Id.NaString() + ") ";

                string cechaWhere = " (1=1) ";
                if (cechaTw != null) cechaWhere = " (ct.Cechy_Id = " + cechaTw.Id.NaString() + ") ";

                string dostawcaWhere = " (1=1) ";
                // The supplier filter matches the basic supplier row from
                // DaneAsortymentuDlaPodmiotow, the same join that feeds the kh_ columns.
                if (dostawcaTw != null) dostawcaWhere = " (dadp.Podmiot_Id = " + dostawcaTw.Id.NaString() + ") ";

                string idTowaruWhere = " (1=1) ";
                // Distinct drops repeated ids. For example, {5, 7, 5} becomes " (aso.Id IN (5, 7))
                // ".
                if (idsTw != null && idsTw.Count() > 0)
                    idTowaruWhere = " (aso.Id IN (" + String.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";
                if (idsTw != null && idsTw.Count() == 0) idTowaruWhere = " (1<>1) ";

                string stanMagazyWhere = " (1=1) ";
                // This filter applies to st_MagId from the stock subquery S. For example, {1, 1,
                // 3} becomes " (s.st_MagId IN (1, 3)) ".
                if (magIds != null && magIds.Count() > 0)
                    stanMagazyWhere = " (s.st_MagId IN (" + String.Join(", ", magIds.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";

                // The stock subquery cross joins every warehouse with every item, then left joins
                // the real stock rows. Each item therefore gets one row per warehouse, with ISNULL
                // giving 0 where no record exists. st_StanRez is the sum of the dispatched
                // quantity and both reserved quantities, and st_StanMin and st_StanMax are always
                // 0. Subquery T supplies the kh_ columns of the basic supplier. The recycle-bin
                // condition applies only when idsTw is null, so goods asked for by id are returned
                // even when they are in the recycle bin.
                using (var dt =
                    BazaSQL.Zapytanie(@"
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
                    WHERE " + rodzWhere + @" AND " + (idsTw == null ? " aso.IsInRecycleBin = 0 " : " (1=1) ") + @" AND " + grupaWhere + @" AND " + rodzKompl + @" AND " + rodzKomplSkl + @" AND " + cechaWhere + @" AND " + dostawcaWhere + @"
                     AND " + idTowaruWhere + @" AND " + stanMagazyWhere + @"
                    /*ORDER BY aso.Symbol*/", new SqlParameter[0], 10))
                {
                    // A null table skips the mapping and falls through to the false return below.
                    if (dt != null)
                    {
                        // Entities are keyed by tw_Id. Later rows for the same item only add
                        // features and stock levels; they never build a second entity.
                        Dictionary<int, ITowarERP> towaryDict = new Dictionary<int, ITowarERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The first row seen for an item id builds the entity, its supplier,
                            // its group and its first feature and stock entries.
                            if (!towaryDict.ContainsKey(dr["tw_Id"].NaInt())) // tworzona jest nowa encja // dodatkowy check, zrobilem bo byly duplikaty i pozniej pojawialy sie bledy na Dictionary bo na SQL dobieralo wielokrotnie stan w innym warunku
                            {
                                IKontrahentERP dost = null;
                                // A zero kh_Id is taken as no supplier joined, so PodstDostawca
                                // stays null.
                                if (dr["kh_Id"].NaInt() != 0)
                                    dost = KontrahentNX.EncjaZRow(dr, BazaERP);
                                IGrupaTowaruERP grTw = null;
                                // A zero grt_Id leaves GrupaTowaru null instead of mapping an
                                // empty group.
                                if (dr["grt_Id"].NaInt() != 0)
                                    grTw = GrupaTowaruNX.EncjaZRow(dr, BazaERP);

                                var towar = TowarNX.EncjaZRow(dr, BazaERP);
                                towar.PodstDostawca = dost;
                                towar.GrupaTowaru = grTw;

                                // With no feature on this row, Cechy is set to an empty array
                                // rather than null, because the branch for later rows calls Count
                                // on it.
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    var cecha = CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    var cechaTr = Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    cechaTr.Towar = towar;
                                    cechaTr.CechaTowaru = cecha;
                                    towar.Cechy = new ICecha_TowarERP[] { cechaTr };
                                }
                                else
                                    towar.Cechy = new Cecha_TowarNX[0];

                                // ustalanie przelicznika jm
                                towar.PrzelicznikJm = 1;
                                // The factor comes from the unit symbol. For example, "K100" gives
                                // 100 and "k10" gives 10. Only the "tys. szt." check trims and
                                // ignores case; the k/K symbols must match exactly. Any factor
                                // other than 1 also sets JmPrzelicznika to "szt.".
                                if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                                if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                                if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                                if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                                if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";

                                // The first row's stock entry is stored even when st_MagId is 0,
                                // unlike later rows, which are checked first.
                                var stanMag = StanMagazynowyNX.EncjaZRow(dr, BazaERP);
                                stanMag.Towar = towar;
                                towar.StanyMagazynowe = new IStanMagazynowyERP[] { stanMag }; 

                                // Later rows are looked up by dr["tw_Id"], so towar.Id must equal
                                // that column for the rows of one item to merge.
                                towaryDict.Add(towar.Id, towar);
                            }
                            else // już jest
                            {
                                // Repeat rows for an item only add a feature or a warehouse that
                                // is not yet on the entity; the other columns are ignored.
                                var towar = towaryDict[dr["tw_Id"].NaInt()];
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    var cecha = CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    var cechaTr = Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    cechaTr.Towar = towar;
                                    cechaTr.CechaTowaru = cecha;
                                    // Features are kept unique by Id. The array is copied into a
                                    // list, extended and turned back into an array, because arrays
                                    // cannot grow.
                                    if (cechaTr.Id != 0) // czasami wystepuja puste cechy
                                        if (towar.Cechy.Count(c => c.Id == cechaTr.Id) == 0)
                                        {
                                            var cechy = new List<ICecha_TowarERP>(towar.Cechy);
                                            cechy.Add(cechaTr);
                                            towar.Cechy = cechy.ToArray();
                                        }
                                }

                                // Rows with warehouse 0 are skipped. Only the first row for each
                                // warehouse is kept. For example, one item with 3 features in
                                // warehouse 2 gives 3 rows but one stock entry for warehouse 2.
                                if (dr["st_MagId"].NaInt() != 0)
                                {
                                    var stanMag = StanMagazynowyNX.EncjaZRow(dr, BazaERP);
                                    stanMag.Towar = towar;
                                    if (stanMag.Magazyn_Id != 0 && towar.StanyMagazynowe.Count(s => s.Magazyn_Id == stanMag.Magazyn_Id) == 0)
                                    {
                                        var stany = new List<IStanMagazynowyERP>(towar.StanyMagazynowe);
                                        stany.Add(stanMag);
                                        towar.StanyMagazynowe = stany.ToArray(); ;
                                    }
                                }
                            }
                        }

                        // One entity per distinct tw_Id, taken from the dictionary values.
                        towary = towaryDict.Values.ToArray();

                        err = "";
                        return true;
                    }

                    // The message carries the kind and the group id so the failing call can be
                    // traced.
                    err = "PobierzTowary("
                        + rodzaj.NaString() + ", "
                        + grupaTw.Id.NaString() + "): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch (Exception)
            {
                // The exception itself is discarded. The message uses the same "dt == null" suffix
                // as the missing-table case, so err alone does not show which of the two failures
                // happened.
                err = "PobierzTowary("
                    + rodzaj.NaString() + ", "
                    + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

    }
}
