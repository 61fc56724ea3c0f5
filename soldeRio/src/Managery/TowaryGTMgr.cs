/*
 * Reads goods records from the tw__Towar table and turns them into ITowarERP objects. Items can be
 * fetched by id, symbol, exact name, a name or symbol fragment with an optional feature, a
 * description fragment or a group, or as whole lists of unblocked or online-shop items. Every
 * method runs one query through BazaSQL.Zapytanie, maps each row with TowarGT.EncjaZRow, then
 * derives a unit-conversion factor from the unit-of-measure text. Results come back through out
 * parameters plus a bool: true with an empty err on success, false with a null result and a
 * message on failure. Each method catches its own exceptions, so callers learn of errors only
 * through the bool and err.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using tordeTo.Encje;
using tordeTo;
using soldeRio.Encje;
using adWspolne;

namespace soldeRio.Managery
{
    /// <summary>
    /// Manager towarów w systemie GT.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class TowaryGTMgr : tordeTo.Managery.MgrBazowy<soldeRio.Encje.TowarGT, tordeTo.Encje.ITowarERP>, tordeTo.Managery.ITowaryMgr
    {
        /// <summary>
        /// Passes the erp object to the base constructor; nothing else is set up here.
        /// </summary>
        public TowaryGTMgr(IBazaERP erp) : base(erp) { }
        /// <summary>
        /// Looks up one item by tw_Id, passed as a SqlParameter. The call succeeds only when
        /// exactly one row comes back.
        /// </summary>
        public bool PobierzTowar(out ITowarERP towar, out string err, int tw_id) 
        {
            try
            {
                // Every query in this class uses this same column list, and every row goes to the
                // same EncjaZRow call. A change to the list belongs in all of them, so every
                // method keeps handing the mapper the same shape of row.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        --,KODY.Kody
                    FROM tw__Towar
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    where tw_id = @id", new SqlParameter[] { new SqlParameter("@id", tw_id) }, 10))
                {

                    // A null table is reported apart from a wrong row count, so the text in err
                    // shows which of the two failures happened.
                    if (dt != null)
                    {
                        // Zero rows and more than one row both fail here with the same message,
                        // since only a single match counts as found.
                        if (dt.Rows.Count == 1)
                        {
                            // Maps the one row into an entity that keeps a reference to this
                            // manager's BazaERP.
                            towar = soldeRio.Encje.TowarGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                            // The factor starts at 1 and is raised only for the bulk units checked
                            // below. For example, Jm "K100" gives 100 and sets JmPrzelicznika to
                            // "szt.", while Jm "szt." keeps 1 and leaves JmPrzelicznika as
                            // EncjaZRow set it.
                            towar.PrzelicznikJm = 1;
                            // Only this unit is trimmed and lower-cased before comparing, so "
                            // Tys. Szt. " also gives 1000. A null Jm would throw at Trim and end
                            // in the catch with false.
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            // The k-codes match by exact string, with both first-letter cases
                            // spelled out. Spaces are not trimmed for these, so "k100 " with a
                            // trailing space keeps the factor at 1.
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            // Any factor other than 1 sets the converted unit to "szt."; with
                            // factor 1 this field is not touched.
                            if(towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            // Success is signalled by an empty err string, not null, together with
                            // a true return value.
                            err = "";
                            return true;
                        }
                        // Both out parameters must be assigned on every return path, so towar is
                        // set to null on each failure branch.
                        err = "PobierzTowar(" + tw_id.NaString() + "): dt.Rows.Count != 1";
                        towar = null;
                        return false;
                    }
                    err = "PobierzTowar(" + tw_id.NaString() + "): dt == null";
                    towar = null;
                    return false;
                }
            }
            catch (Exception exc)
            {
                // The exception message is appended to the method name and the id, so the caller
                // still gets the database or mapping error text.
                err = "PobierzTowar(" + tw_id.NaString() + "): " + exc.Message;
                towar = null;
                return false;
            }
        }
        /// <summary>
        /// Same flow as the id lookup, but matches tw_Symbol by SQL equality. Two items sharing one
        /// symbol make the call fail, just like a symbol that is not found.
        /// </summary>
        public bool PobierzTowarWgSymbol(out ITowarERP towar, out string err, string symbol)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        --,KODY.Kody
                    FROM tw__Towar
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_Symbol = @symbol", new SqlParameter[] { new SqlParameter("@symbol", symbol) }, 10))
                {
                    if (dt != null)
                    {
                        // Exactly one matching row is required; a duplicated symbol lands in the
                        // error branch below.
                        if (dt.Rows.Count == 1)
                        {
                            // The entity is built from the single matched row and then gets the
                            // same unit-factor rules as the id lookup.
                            towar = soldeRio.Encje.TowarGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                            towar.PrzelicznikJm = 1;
                            // Example: Jm "TYS. SZT." is lower-cased to "tys. szt." and gives a
                            // factor of 1000.
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if(towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            err = "";
                            return true;
                        }
                        // The message keeps the PobierzTowar prefix but carries the symbol in
                        // place of an id.
                        err = "PobierzTowar(" + symbol.NaString() + "): dt.Rows.Count != 1";
                        towar = null;
                        return false;
                    }
                    err = "PobierzTowar(" + symbol.NaString() + "): dt == null";
                    towar = null;
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Any exception from the query or the mapping ends here with its message in err
                // and towar set to null.
                err = "PobierzTowar(" + symbol.NaString() + "): " + exc.Message;
                towar = null;
                return false;
            }
        }
        /// <summary>
        /// Matches tw_Nazwa by plain equality, not LIKE. Partial text needs the fragment search
        /// below, and a name shared by several items fails the row-count check.
        /// </summary>
        public bool PobierzTowarWgNazwa(out ITowarERP towar, out string err, string nazwa)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                    	--,KODY.Kody
                    FROM tw__Towar
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_Nazwa = @nazwa", new SqlParameter[] { new SqlParameter("@nazwa", nazwa) }, 10))
                {
                    if (dt != null)
                    {
                        // As in the other single lookups, only a count of exactly one counts as
                        // found.
                        if (dt.Rows.Count == 1)
                        {
                            towar = soldeRio.Encje.TowarGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                            towar.PrzelicznikJm = 1;
                            // The unit rules here are the same as in the id and symbol lookups, so
                            // a change to them belongs in every method.
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if(towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            err = "";
                            return true;
                        }
                        // Reports both no match and several matches for the given name.
                        err = "PobierzTowar(" + nazwa.NaString() + "): dt.Rows.Count != 1";
                        towar = null;
                        return false;
                    }
                    err = "PobierzTowar(" + nazwa.NaString() + "): dt == null";
                    towar = null;
                    return false;
                }
            }
            catch (Exception exc)
            {
                // Exceptions keep their message. A null nazwa is still sent to the query as a
                // parameter and does not throw before this point.
                err = "PobierzTowar(" + nazwa.NaString() + "): " + exc.Message;
                towar = null;
                return false;
            }
        }
        /// <summary>
        /// Returns every item whose name or symbol contains fragment, optionally narrowed to items
        /// that have feature cechaId. Unlike the single lookups, no match still succeeds with an
        /// empty array.
        /// </summary>
        public bool PobierzTowarZawierajacySymbolNazwaCecha(out ITowarERP[] towary, out string err, string fragment, int? cechaId)
        {
            try
            {
                // "(1=1)" keeps the WHERE clause valid when no feature is given, because the query
                // text always ends with AND plus this string. Characters such as % or _ in
                // fragment are not escaped, so they act as LIKE wildcards.
                string whereCechaId = " (1=1) ";
                // With a value, this keeps only rows where the LEFT JOIN found that feature, so
                // the join then acts like an inner join. The id's text form from NaString is
                // written into the SQL, while the same id also goes into the join as @cechaId.
                if(cechaId.HasValue) whereCechaId = " (ct.cht_IdCecha = "+cechaId.NaString()+") ";
                // The fragment is upper-cased and trimmed in C# and the columns are upper-cased in
                // SQL, so the match ignores case. The LEFT JOIN to features only takes rows of the
                // requested feature, so without a feature filter each item appears once.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                    	--,KODY.Kody
                    FROM tw__Towar
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id AND ct.cht_IdCecha = @cechaId
                    WHERE (UPPER(tw_Nazwa) LIKE '%'+@fragment+'%' OR UPPER(tw_Symbol) LIKE '%'+@fragment+'%') AND " + whereCechaId, new SqlParameter[] { new SqlParameter("@fragment", fragment.ToUpper().Trim()), new SqlParameter("@cechaId", (object)cechaId ?? DBNull.Value) }, 10))
                {
                    // Only a null table fails here; an empty table produces a zero-length array
                    // and true.
                    if (dt != null)
                    {
                        List<ITowarERP> lista = new List<ITowarERP>();
                        // Each row gets its own entity and unit factor; the rows are not checked
                        // for duplicates.
                        foreach (System.Data.DataRow item in dt.Rows)
                        {
                            var towar = soldeRio.Encje.TowarGT.EncjaZRow(item, this.BazaERP);
                            // Same factor rules as the single lookups: "tys. szt." in any case or
                            // padding gives 1000, and k1000, k100 and k10 in either first-letter
                            // case give 1000, 100 and 10.
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            lista.Add(towar);
                        }
                        // The list is copied into an array because the out parameter is an array
                        // type.
                        towary = lista.ToArray();
                        err = "";
                        return true;
                    }
                    // This message also uses the PobierzTowar prefix, with the fragment in place
                    // of an id.
                    err = "PobierzTowar(" + fragment.NaString() + "): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch (Exception exc)
            {
                // A null fragment makes ToUpper throw while the parameters are built, so the call
                // ends here with false before any query runs.
                err = "PobierzTowar(" + fragment.NaString() + "): " + exc.Message;
                towary = null;
                return false;
            }
        }
        /// <summary>
        /// Loads every item with tw_Zablokowany = 0, with no parameters. No ORDER BY is in effect,
        /// so the array comes back in whatever order the server returns the rows.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        --,KODY.Kody
                    FROM tw__Towar t
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_Zablokowany = 0 
                    /*ORDER BY tw_Symbol*/", new SqlParameter[0], 10))
                { 
                    
                    // A null table is the only failure branch; zero unblocked items give an empty
                    // array and true.
                    if (dt != null)
                    {
                        List<ITowarERP> lista = new List<ITowarERP>();
                        foreach (System.Data.DataRow item in dt.Rows)
                        {
                            // Each row is mapped and gets its unit factor exactly as in the single
                            // lookups.
                            var towar = soldeRio.Encje.TowarGT.EncjaZRow(item, this.BazaERP);
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            lista.Add(towar);
                        }
                        // The array length equals the number of rows returned.
                        towary = lista.ToArray();
                        err = "";
                        return true;
                    }
                    err = "PobierzTowary(): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // Any exception ends here with the same text as the null-table case. The exception
                // message is not kept, so err cannot tell the two apart.
                err = "PobierzTowary(): dt == null";
                towary = null;
                return false;
            }
        }
        /// <summary>
        /// Same as the unfiltered list, but the rows must also have tw_SklepInternet = 1. That
        /// column only filters rows: it is not in the select list, so the rows passed to EncjaZRow
        /// do not contain it.
        /// </summary>
        public bool PobierzTowarySklepuInternetowego(out ITowarERP[] towary, out string err)
        {
            try
            {
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        --,KODY.Kody
                    FROM tw__Towar t
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_Zablokowany = 0 AND tw_SklepInternet = 1
                    /*ORDER BY tw_Symbol*/", new SqlParameter[0], 10))
                { 
                    
                    // Only a null table fails; no shop items gives an empty array.
                    if (dt != null)
                    {
                        List<ITowarERP> lista = new List<ITowarERP>();
                        foreach (System.Data.DataRow item in dt.Rows)
                        {
                            // Same mapping and factor rules as in every other method of this
                            // class.
                            var towar = soldeRio.Encje.TowarGT.EncjaZRow(item, this.BazaERP);
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            lista.Add(towar);
                        }
                        // The method reports success even when the array is empty.
                        towary = lista.ToArray();
                        err = "";
                        return true;
                    }
                    // Uses the same PobierzTowary() text as the unfiltered list, so the message
                    // does not show which list failed.
                    err = "PobierzTowary(): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // As in the unfiltered list, the exception text is dropped and only the fixed
                // message is returned.
                err = "PobierzTowary(): dt == null";
                towary = null;
                return false;
            }
        }
        /// <summary>
        /// Loads unblocked items whose description contains opisLIKE, ignoring case: the argument
        /// is lower-cased in C# and the column by LOWER in SQL. For example, "Red" becomes "red"
        /// and matches the description "Big RED cup".
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, string opisLIKE)
        {
            try
            {
                // An empty opisLIKE gives the pattern '%%', which matches every non-null
                // description. A null one throws at ToLower and goes to the catch.
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        --,KODY.Kody
                    FROM tw__Towar t
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_Zablokowany = 0 AND LOWER(tw_Opis) LIKE '%' + @opis + '%'
                    /*ORDER BY tw_Symbol*/", new SqlParameter[] { new SqlParameter("@opis", opisLIKE.ToLower()) }, 10))
                { 
                    
                    // A null table fails; otherwise each matching row becomes one item.
                    if (dt != null)
                    {
                        List<ITowarERP> lista = new List<ITowarERP>();
                        foreach (System.Data.DataRow item in dt.Rows)
                        {
                            // Rows are mapped one by one, with the same factor rules as every
                            // other method.
                            var towar = soldeRio.Encje.TowarGT.EncjaZRow(item, this.BazaERP);
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            lista.Add(towar);
                        }
                        // No match still returns true with an empty array.
                        towary = lista.ToArray();
                        err = "";
                        return true;
                    }
                    err = "PobierzTowary(): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // The exception message is not kept here; err carries only this fixed text.
                err = "PobierzTowary(): dt == null";
                towary = null;
                return false;
            }
        }
        /// <summary>
        /// Loads unblocked items of one group, or of every group when grupaTw is null.
        /// </summary>
        public bool PobierzTowary(out ITowarERP[] towary, out string err, IGrupaTowaruERP grupaTw) 
        {
            try
            {
                // "(1=1)" keeps the trailing AND in the query valid when no group is given.
                string whereGrupaId = " (1=1) ";
                // The group id's text form is written into the SQL itself, which is why the
                // parameter array passed below is empty.
                if(grupaTw != null) whereGrupaId = " (t.tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";
                using (var dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    tw_Id
                        ,tw_Symbol
                        ,tw_Nazwa
                        ,tw_Opis
                        ,tw_IdGrupa
	                    ,tw_Rodzaj
	                    ,tw_JednMiary
                        ,tw_IdPodstDostawca
                        ,tw_StanMin
                        ,tw_PodstKodKresk
                        ,tw_Masa
                        ,tw_Objetosc
                        ,tw_Wysokosc
                        ,tw_Szerokosc
                        ,tw_Glebokosc
                        ,tw_Uwagi
                        ,tw_Zablokowany
                        ,tw_Pole1
                        ,tw_Pole2
                        ,tw_Pole3
                        ,tw_Pole4
                        ,tw_Pole5
                        ,tw_Pole6
                        ,tw_Pole7
                        ,tw_Pole8
				        ,tw_IdVatSp
				        ,tw_IdVatZak
				        ,tw_PKWiU
				        ,tw_SWW
				        ,tw_DostSymbol
				        ,tw_CzasDostawy
				        ,tw_UrzNazwa
				        ,tw_PLU
			            ,tw_StanMaks
                        --,tw_Charakter
                        --,KODY.Kody
                    FROM tw__Towar t
                    --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                    WHERE tw_Zablokowany = 0 AND "+whereGrupaId+@"
                    /*ORDER BY tw_Symbol*/", new SqlParameter[0], 10))
                { 
                    
                    // Only a null table fails; an empty group gives an empty array and true.
                    if (dt != null)
                    {
                        List<ITowarERP> lista = new List<ITowarERP>();
                        foreach (System.Data.DataRow item in dt.Rows)
                        {
                            // Same mapping and unit-factor rules as in the other list methods.
                            var towar = soldeRio.Encje.TowarGT.EncjaZRow(item, this.BazaERP);
                            towar.PrzelicznikJm = 1;
                            if (towar.Jm.Trim().ToLower() == "tys. szt.") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000") towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100") towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10") towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10") towar.PrzelicznikJm = 10;
                            if (towar.PrzelicznikJm != 1) towar.JmPrzelicznika = "szt.";
                            lista.Add(towar);

                        }
                        // The array holds the rows in server order, because no ORDER BY is in
                        // effect.
                        towary = lista.ToArray();
                        err = "";
                        return true;
                    }
                    // If grupaTw is null here, reading grupaTw.Id throws, and the catch below
                    // writes the message instead.
                    err = "PobierzTowary("+grupaTw.Id.NaString()+"): dt == null";
                    towary = null;
                    return false;
                }
            }
            catch
            {
                // The catch checks for a null group itself, so building this message cannot throw
                // a second time.
                err = "PobierzTowary(" + (grupaTw==null ? "null":grupaTw.Id.NaString()) + "): dt == null";
                towary = null;
                return false;
            }
        }
    }
}
