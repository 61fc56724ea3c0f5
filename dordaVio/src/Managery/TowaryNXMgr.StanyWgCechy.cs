/*
 * Loads goods records from the ERP SQL database and turns result rows into item objects with
 * supplier, group, features, per-warehouse stock and a unit multiplier. The main query builds its
 * WHERE clause from string fragments. Each fragment defaults to (1=1), so the fragments can always
 * be joined with AND. The query returns several rows per item, and these are merged by item id. A
 * second lookup searches by description text and maps each row to a bare item, and the
 * supplier-symbol lookup always reports failure; all three report through a bool plus out
 * parameters.
 */
using tordeTo.Encje;
using dordaVio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using tordeTo.Managery;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns items that match every supplied filter, with their features and per-warehouse
        /// stock. A null idsTw means no id filter and hides recycle-bin items; a non-null array
        /// restricts to those ids and also returns recycle-bin items. grupaTw and dostawcaTw filter
        /// only when non-null, and cechaTwId only when non-zero. On success towary holds the items
        /// and err is empty; on failure towary is null and err holds a message.
        /// </summary>
        public bool PobierzTowaryZeStanami(out ITowarERP[] towary, out string err, int[] idsTw, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, int cechaTwId, IKontrahentERP dostawcaTw)
        {
            try
            {
                // An empty id array ends here with success and an empty result, without touching
                // the database.
                if (idsTw != null && idsTw.Length == 0)
                {
                    err = "";
                    towary = new TowarNX[0];
                    return true;
                }
                // The rodzaj checks run in turn and a later match overwrites an earlier one, so
                // the last matching check decides the filter; the codes -1, -2 and -4 are compared
                // as raw integers.
                string stRodzaj = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny) { stRodzaj = " (1=1) "; }
                if (rodzaj == RodzajTowaruERP.Towar) { stRodzaj = " (aso.Rodzaj_Id = 2) "; }
                if (rodzaj == RodzajTowaruERP.Usluga) { stRodzaj = " (aso.Rodzaj_Id = 1 OR aso.Rodzaj_Id = 8) "; }
                if (rodzaj == RodzajTowaruERP.Opakowanie) { stRodzaj = " (aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7) "; }
                // RodzajTowaruERP.Opakowanie matches both this line and the one above, so its
                // final filter is Rodzaj_Id = 4; -1 and -4 also land here and are narrowed further
                // by stRodzaj1.
                if (rodzaj == RodzajTowaruERP.Opakowanie || (int)rodzaj == -1 || (int)rodzaj == -4) { stRodzaj = " (aso.Rodzaj_Id = 4) "; }
                // -2 accepts kinds 2 to 7, and stRodzaj2 then keeps only items that appear as a
                // component of some set.
                if ((int)rodzaj == -2) { stRodzaj = " (aso.Rodzaj_Id = 2 OR aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7 OR aso.Rodzaj_Id = 4) "; }

                string stRodzaj1 = " (1=1) ";
                // -1 keeps items that are a set (listed as Komplet_Id) but are never themselves a
                // component of another set.
                if ((int)rodzaj == -1) { stRodzaj1 = @" aso.Id NOT IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) "; }
                // -4 keeps items that are both a component and a set, minus any set that contains
                // a component of kind 4.
                if ((int)rodzaj == -4) { stRodzaj1 = @" aso.Id IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) 
                                    and aso.Id NOT IN (SELECT ko.[Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu] ko
                                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty tw ON tw.Id = ko.[Skladnik_Id]
                                        WHERE tw.Rodzaj_Id = 4) "; }

                string stRodzaj2 = " (1=1) ";
                if ((int)rodzaj == -2) { stRodzaj2 = " aso.Id IN (SELECT Skladnik_Id FROM [ModelDanychContainer].[SkladnikiKompletu]) "; }

                string stGrupa = " (1=1) ";
                // The group, feature and supplier ids are written into the SQL text as numbers via
                // NaString rather than passed as parameters.
                if (grupaTw != null) { stGrupa = " (gas.Id = " + grupaTw.Id.NaString() + ") "; }

                string stCecha = " (1=1) ";
                // The feature filter drops every joined feature row with another id, so items
                // returned under it carry only that one feature in Cechy.
                if (cechaTwId != 0) { stCecha = " (ct.Cechy_Id = " + cechaTwId.NaString() + ") "; }

                string stPodDostawca = " (1=1) ";
                // dadp is joined as the primary-supplier record, so this keeps items whose primary
                // supplier is the given contractor.
                if (dostawcaTw != null) { stPodDostawca = " (dadp.Podmiot_Id = " + dostawcaTw.Id.NaString() + ") "; }

                string stIdsAsortymentow = " (1=1) ";
                // Duplicate ids are removed before the IN list is built; for example {5, 3, 5}
                // yields (aso.Id IN (5, 3)).
                if (idsTw != null && idsTw.Count() > 0) { stIdsAsortymentow = " (aso.Id IN (" + string.Join(", ", (idsTw.Distinct().Select(x => x.ToString())).ToArray()) + @")) "; }
                if (idsTw != null && idsTw.Count() == 0) { stIdsAsortymentow = " (1<>1) "; }

                // Rows multiply per item. The S subquery cross joins every warehouse with every
                // item and left joins recorded stock, giving one row per warehouse with zeros
                // where no stock exists. Each feature row from ct multiplies those rows again. The
                // outer T subquery adds the primary supplier's contractor columns and can repeat
                // once per contractor group. The loop below reads tw_Id, kh_Id, grt_Id,
                // cht_IdCecha and st_MagId directly.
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
                    WHERE " + stRodzaj + " AND " + (idsTw == null ? " aso.IsInRecycleBin = 0 " : " (1=1) ") + @" AND " + stGrupa + @" AND " + stRodzaj1 + @" AND " + stRodzaj2 + @" AND " + stCecha + @" AND " + stPodDostawca + @" AND " + stIdsAsortymentow + @"
                    /*ORDER BY aso.Symbol*/", new SqlParameter[0], 10))
                {
                    if (dt != null)
                    {
                        // Because rows repeat per warehouse and feature, items are merged by
                        // tw_Id. The first row for an id builds the item. Later rows only add
                        // features and stock entries that are not yet present.
                        Dictionary<int, ITowarERP> tws = new Dictionary<int, ITowarERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (!tws.ContainsKey(dr["tw_Id"].NaInt()))
                            {
                                IKontrahentERP kh = null;
                                // Supplier and group objects are built only when the joined id is
                                // non-zero; otherwise the property stays null.
                                if (dr["kh_Id"].NaInt() != 0)
                                    kh = KontrahentNX.EncjaZRow(dr, BazaERP);
                                IGrupaTowaruERP grt = null;
                                if (dr["grt_Id"].NaInt() != 0)
                                    grt = GrupaTowaruNX.EncjaZRow(dr, BazaERP);
                                ITowarERP tw = TowarNX.EncjaZRow(dr, BazaERP);
                                tw.PodstDostawca = kh;
                                tw.GrupaTowaru = grt;
                                // The first row seeds Cechy with its feature or with an empty
                                // array, so later rows can always copy and extend it.
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP ctw = CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    ICecha_TowarERP ctt = Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    ctt.Towar = tw;
                                    ctt.CechaTowaru = ctw;
                                    tw.Cechy = new ICecha_TowarERP[] { ctt };
                                }
                                else tw.Cechy = new Cecha_TowarNX[0];
                                // Unit multiplier: 'tys. szt.' is matched after trimming and
                                // lowercasing, while the k10, k100 and k1000 codes match only in
                                // exact lower- or upper-case K form. For example, Jm 'K100' gives
                                // PrzelicznikJm 100 and JmPrzelicznika 'szt.', while 'kg' keeps 1
                                // and leaves JmPrzelicznika untouched.
                                tw.PrzelicznikJm = 1;
                                if (tw.Jm.Trim().ToLower() == "tys. szt.") tw.PrzelicznikJm = 1000;
                                if (tw.Jm == "k1000") tw.PrzelicznikJm = 1000;
                                if (tw.Jm == "K1000") tw.PrzelicznikJm = 1000;
                                if (tw.Jm == "k100") tw.PrzelicznikJm = 100;
                                if (tw.Jm == "K100") tw.PrzelicznikJm = 100;
                                if (tw.Jm == "k10") tw.PrzelicznikJm = 10;
                                if (tw.Jm == "K10") tw.PrzelicznikJm = 10;
                                if (tw.PrzelicznikJm != 1) tw.JmPrzelicznika = "szt.";
                                // The first row's stock is stored even when st_MagId is 0, whereas
                                // later rows need a non-zero warehouse id.
                                IStanMagazynowyERP sm = StanMagazynowyNX.EncjaZRow(dr, BazaERP);
                                sm.Towar = tw;
                                tw.StanyMagazynowe = new IStanMagazynowyERP[] { sm };
                                tws.Add(tw.Id, tw);
                            }
                            else
                            {
                                ITowarERP tw = tws[dr["tw_Id"].NaInt()];
                                if (dr["cht_IdCecha"].NaInt() != 0)
                                {
                                    ICechaTowaruERP ctw = CechaTowaruNX.EncjaZRow(dr, BazaERP);
                                    ICecha_TowarERP ctt = Cecha_TowarNX.EncjaZRow(dr, BazaERP);
                                    ctt.Towar = tw;
                                    ctt.CechaTowaru = ctw;
                                    // Each feature repeats on every warehouse row, so it is added
                                    // only when its Id is non-zero and not already in Cechy. The
                                    // array is copied to a list, extended and replaced.
                                    if (ctt.Id != 0 && tw.Cechy.Count(c => c.Id == ctt.Id) == 0)
                                    {
                                        var scn = new List<ICecha_TowarERP>(tw.Cechy); scn.Add(ctt);
                                        tw.Cechy = scn.ToArray();
                                    }
                                }
                                if (dr["st_MagId"].NaInt() != 0)
                                {
                                    IStanMagazynowyERP sm = StanMagazynowyNX.EncjaZRow(dr, BazaERP);
                                    sm.Towar = tw;
                                    // Likewise, each warehouse repeats once per feature row, so a
                                    // stock entry is kept only for a warehouse not yet listed.
                                    if (sm.Magazyn_Id != 0 && tw.StanyMagazynowe.Count(s => s.Magazyn_Id == sm.Magazyn_Id) == 0)
                                    {
                                        var scn = new List<IStanMagazynowyERP>(tw.StanyMagazynowe); scn.Add(sm);
                                        tw.StanyMagazynowe = scn.ToArray();
                                    }
                                }
                            }
                        }
                        // The query has no ORDER BY, so no particular item order is promised.
                        towary = tws.Values.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTw.Id.NaString() + "): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, from the query or from mapping, ends here with towary null and
                // false. The message reuses the dt == null wording and guards grupaTw against
                // null.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        public bool PobierzTowary(out ITowarERP[] towary, out string err, string opisLIKE)
        {
            try
            {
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
	                    swmz.StanOptymalny as tw_StanMaks
	                    --aso.PelnaCharakterystyka as tw_Charakter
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
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE aso.IsInRecycleBin = 0 AND LOWER(aso.Opis) LIKE '%' + @opis + '%'",
                    new SqlParameter("@opis", opisLIKE.ToLower()), 5))
                {
                    if (dt != null)
                    {
                        List<ITowarERP> lst = new List<ITowarERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ITowarERP tw = TowarNX.EncjaZRow(dr, BazaERP);
                            // Applies the same unit-multiplier rules as the stock query above.
                            tw.PrzelicznikJm = 1;
                            if (tw.Jm.Trim().ToLower() == "tys. szt.") tw.PrzelicznikJm = 1000;
                            if (tw.Jm == "k1000") tw.PrzelicznikJm = 1000;
                            if (tw.Jm == "K1000") tw.PrzelicznikJm = 1000;
                            if (tw.Jm == "k100") tw.PrzelicznikJm = 100;
                            if (tw.Jm == "K100") tw.PrzelicznikJm = 100;
                            if (tw.Jm == "k10") tw.PrzelicznikJm = 10;
                            if (tw.Jm == "K10") tw.PrzelicznikJm = 10;
                            if (tw.PrzelicznikJm != 1) tw.JmPrzelicznika = "szt.";
                            lst.Add(tw);
                        }
                        towary = lst.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzTowary(): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch
            {
                // Exceptions end with the same message as a null table, so err cannot tell the two
                // cases apart.
                err = "PobierzTowary(): dt == null";
                towary = null;
                return false;
            }

        }

        /// <summary>
        /// Always returns false with towar null and an empty err; symbol is not read.
        /// </summary>
        public bool PobierzTowarWgSymboluDostawcy(out ITowarERP towar, out string err, string symbol)
        {
            err = "";
            towar = null;
            return false;
        }
    }
}
