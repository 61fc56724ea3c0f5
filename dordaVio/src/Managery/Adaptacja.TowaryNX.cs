/*
 * Reads goods records from the Nexo database for the ERP adapter, either one by id or several from
 * a list of ids. Both methods run the same joined SELECT over assortment, group, primary supplier,
 * stock range, base unit, barcode, PLU and custom fields. Each row becomes an entity through
 * EncjaZRow, and a unit conversion factor is then derived from the unit symbol. Results and error
 * text come back through out parameters, and the bool tells success. Exceptions are caught and
 * turned into an error result instead of being thrown. The SQL and the factor block appear in both
 * methods, so a change to one belongs in the other too.
 */
using System;
using System.Linq;
using adWspolne;

namespace dordaVio.Managery 
{ 
    /// <summary>
    /// Adapter dedykowany dla Comarch ERP Nexo 2.0
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TowaryNXMgr : tordeTo.Managery.MgrBazowy<dordaVio.Encje.TowarNX, tordeTo.Encje.ITowarERP>, tordeTo.Managery.ITowaryMgr
    {
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="erp">tordeTo.IBazaERP</param>
        public TowaryNXMgr(tordeTo.IBazaERP erp) : base(erp) { }


        /// <summary>
        /// Pobiera towar o podanym Id
        /// </summary>
        /// <param name="towar">Zwrócony towar</param>
        /// <param name="err">Opis błędu jeżeli wystąpi</param>
        /// <param name="tw_id">Towar Id ERP</param>
        /// <returns>True jeżeli powiodło się pobranie</returns>
        public bool PobierzTowar(out tordeTo.Encje.ITowarERP towar, out string err, int tw_id)
        {
            // Any exception, whether from the query, from EncjaZRow or from the unit checks (for
            // example Trim on a null Jm), lands in the catch below with towar set to null.
            try
            {
                // The id is passed as an SqlParameter. Each LEFT JOIN keeps the goods row even
                // when there is no group, supplier, stock range, unit or barcode; those columns
                // then come back null. The swmz join is limited to Magazyn_Id 100000, so minimum
                // and maximum stock are taken from that one warehouse only.
                using (System.Data.DataTable dt = this.BazaSQL.Zapytanie(@"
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
                    where aso.Id = @id", new[] { new System.Data.SqlClient.SqlParameter("@id", tw_id) }, 10))
                {
                    if (dt != null)
                    {
                        // Only exactly one row is success. Zero rows (an unknown id) fails.
                        // Several rows also fail, which the LEFT JOINs produce when more than one
                        // supplier, barcode or PLU row matches the same goods.
                        if (dt.Rows.Count == 1)
                        {
                            // EncjaZRow receives the row with the tw_ aliases given in the SELECT
                            // above, so renaming an alias changes what the entity gets.
                            towar = Encje.TowarNX.EncjaZRow(dt.Rows[0], this.BazaERP);

                            #region ustalenie przelicznika
                            // The factor starts at 1 and the checks below do not overlap, so at
                            // most one of them changes it. Only the "tys. szt." test ignores case
                            // and surrounding spaces, so " Tys. Szt. " gives 1000. The k-codes
                            // must match exactly: "K100" gives 100, but "k 100" or "K100 " stays
                            // at 1.
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            // JmPrzelicznika is set to "szt." only when a factor other than 1 was
                            // found. With factor 1 it keeps whatever EncjaZRow gave it. For
                            // example, Jm "k10" ends with factor 10 and JmPrzelicznika "szt.".
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            #endregion

                            // On success err is an empty string, not null, so callers can test it
                            // either way.
                            err = "";
                            return true;
                        }
                        else
                        {
                            // The id is put into the message so the caller can tell which lookup
                            // failed.
                            err = "PobierzTowar(" + tw_id.NaString() + "): dt.Rows.Count != 1"; towar = null; return false;
                        }
                    }
                    else
                    {
                        err = "PobierzTowar(" + tw_id.NaString() + "): dt == null"; towar = null; return false;
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Only the exception message is kept in err; the exception itself is not rethrown.
                err = "PobierzTowar(" + tw_id.NaString() + "): " + exc.Message; towar = null; return false;
            }
        }

        /// <summary>
        /// Pobiera towary o podanych Id
        /// </summary>
        /// <param name="towary">Zwrócone towary</param>
        /// <param name="err">Opis błędu jeżeli wystąpi</param>
        /// <param name="ids">Towar Id ERP</param>
        /// <returns>True jeżeli powiodło się pobranie</returns>
        public bool PobierzTowary(out tordeTo.Encje.ITowarERP[] towary, out string err, int[] ids)
        {
            try
            {
                // An empty id array returns success with an empty array and runs no query, since
                // the IN list below would be empty SQL. A null ids throws in Count() and ends in
                // the catch with towary null.
                if (ids.Count() == 0) { towary = new Encje.TowarNX[] { }; err = ""; return true; }
                // The ids are written into the IN list as decimal text, not as parameters, so the
                // parameter argument is null. Distinct removes repeats first: {5, 5, 7} gives "IN
                // (5, 7)". Joins and columns are the same as in PobierzTowar.
                using (System.Data.DataTable dt = this.BazaSQL.Zapytanie(@"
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
                    WHERE aso.Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")", null, 10))
                {
                    if (dt != null)
                    {
                        System.Collections.Generic.List<tordeTo.Encje.ITowarERP> lt = new System.Collections.Generic.List<tordeTo.Encje.ITowarERP>();
                        // Every returned row becomes an entity, with no count check against ids.
                        // An id not found in the database adds nothing, and an id whose joins
                        // match several rows appears several times. There is no ORDER BY, so the
                        // order need not follow ids.
                        foreach (System.Data.DataRow r in dt.Rows)
                        {
                            tordeTo.Encje.ITowarERP t = Encje.TowarNX.EncjaZRow(r, this.BazaERP);
                            
                            #region ustalenie przelicznika
                            // Same factor rules as in PobierzTowar: only "tys. szt." is compared
                            // without case and spaces, and the k-codes must match exactly.
                            t.PrzelicznikJm = 1;
                            if (t.Jm.Trim().ToLower() == "tys. szt.") t.PrzelicznikJm = 1000;
                            if (t.Jm == "k1000") t.PrzelicznikJm = 1000;
                            if (t.Jm == "K1000") t.PrzelicznikJm = 1000;
                            if (t.Jm == "k100") t.PrzelicznikJm = 100;
                            if (t.Jm == "K100") t.PrzelicznikJm = 100;
                            if (t.Jm == "k10") t.PrzelicznikJm = 10;
                            if (t.Jm == "K10") t.PrzelicznikJm = 10;
                            // As above, the "szt." unit name is set only when the factor differs
                            // from 1.
                            if (t.PrzelicznikJm != 1) t.JmPrzelicznika = "szt.";
                            #endregion
                                
                            lt.Add(t); 
                        }
                        // The call succeeds even when fewer goods than ids were found, so callers
                        // must compare the result with what they asked for.
                        towary = lt.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        // Only a null table reaches this branch; an empty table still returns true
                        // with an empty array.
                        err = "PobierzTowaryIds(): dt == null"; towary = null; return false;
                    }
                }
            }
            catch (System.Exception)
            {
                // The exception is discarded: err gets this fixed text and towary is null,
                // whatever the actual cause.
                err = "PobierzTowaryIds(): dt == null"; towary = null; return false;
            }
        }
    }
}
