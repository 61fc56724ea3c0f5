/*
 * Reads address records from one SQL Server query and maps each row to an AdresNX entity,
 * returning them through out parameters. Every public method builds its SQL the same way: it takes
 * the shared UNION query wrapped as derived table T and may append a WHERE on T's columns. It runs
 * that SQL through BazaSQL.Zapytanie and turns each DataRow into an entity with AdresNX.EncjaZRow,
 * passing BazaERP. Each method reports success as a bool and failure text in err, with adres or
 * adresy set to null. Exceptions inside the try blocks are caught and become the same false
 * result.
 */
using System;
using System.Collections.Concurrent;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System.Runtime.InteropServices;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps this manager out of COM type export. It inherits MgrBazowy over
    /// AdresNX and IAdresERP and answers the IAdresyMgr lookups with the query constants below.
    /// </summary>
    [ComVisible(false)]
    public class AdresyNXMgr : MgrBazowy<AdresNX, IAdresERP>, IAdresyMgr
    {
        /// <summary>
        /// Five SELECT branches share the same 21 column aliases in the same order, which UNION
        /// needs to line up columns. adr_TypAdresu is a constant per branch. It is 1, 2 and 3 for
        /// the Podmioty joined through PodmiotAdresuPodstawowego_Id,
        /// PodmiotAdresuKorespondencyjnego_Id and PodmiotAdresuDostaw_Id, limited to Typ 1 or 2 and
        /// Podtyp other than 11. It is 7 for every Magazyny row and 8 for the
        /// PodmiotAdresuPodstawowego_Id branch with Podtyp 11. adr_Faks and adr_Skrytka are always
        /// empty strings. The pd conditions in the WHERE clauses drop rows with no matching
        /// Podmioty, so those left joins keep only matched subjects. UNION removes identical rows,
        /// but one Adresy_AdresPodmiotu row that fills two subject columns still gives two rows,
        /// because adr_TypAdresu differs. The trailing ") T" lets the constants below append WHERE
        /// T.column.
        /// </summary>
        private const string QRY_WszystkieAdresy = @"
                    SELECT * FROM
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
                    ) T ";

        /// <summary>
        /// Filters by adr_Id alone. An address reachable under several types returns several rows
        /// here, which PobierzAdres treats as failure.
        /// </summary>
        private const string QRY_PobierzDaneAdresu = QRY_WszystkieAdresy + @"
                    WHERE T.adr_Id =  @id";

        private const string QRY_PobierzDaneAdresuObiektu = QRY_WszystkieAdresy + @"
                    WHERE T.adr_IdObiektu = @adr_IdObiektu AND T.adr_TypAdresu = @adr_TypAdresu";

        /// <summary>
        /// The unfiltered union, used to list every address.
        /// </summary>
        private const string QRY_PobierzWszystkieDaneAdresy = QRY_WszystkieAdresy;

        private const string QRY_PobierzWszystkieDaneAdresyWedgTypu = QRY_WszystkieAdresy + @"
                    WHERE T.adr_TypAdresu = @adr_TypAdresu";

        /// <summary>
        /// Builds the object-list query by placing ids verbatim inside IN ( ). The type stays a SQL
        /// parameter. The only caller in this class builds ids from int values joined by commas.
        /// </summary>
        private static string QRY_PobierzWszystkieDaneAdresyObiekty(string ids)
        {
            return QRY_WszystkieAdresy + @"
                    WHERE T.adr_IdObiektu IN (" + ids + @") AND T.adr_TypAdresu = @adr_TypAdresu";
        }

        /// <summary>
        /// Hands the IBazaERP instance to MgrBazowy. BazaSQL and BazaERP, used by every method
        /// below, are reached through that base class.
        /// </summary>
        public AdresyNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Looks up one address by adr_Id and succeeds only when the query yields exactly one row.
        /// </summary>
        public bool PobierzAdres(out IAdresERP adres, out string err, int adr_id)
        {
            try
            {
                var parms = new SqlParameter[]{
                    new SqlParameter("@id", adr_id),
                };
                // The using block disposes the DataTable on every path, including the early
                // returns inside it.
                using (DataTable dt = BazaSQL.Zapytanie(QRY_PobierzDaneAdresu, parms, 10))
                {
                    // Zero rows, or several rows from one address appearing under more than one
                    // type, both land in the failure branch below.
                    if (dt.Rows.Count == 1)
                    {
                        DataRow row = dt.Rows[0];
                        // The row carries all adr_ columns from the union, and EncjaZRow builds
                        // the entity from them together with BazaERP.
                        adres = AdresNX.EncjaZRow(row, BazaERP);
                        err = "";
                        return true;
                    }

                    adres = null;
                    // The message names the method and the id formatted by NaString, so a caller
                    // can tell which lookup failed.
                    err = "PobierzAdres(" + adr_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from building parameters, running the query or mapping the row
                // ends here. Its message is appended to the same prefix.
                err = "PobierzAdres(" + adr_id.NaString() + "): " + e.Message;
                adres = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up the single address of one object for one type. The pair is matched against
        /// adr_IdObiektu and the per-branch constant in adr_TypAdresu.
        /// </summary>
        public bool PobierzAdres(out IAdresERP adres, out string err, int adr_IdObiektu, int adr_TypAdresu)
        {
            try
            {
                var parms = new SqlParameter[]{
                    new SqlParameter("@adr_IdObiektu", adr_IdObiektu),
                    new SqlParameter("@adr_TypAdresu", adr_TypAdresu),
                };
                // Both values go to SQL as parameters named to match the placeholders in
                // QRY_PobierzDaneAdresuObiektu.
                using (DataTable dt = BazaSQL.Zapytanie(QRY_PobierzDaneAdresuObiektu, parms, 10))
                {
                    // Exactly one row is required, as in the id overload. A missing address for
                    // that object and type returns false with the count message.
                    if (dt.Rows.Count == 1)
                    {
                        DataRow row = dt.Rows[0];
                        adres = AdresNX.EncjaZRow(row, BazaERP);
                        err = "";
                        return true;
                    }

                    adres = null;
                    err = "PobierzAdres(" + adr_IdObiektu.NaString() + ", " + adr_TypAdresu.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception e)
            {
                err = "PobierzAdres(" + adr_IdObiektu.NaString() + ", " + adr_TypAdresu.NaString() + "): " + e.Message;
                adres = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every address of every type and object in one array, in the order the DataTable
        /// holds them.
        /// </summary>
        public bool PobierzAdresy(out IAdresERP[] adresy, out string err)
        {
            try
            {
                // The (SqlParameter[])null cast selects the array overload of Zapytanie, since the
                // query has no placeholders.
                using (DataTable dt = BazaSQL.Zapytanie(QRY_PobierzWszystkieDaneAdresy, (SqlParameter[])null, 10))
                {
                    // A null table returns false. A table with zero rows still succeeds and yields
                    // an empty array.
                    if (dt != null)
                    {
                        var lst = new List<IAdresERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lst.Add(AdresNX.EncjaZRow(row, BazaERP));
                        }
                        adresy = lst.ToArray();
                        err = "";
                        return true;
                    }

                    adresy = null;
                    err = "PobierzAdresy(): dt == null";
                    return false;
                }
            }
            catch (Exception e) 
            {
                err = "PobierzAdresy(): " + e.Message;
                adresy = null;
                return false;
            }
        }

        /// <summary>
        /// Fetches addresses of one type for many objects in a single query. Objects without a
        /// matching row are simply absent from the result.
        /// </summary>
        public bool PobierzAdresy(out IAdresERP[] adresy, out string err, int[] idsObiektu, TypAdresuERP typ)
        {
            try
            {
                // An empty id array succeeds without touching the database and returns a
                // zero-length array. This also keeps "IN ()" out of the SQL text. A null array
                // throws here, and the catch below returns false.
                if (idsObiektu.Count() == 0)
                {
                    err = "";
                    adresy = new AdresNX[0];
                    return true;
                }
                else
                {
                    // Each int becomes its decimal text, for example {4, 9, 12} gives "4,9,12" and
                    // the filter IN (4,9,12).
                    var ids = string.Join(",", idsObiektu.Select(x => x.ToString()).ToArray());
                    // The enum is cast to int because adr_TypAdresu holds the integer constants 1,
                    // 2, 3, 7 and 8 set in the union branches.
                    var parm = new SqlParameter("@adr_TypAdresu", (int) typ);
                    // This call passes a single SqlParameter rather than an array, and 5 instead
                    // of 10 as the last argument.
                    using (DataTable dt = BazaSQL.Zapytanie(QRY_PobierzWszystkieDaneAdresyObiekty(ids), parm, 5))
                    {
                        // Here too, only a null table counts as failure. A non-null table with no
                        // rows returns an empty array.
                        if (dt != null)
                        {
                            var lst = new List<IAdresERP>();
                            foreach (DataRow row in dt.Rows)
                            {
                                lst.Add(AdresNX.EncjaZRow(row, BazaERP));
                            }
                            adresy = lst.ToArray();
                            err = "";
                            return true;
                        }

                        adresy = null;
                        err = "PobierzAdresy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzAdresy(): " + e.Message;
                adresy = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every address of one type across all objects, for example TypAdresuERP cast to 7
        /// returns one row per warehouse.
        /// </summary>
        public bool PobierzAdresy_WgTyp(out IAdresERP[] adresy, out string err, TypAdresuERP typ)
        {
            try
            {
                // The type is sent as an int parameter, matching the integer constant column it is
                // compared with.
                var parms = new SqlParameter[]{
                    new SqlParameter("@adr_TypAdresu", (int) typ),
                };
                // Runs the type-filtered union with the array overload, the same way the
                // single-address lookups do.
                using (DataTable dt = BazaSQL.Zapytanie(QRY_PobierzWszystkieDaneAdresyWedgTypu, parms, 10))
                {
                    if (dt != null)
                    {
                        // Unlike the List used in the other methods, ConcurrentBag does not
                        // promise to keep insertion order, so the array returned below need not
                        // follow the row order of dt.
                        var lst = new ConcurrentBag<IAdresERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            lst.Add(AdresNX.EncjaZRow(row, BazaERP));
                        }
                        // ToArray copies the bag's current contents, which at this point are all
                        // mapped rows, since the loop runs on this thread only.
                        adresy = lst.ToArray();
                        err = "";
                        return true;
                    }

                    // The failure text reuses the PobierzAdresy prefix, so it does not show that
                    // this method or this type was the source.
                    adresy = null;
                    err = "PobierzAdresy(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                // An exception from the query or from EncjaZRow ends up here, and any entities
                // mapped so far are discarded.
                err = "PobierzAdresy(): " + e.Message;
                adresy = null;
                return false;
            }
        }
    }
}
