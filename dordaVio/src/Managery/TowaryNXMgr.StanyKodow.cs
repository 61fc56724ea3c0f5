/*
 * Loads products from the SQL database with their group, features and per-warehouse,
 * per-delivery-code stock in one flat joined query, then folds the joined rows into one ITowarERP
 * per product id. Each filter argument becomes a WHERE fragment that defaults to " (1=1) ", so all
 * of them can be joined with AND whatever is passed. The joins repeat a product over many rows:
 * the first row for a product id builds the entity, and later rows only append features and stock
 * entries it does not hold yet. The result comes back through out parameters, with true on
 * success, or false, a null array and a message in err.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using dordaVio.Encje;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns true with the products in towary and an empty err, or false with towary null. A
        /// null grupaTw, cechaTw or dostawcaTw adds no filter. A null idsTw adds no id filter but
        /// hides products with IsInRecycleBin set; a non-null idsTw shows them.
        /// </summary>
        public bool PobierzTowaryZeStanamiKodow(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw)
        {
            // Any exception from building the query, running it or mapping rows is caught below
            // and reported only through the return value and err.
            try {
                // Each fragment starts as the always-true " (1=1) " so an unmatched kind still
                // leaves valid SQL after the AND.
                string whereRodzaj = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny) whereRodzaj = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar) whereRodzaj = " (aso.Rodzaj_Id = 2) ";
                if (rodzaj == RodzajTowaruERP.Usluga) whereRodzaj = " (aso.Rodzaj_Id = 1 OR aso.Rodzaj_Id = 8) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie) whereRodzaj = " (aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7) ";
                // Koszty and the negative values -1 and -4 share the same Rodzaj_Id filter; for -1
                // and -4 the whereKpl fragment then narrows it further.
                if (rodzaj == RodzajTowaruERP.Koszty || (int)rodzaj == -1 /*Komplety bez skladników*/ || (int)rodzaj == -4 /*Komplety ze skladnikami*/)
                    whereRodzaj = " (aso.Rodzaj_Id = 4) ";
                // -2 takes every kind except 1 and 8, the two kinds that Usluga selects.
                if ((int)rodzaj == -2) whereRodzaj = " (aso.Rodzaj_Id = 2 OR aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7 OR aso.Rodzaj_Id = 4) ";

                // Neutral unless rodzaj is -1 or -4; both checks cast the enum to int because
                // these values are not named members.
                var whereKpl = " (1=1) ";
                // For -1, keeps ids that appear as Komplet_Id in SkladnikiKompletu but never as
                // Skladnik_Id, so a set that is itself a component of another set is left out.
                if ((int)rodzaj == -1) whereKpl = @" aso.Id NOT IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) ";
                // For -4, keeps ids that appear both as Komplet_Id and as Skladnik_Id, and drops
                // any set that has at least one component whose Rodzaj_Id is 4. The WHERE on tw
                // discards the rows the LEFT JOIN leaves unmatched, so that subquery acts like an
                // inner join.
                if ((int)rodzaj == -4) whereKpl = @" aso.Id IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) 
                                    and aso.Id NOT IN (SELECT ko.[Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu] ko
                                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty tw ON tw.Id = ko.[Skladnik_Id]
                                        WHERE tw.Rodzaj_Id = 4) ";

                var whereGrp = " (1=1) ";
                // The group id is written into the SQL text as a string through NaString, not
                // passed as a parameter.
                if (grupaTw != null) whereGrp = " (gas.Id = " + grupaTw.Id.NaString() + ") ";

                var whereCth = " (1=1) ";
                // Because this condition is in WHERE and not in the ct join, a product is kept
                // only through its row with this feature, so each returned product carries only
                // that one feature in Cechy.
                if (cechaTw != null) whereCth = " (ct.Cechy_Id = " + cechaTw.Id.NaString() + ") ";

                var whereTwIds = " (1=1) ";
                // Duplicates are removed before the IN list is built; for example {5, 5, 7}
                // becomes " (aso.Id IN (5, 7)) ".
                if(idsTw != null && idsTw.Distinct().Count() > 0) whereTwIds = " (aso.Id IN (" + String.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";
                // A non-null but empty array gives the never-true " (1<>1) ", so the call succeeds
                // with an empty array instead of returning every product.
                if (idsTw != null && idsTw.Distinct().Count() == 0) whereTwIds = " (1<>1) ";

                var wherePTw = " (1=1) ";
                // Restricts to products whose basic-supplier row in dadp belongs to the given
                // supplier id.
                if(dostawcaTw != null) wherePTw = " (dadp.Podmiot_Id = " + dostawcaTw.Id.NaString() + ") ";

                // One query with no SQL parameters. Subquery S pairs every warehouse with every
                // product, so a product gets one stock row per warehouse, with zeros where
                // StanyMagazynowe has no record. SKL adds a row per set component, with its
                // quantity converted through the unit ratio, or 1 when no ratio row exists. SMK
                // groups receipts by product, warehouse and delivery number, with Stan being
                // received minus consumed. The joined rows therefore multiply per warehouse,
                // component, feature and delivery-code combination, which the loop below collapses
                // again.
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
	                    CTW.*,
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


                    /*LEFT OUTER JOIN
                    (
	                    SELECT [Cechy_Id] AS cht_IdCecha
			                    ,[Asortymenty_Id] AS cht_IdTowar
	                    FROM [ModelDanychContainer].[CechyAsortymentuAsortyment]
                    ) CTT ON CTT.cht_IdTowar = aso.Id*/

                    LEFT OUTER JOIN
                    (
                        SELECT [Id] AS ctw_Id
                            ,[Nazwa] AS ctw_Nazwa
                        FROM [ModelDanychContainer].[CechyAsortymentu]
                    ) CTW ON CTW.ctw_Id = CT.Cechy_Id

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
                    WHERE " + whereRodzaj + @" AND " + (idsTw == null ? " aso.IsInRecycleBin = 0 " : " (1=1) ") + @" AND " + whereGrp + @" AND " + whereCth + @" AND " +
                    whereKpl + @" AND " + wherePTw + @" AND " + whereTwIds + @"
                    /*ORDER BY aso.Symbol*/", (SqlParameter[])null, 10)) {

                    // A null table is reported as failure without throwing.
                    if(dt != null) {
                        // Maps product id to the entity being assembled; this is where the
                        // repeated rows of one product are merged.
                        Dictionary<int, ITowarERP> gm = new Dictionary<int, ITowarERP>();
                        foreach (DataRow r in dt.Rows) {
                            // The first row seen for a product id builds the whole entity; every
                            // later row for that id takes the else branch.
                            if(!gm.ContainsKey(r["tw_Id"].NaInt())) {
                                IGrupaTowaruERP grupa = null;
                                // A grt_Id read as 0 leaves GrupaTowaru null; otherwise the group
                                // is built from the columns of the same row.
                                if (r["grt_Id"].NaInt() != 0) grupa = GrupaTowaruNX.EncjaZRow(r, BazaERP);

                                // The product, its feature link, the feature and the stock entry
                                // are all built from the same wide row, each through its own
                                // EncjaZRow.
                                ITowarERP tow = TowarNX.EncjaZRow(r, BazaERP);
                                tow.GrupaTowaru = grupa;

                                // The link gets both ends set here before it is stored, so
                                // tow.Cechy holds links that point back to their product.
                                if(r["cht_IdCecha"].NaInt() != 0) {
                                    ICechaTowaruERP ceh = CechaTowaruNX.EncjaZRow(r, BazaERP);
                                    ICecha_TowarERP cht = Cecha_TowarNX.EncjaZRow(r, BazaERP);
                                    cht.Towar = tow;
                                    cht.CechaTowaru = ceh;
                                    tow.Cechy = new ICecha_TowarERP[] { cht };
                                } else tow.Cechy = new Cecha_TowarNX[] {};

                                // Unit multiplier: 1 by default. "tys. szt." is matched after Trim
                                // and ToLower, so " Tys. Szt." also gives 1000, while the k/K
                                // codes must match exactly, so "K100" gives 100 but "k100 " with a
                                // trailing space stays 1.
                                tow.PrzelicznikJm = 1;
                                if (tow.Jm.Trim().ToLower() == "tys. szt.") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "k1000") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "K1000") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "k100") tow.PrzelicznikJm = 100;
                                if (tow.Jm == "K100") tow.PrzelicznikJm = 100;
                                if (tow.Jm == "k10") tow.PrzelicznikJm = 10;
                                if (tow.Jm == "K10") tow.PrzelicznikJm = 10;

                                // JmPrzelicznika is set only when a multiplier was found, so
                                // products left at 1 keep whatever TowarNX.EncjaZRow gave it.
                                if (tow.PrzelicznikJm != 1) tow.JmPrzelicznika = "szt.";

                                // A non-zero mr_MagId means the row carries an SMK stock entry;
                                // otherwise an empty array is stored so the Count calls in the
                                // else branch never meet a null.
                                if (r["mr_MagId"].NaInt() != 0) {
                                    IStanMagazynowyKoduDostawyERP skm = StanMagazynowyKoduDostawyNX.EncjaZRow(r, BazaERP);
                                    skm.Towar = tow;
                                    tow.StanyMagazynoweKodowDostaw = new IStanMagazynowyKoduDostawyERP[] { skm };
                                } else tow.StanyMagazynoweKodowDostaw = new StanMagazynowyKoduDostawyNX[] { };

                                // The id key is read from the built entity here, while lookups use
                                // r["tw_Id"]; both must agree for later rows to find it.
                                gm.Add(tow.Id, tow);
                            } else {

                                // Later rows only add to the entity built from the first row;
                                // group, unit and other single-value fields are not read again.
                                ITowarERP tow = gm[r["tw_Id"].NaInt()];

                                if (r["cht_IdCecha"].NaInt() != 0) {
                                    ICechaTowaruERP ceh = CechaTowaruNX.EncjaZRow(r, BazaERP);
                                    ICecha_TowarERP cht = Cecha_TowarNX.EncjaZRow(r, BazaERP);
                                    cht.Towar = tow;
                                    cht.CechaTowaru = ceh;
                                    // The same feature link repeats once per warehouse, component
                                    // and delivery-code combination, so it is appended only when
                                    // its Id is non-zero and not yet present. The array is copied
                                    // into a list and back on every addition.
                                    if(cht.Id != 0 && tow.Cechy.Count(c => c.Id == cht.Id) == 0) {
                                        List<ICecha_TowarERP> lch = new List<ICecha_TowarERP>(tow.Cechy);
                                        lch.Add(cht);
                                        tow.Cechy = lch.ToArray();
                                    }
                                }

                                if (r["mr_MagId"].NaInt() != 0) {
                                    IStanMagazynowyKoduDostawyERP skm = StanMagazynowyKoduDostawyNX.EncjaZRow(r, BazaERP);
                                    skm.Towar = tow; 
                                    // Entries are kept unique by the pair of warehouse and
                                    // delivery code, the pair SMK is grouped by, because the other
                                    // joins repeat each pair across many rows. The entry added
                                    // from the first row takes part in this check too.
                                    if(skm.Magazyn_Id != 0 && tow.StanyMagazynoweKodowDostaw.Count(s => s.Magazyn_Id == skm.Magazyn_Id && s.KodDostawy == skm.KodDostawy) == 0) {
                                        List<IStanMagazynowyKoduDostawyERP> lsk = new List<IStanMagazynowyKoduDostawyERP>(tow.StanyMagazynoweKodowDostaw);
                                        lsk.Add(skm);
                                        tow.StanyMagazynoweKodowDostaw = lsk.ToArray();
                                    }
                                }
                            }
                        }
                        // The query has no ORDER BY, so the order of the returned array is not set
                        // by the query.
                        towary = gm.Values.ToArray();
                        // Success is signalled by true together with an empty err.
                        err = "";
                        return true;
                    } else {
                        err = "PobierzTowaryIds(): dt == null";
                        towary = null;
                        return false;
                    }
                }
            } catch (Exception) {
                // Any exception gives the same result as a null table: false, this message and
                // towary null.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }
    }
}
