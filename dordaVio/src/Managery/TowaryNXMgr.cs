/*
 * Reads products from the ERP database into ITowarERP entities, filtered by kind, group, feature,
 * basic supplier and an optional id list. PobierzTowary turns each filter into a SQL WHERE
 * fragment, with " (1=1) " meaning no filter, and joins them with AND into one query. The query
 * returns several rows per product, so the rows are merged in a dictionary keyed by product id.
 * The first row for a product builds the product, its basic supplier, its group and its first
 * feature link. Later rows for the same product only add feature links it does not have yet.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns true with the merged products and an empty err, or false with towary null and a
        /// message; exceptions never leave the method. Passing null for grupaTw, cechaTw,
        /// dostawcaTw or idsTw drops that filter.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw)
        {
            try
            {
                // An empty id list means no products were asked for, so this returns an empty
                // array without touching the database.
                if (idsTw != null && idsTw.Length == 0)
                {
                    err = "";
                    towary = new TowarNX[] { };
                    return true;
                }
                // Each kind maps to a set of Rodzaj_Id values; a kind not named below keeps "
                // (1=1) " and matches every kind. All three set variants share Rodzaj_Id 4 and
                // differ only in whereKomplet.
                string whereRodzajTowaru = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny)            whereRodzajTowaru = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Towar)                whereRodzajTowaru = " (aso.Rodzaj_Id = 2) ";
                if (rodzaj == RodzajTowaruERP.Usluga)               whereRodzajTowaru = " (aso.Rodzaj_Id = 1 OR aso.Rodzaj_Id = 8) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie)    whereRodzajTowaru = " (aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7) ";
                if (rodzaj == RodzajTowaruERP.Komplet ||
                    rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu ||
                    rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)      whereRodzajTowaru = " (aso.Rodzaj_Id = 4) ";
                // Surowiec takes goods, packaging and set kinds (2, 3, 4, 5, 6, 7), but
                // whereUslugowyKomplet further limits it to items used as a component of some set.
                if (rodzaj == RodzajTowaruERP.Surowiec)         whereRodzajTowaru = " (aso.Rodzaj_Id = 2 OR aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7 OR aso.Rodzaj_Id = 4) ";

                string whereKomplet = " (1=1) ";
                // KompletNajwyzszegoPoziomu keeps items that appear as a set in SkladnikiKompletu but
                // never as a component.
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu)    whereKomplet = " aso.Id NOT IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])\r\n                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) ";
                // KompletNajnizszegoPoziomu keeps items that are both a component and a set, but
                // drops any set that has a component of Rodzaj_Id 4. For example, set A containing
                // set B containing goods C yields B only: A is not a component and C is not a set.
                if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu)    whereKomplet = " aso.Id IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])\r\n                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) \r\n                                    and aso.Id NOT IN (SELECT ko.[Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu] ko\r\n                                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty tw ON tw.Id = ko.[Skladnik_Id]\r\n                                        WHERE tw.Rodzaj_Id = 4) ";
                string whereUslugowyKomplet = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Surowiec)         whereUslugowyKomplet = " aso.Id IN (SELECT Skladnik_Id FROM [ModelDanychContainer].[SkladnikiKompletu]) ";

                string whereGrupaTowaru = " (1=1) ";
                // The group filter tests gas, the first of the two joins on GrupyAsortymentu; the
                // second join, g, feeds the grt_ columns.
                if (grupaTw != null) whereGrupaTowaru = " (gas.Id = " + grupaTw.Id.NaString() + ") ";
                string whereCechaTowaru = " (1=1) ";
                // A product with several features has one row per feature, so this keeps only the
                // row for the chosen feature and the result then carries just that feature link.
                if (cechaTw != null) whereCechaTowaru = " (ct.Cechy_Id = " + cechaTw.Id.NaString() + ") ";
                string whereTowaryPodDostaw = " (1=1) ";
                // Compares against the product's basic supplier row in
                // DaneAsortymentuDlaPodmiotow, not against any other supplier data.
                if (dostawcaTw != null) whereTowaryPodDostaw = " (dadp.Podmiot_Id = " + dostawcaTw.Id.NaString() + ") ";
                string whereTowaryWybrane = " (1=1) ";
                // Duplicate ids are removed before they are joined into the IN list, so ids 5, 5,
                // 7 give " (aso.Id IN (5, 7)) ".
                if (idsTw != null && idsTw.Count() > 0) whereTowaryWybrane = " (aso.Id IN (" + String.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";
                if (idsTw != null && idsTw.Count() == 0) whereTowaryWybrane = " (1<>1) ";

                // Row count per product is the product of its feature links, every warehouse (S
                // cross joins all warehouses with all products and fills missing stock with 0) and
                // its basic supplier's group memberships (T). Products in the recycle bin are
                // skipped only when no id list is given, so explicitly requested ids still come
                // back with tw_Zablokowany set. Minimum and optimal stock come only from the
                // StanWMagazynieZakresy row for warehouse 100000.
                using (var dt = this.BazaSQL.Zapytanie(@"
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
                    WHERE " + whereRodzajTowaru + " AND " + (idsTw == null ? " aso.IsInRecycleBin = 0 " : " (1=1) ") + " AND " + whereGrupaTowaru + " AND " + whereKomplet + " AND " + whereUslugowyKomplet + " AND " + whereCechaTowaru + " AND " + whereTowaryPodDostaw + " AND " + whereTowaryWybrane + @"
                    /*ORDER BY aso.Symbol*/", new SqlParameter[] { }, 10))
                {
                    // A null table is reported as a failure; an empty table gives success with an
                    // empty array.
                    if (dt != null)
                    {
                        // Merges the repeated rows: one entry per product, keyed by its id.
                        var towDict = new Dictionary<int, ITowarERP>();
                        foreach (var row in dt.Rows.Cast<System.Data.DataRow>())
                        {
                            // Only the first row of a product builds the entity, so supplier,
                            // group and stock are taken from that row and ignored in the rest.
                            if (!towDict.ContainsKey(((System.Data.DataRow)row)["tw_Id"].NaInt()))
                            {
                                IKontrahentERP kh = null;
                                // A non-zero kh_Id means the basic supplier columns are filled, so
                                // the supplier is built from the same row.
                                if (((System.Data.DataRow)row)["kh_Id"].NaInt() != 0) kh = KontrahentNX.EncjaZRow(row, this.BazaERP);
                                IGrupaTowaruERP ag = null;
                                if (((System.Data.DataRow)row)["grt_Id"].NaInt() != 0) ag = GrupaTowaruNX.EncjaZRow(row, this.BazaERP);
                                ITowarERP tow = TowarNX.EncjaZRow(row, this.BazaERP);
                                tow.PodstDostawca = kh;
                                tow.GrupaTowaru = ag;
                                // On the first row the feature list starts with this row's feature
                                // or, when cht_IdCecha is 0, as an empty array, so Cechy is never
                                // null for later rows.
                                if (((System.Data.DataRow)row)["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cht = CechaTowaruNX.EncjaZRow(row, this.BazaERP);
                                    ICecha_TowarERP chnk = Cecha_TowarNX.EncjaZRow(row, this.BazaERP);
                                    chnk.Towar = tow;
                                    chnk.CechaTowaru = cht;
                                    tow.Cechy = new ICecha_TowarERP[] { (Cecha_TowarNX)chnk };
                                }
                                else
                                {
                                    tow.Cechy = new ICecha_TowarERP[] { };
                                }
                                // Sets the multiplier for units that stand for packs of pieces;
                                // every other unit keeps 1.
                                tow.PrzelicznikJm = 1;
                                // Only this unit is trimmed and compared case-insensitively, so "
                                // Tys. Szt. " gives 1000; the k/K codes must match exactly, so
                                // "k100" gives 100 but "k100 " stays 1.
                                if (tow.Jm.Trim().ToLower() == "tys. szt.") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "k1000") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "K1000") tow.PrzelicznikJm = 1000;
                                if (tow.Jm == "k100") tow.PrzelicznikJm = 100;
                                if (tow.Jm == "K100") tow.PrzelicznikJm = 100;
                                if (tow.Jm == "k10") tow.PrzelicznikJm = 10;
                                if (tow.Jm == "K10") tow.PrzelicznikJm = 10;
                                // Any multiplier other than 1 makes pieces the base unit it
                                // converts to, e.g. "K10" gives PrzelicznikJm 10 and
                                // JmPrzelicznika "szt.".
                                if (tow.PrzelicznikJm != 1) tow.JmPrzelicznika = "szt.";
                                // Keyed by tow.Id while later rows are looked up by tw_Id, so the
                                // two must agree or Add throws on the next row and the catch
                                // returns false.
                                towDict.Add(tow.Id, tow);
                            }
                            else
                            {
                                // Rows after the first come from further features, warehouses or
                                // supplier groups; here only their feature columns are read.
                                var towInDict = towDict[((System.Data.DataRow)row)["tw_Id"].NaInt()];
                                if (((System.Data.DataRow)row)["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP cht = CechaTowaruNX.EncjaZRow(row, this.BazaERP);
                                    ICecha_TowarERP chnk = Cecha_TowarNX.EncjaZRow(row, this.BazaERP);
                                    chnk.Towar = towInDict;
                                    chnk.CechaTowaru = cht;
                                    // The same feature link repeats once per warehouse and per
                                    // supplier group, so it is added only if its Id is non-zero
                                    // and not yet listed. For example, 2 warehouses and 3 features
                                    // give 6 rows but 3 links.
                                    if (chnk.Id != 0 && towInDict.Cechy.Count(c => c.Id == chnk.Id) == 0)
                                    {
                                        // Cechy is an array, so the link is added by copying into
                                        // a list and writing a new array back.
                                        var lcht = new List<ICecha_TowarERP>(towInDict.Cechy);
                                        lcht.Add(chnk);
                                        towInDict.Cechy = lcht.ToArray();
                                    }
                                }
                            }
                        }
                        // Products come out once each, with all their feature links merged.
                        towary = towDict.Values.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        // Reports failure when the query helper returns no table.
                        err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTw.Id.NaString() + "): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, from the query or from building entities, ends here with towary
                // null and false; this message also handles a null grupaTw.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }


    }
}
