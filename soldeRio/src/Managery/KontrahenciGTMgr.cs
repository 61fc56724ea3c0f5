/*
 * Reads contractor records from the kh__Kontrahent table through SQL queries and turns each result
 * row into an entity with KontrahentGT.EncjaZRow, sometimes also attaching the seat address, group
 * and features taken from joined tables. Every public method uses the same contract: it returns
 * true with an empty err on success, or false with a message in err and a null result, and any
 * exception from the query or the mapping is caught and turned into that false result. Lookups by
 * id, symbol and single-result email need exactly one row, while the other methods return arrays
 * that may be empty. The batch lookups by NIP list and id list split their input into parts, call
 * a private Part method for each part, concatenate the results and stop at the first part that
 * fails. The only state used is the inherited BazaSQL and BazaERP, which all queries and mappings
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System.Data;
using soldeRio.Encje;


namespace soldeRio.Managery
{
    /// <summary>
    /// Manager for contractor entities that hides itself from COM through ComVisible(false); it
    /// implements IKontrahenciMgr on top of MgrBazowy, whose BazaSQL runs the queries and whose
    /// BazaERP is handed to every EncjaZRow call so the entities are bound to the same ERP
    /// connection.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class KontrahenciGTMgr : tordeTo.Managery.MgrBazowy<KontrahentGT, IKontrahentERP>, tordeTo.Managery.IKontrahenciMgr
    {
        /// <summary>
        /// The ERP handle goes straight to the base class; this class keeps no fields of its own,
        /// so every method depends only on what MgrBazowy exposes.
        /// </summary>
        public KontrahenciGTMgr(IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Looks up one contractor by its primary key kh_Id; the same eighteen kh_ columns are
        /// selected here as in every other query, because KontrahentGT.EncjaZRow reads its fields
        /// from them.
        /// </summary>
        public bool PobierzKontrahenta(out IKontrahentERP kontrahent, out string err, int kh_id)
        {
            try
            {
                // The id is sent as a SqlParameter rather than spliced into the text; the using
                // block disposes the DataTable once the entity has been built from it.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent
                    WHERE kh_Id = @id",
                                 new SqlParameter[] {
                           new SqlParameter("@id", kh_id),
                    }))
                {
                    // Exactly one row counts as success; zero rows, an unknown id, fall into the
                    // else branch and return false with a message naming the id.
                    if (dt.Rows.Count == 1)
                    {
                        // Only the first and only row is mapped; the entity is created here and
                        // owned by the caller from then on.
                        kontrahent = KontrahentGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahent = null;
                        // The message includes the requested id, so a caller logging err can tell
                        // which lookup failed.
                        err = "PobierzUzytkownika(" + kh_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the query or from EncjaZRow, ends here, so the caller never
                // sees an exception and only gets false with the exception text.
                err = "PobierzUzytkownika(" + kh_id.NaString() + "): " + ex.Message;
                kontrahent = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up one contractor by kh_Symbol with an exact, parameterised match; the method
        /// needs exactly one row, so a symbol shared by two contractors makes it fail just like a
        /// missing one.
        /// </summary>
        public bool PobierzKontrahentaWgSymbol(out IKontrahentERP kontrahent, out string err, string symbol)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent
                    WHERE kh_Symbol = @symbol",
                                 new SqlParameter[] {
                           new SqlParameter("@symbol", symbol),
                    }))
                {
                    // Both zero and several matching rows lead to false, because only a single,
                    // unambiguous match is mapped.
                    if (dt.Rows.Count == 1)
                    {
                        kontrahent = KontrahentGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahent = null;
                        // The requested symbol is put into the message through NaString so that
                        // err shows which value did not give one row.
                        err = "PobierzUzytkownika(" + symbol.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a failure inside EncjaZRow, are reported in err instead of
                // being thrown.
                err = "PobierzUzytkownika(" + symbol.NaString() + "): " + ex.Message;
                kontrahent = null;
                return false;
            }
        }

        /// <summary>
        /// Single-result overload of the email lookup: exact, parameterised match on kh_EMail that
        /// succeeds only when exactly one contractor has that address; the array overload below is
        /// chosen when the out argument is an array.
        /// </summary>
        public bool PobierzKontrahentaWgEmail(out IKontrahentERP kontrahent, out string err, string email)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent
                    WHERE kh_EMail = @email",
                                 new SqlParameter[] {
                           new SqlParameter("@email", email),
                    }))
                {
                    // An address used by two contractors gives two rows and therefore false here;
                    // callers who can accept several matches use the array overload.
                    if (dt.Rows.Count == 1)
                    {
                        kontrahent = KontrahentGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kontrahent = null;
                        // The email goes into the message so that err shows which address gave no
                        // single row.
                        err = "PobierzUzytkownika(" + email.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzUzytkownika(" + email.NaString() + "): " + ex.Message;
                kontrahent = null;
                return false;
            }
        }

        /// <summary>
        /// Array overload of the email lookup: the same exact match on kh_EMail, but every matching
        /// row becomes an entity, so zero, one or many contractors are all a success.
        /// </summary>
        public bool PobierzKontrahentaWgEmail(out IKontrahentERP[] kontrahenci, out string err, string email)
        {
            try
            {

                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent
                    WHERE kh_EMail = @email",
                                 new SqlParameter[] {
                          new SqlParameter("@email", email),
                    }))
                {
                    // A null table is the only non-exception failure; an empty table passes and
                    // yields an empty array, so callers must check the array length rather than
                    // the return value to detect "not found".
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // Rows are mapped one by one in the order the table holds them; no
                            // ORDER BY is given, so that order is whatever SQL Server returns.
                            lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Finds contractors whose seat address NIP, reduced to its digits, equals NIPoczyszczony;
        /// the parameter is compared for plain equality, so the caller must pass a digits-only
        /// value, since any separator in it stops every row from matching.
        /// </summary>
        public bool PobierzKontrahentaWgNIP(out IKontrahentERP[] kontrahenci, out string err, string NIPoczyszczony)
        {
            try
            {

                // The CTE builds a numbers table: T1 has 2 rows, T2 = 2×2 = 4, T3 = 4×4 = 16, T4 =
                // 16×16 = 256, and Nums numbers those rows 1 to 256, so only the first 256
                // characters of adr_NIP are examined. The inner query takes each character, keeps
                // those ISNUMERIC accepts and glues them together with FOR XML PATH(''); STUFF
                // with length 0 and an empty insert leaves that string unchanged. ISNUMERIC also
                // accepts a lone '$', '-', '+', ',', '.' or '\', so the REPLACE chain removes
                // those. Example: '12-34 5' keeps '1','2','-','3','4','5' (the space fails
                // ISNUMERIC), giving '12-345', and REPLACE turns it into '12345'.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    WITH T1(number) AS (SELECT 1 UNION ALL SELECT 1),
                    T2(number)  AS (SELECT 1 FROM T1 AS a cross join T1 as b),
                    T3(number)  AS (SELECT 1 FROM T2 AS a cross join T2 as b),
                    T4(number)  AS (SELECT 1 FROM T3 AS a cross join T3 as b),
                    Nums(number) AS (SELECT ROW_NUMBER() OVER(ORDER BY (SELECT NULL)) 
                    from T4)

                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM
                    (
	                    SELECT 
	                    kh.*, 
	                    ad.adr_NIP,
	                    LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                    STUFF((SELECT   '' + SUBSTRING([adr_NIP],Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING([adr_NIP],Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                    '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) AS NIP
	                    FROM kh__Kontrahent kh
	                    LEFT OUTER JOIN adr__Ewid ad ON ad.adr_IdObiektu = kh.kh_Id AND ad.adr_TypAdresu = 1
                    ) T 
                    WHERE T.NIP = @NIP",
                             new SqlParameter[] {
                          new SqlParameter("@NIP", NIPoczyszczony),
                    }))
                {
                    // An empty table gives true with an empty array, so "no contractor with this
                    // NIP" is not an error.
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // The join takes the seat address, adr_TypAdresu = 1, so a contractor
                            // appears once for each such address row whose cleaned NIP matches.
                            lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Finds contractors by the seat address NIP exactly as stored, with no cleaning, so
        /// '123-45' and '12345' do not match each other; this is cheaper than the digit-extracting
        /// query above.
        /// </summary>
        public bool PobierzKontrahentaWgNIPnawprost(out IKontrahentERP[] kontrahenci, out string err, string NIP)
        {
            try
            {
                // Although the join is LEFT OUTER, the WHERE on ad.adr_NIP drops contractors
                // without a type 1 address, because their adr_NIP is NULL and NULL never compares
                // equal.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent kh
                    LEFT OUTER JOIN adr__Ewid ad ON ad.adr_IdObiektu = kh.kh_Id AND ad.adr_TypAdresu = 1
                    WHERE ad.adr_NIP = @NIP",
                             new SqlParameter[] {
                          new SqlParameter("@NIP", NIP),
                    }))
                {
                    // As in the other list methods, only a null table counts as failure; no
                    // matches gives an empty array with true.
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Batch version of the exact NIP lookup: a null or empty array returns an empty result
        /// with true without querying, and otherwise the array is split by Pagination(2000) and
        /// each part is queried separately.
        /// </summary>
        public bool PobierzKontrahentaWgNIPnawprost(out IKontrahentERP[] kontrahenci, out string err, string[] NIPy)
        {
            if (NIPy == null || NIPy.Count() == 0)
            {
                err = "";
                kontrahenci = new IKontrahentERP[0];
                return true;
            }
            else
            {
                err = "";
                List<IKontrahentERP> nowi = new List<IKontrahentERP>();
                // Each part becomes one query with one SQL parameter per NIP, so the part size has
                // to stay under SQL Server's limit of 2100 parameters per request.
                foreach (string[] NIPsPart in NIPy.Pagination(2000))
                {
                    IKontrahentERP[] PartNowi;
                    // The first failing part ends the whole call with false; contractors already
                    // gathered from earlier parts are dropped, and err holds that part's message.
                    if (!PobierzKontrahentaWgNIPnawprostPart(out PartNowi, out err, NIPsPart))
                    {
                        kontrahenci = null;
                        return false;
                    }
                    // Results are appended part by part, so a contractor whose NIP appears in two
                    // parts is returned twice.
                    nowi.AddRange(PartNowi);
                }

                // err was set to empty before the loop and each successful part also leaves it
                // empty, so on success the caller gets "".
                kontrahenci = nowi.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Runs one IN query for a single part of NIPs; the empty check repeats the caller's, so
        /// this method can also be called directly with an empty or null array.
        /// </summary>
        private bool PobierzKontrahentaWgNIPnawprostPart(out IKontrahentERP[] kontrahenci, out string err, string[] NIPy)
        {
            if (NIPy == null || NIPy.Count() == 0)
            {
                kontrahenci = new IKontrahentERP[0];
                err = "";
                return true;
            }
            else
            {
                try
                {
                    // Builds one named parameter per element, @nip0, @nip1 and so on; the values
                    // are still passed as parameters, and only the generated names are spliced
                    // into the SQL text.
                    List<SqlParameter> parametry = new List<SqlParameter>();
                    string[] nazwyParametrow = new string[NIPy.Length];
                    for (int i = 0; i < NIPy.Length; i++)
                    {
                        nazwyParametrow[i] = "@nip" + i.ToString();
                        // A null NIP is sent as an empty string, which can only match addresses
                        // whose adr_NIP is stored as ''.
                        parametry.Add(new SqlParameter(nazwyParametrow[i], NIPy[i] ?? ""));
                    }

                    // The IN list is made by joining the parameter names, e.g. three NIPs give
                    // "WHERE ad.adr_NIP IN (@nip0, @nip1, @nip2)"; duplicate NIPs in the part are
                    // sent as separate parameters but still return each contractor only once per
                    // address row.
                    using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent kh
                    LEFT OUTER JOIN adr__Ewid ad ON ad.adr_IdObiektu = kh.kh_Id AND ad.adr_TypAdresu = 1
                    WHERE ad.adr_NIP IN (" + string.Join(", ", nazwyParametrow) + ")",
                                 parametry.ToArray()))
                    {
                        // A null table is reported as failure; an empty one yields an empty array
                        // with true.
                        if (dt != null)
                        {
                            List<IKontrahentERP> lst = new List<IKontrahentERP>();
                            foreach (DataRow row in dt.Rows)
                            {
                                lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                            }

                            kontrahenci = lst.ToArray();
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
                catch (Exception ex)
                {
                    // Exceptions, such as a too-large parameter list from the server, are turned
                    // into err and a false result.
                    err = "PobierzKontrahentow(): " + ex.Message;
                    kontrahenci = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Free-text search: a contractor matches when the upper-cased term occurs anywhere in its
        /// digits-only seat NIP, its symbol, or its short or full address name. A null term makes
        /// ToUpper throw, and that exception is reported through err like any other.
        /// </summary>
        public bool PobierzKontrahentaWgSymbolNazwyNIP(out IKontrahentERP[] kontrahenci, out string err, string like)
        {
            try
            {
                // The same 256-row numbers table and digit extraction as in the NIP lookup produce
                // T.NIP; the inner query also exposes adr_Nazwa and adr_NazwaPelna so that the
                // outer WHERE can search them.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    WITH T1(number) AS (SELECT 1 UNION ALL SELECT 1),
                    T2(number)  AS (SELECT 1 FROM T1 AS a cross join T1 as b),
                    T3(number)  AS (SELECT 1 FROM T2 AS a cross join T2 as b),
                    T4(number)  AS (SELECT 1 FROM T3 AS a cross join T3 as b),
                    Nums(number) AS (SELECT ROW_NUMBER() OVER(ORDER BY (SELECT NULL)) 
                    from T4)

                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM
                    (
	                    SELECT 
	                    kh.*, 
	                    ad.adr_NIP,
	                    LTRIM(RTRIM(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
	                    STUFF((SELECT   '' + SUBSTRING([adr_NIP],Nums.number,1)FROM Nums WHERE ISNUMERIC(SUBSTRING([adr_NIP],Nums.number,1))=1 FOR XML PATH('')),1,0,''),
	                    '$',''), '-',''), '+',''), ',' ,''), '.', ''), '\',''))) AS NIP,
                        ad.adr_Nazwa,
                        ad.adr_NazwaPelna
	                    FROM kh__Kontrahent kh
	                    LEFT OUTER JOIN adr__Ewid ad ON ad.adr_IdObiektu = kh.kh_Id AND ad.adr_TypAdresu = 1
                    ) T 
                    WHERE T.NIP LIKE '%' + @like + '%'
                        OR UPPER(kh_Symbol) LIKE '%' + @like + '%'
                        OR UPPER(T.adr_Nazwa) LIKE '%' + @like + '%'
                        OR UPPER(T.adr_NazwaPelna) LIKE '%' + @like + '%'",
                             new SqlParameter[] {
                          new SqlParameter("@like", like.ToUpper()),
                    }))
                {
                    // An empty result is a success with an empty array; only a null table is
                    // reported as failure.
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every contractor in kh__Kontrahent without joins or filters; the query has no
        /// parameters, so a null SqlParameter array is passed, cast so that the right overload of
        /// Zapytanie is chosen.
        /// </summary>
        public bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent
                    /*ORDER BY kh_Symbol ASC*/",
                                 (SqlParameter[])null))
                {
                    // The table is mapped in full into memory, so the result holds one entity per
                    // row of the table.
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Batch lookup by primary keys: a null or empty array returns an empty result without
        /// querying, and otherwise the ids are split by Pagination(10000) and each part is fetched
        /// by PobierzKontrahentowPart.
        /// </summary>
        public bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err, int[] ids)
        {
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                kontrahenci = new IKontrahentERP[0];
                return true;
            }
            else
            {
                err = "";
                List<IKontrahentERP> nowi = new List<IKontrahentERP>();
                // Ids are written into the SQL text as numbers rather than as parameters, so the
                // parameter limit does not apply here; the part size only limits how long each
                // query text becomes.
                foreach (int[] IDsPart in ids.Pagination(10000))
                {
                    IKontrahentERP[] PartNowi;
                    // The first failing part makes the whole call return false with that part's
                    // err; results from earlier parts are discarded.
                    if (!PobierzKontrahentowPart(out PartNowi, out err, IDsPart))
                    {
                        kontrahenci = null;
                        return false;
                    }
                    // Distinct is applied only within a part, so an id that appears in two
                    // different parts comes back twice.
                    nowi.AddRange(PartNowi);
                }

                kontrahenci = nowi.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Fetches one part of ids with a single IN query; a null array makes ids.Count() throw,
        /// and that exception is reported through err.
        /// </summary>
        private bool PobierzKontrahentowPart(out IKontrahentERP[] kontrahenci, out string err, int[] ids)
        {
            try
            {
                // An empty part returns at once, because "IN ()" would be invalid SQL.
                if (ids.Count() == 0)
                {
                    kontrahenci = new KontrahentGT[0];
                    err = "";
                    return true;
                }
                // The ids are deduplicated and formatted with int.ToString, e.g. {5, 3, 5} becomes
                // "IN (5, 3)"; since they are integers, only digits and a minus sign can reach the
                // SQL text.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent
                    WHERE kh_Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ") /*ORDER BY kh_Symbol ASC*/",
                                 (SqlParameter[])null))
                {
                    // Ids not present in the table simply give no row, so the result can be
                    // shorter than the list of ids without that being an error.
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Filtered listing: each nullable argument either narrows the result or, when null, is
        /// left out. The query joins the seat address, group and features, and rows are folded back
        /// to one entity per contractor, with the group, address and all its features attached.
        /// </summary>
        public bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err, bool? aktywny, bool? osoba, RodzajKontrahentaERP? rodzaj, IGrupaKontrahentaERP grupa)
        {
            try
            {
                // Every condition starts as the neutral "(1=1)", so the four fragments can always
                // be joined with AND even when no filter is given. Example: aktywny = true and
                // everything else null gives "(kh_Zablokowany = 0) AND (1=1) AND (1=1) AND (1=1)".
                string aktywnyWHERE = " (1=1) ";
                // aktywny = true keeps contractors that are not blocked (kh_Zablokowany = 0) and
                // false keeps blocked ones; null leaves the blocked state unfiltered.
                if (aktywny == true) aktywnyWHERE = " (kh_Zablokowany = 0) ";
                if (aktywny == false) aktywnyWHERE = " (kh_Zablokowany = 1) ";

                string osobaWHERE = " (1=1) ";
                // osoba = true keeps rows with kh_Osoba = 1 and false keeps rows with kh_Osoba =
                // 0.
                if (osoba == true) osobaWHERE = " (kh_Osoba = 1) ";
                if (osoba == false) osobaWHERE = " (kh_Osoba = 0) ";

                string rodzajWHERE = " (1=1) ";
                // The enum is written into the SQL as its integer value, so the numbers of
                // RodzajKontrahentaERP must match the values stored in kh_Rodzaj.
                if (rodzaj != null) rodzajWHERE = " (kh_Rodzaj = " + ((int)rodzaj).ToString() + ") ";

                string grupaWHERE = " (1=1) ";
                // Only the group's Id is used; it is written into the SQL text as a number, not
                // passed as a parameter.
                if (grupa != null) grupaWHERE = " (kh_IdGrupa = " + grupa.Id.ToString() + ") ";

                // adr.*, g.*, ck.* and sc.* bring in the columns that AdresGT, GrupaKontrahentaGT,
                // Cecha_KontrahentGT and CechaKontrahentaGT read from the same row. Because
                // kh_CechaKh can hold several rows per contractor, one contractor can span several
                // result rows, one per feature.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                      ,adr.*
                      ,g.*
	                  ,ck.*
                      ,sc.*
                    FROM kh__Kontrahent
                    LEFT OUTER JOIN adr__Ewid adr ON adr.adr_IdObiektu = kh_Id AND adr.adr_TypAdresu = 1
                    LEFT OUTER JOIN sl_GrupaKh g ON g.grk_Id = kh_IdGrupa
                    LEFT OUTER JOIN kh_CechaKh ck ON ck.ck_IdKhnt = kh_Id
                    LEFT OUTER JOIN sl_CechaKh sc ON sc.ckh_Id = ck.ck_IdCecha
                    WHERE " + aktywnyWHERE + " AND " + osobaWHERE + " AND " + rodzajWHERE + " AND " + grupaWHERE + @"
                    /*ORDER BY kh_Symbol ASC*/",
                                 (SqlParameter[])null))
                {
                    if (dt != null)
                    {
                        // The dictionary keyed by kh_Id merges those repeated rows into one
                        // entity; the first row for a contractor builds it, and later rows only
                        // add features.
                        Dictionary<int, IKontrahentERP> kontrahenciD = new Dictionary<int, IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            IKontrahentERP kontrahent;
                            if (!kontrahenciD.TryGetValue(row["kh_Id"].NaInt(), out kontrahent))
                            {
                                IGrupaKontrahentaERP grupaKh = null;
                                // With no matching group the LEFT JOIN leaves grk_Id NULL; a 0
                                // from NaInt is taken to mean "no group", and GrupaKontrahenta
                                // stays null.
                                if (row["grk_Id"].NaInt() != 0) grupaKh = GrupaKontrahentaGT.EncjaZRow(row, this.BazaERP);

                                IAdresERP adres = null;
                                // The same rule applies to the address: adr_Id of 0 leaves
                                // AdresSiedziby null rather than filling it with an empty address.
                                if (row["adr_Id"].NaInt() != 0) adres = AdresGT.EncjaZRow(row, this.BazaERP);
                                
                                // The group and address are attached after EncjaZRow has built the
                                // contractor, so they are built from the first row for that
                                // contractor only.
                                kontrahent = KontrahentGT.EncjaZRow(row, this.BazaERP);
                                kontrahent.GrupaKontrahenta = grupaKh;
                                kontrahent.AdresSiedziby = adres;

                                ICechaKontrahentaERP cecha;
                                ICecha_KontrahentERP cechaKhnt;
                                // A contractor without features still returns one row with NULL
                                // feature columns; the 0 check gives it an empty Cechy array
                                // instead of a feature built from NULLs.
                                if (row["ck_IdCecha"].NaInt() != 0)
                                {
                                    cecha = CechaKontrahentaGT.EncjaZRow(row, this.BazaERP);
                                    cechaKhnt = Cecha_KontrahentGT.EncjaZRow(row, this.BazaERP);
                                    // The link entity points both to its contractor and to the
                                    // feature definition, so callers can walk from a feature back
                                    // to the contractor that owns it.
                                    cechaKhnt.Kontrahent = kontrahent;
                                    cechaKhnt.CechaKontrahenta = cecha;
                                    kontrahent.Cechy = new Cecha_KontrahentGT[] { (Cecha_KontrahentGT)cechaKhnt };
                                }
                                else
                                {
                                    kontrahent.Cechy = new Cecha_KontrahentGT[] { };
                                }

                                // kontrahent.Id is the key here while the lookup above uses
                                // row["kh_Id"], so both must give the same value for later rows to
                                // find this entry.
                                kontrahenciD.Add(kontrahent.Id, kontrahent);
                            }
                            else
                            {
                                // A repeat row for a contractor adds one more feature; this branch
                                // does not check ck_IdCecha, since a second row only comes from a
                                // second feature link.
                                ICechaKontrahentaERP cecha;
                                ICecha_KontrahentERP cechaKhnt;

                                cecha = CechaKontrahentaGT.EncjaZRow(row, this.BazaERP);
                                cechaKhnt = Cecha_KontrahentGT.EncjaZRow(row, this.BazaERP);
                                cechaKhnt.Kontrahent = kontrahent;
                                cechaKhnt.CechaKontrahenta = cecha;

                                // Cechy is an array, so adding a feature copies it into a list,
                                // appends the new link and stores a new array; a contractor with n
                                // features is copied n - 1 times.
                                List<ICecha_KontrahentERP> cechy = new List<ICecha_KontrahentERP>(kontrahent.Cechy);
                                cechy.Add(cechaKhnt);
                                kontrahent.Cechy = cechy.ToArray();
                            }
                        }

                        // The result holds one entity per contractor; Dictionary does not promise
                        // any order for Values, so callers should not rely on the order.
                        kontrahenci = kontrahenciD.Values.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Returns contractors linked to the feature cecha_id through kh_CechaKh; the parameter is
        /// passed as a SqlParameter.
        /// </summary>
        public bool PobierzKontrahentow_WgCechy(out IKontrahentERP[] kontrahenci, out string err, int cecha_id)
        {
            try
            {
                // The WHERE on ck_IdCecha rejects rows where the LEFT JOIN found no link, so only
                // linked contractors come back; a contractor linked to the same feature twice
                // would appear twice.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                       kh_Id
                      ,kh_Symbol
                      ,kh_Rodzaj
                      ,kh_REGON
                      ,kh_Kontakt
                      ,kh_Osoba
                      ,kh_PESEL
                      ,kh_NrDowodu
                      ,kh_WWW
                      ,kh_EMail
                      ,kh_IdGrupa
                      ,kh_Uwagi
                      ,kh_Zablokowany
                      ,kh_Imie
                      ,kh_Nazwisko
                      ,kh_Jednorazowy
                      ,kh_NrAnalitykaO
                      ,kh_NrAnalitykaD
                    FROM kh__Kontrahent k
                    LEFT OUTER JOIN kh_CechaKh c ON c.ck_IdKhnt = k.kh_Id
                    WHERE ck_IdCecha = @cecha_id
                    /*ORDER BY kh_Symbol ASC*/",
                                 new SqlParameter[] {
                          new SqlParameter("@cecha_id", cecha_id),
                    }))
                {
                    // A feature with no contractors gives an empty array with true, not a failure.
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lst.Add(KontrahentGT.EncjaZRow(row, this.BazaERP));
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                err = "PobierzKontrahentow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }
        }

        /// <summary>
        /// Returns contractors named as the primary supplier (tw_IdPodstDostawca) of at least one
        /// product in tw__Towar, each with its seat address attached.
        /// </summary>
        public bool PobierzKontrahentow_Dostawcow(out IKontrahentERP[] kontrahenci, out string err)
        {
            try
            {
                // The IN subquery returns each supplier once however many products name it; NULL
                // supplier ids in tw__Towar match no contractor.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT 
                        kh_Id
                        ,kh_Symbol
                        ,kh_Rodzaj
                        ,kh_REGON
                        ,kh_Kontakt
                        ,kh_Osoba
                        ,kh_PESEL
                        ,kh_NrDowodu
                        ,kh_WWW
                        ,kh_EMail
                        ,kh_IdGrupa
                        ,kh_Uwagi
                        ,kh_Zablokowany
                        ,kh_Imie
                        ,kh_Nazwisko
                        ,kh_Jednorazowy
                        ,kh_NrAnalitykaO
                        ,kh_NrAnalitykaD
                        ,adr.*
                    FROM kh__Kontrahent
                    LEFT OUTER JOIN adr__Ewid adr ON adr.adr_IdObiektu = kh_Id AND adr.adr_TypAdresu = 1
                    WHERE kh_Id IN (SELECT tw_IdPodstDostawca FROM tw__Towar)            
                    /*ORDER BY kh_Symbol ASC*/",
                                 (SqlParameter[])null))
                {
                    // A null table is failure; no suppliers gives an empty array with true.
                    if (dt != null)
                    {
                        List<IKontrahentERP> lst = new List<IKontrahentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            IAdresERP adres = null;
                            // adr_Id of 0 from NaInt is taken to mean the LEFT JOIN found no type
                            // 1 address, and the contractor is returned with a null AdresSiedziby.
                            if (row["adr_Id"].NaInt() != 0) adres = AdresGT.EncjaZRow(row, this.BazaERP);

                            // The contractor and its address are built from the same row, since
                            // the query places the kh_ columns and adr.* side by side.
                            IKontrahentERP kontrahent = KontrahentGT.EncjaZRow(row, this.BazaERP);
                            kontrahent.AdresSiedziby = adres;

                            lst.Add(kontrahent);
                        }

                        kontrahenci = lst.ToArray();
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
            catch (Exception ex)
            {
                // The method name in this message differs from the one used by the other list
                // methods, which lets err show which query failed.
                err = "PobierzKontrahentow_Dostawcow(): " + ex.Message;
                kontrahenci = null;
                return false;
            }

        }
    }
}
