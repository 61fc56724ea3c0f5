/*
 * Reads address history records from SQL Server and turns each result row into an
 * IAdresHistoriaERP through AdresHistoriaNX.EncjaZRow. Every query is the same three-branch UNION
 * over Adresy_AdresPodmiotu, Magazyny and Adresy_AdresOddzialu. Each branch is joined to
 * AdresHistorie, AdresySzczegoly, Gminy and Powiaty and projected onto one shared set of adrh_
 * column aliases. The four lookups differ only in the outer WHERE applied to that union. They
 * share one contract: true with err set to an empty string, or false with a null result and an err
 * message that starts with the method name. Any exception is turned into that false result instead
 * of being rethrown.
 */
using tordeTo;
using tordeTo.Encje;
using dordaVio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo.Managery;

namespace dordaVio.Managery
{
    /// <summary>
    /// ComVisible(false) hides this class from COM clients, even if the assembly exposes other
    /// types to COM.
    /// </summary>
    [ComVisible(false)]
    public class AdresyHistoriaNXMgr : MgrBazowy<AdresHistoriaNX, IAdresHistoriaERP>, IAdresyHistoriaMgr
    {
        /// <summary>
        /// Passes the ERP object to MgrBazowy. BazaSQL, which runs the queries, and BazaERP, which
        /// goes into every EncjaZRow call, are not declared in this class, so they come from that
        /// base type.
        /// </summary>
        public AdresyHistoriaNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Looks up a single history record by its own key, adrh_Id, not by the address key, and
        /// succeeds only when exactly one row matches. Zero rows is a failure. So is more than one
        /// row, for example two Firmy rows with different names for one Podmiot: the LEFT JOIN
        /// multiplies the row and UNION cannot merge rows whose NazwaPelna differs. Either case
        /// returns false with an err ending in "dt.Rows.Count != 1", after the method name and
        /// adr_id formatted with NaString.
        /// </summary>
        public bool PobierzAdresHistoria(out IAdresHistoriaERP adresH, out string err, int adr_id)
        {
            // The query and the row conversion both sit inside the try, so a database error or a
            // failing EncjaZRow ends in the false result built in the catch.
            try
            {
                // Column mapping per branch. Adresy_AdresPodmiotu rows take name, phone and NIP
                // from Podmioty, and take the full name from Firmy when a Firmy row exists,
                // falling back to NazwaSkrocona through ISNULL. Magazyny rows use Nazwa for both
                // names and Symbol for the symbol. Adresy_AdresOddzialu rows use the
                // JednostkiOrganizacyjne Symbol for name, full name and symbol. Faks and Skrytka
                // are always empty strings. Powiat is reached only through Gminy, so it is null
                // when the details row has no matching Gmina. The id goes in as the @id
                // SqlParameter.
                using (DataTable t = this.BazaSQL.Zapytanie(
                @"
                    SELECT * FROM
                    (
                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --pd.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adrh_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adrh_NazwaPelna,
	                    pd.Telefon AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    pd.NIP as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    pd.NazwaSkrocona AS adrh_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.Podmiot_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --mg.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    mg.Nazwa AS adrh_Nazwa,
	                    mg.Nazwa AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    mg.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].[Magazyny] mg
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = mg.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --jo.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    jo.Symbol AS adrh_Nazwa,
	                    jo.Symbol AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    jo.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].Adresy_AdresOddzialu ao
                    LEFT JOIN [ModelDanychContainer].[JednostkiOrganizacyjne] jo ON jo.Id = ao.Oddzial_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ao.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    ) T WHERE T.adrh_Id = @id",
                new SqlParameter[] { new SqlParameter("@id", adr_id) }, 10))
                {
                    // There is no null check on t here. A null table would throw on t.Rows, and
                    // the catch would report it with the exception message instead of the
                    // row-count text.
                    if (t.Rows.Count == 1)
                    {
                        // The entity is built while the DataTable is still alive; the using block
                        // disposes the table only after this return value is set.
                        adresH = AdresHistoriaNX.EncjaZRow(t.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        // C# requires both out parameters to be assigned on every path, so the
                        // failure branch sets them before returning.
                        adresH = null;
                        err = "PobierzAdresHistoria(" + adr_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text follows the method name and id, so the caller can see which
                // lookup failed and for which key.
                err = "PobierzAdresHistoria(" + adr_id.NaString() + "): " + e.Message;
                adresH = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every history row from all three branches, with no filter and no parameters. The
        /// joins start from Adresy_AdresPodmiotu, Magazyny and Adresy_AdresOddzialu and reach
        /// AdresHistorie only through LEFT OUTER JOIN. An address with no history therefore still
        /// yields a row, with null AdresHistorie and AdresySzczegoly columns, and that row is
        /// passed to EncjaZRow too. No ORDER BY is applied, so row order is whatever the server
        /// returns.
        /// </summary>
        public bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, out string err)
        {
            try
            {
                // The cast gives the null argument the type SqlParameter[], which fixes which
                // Zapytanie parameter type it binds to. This query has no placeholders to fill.
                using (DataTable t = this.BazaSQL.Zapytanie(
                @"
                    SELECT * FROM
                    (
                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --pd.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adrh_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adrh_NazwaPelna,
	                    pd.Telefon AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    pd.NIP as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    pd.NazwaSkrocona AS adrh_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.Podmiot_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --mg.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    mg.Nazwa AS adrh_Nazwa,
	                    mg.Nazwa AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    mg.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].[Magazyny] mg
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = mg.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --jo.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    jo.Symbol AS adrh_Nazwa,
	                    jo.Symbol AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    jo.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].Adresy_AdresOddzialu ao
                    LEFT JOIN [ModelDanychContainer].[JednostkiOrganizacyjne] jo ON jo.Id = ao.Oddzial_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ao.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    ) T /*ORDER BY T.Nazwa ASC*/", (SqlParameter[])null, 10))
                {
                    // Unlike the single lookup, a null table is checked explicitly and reported as
                    // "dt == null". An empty table is not an error and yields an empty array.
                    if (t != null)
                    {
                        // Rows are converted one by one in table order. If EncjaZRow throws on any
                        // row, the catch discards the partial list and the whole call fails with a
                        // null array.
                        List<IAdresHistoriaERP> adresy = new List<IAdresHistoriaERP>();
                        foreach (DataRow r in t.Rows)
                            adresy.Add(AdresHistoriaNX.EncjaZRow(r, BazaERP));

                        // The list is copied into an array because the out parameter is typed
                        // IAdresHistoriaERP[].
                        adresyH = adresy.ToArray(); err = "";
                        return true;
                    }
                    else
                    {
                        // The message carries no parameter values, since this overload takes none.
                        adresyH = null; err = "PobierzAdresyHistoria(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the query and from any row conversion both end here, with a null
                // array and never a partial one.
                err = "PobierzAdresyHistoria(): " + e.Message;
                adresyH = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every history record whose adrh_IdAdresu equals IdAdresu, that is, all
        /// AdresHistorie rows that share one Adres_Id. Zero matches give true with an empty array.
        /// Addresses without history cannot match, because their adrh_IdAdresu is null.
        /// </summary>
        public bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, out string err, int IdAdresu)
        {
            try
            {
                // The union is wrapped in derived table T so that a single WHERE on the alias
                // adrh_IdAdresu filters all three branches at once. A single SqlParameter is
                // passed here instead of an array. Its name @adrh_IdAdresu must match the
                // placeholder in the WHERE clause; if only one is renamed, the query fails and the
                // method returns false through the catch.
                using (DataTable t = this.BazaSQL.Zapytanie(
                @"
                    SELECT * FROM
                    (
                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --pd.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adrh_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adrh_NazwaPelna,
	                    pd.Telefon AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    pd.NIP as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    pd.NazwaSkrocona AS adrh_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.Podmiot_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --mg.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    mg.Nazwa AS adrh_Nazwa,
	                    mg.Nazwa AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    mg.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].[Magazyny] mg
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = mg.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --jo.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    jo.Symbol AS adrh_Nazwa,
	                    jo.Symbol AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    jo.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].Adresy_AdresOddzialu ao
                    LEFT JOIN [ModelDanychContainer].[JednostkiOrganizacyjne] jo ON jo.Id = ao.Oddzial_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ao.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    ) T WHERE T.adrh_IdAdresu = @adrh_IdAdresu
                    /*ORDER BY T.Nazwa ASC*/",
                new SqlParameter("@adrh_IdAdresu", IdAdresu), 5))
                {
                    // A null table fails and an empty one succeeds. An IdAdresu that matches
                    // nothing and an address without history rows both come back as an empty
                    // array.
                    if (t != null)
                    {
                        List<IAdresHistoriaERP> adresy = new List<IAdresHistoriaERP>();
                        foreach (DataRow r in t.Rows)
                            adresy.Add(AdresHistoriaNX.EncjaZRow(r, BazaERP));

                        // The array holds one entity per row the union returned. UNION, unlike
                        // UNION ALL, has already merged rows that are identical in every column.
                        adresyH = adresy.ToArray(); err = "";
                        return true;
                    }
                    else
                    {
                        // The err text is the same as in the unfiltered overload and does not
                        // include IdAdresu.
                        adresyH = null; err = "PobierzAdresyHistoria(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the query and from EncjaZRow both land here and leave adresyH
                // null.
                err = "PobierzAdresyHistoria(): " + e.Message;
                adresyH = null;
                return false;
            }
        }

        /// <summary>
        /// Fetches history records for a list of adrh_Id keys in one query; in this overload ids
        /// comes before err. The result is not aligned with ids: repeated ids give one set of rows,
        /// ids with no row are simply absent, and the order is the server's. A null ids makes
        /// ids.Count() throw ArgumentNullException, which the catch turns into false.
        /// </summary>
        public bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, int[] ids, out string err)
        {
            try
            {
                // An empty list returns early because the built clause would otherwise be IN (),
                // which SQL Server rejects as a syntax error.
                if (ids.Count() == 0)
                {
                    // The early result is an empty array, not null, together with an empty err and
                    // true. AdresHistoriaNX[0] is assignable to IAdresHistoriaERP[] through array
                    // covariance, since AdresHistoriaNX is an IAdresHistoriaERP.
                    adresyH = new AdresHistoriaNX[0]; err = "";
                    return true;
                }

                // The ids are written into the SQL text as an IN list rather than sent as
                // parameters. Distinct drops repeats, each int is turned into text with ToString,
                // and the pieces are joined with commas. Example: ids {3, 7, 3} become "WHERE
                // T.adrh_Id IN (3,7)". The filter is on adrh_Id, the history key, as in the single
                // lookup, not on adrh_IdAdresu.
                using (DataTable t = this.BazaSQL.Zapytanie(
                @"
                    SELECT * FROM
                    (
                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --pd.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    pd.NazwaSkrocona AS adrh_Nazwa,
	                    ISNULL(fi.Nazwa, pd.NazwaSkrocona) AS adrh_NazwaPelna,
	                    pd.Telefon AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    pd.NIP as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    pd.NazwaSkrocona AS adrh_Symbol
                    FROM [ModelDanychContainer].[Adresy_AdresPodmiotu] ap
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ap.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] pd ON pd.Id = ap.Podmiot_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Firmy] fi ON fi.Firma_Podmiot_Id = pd.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --mg.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    mg.Nazwa AS adrh_Nazwa,
	                    mg.Nazwa AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    mg.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].[Magazyny] mg
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = mg.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id

                    UNION

                    SELECT
	                    adrh.Panstwo_Id AS adrh_IdPanstwo,
	                    adrs.Wojewodztwo_Id AS adrh_IdWojewodztwo,
	                    adrs.Gmina_Id AS adrh_IdGminy,
	                    adrh.Id AS adrh_Id,
	                    adrh.Adres_Id AS adrh_IdAdresu,
	                    --jo.Id AS adr_IdObiektu,
	                    --1 AS adr_TypAdresu,
	                    jo.Symbol AS adrh_Nazwa,
	                    jo.Symbol AS adrh_NazwaPelna,
	                    '' AS adrh_Telefon,
	                    '' AS adrh_Faks,
	                    adrs.Ulica AS adrh_Ulica,
	                    adrs.NrDomu AS adrh_NrDomu,
	                    adrs.NrLokalu AS adrh_NrLokalu,
	                    adrh.LiniaCalosc AS adrh_Adres,
	                    adrs.KodPocztowy as adrh_Kod,
                        adrs.Miejscowosc as adrh_Miejscowosc,
	                    '' as adrh_NIP,
	                    adrs.Poczta as adrh_Poczta,
	                    pw.Nazwa adrh_Powiat,
	                    '' AS adrh_Skrytka,
	                    jo.Symbol AS adrh_Symbol
                    FROM [ModelDanychContainer].Adresy_AdresOddzialu ao
                    LEFT JOIN [ModelDanychContainer].[JednostkiOrganizacyjne] jo ON jo.Id = ao.Oddzial_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresHistorie] adrh ON adrh.Adres_Id = ao.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[AdresySzczegoly] adrs ON adrs.Id = adrh.Adres_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Gminy] as gm ON adrs.Gmina_Id = gm.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Powiaty] as pw ON gm.Powiat_Id = pw.Id
                    ) T WHERE T.adrh_Id IN (" + string.Join(",", ids.Distinct().Select(i => i.ToString()).ToArray()) + @")
                    /*ORDER BY T.Nazwa ASC*/", (SqlParameter[])null, 10))
                {
                    // Null and empty handling matches the other list lookups: a null table fails
                    // and an empty table succeeds.
                    if (t != null)
                    {
                        List<IAdresHistoriaERP> adresy = new List<IAdresHistoriaERP>();
                        // Entities are added in the order the server returns rows, not in the
                        // order of ids.
                        foreach (DataRow r in t.Rows)
                            adresy.Add(AdresHistoriaNX.EncjaZRow(r, BazaERP));

                        adresyH = adresy.ToArray(); err = "";
                        return true;
                    }
                    else
                    {
                        // The err text does not list the requested ids.
                        adresyH = null; err = "PobierzAdresyHistoria(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including the one from a null ids, ends in false with a null
                // array and the exception message.
                err = "PobierzAdresyHistoria(): " + e.Message;
                adresyH = null;
                return false;
            }
        }
    }
}
