/*
 * Reads trading partners from tables under the ModelDanychContainer schema and turns each result
 * row into an IKontrahentERP through KontrahentNX.EncjaZRow. Each method that has work to do runs
 * one SQL text through the inherited BazaSQL.Zapytanie and returns a bool. The entity or array and
 * an error text come back as out values, and every exception is caught and turned into that same
 * failure shape. Most lookups share one partner SELECT that joins the primary email contact,
 * person, company and group tables. The filtered listing also joins addresses, groups and
 * features, then folds the repeated rows of each partner into one entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// Partner manager over the KontrahentNX entity and the IKontrahentERP interface, serving the
    /// IKontrahenciMgr contract on top of MgrBazowy. ComVisible(false) keeps the type out of COM
    /// exposure.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class KontrahenciNXMgr : MgrBazowy<Encje.KontrahentNX, IKontrahentERP>, IKontrahenciMgr
    {
        #region konstruktory

        /// <summary>
        /// Only hands the ERP handle to MgrBazowy. The BazaSQL and BazaERP members that every
        /// method below uses are not declared in this class, so they come from the base.
        /// </summary>
        public KontrahenciNXMgr(IBazaERP erp): base(erp)
        {
        }
        #endregion

        #region metody

        /// <summary>
        /// Looks a partner up by Podmioty.Id and succeeds only when the query returns exactly one
        /// row. No row, or several rows, leaves kontrahent null and returns false. Several rows
        /// appear whenever a left join multiplies the partner, for example two PodmiotGrupa links
        /// or two Osoby rows with the same Podmiot_Id. Such a partner therefore cannot be fetched
        /// through this method.
        /// </summary>
        public bool PobierzKontrahenta(out IKontrahentERP kontrahent, out string err, int kh_id)
        {
            // The same try shape is used by every method here. Both out values are assigned on
            // every path, and err is the empty string rather than null on success.
            try
            {
                // Every column is aliased with a kh_ prefix, and the same list is used by all
                // partner queries in this class, because each row is handed to
                // KontrahentNX.EncjaZRow. kh_Osoba is 1 only when Podmioty.Typ is 1, and
                // kh_Zablokowany is 1 only when Aktywny is 0. kh_Rodzaj and kh_Kontakt are the
                // constants 0 and ''. kh_EMail comes only from a Kontakty row with Rodzaj_Id 3 and
                // Podstawowy 1, and is NULL otherwise.
                using(DataTable dt = this.BazaSQL.Zapytanie(@"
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
                    WHERE p.Id = @id", new SqlParameter[] { new SqlParameter("@id", kh_id) }, 10))
                {
                    // A count other than one is reported as failure with a fixed message instead
                    // of taking the first row, so an ambiguous id never yields an arbitrary match.
                    if(dt.Rows.Count == 1)
                    {
                        // EncjaZRow receives BazaERP together with the row. Setting err to "" on
                        // success lets callers test either the bool or the text.
                        kontrahent = Encje.KontrahentNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahent = null;
                        err = "PobierzUzytkownika(" + kh_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the connection, the query or EncjaZRow all end here. The message
                // is prefixed with a label and the id, and kontrahent is reset to null.
                err = "PobierzUzytkownika(" + kh_id.NaString() + "): " + e.Message;
                kontrahent = null;
                return false;
            }
        }

        /// <summary>
        /// Same partner query as the id lookup, but matched on NazwaSkrocona with plain equality.
        /// Case sensitivity therefore follows the column collation, and SQL Server equality ignores
        /// trailing spaces. Two partners sharing a short name give a count of 2, and the method
        /// fails instead of choosing one.
        /// </summary>
        public bool PobierzKontrahentaWgSymbol(out IKontrahentERP kontrahent, out string err, string symbol)
        {
            try
            {
                using(DataTable dt = this.BazaSQL.Zapytanie(@"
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
                    WHERE p.NazwaSkrocona = @symbol", new SqlParameter[] { new SqlParameter("@symbol", symbol) }, 10))
                {
                    // Zero rows (an unknown symbol) and several rows produce the same message, so
                    // err does not tell these two cases apart.
                    if(dt.Rows.Count == 1)
                    {
                        kontrahent = Encje.KontrahentNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahent = null;
                        err = "PobierzKontrahentaWgSymbol(" + symbol.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The label and the symbol text are prefixed to the exception message, matching
                // the shape used on the count failure above.
                err = "PobierzKontrahentaWgSymbol(" + symbol.NaString() + "): " + e.Message;
                kontrahent = null;
                return false;
            }
        }

        /// <summary>
        /// Finds the single partner whose primary Kontakty value equals the given text. The join
        /// already limits k to Rodzaj_Id 3 and Podstawowy 1, so an address stored only on another
        /// contact row is not found. Two partners sharing the address make the count 2, and the
        /// call fails. The array overload below returns both instead.
        /// </summary>
        public bool PobierzKontrahentaWgEmail(out IKontrahentERP kontrahent, out string err, string email)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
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
                    WHERE k.Wartosc = @email", new SqlParameter[] { new SqlParameter("@email", email) }, 10))
                {
                    // Exactly one row is required, the same rule as in the id and symbol lookups.
                    if(dt.Rows.Count == 1)
                    {
                        kontrahent = Encje.KontrahentNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahent = null;
                        err = "PobierzKontrahentaWgEmail(" + email.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKontrahentaWgEmail(" + email.NaString() + "): " + e.Message;
                kontrahent = null;
                return false;
            }
        }

        /// <summary>
        /// Overload that differs from the one above only in its out type. Every matching row
        /// becomes an entity, so a shared address yields several entries, and no match yields an
        /// empty array with true. Nothing groups by kh_Id, so one partner can appear twice when a
        /// join multiplies its row.
        /// </summary>
        public bool PobierzKontrahentaWgEmail(out IKontrahentERP[] kontrahenci, out string err, string email)
        {
            try
            {
                using(DataTable dt = this.BazaSQL.Zapytanie(@"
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
	                        p.Uwagi AS kh_Uwagi,
	                        CASE p.Aktywny WHEN 0 THEN 1 ELSE 0 END AS kh_Zablokowany,
                            o.Imie as kh_Imie, 
                            o.Nazwisko as kh_Nazwisko,
	                        p.Jednorazowy AS kh_Jednorazowy
	                        /*p.NIP AS adr_NIP,
	                        LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                            STUFF((SELECT   '' + SUBSTRING(p.NIP,Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING(p.NIP,Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                            '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) AS NIP*/
                        FROM [ModelDanychContainer].[Podmioty] p 
                        left join [ModelDanychContainer].[Kontakty] k on p.Id = k.Podmiot_Id AND k.Rodzaj_Id = 3 AND k.Podstawowy = 1
                        left join [ModelDanychContainer].[Osoby] o on p.Id = o.Podmiot_Id
                        left join [ModelDanychContainer].[Firmy] f on p.Id = f.Id
                        LEFT OUTER JOIN [ModelDanychContainer].[PodmiotGrupa] pg ON pg.Podmioty_Id = p.Id
	                    WHERE k.Wartosc = @email", new SqlParameter[] { new SqlParameter("@email", email) }, 10))
                {
                    // Here a null table is the only failure reported without an exception. An
                    // empty table is a success with a zero-length array.
                    if(dt != null)
                    {
                        List<IKontrahentERP> kts = new List<IKontrahentERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            // Each row becomes its own entity, in the order the server returns
                            // them, because the query has no ORDER BY.
                            kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                        }
                        kontrahenci = kts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }

        /// <summary>
        /// Matches partners by NIP after reducing the stored value to digits inside SQL, then
        /// compares with =. The argument itself is not cleaned, so it must already be digits only.
        /// For example, '1234563218' finds partners stored as '123-456-32-18' or '123 456 32 18',
        /// while passing '123-456-32-18' finds nothing.
        /// </summary>
        public bool PobierzKontrahentaWgNIP(out IKontrahentERP[] kontrahenci, out string err, string NIPoczyszczony)
        {
            // In the WHERE, SUBSTRING takes one character of p.NIP for each Nums position,
            // ISNUMERIC keeps those it accepts, and FOR XML PATH('') with STUFF joins them into
            // one string. ISNUMERIC also accepts single non-digit characters such as '$', '+',
            // '-', ',', '.' and '\'. The nested REPLACE calls strip exactly those, and LTRIM/RTRIM
            // trim the ends.
            try
            {
                // The CTE chain builds a numbers table from constants only. T1 has 2 rows, and
                // each cross join squares the count: T2 has 4, T3 has 16 and T4 has 256.
                // ROW_NUMBER turns T4 into Nums with the values 1 to 256. Only the first 256
                // characters of a NIP are probed, and the expression is computed for each Podmioty
                // row rather than looked up by NIP.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    WITH T1(number) AS (SELECT 1 UNION ALL SELECT 1),
                    T2(number)  AS (SELECT 1 FROM T1 AS a cross join T1 as b),
                    T3(number)  AS (SELECT 1 FROM T2 AS a cross join T2 as b),
                    T4(number)  AS (SELECT 1 FROM T3 AS a cross join T3 as b),
                    Nums(number) AS (SELECT ROW_NUMBER() OVER(ORDER BY (SELECT NULL)) 
                    from T4)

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
	                        p.Uwagi AS kh_Uwagi,
	                        CASE p.Aktywny WHEN 0 THEN 1 ELSE 0 END AS kh_Zablokowany,
                            o.Imie as kh_Imie, 
                            o.Nazwisko as kh_Nazwisko,
	                        p.Jednorazowy AS kh_Jednorazowy
	                        /*p.NIP AS adr_NIP,
	                        LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                            STUFF((SELECT   '' + SUBSTRING(p.NIP,Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING(p.NIP,Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                            '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) AS NIP*/
                        FROM [ModelDanychContainer].[Podmioty] p 
                        left join [ModelDanychContainer].[Kontakty] k on p.Id = k.Podmiot_Id AND k.Rodzaj_Id = 3 AND k.Podstawowy = 1
                        left join [ModelDanychContainer].[Osoby] o on p.Id = o.Podmiot_Id
                        left join [ModelDanychContainer].[Firmy] f on p.Id = f.Id
                        LEFT OUTER JOIN [ModelDanychContainer].[PodmiotGrupa] pg ON pg.Podmioty_Id = p.Id
	                    WHERE LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                        STUFF((SELECT   '' + SUBSTRING(p.NIP,Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING(p.NIP,Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                        '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) = @NIP",
                    new SqlParameter[] { new SqlParameter("@NIP", NIPoczyszczony) }, 10))
                {
                    // An empty result is a success. Partners whose cleaned NIP matches appear once
                    // per joined row, for example twice when they have two group links.
                    if(dt != null)
                    {
                        List<IKontrahentERP> kts = new List<IKontrahentERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                        }
                        kontrahenci = kts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any SQL error, including one raised while the NIP expression is built, is
                // reported here with the generic list label.
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }

        /// <summary>
        /// Compares the argument with p.NIP exactly as stored, without digit cleaning, so
        /// '123-456-32-18' and '1234563218' are different keys here. A stored value with extra
        /// spaces or separators is found only when the argument carries the same characters.
        /// </summary>
        public bool PobierzKontrahentaWgNIPnawprost(out IKontrahentERP[] kontrahenci, out string err, string NIP)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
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
	                        p.Uwagi AS kh_Uwagi,
	                        CASE p.Aktywny WHEN 0 THEN 1 ELSE 0 END AS kh_Zablokowany,
                            o.Imie as kh_Imie, 
                            o.Nazwisko as kh_Nazwisko,
	                        p.Jednorazowy AS kh_Jednorazowy
	                        /*p.NIP AS adr_NIP,
	                        LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                            STUFF((SELECT   '' + SUBSTRING(p.NIP,Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING(p.NIP,Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                            '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) AS NIP*/
                        FROM [ModelDanychContainer].[Podmioty] p 
                        left join [ModelDanychContainer].[Kontakty] k on p.Id = k.Podmiot_Id AND k.Rodzaj_Id = 3 AND k.Podstawowy = 1
                        left join [ModelDanychContainer].[Osoby] o on p.Id = o.Podmiot_Id
                        left join [ModelDanychContainer].[Firmy] f on p.Id = f.Id
                        LEFT OUTER JOIN [ModelDanychContainer].[PodmiotGrupa] pg ON pg.Podmioty_Id = p.Id
	                    WHERE p.NIP = @NIP", new SqlParameter[] { new SqlParameter("@NIP", NIP) }, 10))
                {
                    // The rule is the same as the cleaned lookup: null table means failure, and an
                    // empty table means a successful empty array.
                    if(dt != null)
                    {
                        List<IKontrahentERP> kts = new List<IKontrahentERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                        }
                        kontrahenci = kts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }

        public bool PobierzKontrahentaWgNIPnawprost(out IKontrahentERP[] kontrahenci, out string err, string[] NIPy)
        {
            // A null or empty array skips the database and returns an empty array with success.
            // This also avoids sending 'IN ()', which SQL Server rejects.
            if(NIPy != null && NIPy.Count() > 0)
            {
                try
                {
                    // Null elements are bound as empty strings. Duplicate elements stay separate
                    // parameters but do not duplicate rows, because IN only tests membership. SQL
                    // Server accepts at most 2100 parameters per request, so a longer array raises
                    // an exception that the catch reports as failure.
                    SqlParameter[] parametry = NIPy.Select((x, i) => new SqlParameter("@nip" + i, x ?? "")).ToArray();

                    using (DataTable dt = this.BazaSQL.Zapytanie(@"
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
	                        p.Uwagi AS kh_Uwagi,
	                        CASE p.Aktywny WHEN 0 THEN 1 ELSE 0 END AS kh_Zablokowany,
                            o.Imie as kh_Imie, 
                            o.Nazwisko as kh_Nazwisko,
	                        p.Jednorazowy AS kh_Jednorazowy
	                        /*p.NIP AS adr_NIP,
	                        LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                            STUFF((SELECT   '' + SUBSTRING(p.NIP,Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING(p.NIP,Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                            '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) AS NIP*/
                        FROM [ModelDanychContainer].[Podmioty] p 
                        left join [ModelDanychContainer].[Kontakty] k on p.Id = k.Podmiot_Id AND k.Rodzaj_Id = 3 AND k.Podstawowy = 1
                        left join [ModelDanychContainer].[Osoby] o on p.Id = o.Podmiot_Id
                        left join [ModelDanychContainer].[Firmy] f on p.Id = f.Id
                        LEFT OUTER JOIN [ModelDanychContainer].[PodmiotGrupa] pg ON pg.Podmioty_Id = p.Id
	                    WHERE p.NIP IN (" + String.Join(", ", parametry.Select(x => x.ParameterName)) + @")", parametry, 10))
                    {
                        // Success covers any row count, including zero when none of the values is
                        // stored in exactly that form.
                        if(dt != null)
                        {
                            List<IKontrahentERP> kts = new List<IKontrahentERP>();
                            // Result order is unrelated to input order, and the selected columns
                            // do not include NIP, so callers can pair results with inputs only
                            // through other data such as Id.
                            foreach(DataRow dr in dt.Rows)
                            {
                                kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                            }
                            kontrahenci = kts.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            kontrahenci = null;
                            err = "PobierzKontrahentow(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    // The failure path resets kontrahenci to null. Unlike the early empty-input
                    // branch, the caller then gets no array at all.
                    err = "PobierzKontrahentow(): " + e.Message;
                    kontrahenci = null;
                    return false;

                }
            }
            else {
                // The empty branch returns a new zero-length array, not null, so a successful call
                // can always be iterated.
                kontrahenci = new IKontrahentERP[0];
                err = "";
                return true;
            }
        }

        /// <summary>
        /// Free-text search that matches the uppercased argument as a substring. It is tested
        /// against the digit-cleaned NIP, the uppercased NazwaSkrocona and the uppercased full name
        /// from the partner's type 1 address row. The cleaned NIP holds digits only, so a term with
        /// letters can match only a name. The characters % and _ in the argument keep their LIKE
        /// meaning, so 'A_C' also matches 'ABC'.
        /// </summary>
        public bool PobierzKontrahentaWgSymbolNazwyNIP(out IKontrahentERP[] kontrahenci, out string err, string like)
        {
            // A null argument throws in ToUpper while the parameter array is built. That happens
            // inside this try, so it returns false instead of propagating.
            try
            {
                // T unions five address sources, each with a fixed type number. Type 1 comes
                // through PodmiotAdresuPodstawowego_Id, 2 through
                // PodmiotAdresuKorespondencyjnego_Id and 3 through PodmiotAdresuDostaw_Id, all for
                // Typ 1 or 2 and Podtyp other than 11. Type 7 covers Magazyny rows, and type 8
                // covers PodmiotAdresuPodstawowego_Id rows with Podtyp 11. The join keeps only
                // type 1 rows tied to the partner's Id. adr_NazwaPelna falls back to NazwaSkrocona
                // when no Firmy row exists.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    WITH T1(number) AS (SELECT 1 UNION ALL SELECT 1),
                    T2(number)  AS (SELECT 1 FROM T1 AS a cross join T1 as b),
                    T3(number)  AS (SELECT 1 FROM T2 AS a cross join T2 as b),
                    T4(number)  AS (SELECT 1 FROM T3 AS a cross join T3 as b),
                    Nums(number) AS (SELECT ROW_NUMBER() OVER(ORDER BY (SELECT NULL)) 
                    from T4)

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
	                        p.Uwagi AS kh_Uwagi,
	                        CASE p.Aktywny WHEN 0 THEN 1 ELSE 0 END AS kh_Zablokowany,
                            o.Imie as kh_Imie, 
                            o.Nazwisko as kh_Nazwisko,
	                        p.Jednorazowy AS kh_Jednorazowy
	                        /*p.NIP AS adr_NIP,
	                        LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                            STUFF((SELECT   '' + SUBSTRING(p.NIP,Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING(p.NIP,Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                            '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) AS NIP*/
                        FROM [ModelDanychContainer].[Podmioty] p 
                        left join [ModelDanychContainer].[Kontakty] k on p.Id = k.Podmiot_Id AND k.Rodzaj_Id = 3 AND k.Podstawowy = 1
                        left join [ModelDanychContainer].[Osoby] o on p.Id = o.Podmiot_Id
                        left join [ModelDanychContainer].[Firmy] f on p.Id = f.Id
                        LEFT OUTER JOIN [ModelDanychContainer].[PodmiotGrupa] pg ON pg.Podmioty_Id = p.Id
                        LEFT OUTER JOIN

                    (
                    SELECT
	                    adr.Panstwo_Id AS adr_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adr_IdWojewodztwo,
	                    adrs.Gmina_Id AS adr_IdGminy,
	                    adr.Id AS adr_Id,
	                    pd.Id AS adr_IdObiektu,
	                    1 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adr_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adr_NazwaPelna,
	                    pd.Telefon AS adr_Telefon,
	                    '' AS adr_Faks,
	                    adrs.Ulica AS adr_Ulica,
	                    adrs.NrDomu AS adr_NrDomu,
	                    adrs.NrLokalu AS adr_NrLokalu,
	                    adr.LiniaCalosc AS adr_Adres,
	                    adrs.KodPocztowy as adr_Kod,
                        adrs.Miejscowosc as adr_Miejscowosc,
	                    pd.NIP as adr_NIP,
	                    adrs.Poczta as adr_Poczta,
	                    pw.Nazwa adr_Powiat,
	                    '' AS adr_Skrytka,
	                    pd.NazwaSkrocona AS adr_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[Adresy] adr ON adr.Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Adres_Id = adr.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.PodmiotAdresuPodstawowego_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id
                    WHERE ap.PodmiotAdresuPodstawowego_Id IS NOT NULL AND (pd.Typ = 1 OR pd.Typ = 2) AND pd.Podtyp <> 11

                    UNION

                    SELECT
	                    adr.Panstwo_Id AS adr_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adr_IdWojewodztwo,
	                    adrs.Gmina_Id AS adr_IdGminy,
	                    adr.Id AS adr_Id,
	                    pd.Id AS adr_IdObiektu,
	                    2 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adr_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adr_NazwaPelna,
	                    pd.Telefon AS adr_Telefon,
	                    '' AS adr_Faks,
	                    adrs.Ulica AS adr_Ulica,
	                    adrs.NrDomu AS adr_NrDomu,
	                    adrs.NrLokalu AS adr_NrLokalu,
	                    adr.LiniaCalosc AS adr_Adres,
	                    adrs.KodPocztowy as adr_Kod,
                        adrs.Miejscowosc as adr_Miejscowosc,
	                    pd.NIP as adr_NIP,
	                    adrs.Poczta as adr_Poczta,
	                    pw.Nazwa adr_Powiat,
	                    '' AS adr_Skrytka,
	                    pd.NazwaSkrocona AS adr_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[Adresy] adr ON adr.Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Adres_Id = adr.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.PodmiotAdresuKorespondencyjnego_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id
                    WHERE ap.PodmiotAdresuKorespondencyjnego_Id IS NOT NULL AND (pd.Typ = 1 OR pd.Typ = 2) AND pd.Podtyp <> 11

                    UNION

                    SELECT
	                    adr.Panstwo_Id AS adr_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adr_IdWojewodztwo,
	                    adrs.Gmina_Id AS adr_IdGminy,
	                    adr.Id AS adr_Id,
	                    pd.Id AS adr_IdObiektu,
	                    3 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adr_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adr_NazwaPelna,
	                    pd.Telefon AS adr_Telefon,
	                    '' AS adr_Faks,
	                    adrs.Ulica AS adr_Ulica,
	                    adrs.NrDomu AS adr_NrDomu,
	                    adrs.NrLokalu AS adr_NrLokalu,
	                    adr.LiniaCalosc AS adr_Adres,
	                    adrs.KodPocztowy as adr_Kod,
                        adrs.Miejscowosc as adr_Miejscowosc,
	                    pd.NIP as adr_NIP,
	                    adrs.Poczta as adr_Poczta,
	                    pw.Nazwa adr_Powiat,
	                    '' AS adr_Skrytka,
	                    pd.NazwaSkrocona AS adr_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[Adresy] adr ON adr.Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Adres_Id = adr.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.PodmiotAdresuDostaw_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id
                    WHERE ap.PodmiotAdresuDostaw_Id IS NOT NULL AND (pd.Typ = 1 OR pd.Typ = 2) AND pd.Podtyp <> 11

                    UNION

                    SELECT
	                    adr.Panstwo_Id AS adr_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adr_IdWojewodztwo,
	                    adrs.Gmina_Id AS adr_IdGminy,
	                    adr.Id AS adr_Id,
	                    mg.Id AS adr_IdObiektu,
	                    7 AS adr_TypAdresu,
	                    mg.Nazwa AS adr_Nazwa,
	                    mg.Nazwa AS adr_NazwaPelna,
	                    '' AS adr_Telefon,
	                    '' AS adr_Faks,
	                    adrs.Ulica AS adr_Ulica,
	                    adrs.NrDomu AS adr_NrDomu,
	                    adrs.NrLokalu AS adr_NrLokalu,
	                    adr.LiniaCalosc AS adr_Adres,
	                    adrs.KodPocztowy as adr_Kod,
                        adrs.Miejscowosc as adr_Miejscowosc,
	                    '' as adr_NIP,
	                    adrs.Poczta as adr_Poczta,
	                    pw.Nazwa adr_Powiat,
	                    '' AS adr_Skrytka,
	                    mg.Symbol AS adr_Symbol
                    FROM [ModelDanychContainer].[Magazyny] mg
                    LEFT OUTER JOIN [ModelDanychContainer].[Adresy] adr ON adr.Id = mg.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Adres_Id = adr.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id

                    UNION

                    SELECT
	                    adr.Panstwo_Id AS adr_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adr_IdWojewodztwo,
	                    adrs.Gmina_Id AS adr_IdGminy,
	                    adr.Id AS adr_Id,
	                    pd.Id AS adr_IdObiektu,
	                    8 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adr_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adr_NazwaPelna,
	                    pd.Telefon AS adr_Telefon,
	                    '' AS adr_Faks,
	                    adrs.Ulica AS adr_Ulica,
	                    adrs.NrDomu AS adr_NrDomu,
	                    adrs.NrLokalu AS adr_NrLokalu,
	                    adr.LiniaCalosc AS adr_Adres,
	                    adrs.KodPocztowy as adr_Kod,
                        adrs.Miejscowosc as adr_Miejscowosc,
	                    pd.NIP as adr_NIP,
	                    adrs.Poczta as adr_Poczta,
	                    pw.Nazwa adr_Powiat,
	                    '' AS adr_Skrytka,
	                    pd.NazwaSkrocona AS adr_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[Adresy] adr ON adr.Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Adres_Id = adr.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.PodmiotAdresuPodstawowego_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id
                    WHERE ap.PodmiotAdresuPodstawowego_Id IS NOT NULL AND pd.Podtyp = 11
                    ) T ON T.adr_IdObiektu = p.Id AND T.adr_TypAdresu = 1

	                    WHERE LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                        STUFF((SELECT   '' + SUBSTRING(p.NIP,Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING(p.NIP,Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                        '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) LIKE '%' + @like + '%' 
                            OR UPPER(p.NazwaSkrocona) LIKE '%' + @like + '%'
                            OR UPPER(T.adr_NazwaPelna) LIKE '%' + @like + '%'",
                    new SqlParameter[] { new SqlParameter("@like", like.ToUpper()) }, 10))
                {
                    // Rows are turned into entities exactly as in the other list lookups. The
                    // search text only decides which rows survive.
                    if(dt != null)
                    {
                        List<IKontrahentERP> kts = new List<IKontrahentERP>();
                        // A partner that matches through two type 1 address rows, or that has two
                        // PodmiotGrupa links, gives one entity per surviving row. The OR between
                        // the three conditions never duplicates a row by itself.
                        foreach(DataRow dr in dt.Rows)
                        {
                            kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                        }
                        kontrahenci = kts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from the LIKE search, the CTE or the union end here under the generic
                // list label.
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }



        /// <summary>
        /// Loads every partner with no filter and no ordering. The result holds one entity per
        /// joined row, so a partner with two group links appears twice. No address or feature data
        /// is joined here.
        /// </summary>
        public bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err)
        {
            try
            {
                // The parameter array is null because the text has no placeholders. The trailing
                // comment in the SQL leaves the result unsorted.
                using(DataTable dt = this.BazaSQL.Zapytanie(@"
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
                    /*ORDER BY p.NazwaSkrocona ASC*/", null, 10))
                {
                    // An empty Podmioty table still gives true with a zero-length array.
                    if(dt != null)
                    {
                        List<IKontrahentERP> kts = new List<IKontrahentERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                        }
                        kontrahenci = kts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }

        /// <summary>
        /// Loads the partners whose Id appears in the list. Ids that are not found are simply
        /// missing from the result, and the result order does not follow the input order.
        /// </summary>
        public bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err, int[] ids)
        {
            try
            {
                // Count() on a null array throws ArgumentNullException inside the try, so null
                // input ends as failure. An empty array returns an empty success without a query,
                // which also avoids an 'IN ()' text.
                if(ids.Count() > 0)
                {
                    // The ids go into the SQL text as integer literals after Distinct. For
                    // example, [5, 3, 5] becomes 'p.Id IN (5, 3)'. Removing repeats only shortens
                    // the list, because IN never matches a row twice.
                    using (DataTable dt = this.BazaSQL.Zapytanie(@"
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
                    WHERE p.Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + @") /*ORDER BY p.NazwaSkrocona ASC*/", null, 10))
                    {
                        if(dt != null)
                        {
                            List<IKontrahentERP> kts = new List<IKontrahentERP>();
                            foreach(DataRow dr in dt.Rows)
                            {
                                kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                            }
                            kontrahenci = kts.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            kontrahenci = null;
                            err = "PobierzKontrahentow(): dt == null";
                            return false;
                        }
                    }
                }
                else
                {
                    // A KontrahentNX[0] array is returned as IKontrahentERP[] through array
                    // covariance. Having no elements, it behaves like any empty array to the
                    // caller.
                    kontrahenci = new KontrahentNX[0];
                    err = "";
                    return true;
                }
            }
            catch (Exception e)
            {
                // A null ids array, an SQL error or a mapping error all land here with kontrahenci
                // set to null.
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
           
        }

        /// <summary>
        /// Lists partners filtered by up to four optional criteria and attaches a group, an address
        /// and features to each. A null criterion contributes '(1=1)', which leaves that filter
        /// open, and all four fragments are joined with AND in the outer WHERE. With all nulls,
        /// every partner is returned.
        /// </summary>
        public bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err, bool? aktywny, bool? osoba, RodzajKontrahentaERP? rodzaj, IGrupaKontrahentaERP grupa)
        {
            try
            {
                // aktywny true keeps rows with kh_Zablokowany 0, that is, Aktywny not 0; a NULL
                // Aktywny also maps to 0 and counts as active. aktywny false keeps Aktywny 0. The
                // fragments test K's aliases, which is why the partner SELECT is wrapped as the
                // derived table K.
                string ssp_kontrahenci_aktywny = " (1=1) ";
                if(aktywny == true) ssp_kontrahenci_aktywny = " (kh_Zablokowany = 0) ";
                if(aktywny == false) ssp_kontrahenci_aktywny = " (kh_Zablokowany = 1) ";

                // osoba true keeps Typ 1 partners. osoba false keeps every other Typ, including
                // NULL, because the CASE turns those into 0.
                string ssp_kontrahenci_osoba = " (1=1) ";
                if(osoba == true) ssp_kontrahenci_osoba = " (kh_Osoba = 1) ";
                if(osoba == false) ssp_kontrahenci_osoba = " (kh_Osoba = 0) ";

                // The enum is written as its integer value. The inner query fixes kh_Rodzaj at 0
                // for every row, so a rodzaj whose value is 0 keeps all rows, and any other value
                // keeps none.
                string ssp_kontrahenci_rodzaj = " (1=1) ";
                if(rodzaj != null) ssp_kontrahenci_rodzaj = " (kh_Rodzaj = " + ((int)rodzaj).ToString() + ") ";

                // Only grupa.Id is used, written as an integer into the text. A partner in several
                // groups passes when one of its group rows has this Id, and only that row survives
                // into the result.
                string ssp_kontrahenci_grupa = " (1=1) ";
                if(grupa != null) ssp_kontrahenci_grupa = " (kh_IdGrupa = " + grupa.Id.ToString() + ") ";

                // K lists partners, and A adds address rows linked through
                // PodmiotAdresuPodstawowego_Id with type 1. G adds the group name for kh_IdGrupa,
                // CK adds one row per CechaPodmiot link, and C adds the feature name. All joins
                // are outer, so a partner with no address, group or feature still returns one row
                // with NULLs. Otherwise it returns one row per group, address and feature
                // combination.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT * FROM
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
                    ) K 
                    LEFT OUTER JOIN
                    (
	                    SELECT
		                    adr.Panstwo_Id AS adr_IdPanstwo,
		                    adrs.Wojewodztwo_Id AS adr_IdWojewodztwo,
		                    adrs.Gmina_Id AS adr_IdGminy,
		                    adr.Id AS adr_Id,
		                    pd.Id AS adr_IdObiektu,
		                    1 AS adr_TypAdresu,
		                    pd.NazwaSkrocona AS adr_Nazwa,
		                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adr_NazwaPelna,
		                    pd.Telefon AS adr_Telefon,
		                    '' AS adr_Faks,
		                    adrs.Ulica AS adr_Ulica,
		                    adrs.NrDomu AS adr_NrDomu,
		                    adrs.NrLokalu AS adr_NrLokalu,
		                    adr.LiniaCalosc AS adr_Adres,
		                    adrs.KodPocztowy as adr_Kod,
		                    adrs.Miejscowosc as adr_Miejscowosc,
		                    pd.NIP as adr_NIP,
		                    adrs.Poczta as adr_Poczta,
		                    pw.Nazwa adr_Powiat,
		                    '' AS adr_Skrytka,
		                    pd.NazwaSkrocona AS adr_Symbol
	                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
	                    LEFT OUTER JOIN [ModelDanychContainer].[Adresy] adr ON adr.Id = ap.Id
	                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Adres_Id = adr.Id
	                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.PodmiotAdresuPodstawowego_Id
	                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
	                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
	                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id
                    ) A ON A.adr_IdObiektu = K.kh_Id
                    LEFT OUTER JOIN
                    (
                    SELECT [Id] AS grk_Id
                        ,[Nazwa] AS grk_Nazwa
                    FROM [ModelDanychContainer].[Grupy]
                    ) G ON G.grk_Id = K.kh_IdGrupa
                    LEFT OUTER JOIN
                    (
                    SELECT 
                        Podmioty_Id AS ck_IdKhnt,
                        Cechy_Id AS ck_IdCecha
                        FROM [ModelDanychContainer].[CechaPodmiot]
                    ) CK ON Ck.ck_IdKhnt = K.kh_Id
                    LEFT OUTER JOIN
                    (
                    SELECT [Id] AS ckh_Id
                        ,[Nazwa] AS ckh_Nazwa
	                    FROM [ModelDanychContainer].[Cechy]
                    ) C ON C.ckh_Id = CK.ck_IdCecha
                    WHERE " + ssp_kontrahenci_aktywny + @" AND " + ssp_kontrahenci_osoba + @" AND " + ssp_kontrahenci_rodzaj + @" AND " + ssp_kontrahenci_grupa + @"
                    /*ORDER BY kh_Symbol ASC*/", null, 10))
                {
                    if(dt != null)
                    {
                        // dslKontrahenci holds one entity per partner Id. dodaneCechy holds
                        // 'partnerId:featureId' keys for features already attached, so a feature
                        // repeated by the address or group joins is added only once.
                        Dictionary<int, IKontrahentERP> dslKontrahenci = new Dictionary<int, IKontrahentERP>();
                        HashSet<string> dodaneCechy = new HashSet<string>();

                        foreach(DataRow dr in dt.Rows)
                        {
                            // The first row seen for a partner builds the entity. Group and
                            // address come from that row only, so with two groups or two addresses
                            // the later ones are not attached.
                            if (!dslKontrahenci.ContainsKey(dr["kh_Id"].NaInt()))
                            {
                                IGrupaKontrahentaERP grupaKontrahenta = null;
                                // When grk_Id reads as 0 through NaInt, no group entity is built
                                // and GrupaKontrahenta stays null. The adr_Id test below decides
                                // the address in the same way.
                                if (dr["grk_Id"].NaInt() != 0)
                                    grupaKontrahenta = GrupaKontrahentaNX.EncjaZRow(dr, this.BazaERP);

                                IAdresERP adres = null;
                                if (dr["adr_Id"].NaInt() != 0)
                                    adres = AdresNX.EncjaZRow(dr, this.BazaERP);

                                // GrupaKontrahenta and AdresSiedziby are assigned after EncjaZRow,
                                // replacing whatever the mapper put there.
                                IKontrahentERP kontrahent = KontrahentNX.EncjaZRow(dr, this.BazaERP);
                                kontrahent.GrupaKontrahenta = grupaKontrahenta;
                                kontrahent.AdresSiedziby = adres;
                                
                                // The first feature starts the Cechy array, and its key is
                                // recorded first, so a later row carrying the same pair is
                                // skipped. A partner with no feature gets an empty array, not
                                // null.
                                if(dr["ck_IdCecha"].NaInt() != 0)
                                {
                                    dodaneCechy.Add(dr["kh_Id"].NaInt() + ":" + dr["ck_IdCecha"].NaInt());
                                    // The same row feeds both mappers: CechaKontrahentaNX for the
                                    // feature and Cecha_KontrahentNX for the link. The link is
                                    // then pointed at this partner and at that feature.
                                    ICechaKontrahentaERP cecha_kontrahenta = CechaKontrahentaNX.EncjaZRow(dr, this.BazaERP);
                                    ICecha_KontrahentERP cecha = Cecha_KontrahentNX.EncjaZRow(dr, this.BazaERP);
                                    cecha.Kontrahent = kontrahent;
                                    cecha.CechaKontrahenta = cecha_kontrahenta;
                                    // The cast expects Cecha_KontrahentNX.EncjaZRow to return that
                                    // concrete type. Any other type would throw
                                    // InvalidCastException and end in the catch.
                                    kontrahent.Cechy = new Cecha_KontrahentNX[] { (Cecha_KontrahentNX)cecha };
                                }
                                else
                                {
                                    kontrahent.Cechy = new Cecha_KontrahentNX[] { };
                                }

                                // The dictionary is keyed by kontrahent.Id, while later rows look
                                // it up by kh_Id from the row, so the two values must agree for
                                // features to be appended.
                                dslKontrahenci.Add(kontrahent.Id, kontrahent);

                            }
                            else
                            {
                                // A repeated row for a known partner means another joined row,
                                // usually another feature. The feature is appended by copying
                                // Cechy into a list and writing the array back. When the repeat
                                // comes from a second group or address row, a feature already
                                // added, or a missing one, is skipped.
                                if (dr["ck_IdCecha"].NaInt() == 0 || !dodaneCechy.Add(dr["kh_Id"].NaInt() + ":" + dr["ck_IdCecha"].NaInt()))
                                    continue;
                                // Example: partner 7 with features 2 and 5 and two addresses gives
                                // rows (addr1,2), (addr1,5), (addr2,2), (addr2,5) in that order.
                                // Row 1 creates the entity with [2] and key '7:2', and row 2 adds
                                // '7:5' to give [2,5]. Rows 3 and 4 fail HashSet.Add and are
                                // skipped.
                                IKontrahentERP kontrahent = dslKontrahenci[dr["kh_Id"].NaInt()];
                                ICechaKontrahentaERP cecha_kontrahenta = CechaKontrahentaNX.EncjaZRow(dr, this.BazaERP);
                                ICecha_KontrahentERP cecha = Cecha_KontrahentNX.EncjaZRow(dr, this.BazaERP);
                                cecha.Kontrahent = kontrahent;
                                cecha.CechaKontrahenta = cecha_kontrahenta;
                                // Each append copies the current array, so attaching n features
                                // copies 0 + 1 + … + (n−1) earlier links in total.
                                List<ICecha_KontrahentERP> cechy = new List<ICecha_KontrahentERP>(kontrahent.Cechy);
                                cechy.Add(cecha);
                                kontrahent.Cechy = cechy.ToArray();
                            }
                        }

                        // One entity per distinct partner, unlike the plain list methods, which
                        // return one entity per row.
                        kontrahenci = dslKontrahenci.Values.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures here include bad casts and dictionary errors during folding, not only
                // SQL errors. The label matches the other list lookups.
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }

        /// <summary>
        /// Returns partners linked to the feature cecha_id through CechaPodmiot. The WHERE on
        /// ck_IdCecha drops the outer-join rows that carry NULL, so the LEFT OUTER JOIN acts as an
        /// inner join. Each row goes to KontrahentNX.EncjaZRow alone with no grouping, so a partner
        /// in two groups appears twice.
        /// </summary>
        public bool PobierzKontrahentow_WgCechy(out IKontrahentERP[] kontrahenci, out string err, int cecha_id)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT * FROM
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
                    ) K 
                    LEFT OUTER JOIN
                    (
                    SELECT 
                        Podmioty_Id AS ck_IdKhnt,
                        Cechy_Id AS ck_IdCecha
                        FROM [ModelDanychContainer].[CechaPodmiot]
                    ) CK ON Ck.ck_IdKhnt = K.kh_Id
                    WHERE ck_IdCecha = @cecha_id
                    /*ORDER BY kh_Symbol ASC*/", new SqlParameter[] { new SqlParameter("@cecha_id", cecha_id) }, 10))
                {
                    // A feature id with no links yields an empty array and true, not an error.
                    if(dt != null)
                    {
                        List<IKontrahentERP> kts = new List<IKontrahentERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                        }
                        kontrahenci = kts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKontrahentow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }

        /// <summary>
        /// Returns partners whose Id occurs in DaneAsortymentuDlaPodmiotow. The IN subquery only
        /// tests membership, so a partner listed there many times still gives one row per group
        /// link, not one row per listing.
        /// </summary>
        public bool PobierzKontrahentow_Dostawcow(out IKontrahentERP[] kontrahenci, out string err)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT * FROM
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
                    ) K 
                    WHERE kh_Id IN (SELECT Podmiot_Id FROM ModelDanychContainer.DaneAsortymentuDlaPodmiotow)
                    /*ORDER BY kh_Symbol ASC*/", null, 10))
                {
                    // As elsewhere, an empty result is success. Only this method uses its own
                    // label in err.
                    if(dt != null)
                    {
                        List<IKontrahentERP> kts = new List<IKontrahentERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            // Each row maps to a separate entity, and no group, address or feature
                            // data is attached.
                            kts.Add(Encje.KontrahentNX.EncjaZRow(dr, this.BazaERP));
                        }
                        kontrahenci = kts.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahenci = null;
                        err = "PobierzKontrahentow_Dostawcow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors carry the PobierzKontrahentow_Dostawcow label, which tells this lookup
                // apart from the generic list label in err.
                err = "PobierzKontrahentow_Dostawcow(): " + e.Message;
                kontrahenci = null;
                return false;

            }
        }
        #endregion
    }
}
