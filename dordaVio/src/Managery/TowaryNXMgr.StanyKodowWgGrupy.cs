/*
 * Loads products from the ERP database together with their group, their features and their stock
 * per warehouse and delivery code, using one SQL query built from optional filters. The query
 * returns several rows per product, one for each combination of feature row and stock row.
 * PobierzTowaryZeStanamiKodow merges these rows into one object per product in a dictionary keyed
 * by product id. Each later row for the same product only adds a feature or stock entry not yet
 * present. Both methods report success through the return value and hand back the products and an
 * error text through out parameters.
 */
using tordeTo.Encje;
using dordaVio.Encje;
using tordeTo.Managery;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Encje = dordaVio.Encje;
using tordeTo;
using NexoSfera;


namespace dordaVio.Managery
{
    /// <summary>
    /// Klasa odpowiedzialna za obsługę bazodanową encji Towar
    /// </summary>
    public partial class TowaryNXMgr : MgrBazowy<Encje.TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Builds WHERE fragments from the arguments, runs the query, and folds its rows into
        /// distinct products. On success towary holds one entry per product and err is empty. If
        /// the table is null or any exception is thrown, towary is null and the method returns
        /// false.
        /// </summary>
        public bool PobierzTowaryZeStanamiKodow(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw)
        {
            try
            {
                // Each fragment defaults to the always-true (1=1), so an unused filter still fits
                // between the ANDs of the final WHERE clause.
                string whereRodzaj = " (1=1) ";

                // These checks run one after another, so the last matching one sets the fragment.
                // An enum value not listed here leaves the product kind unfiltered.
                if (rodzaj == RodzajTowaruERP.Dowolny)
                    whereRodzaj = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar)
                    whereRodzaj = " (aso.Rodzaj_Id = 2) ";
                if (rodzaj == RodzajTowaruERP.Usluga)
                    whereRodzaj = " (aso.Rodzaj_Id = 1 OR aso.Rodzaj_Id = 8) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie)
                    whereRodzaj = " (aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7) ";
                // The values -1 and -4 also restrict to Rodzaj_Id 4. The kit and component filter
                // below then narrows them further.
                if (rodzaj == RodzajTowaruERP.Komplet || (int)rodzaj == -1 || (int)rodzaj == -4)
                    whereRodzaj = " (aso.Rodzaj_Id = 4) ";

                string whereKompletSkladnik = " (1=1) ";

                // For -1, this keeps products that have components in SkladnikiKompletu but are
                // never a component of anything else.
                if ((int)rodzaj == -1)
                    whereKompletSkladnik = @" aso.Id NOT IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) ";
                // For -4, this keeps products that have components and are also a component of
                // another product. It drops every product whose components include one with
                // Rodzaj_Id 4.
                if ((int)rodzaj == -4)
                    whereKompletSkladnik = @" aso.Id IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) 
                                    and aso.Id NOT IN (SELECT ko.[Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu] ko
                                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty tw ON tw.Id = ko.[Skladnik_Id]
                                        WHERE tw.Rodzaj_Id = 4) ";

                string whereGrupa = " (1=1) ";

                // A null group or feature means no filter on it. The id is written straight into
                // the SQL text.
                if (grupaTw != null)
                    whereGrupa = " (gas.Id = " + grupaTw.Id.NaString() + ") ";

                string whereCecha = " (1=1) ";

                // Filtering on ct.Cechy_Id also limits the feature join rows, so each product then
                // gets only this feature in Cechy.
                if (cechaTw != null)
                    whereCecha = " (ct.Cechy_Id = " + cechaTw.Id.NaString() + ") ";

                // T gives one row per product, warehouse and delivery code, with Stan as the sum
                // of what remains of each receipt. For example, a receipt of 10 with issues of 3
                // and 2 leaves 5. Together with another receipt leaving 4 in the same warehouse
                // and batch, Stan is 9. Receipts without a batch number are grouped under an empty
                // delivery code. The case-sensitive collation keeps codes that differ only in
                // letter case apart. Receipts without a warehouse are excluded. Recycle-bin
                // products are always left out.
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
                        WHERE r.Magazyn_Id IS NOT NULL
                        GROUP BY r.Asortyment_Id, r.Magazyn_Id, ISNULL(s.Numer, '') COLLATE Polish_CS_AS
                    ) T ON t.mr_TowId = aso.Id 
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE " + whereRodzaj + " AND aso.IsInRecycleBin = 0 AND " + whereGrupa + " AND " + whereCecha + " AND " + whereKompletSkladnik + @"
                    /*ORDER BY aso.Symbol*/", null, 10))
                {
                    // A null table counts as failure. An empty table gives success with an empty
                    // array.
                    if (dt != null)
                    {
                        // Keyed by product id, so the many joined rows of one product collapse
                        // into a single object.
                        var wszystkieTowary = new Dictionary<int, ITowarERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            // The first row seen for a product creates it. Every later row goes to
                            // the else branch and only adds to it.
                            if (!wszystkieTowary.ContainsKey(dr["tw_Id"].NaInt()))
                            {
                                IGrupaTowaruERP grt = null;
                                // A zero grt_Id, meaning no group row was joined, leaves the group
                                // null.
                                if (dr["grt_Id"].NaInt() != 0)
                                    grt = Encje.GrupaTowaruNX.EncjaZRow(dr, BazaERP);

                                var towRow = Encje.TowarNX.EncjaZRow(dr, BazaERP);
                                towRow.GrupaTowaru = grt;

                                // A zero feature id means the row carries no feature, and Cechy
                                // becomes an empty array rather than null. The later rows rely on
                                // that, because they count over Cechy.
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cechaRow = Encje.CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    ICecha_TowarERP cechy_towRow = Encje.Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    cechy_towRow.Towar = towRow;
                                    cechy_towRow.CechaTowaru = cechaRow;
                                    // The link object points both to the product and to the
                                    // feature, so callers can move in either direction.
                                    towRow.Cechy = new[] { cechy_towRow };
                                }
                                else
                                    towRow.Cechy = new Encje.Cecha_TowarNX[] { };

                                // The unit conversion factor defaults to 1. The trimmed,
                                // lower-cased check makes "tys. szt." match in any letter case.
                                towRow.PrzelicznikJm = 1;

                                if (towRow.Jm.Trim().ToLower() == "tys. szt.")
                                    towRow.PrzelicznikJm = 1000;

                                // The k/K codes are compared exactly in two letter cases. For
                                // example, Jm "K100" gives factor 100, and "k10" gives 10.
                                if (towRow.Jm == "k1000")
                                    towRow.PrzelicznikJm = 1000;
                                else if (towRow.Jm == "K1000")
                                    towRow.PrzelicznikJm = 1000;
                                else if (towRow.Jm == "k100")
                                    towRow.PrzelicznikJm = 100;
                                else if (towRow.Jm == "K100")
                                    towRow.PrzelicznikJm = 100;
                                else if (towRow.Jm == "k10")
                                    towRow.PrzelicznikJm = 10;
                                else if (towRow.Jm == "K10")
                                    towRow.PrzelicznikJm = 10;

                                // Any factor other than 1 makes "szt." the unit the factor
                                // converts to.
                                if (towRow.PrzelicznikJm != 1)
                                    towRow.JmPrzelicznika = "szt.";

                                // A zero warehouse id means the product had no stock rows in T.
                                // StanyMagazynoweKodowDostaw becomes an empty array, so the count
                                // in the else branch can run over it.
                                if (dr["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP smk_towaru = Encje.StanMagazynowyKoduDostawyNX.EncjaZRow(dr, BazaERP);
                                    smk_towaru.Towar = towRow;
                                    towRow.StanyMagazynoweKodowDostaw = new[] { smk_towaru };
                                }
                                else
                                    towRow.StanyMagazynoweKodowDostaw = new Encje.StanMagazynowyKoduDostawyNX[] { };

                                // The product is stored under its entity Id, while the lookups use
                                // the row's tw_Id. Both must therefore give the same value.
                                wszystkieTowary.Add(towRow.Id, towRow);
                            }
                            else
                            {
                                // Later rows come from other feature or stock combinations of a
                                // product already built.
                                var tow = wszystkieTowary[dr["tw_Id"].NaInt()];

                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cechaRow = Encje.CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    ICecha_TowarERP cechy_towRow = Encje.Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    cechy_towRow.Towar = tow;
                                    cechy_towRow.CechaTowaru = cechaRow;

                                    // One feature can appear on many rows, since each stock row
                                    // repeats it. Only a non-zero id not yet in Cechy is added.
                                    // The array is rebuilt through a list because its length is
                                    // fixed.
                                    if (cechy_towRow.Id != 0 && tow.Cechy.Count(c => c.Id == cechy_towRow.Id) == 0)
                                    {
                                        var listaCechaTowary = new List<ICecha_TowarERP>(tow.Cechy); //miejsce na zanieczyszczenie pamięci
                                        listaCechaTowary.Add(cechy_towRow);
                                        tow.Cechy = listaCechaTowary.ToArray();
                                    }
                                }

                                // A stock entry is unique by warehouse and delivery code. Rows
                                // that repeat it for another feature are skipped.
                                if (dr["mr_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyKoduDostawyERP smk_towaru = Encje.StanMagazynowyKoduDostawyNX.EncjaZRow(dr, BazaERP);
                                    smk_towaru.Towar = tow;
                                    // The entry must have a non-zero warehouse id, and no existing
                                    // entry may share both its warehouse and its delivery code.
                                    if (smk_towaru.Magazyn_Id != 0 && tow.StanyMagazynoweKodowDostaw.Count(s => s.Magazyn_Id == smk_towaru.Magazyn_Id && s.KodDostawy == smk_towaru.KodDostawy) == 0)
                                    {
                                        var lista = new List<IStanMagazynowyKoduDostawyERP>(tow.StanyMagazynoweKodowDostaw);
                                        lista.Add(smk_towaru);
                                        tow.StanyMagazynoweKodowDostaw = lista.ToArray();
                                    }
                                }
                            }
                        }

                        // The dictionary's values become the result. Their order follows the
                        // dictionary, not the query, since the ORDER BY is commented out.
                        towary = wszystkieTowary.Values.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        // err carries a fixed text, and towary is null, so callers must check the
                        // return value before using the array.
                        err = "PobierzTowaryIds(): dt == null";
                        towary = null;
                        return false;
                    }
                }

            }
            catch (Exception)
            {
                // Any exception from the query or from building the entities ends here. The
                // exception itself is not passed on, only this fixed text.
                err = "PobierzTowaryIds(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Has the same out parameters as the overload it calls, so the result and the error text
        /// come straight from that call.
        /// </summary>
        public bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw,
            IKontrahentERP dostawcaTw, int? magId)
        {
            // Passes all the other arguments unchanged to the seven-argument overload and returns
            // its result.
            return PobierzTowaryZeStanami(out towary, out err, idsTw, rodzaj, grupaTw, cechaTw, dostawcaTw);
        }
    }

}
