/*
 * Loads goods records from the ERP database's ModelDanychContainer tables into ITowarERP entities
 * for TowaryNXMgr. The results come back either as a list, optionally filtered, or as a single
 * item found by symbol or by name. Each method runs one SELECT through BazaSQL.Zapytanie. The
 * SELECT left-joins an assortment row with its group, primary supplier data, stock ranges for one
 * fixed warehouse, base unit, barcode, PLU code and custom fields, aliasing columns with a tw_
 * prefix for TowarNX.EncjaZRow. Each method then derives a unit multiplier from the unit symbol by
 * the same rules. Every outcome is reported through the bool result and the err out parameter; on
 * false the entity output is null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using dordaVio.Encje;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;

namespace dordaVio.Managery
{
    public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr
    {
        /// <summary>
        /// Returns every assortment not in the recycle bin, with no kind or group filter; on
        /// success towary holds one entity per result row and err is empty.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err)
        {
            // Everything, including the query and the per-row unit checks, sits inside this try,
            // so any exception ends the whole call with false rather than propagating.
            try
            {
                // All joins are LEFT JOINs, so an assortment with no group, supplier data, stock
                // range, unit, barcode, PLU code or custom fields still appears, with those
                // columns null. The empty-string columns tw_SWW and tw_UrzNazwa are selected only
                // so that the row has those names. The stock range join is limited to one fixed
                // Magazyn_Id, so tw_StanMin and tw_StanMaks describe that warehouse only.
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
                    WHERE aso.IsInRecycleBin = 0 
                    /*ORDER BY aso.Symbol*/"))
                {
                    // A null table from BazaSQL.Zapytanie is treated as a failed query; an empty
                    // table is not, and yields success with an empty array.
                    if (dt != null)
                    {
                        // Rows are collected in a list first because the row count is only known
                        // after the loop; the list becomes the array returned in towary.
                        List<ITowarERP> l = new List<ITowarERP>();
                        ITowarERP t = null;
                        // Each row becomes its own entity with no deduplication by tw_Id. If any
                        // joined table has more than one match for an assortment, that assortment
                        // appears once per match.
                        foreach (DataRow r in dt.Rows)
                        {
                            // EncjaZRow reads the tw_ aliased columns, so renaming a column alias
                            // in the query means changing the entity mapping as well.
                            t = TowarNX.EncjaZRow(r, BazaERP);
                            // Resetting to 1 first means any unit not matched below ends with a
                            // multiplier of 1, whatever EncjaZRow may have set.
                            t.PrzelicznikJm = 1;
                            // Only this check trims and lowercases, so " Tys. Szt. " matches and
                            // gives 1000. If Jm were null, Trim would throw and the catch would
                            // fail the whole load, not just this row.
                            if (t.Jm.Trim().ToLower() == "tys. szt.") t.PrzelicznikJm = 1000;
                            // The k-codes below are compared exactly, case and spacing included,
                            // so only these six spellings match. For example, Jm "K100" gives
                            // PrzelicznikJm 100, while "K100 " with a trailing space stays at 1.
                            if (t.Jm == "k1000") t.PrzelicznikJm = 1000;
                            if (t.Jm == "K1000") t.PrzelicznikJm = 1000;
                            if (t.Jm == "k100") t.PrzelicznikJm = 100;
                            if (t.Jm == "K100") t.PrzelicznikJm = 100;
                            if (t.Jm == "k10") t.PrzelicznikJm = 10;
                            if (t.Jm == "K10") t.PrzelicznikJm = 10;
                            // JmPrzelicznika is set only when a multiplier was found; for a
                            // multiplier of 1 it keeps whatever EncjaZRow gave it. With Jm "k10",
                            // the item ends with multiplier 10 and JmPrzelicznika "szt.".
                            if (t.PrzelicznikJm != 1) t.JmPrzelicznika = "szt.";
                            l.Add(t);
                        }
                        // Returned only after the loop completes, so a failure on any row yields
                        // no partial array.
                        towary = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        // The err text names the method and the null table so callers can tell
                        // this failure apart in logs.
                        err = "PobierzTowary(): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // The exception object is not kept. Callers get false and the same err text as for
                // a null table, so the cause of a thrown error does not reach err.
                err = "PobierzTowary(): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Returns assortments not in the recycle bin, narrowed by kind and by group. Dowolny and
        /// grupaTwId 0 each mean no filter on that dimension. Each result row also carries group
        /// data, turned into a GrupaTowaruERP, and feature columns.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, RodzajTowaruERP rodzaj, int grupaTwId)
        {
            // The WHERE clause is assembled from three text fragments, tw for kind, gtw for group
            // and kmp for set level. Each fragment defaults to the always-true " (1=1) ", so the
            // concatenation stays valid SQL when a filter is not used.
            try
            {
                // Each kind maps to a fixed set of Rodzaj_Id values. A RodzajTowaruERP value that
                // none of these checks handles leaves the kind filter at " (1=1) ", which returns
                // every kind.
                string tw = " (1=1) ";
                if (rodzaj == RodzajTowaruERP.Dowolny) tw = " (1=1) ";
                // The fragments are wrapped in parentheses because several contain OR. Without
                // them, "Rodzaj_Id = 1 OR Rodzaj_Id = 8 AND IsInRecycleBin = 0" would bind the
                // recycle-bin test to the last alternative only.
                if (rodzaj == RodzajTowaruERP.Towar) tw = " (aso.Rodzaj_Id = 2) ";
                if (rodzaj == RodzajTowaruERP.Usluga) tw = " (aso.Rodzaj_Id = 1 OR aso.Rodzaj_Id = 8) ";
                if (rodzaj == RodzajTowaruERP.Opakowanie) tw = " (aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7) ";
                // All three kinds share the same kind filter. KompletNajwyzszegoPoziomu and
                // KompletNajnizszegoPoziomu are narrowed further by the kmp fragment below.
                if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) tw = " (aso.Rodzaj_Id = 4) ";
                // Surowiec takes the union of the Rodzaj_Id values used for Towar (2), Opakowanie
                // (3, 5, 6, 7) and the set kinds (4).
                if (rodzaj == RodzajTowaruERP.Surowiec) tw = " (aso.Rodzaj_Id = 2 OR aso.Rodzaj_Id = 3 OR aso.Rodzaj_Id = 5 OR aso.Rodzaj_Id = 6 OR aso.Rodzaj_Id = 7 OR aso.Rodzaj_Id = 4) ";
                // kmp stays always-true for every kind except the two set-level kinds. For those,
                // it adds conditions on the SkladnikiKompletu relation between sets and their
                // components.
                string kmp = " (1=1) ";
                // Top-level sets are ids that occur as Komplet_Id in SkladnikiKompletu, so they
                // have components, but never as Skladnik_Id, so they are not part of another set.
                // A set with no components at all is excluded, because it is absent from the
                // Komplet_Id list.
                if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu) kmp = @" aso.Id NOT IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) ";
                // Lowest-level sets are ids that are both a component of some set and a set with
                // components themselves. The third condition drops any set having a component
                // whose own Rodzaj_Id is 4, the value used for sets above. Only sets built from
                // non-set items remain.
                if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) kmp = @" aso.Id IN (SELECT [Skladnik_Id] FROM [ModelDanychContainer].[SkladnikiKompletu])
                                    AND aso.Id IN (SELECT [Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu]) 
                                    and aso.Id NOT IN (SELECT ko.[Komplet_Id] FROM [ModelDanychContainer].[SkladnikiKompletu] ko
                                        LEFT OUTER JOIN ModelDanychContainer.Asortymenty tw ON tw.Id = ko.[Skladnik_Id]
                                        WHERE tw.Rodzaj_Id = 4) ";
                // A group id of 0 disables the group filter; any other value restricts to that one
                // group, not its subgroups, since only gas.Id is compared.
                string gtw = " (1=1) ";
                // grupaTwId is an int, so the concatenated text holds only its converted number;
                // the kind and level fragments are fixed literals chosen above.
                if (grupaTwId != 0) gtw = " (gas.Id = " + grupaTwId.NaString() + ") ";
                // This query adds group, accounting analytic number and feature columns to the
                // base column set. The group columns are aliased grt_ and the feature columns cht_
                // and ctw_. Features come from CechyAsortymentuAsortyment, so an assortment with
                // several feature rows, or several accounting elements for its group, returns one
                // row per combination. The GR subquery selects the grt_ names again with ISNULL on
                // the analytic number.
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

					LEFT OUTER JOIN
					(
					    SELECT
							ga.Id as grt_Id,
							ga.Nazwa as grt_Nazwa,
							ISNULL(ekk.NumerAnalityki, '') as grt_NrAnalityka
						FROM [ModelDanychContainer].[GrupyAsortymentu] ga
						LEFT JOIN [ModelDanychContainer].[ElementyKartotekZrodlowych] ekz ON ekz.GrupaAsortymentu_Id = ga.Id
						LEFT JOIN [ModelDanychContainer].[ElementyKartotekKsiegowych] ekk ON ekz.ElementKartotekiKsiegowej_Id = ekk.Id
					) GR ON GR.grt_Id = gas.Id
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE " + tw + " AND aso.IsInRecycleBin = 0 AND " + gtw + " AND " + kmp + @"
                    /*ORDER BY tw_Symbol*/"))
                {
                    // As in the unfiltered method, a null table fails the call, while an empty
                    // table succeeds with an empty array.
                    if (dt != null)
                    {
                        // t and g are reused across iterations; only the list keeps references to
                        // the created entities.
                        List<ITowarERP> l = new List<ITowarERP>();
                        ITowarERP t = null;
                        IGrupaTowaruERP g = null;
                        foreach (DataRow r in dt.Rows)
                        {
                            // g is reset for each row so a group built for the previous row cannot
                            // be attached to an item that has none.
                            g = null;
                            // A group entity is built only when grt_Id converts to a nonzero
                            // number. Items whose group is missing, because the left joins
                            // returned nothing, keep a null GrupaTowaru.
                            if (r["grt_Id"].NaInt() != 0) g = GrupaTowaruNX.EncjaZRow(r, BazaERP);
                            t = TowarNX.EncjaZRow(r, BazaERP);
                            // The group is assigned after EncjaZRow, so it replaces whatever group
                            // reference the entity had after mapping.
                            t.GrupaTowaru = g;
                            // The same unit-multiplier rules as the unfiltered method follow:
                            // reset to 1, then 1000, 100 or 10 for the listed spellings.
                            t.PrzelicznikJm = 1;
                            // Only this comparison ignores case and surrounding spaces; the
                            // k-codes below must match exactly.
                            if (t.Jm.Trim().ToLower() == "tys. szt.") t.PrzelicznikJm = 1000;
                            if (t.Jm == "k1000") t.PrzelicznikJm = 1000;
                            if (t.Jm == "K1000") t.PrzelicznikJm = 1000;
                            if (t.Jm == "k100") t.PrzelicznikJm = 100;
                            if (t.Jm == "K100") t.PrzelicznikJm = 100;
                            if (t.Jm == "k10") t.PrzelicznikJm = 10;
                            if (t.Jm == "K10") t.PrzelicznikJm = 10;
                            // "szt." is assigned only for a non-1 multiplier, so for "tys. szt."
                            // and the k-codes the converted unit is pieces.
                            if (t.PrzelicznikJm != 1) t.JmPrzelicznika = "szt.";
                            l.Add(t);
                        }
                        // The array is produced only after all rows are mapped, so a failure in
                        // any row returns no items at all.
                        towary = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        // The message repeats the filter arguments so a failed call can be traced
                        // to the kind and group requested.
                        err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTwId.NaString() + "): dt == null";
                        towary = null;
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // As in the unfiltered method, the exception itself is dropped and err carries the
                // null-table wording with the call's arguments.
                err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTwId == 0 ? "0" : grupaTwId.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up one assortment by exact symbol, with the same columns and unit rules as the
        /// unfiltered list. Unlike the list methods, it does not exclude items in the recycle bin,
        /// and tw_Zablokowany carries that flag.
        /// </summary>
        public bool PobierzTowarWgSymbol(out ITowarERP towar, out string err, string symbol)
        {
            // All steps, including the unit checks on the loaded entity, are inside the try, so
            // any exception is turned into false with its message.
            try
            {
                // The symbol is passed as the @symbol SqlParameter rather than concatenated, so
                // its text is sent as a value and compared with '=' exactly as given.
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
                    where aso.Symbol = @symbol",
                    new[] { new SqlParameter("@symbol", symbol) }))
                {
                    // A null table means the query itself failed, which is reported separately
                    // from "not found".
                    if (dt != null)
                    {
                        // Exactly one row is required. Zero rows mean the symbol does not exist.
                        // Two or more arise from duplicate symbols or from a join with several
                        // matches for one assortment, and both cases return false.
                        if (dt.Rows.Count == 1)
                        {
                            // Only the first and sole row is mapped; no group entity is attached
                            // here, unlike the filtered list method.
                            towar = TowarNX.EncjaZRow(dt.Rows[0], BazaERP);
                            // Same multiplier derivation as the list methods: default 1, 1000 for
                            // "tys. szt." in any case or spacing and for k1000/K1000, 100 for
                            // k100/K100, 10 for k10/K10.
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            // JmPrzelicznika changes only when a multiplier other than 1 was
                            // found.
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            // err is cleared on success so callers can rely on an empty string
                            // whenever true is returned.
                            err = "";
                            return true;
                        }
                        else
                        {
                            // The message names the symbol but does not say whether zero or
                            // several rows came back.
                            err = "PobierzTowar(" + symbol.NaString() + "): dt.Rows.Count != 1";
                            towar = null;
                            return false;
                        }
                    }
                    else
                    {
                        // Both failure paths set towar to null, so a false result never leaves a
                        // partly built entity.
                        err = "PobierzTowar(" + symbol.NaString() + "): dt == null";
                        towar = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Unlike the list methods, this catch appends the exception message to err, so
                // database and mapping errors are visible to the caller.
                err = "PobierzTowar(" + symbol.NaString() + "): " + e.Message;
                towar = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up one assortment by exact name with the same query and unit rules as the symbol
        /// lookup. Items in the recycle bin are included here too.
        /// </summary>
        public bool PobierzTowarWgNazwa(out ITowarERP towar, out string err, string nazwa)
        {
            try
            {
                // The name is bound through the @nazwa parameter and compared with '='. A match
                // depends on the full name exactly, under the database's collation.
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
                    where aso.Nazwa = @nazwa",
                    new[] { new SqlParameter("@nazwa", nazwa) }))
                {
                    // A null table is reported as a query failure, separate from a name that
                    // matched no rows.
                    if (dt != null)
                    {
                        // Names are not checked for uniqueness anywhere here, so two assortments
                        // sharing a name make this count 2 and the lookup fails instead of picking
                        // one.
                        if (dt.Rows.Count == 1)
                        {
                            // The single row is mapped through the same EncjaZRow used by the
                            // other methods, so the column aliases must stay in line with it.
                            towar = TowarNX.EncjaZRow(dt.Rows[0], BazaERP);
                            towar.PrzelicznikJm = 1;
                            // The multiplier rules match the other methods; keep all four copies
                            // aligned when adding a unit spelling.
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            err = "";
                            return true;
                        }
                        else
                        {
                            // The err text uses the PobierzTowar label, as the symbol lookup does,
                            // and includes the name searched.
                            err = "PobierzTowar(" + nazwa.NaString() + "): dt.Rows.Count != 1";
                            towar = null;
                            return false;
                        }
                    }
                    else
                    {
                        // towar is null here so that every false return leaves the out parameter
                        // empty.
                        err = "PobierzTowar(" + nazwa.NaString() + "): dt == null";
                        towar = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception message is appended to err, matching the symbol lookup's error
                // reporting.
                err = "PobierzTowar(" + nazwa.NaString() + "): " + e.Message;
                towar = null;
                return false;
            }
        }
    }
}
