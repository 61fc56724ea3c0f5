/*
 * Reads and updates rows of the __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja
 * table, each of which links a logistics order and its document line to a customer order line. The
 * read methods extend IBazaERP. Each one runs a SELECT through BazaSQL.Zapytanie and maps every
 * returned DataRow, column by column, into a ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja.
 * Each reports success as a bool and hands back its result through an out parameter. The write
 * methods extend the entity itself: they change some of its fields in memory first, then send one
 * UPDATE matched on lp_Id through the static Program.BazaMagazyn connection in a serializable
 * transaction. Because the writers pick the row only by the entity's Id, an entity from any of the
 * reads can be passed back to them.
 */
using tordeTo;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// Extension methods that read logistics order rows from the Subiekt database and write their
    /// ready quantity, status, blocked and cancelled flags.
    /// </summary>
    public static class CyvavoBazaGTExt
    {
        #region ZL

        /// <summary>
        /// Reads all rows of one logistics order, matched on lp_ZlecenieLogistyczneId.
        /// </summary>
        public static bool PobierzPozycjeZL(this IBazaERP bazaSubiekta, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] encje, int ZLid)
        {
            // Every read and write here swallows all exceptions and returns false with a null
            // result, so callers only see success or failure, never the reason.
            try
            {
                // The query is parameterised on @ZLid and has no ORDER BY, so the array keeps
                // whatever row order SQL Server returns. The using disposes the DataTable once its
                // rows have been copied into entities.
                using (var tb = bazaSubiekta.BazaSQL.Zapytanie((@"
                    SELECT lp_Id
	                    ,lp_ZamowienieOdKlientaId
	                    ,lp_ZamowienieOdKlientaPozycjaId
	                    ,lp_ZlecenieId
	                    ,lp_ZlecenieLogistyczneId
	                    ,lp_ZleceniePozycjaId
	                    ,lp_TowarId
	                    ,lp_Ilosc
	                    ,lp_Jm
	                    ,lp_IloscMag
	                    ,lp_JmMag
	                    ,lp_IloscGotowa
                        ,lp_Status
                        ,lp_Zablokowane
                        ,lp_Nietypowa
                        ,lp_Anulowana
                    FROM __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja
                    WHERE lp_ZlecenieLogistyczneId = @ZLid"), new[] { new SqlParameter("@ZLid", ZLid) }))
                {
                    // A null table is treated as a failure, while an empty table counts as success
                    // and gives an empty array.
                    if (tb != null)
                    {
                        var lista = new List<ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja>();
                        // Every row of the table becomes one entity; nothing is filtered or
                        // deduplicated beyond the WHERE clause.
                        foreach (DataRow r in tb.Rows)
                        {
                            // Columns are read by name, so a column renamed in the SELECT but not
                            // here makes the DataRow indexer throw inside the loop, and the catch
                            // turns that into false with a null array.
                            lista.Add(new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja()
                            {
                                Id = r["lp_Id"].NaInt(),
                                ZamowienieOdKlientaId = r["lp_ZamowienieOdKlientaId"].NaInt(),
                                ZamowienieOdKlientaPozycjaId = r["lp_ZamowienieOdKlientaPozycjaId"].NaInt(),
                                ZlecenieId = r["lp_ZlecenieId"].NaInt(),
                                ZlecenieLogistyczneId = r["lp_ZlecenieLogistyczneId"].NaInt(),
                                ZleceniePozycjaId = r["lp_ZleceniePozycjaId"].NaInt(),
                                TowarId = r["lp_TowarId"].NaInt(),
                                Ilosc = r["lp_Ilosc"].NaDecimal(),
                                Jm = r["lp_Jm"].NaString(),
                                IloscMag = r["lp_IloscMag"].NaDecimal(),
                                JmMag = r["lp_JmMag"].NaString(),
                                IloscGotowa = r["lp_IloscGotowa"].NaDecimal(),
                                Status = r["lp_Status"].NaString(),
                                Zablokowane = r["lp_Zablokowane"].NaBoolean(),
                                Nietypowa = r["lp_Nietypowa"].NaBoolean(),
                                Anulowana = r["lp_Anulowana"].NaBoolean()
                            });
                        }
                        // For an order id with no rows this is a zero-length array, not null, so a
                        // caller can tell "no rows" (true, empty) from a failed query (false,
                        // null).
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        // Reached when Zapytanie gives back no table, with no exception involved.
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                // Out parameters must be assigned on every exit, so the catch sets null too; any
                // error from the query or from the mapping ends here.
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Reads one row by its own key lp_Id.
        /// </summary>
        public static bool PobierzPozycjeZL(this IBazaERP bazaSubiekta, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja encja, int ZLpozid)
        {
            try
            {
                // Same column list as the order-level read, filtered on the row's own key instead
                // of the order id.
                using (var tb = bazaSubiekta.BazaSQL.Zapytanie((@"
                    SELECT lp_Id
	                    ,lp_ZamowienieOdKlientaId
	                    ,lp_ZamowienieOdKlientaPozycjaId
	                    ,lp_ZlecenieId
	                    ,lp_ZlecenieLogistyczneId
	                    ,lp_ZleceniePozycjaId
	                    ,lp_TowarId
	                    ,lp_Ilosc
	                    ,lp_Jm
	                    ,lp_IloscMag
	                    ,lp_JmMag
	                    ,lp_IloscGotowa
                        ,lp_Status
                        ,lp_Zablokowane
                        ,lp_Nietypowa
                        ,lp_Anulowana
                    FROM __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja
                    WHERE lp_Id = @lp_Id"), new[] { new SqlParameter("@lp_Id", ZLpozid) }))
                {
                    // Exactly one row must match; none or more than one gives false with a null
                    // entity, so false does not tell a missing row apart from a failed query.
                    if (tb != null && tb.Rows.Count == 1)
                    {
                        // Unlike the array reads, lp_IloscGotowa is mapped here with NaDecimalN
                        // rather than NaDecimal; a change to one of these mappings does not carry
                        // over to the other.
                        var e = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja()
                        {
                            Id = tb.Rows[0]["lp_Id"].NaInt(),
                            ZamowienieOdKlientaId = tb.Rows[0]["lp_ZamowienieOdKlientaId"].NaInt(),
                            ZamowienieOdKlientaPozycjaId = tb.Rows[0]["lp_ZamowienieOdKlientaPozycjaId"].NaInt(),
                            ZlecenieId = tb.Rows[0]["lp_ZlecenieId"].NaInt(),
                            ZlecenieLogistyczneId = tb.Rows[0]["lp_ZlecenieLogistyczneId"].NaInt(),
                            ZleceniePozycjaId = tb.Rows[0]["lp_ZleceniePozycjaId"].NaInt(),
                            TowarId = tb.Rows[0]["lp_TowarId"].NaInt(),
                            Ilosc = tb.Rows[0]["lp_Ilosc"].NaDecimal(),
                            Jm = tb.Rows[0]["lp_Jm"].NaString(),
                            IloscMag = tb.Rows[0]["lp_IloscMag"].NaDecimal(),
                            JmMag = tb.Rows[0]["lp_JmMag"].NaString(),
                            IloscGotowa = tb.Rows[0]["lp_IloscGotowa"].NaDecimalN(),
                            Status = tb.Rows[0]["lp_Status"].NaString(),
                            Zablokowane = tb.Rows[0]["lp_Zablokowane"].NaBoolean(),
                            Nietypowa = tb.Rows[0]["lp_Nietypowa"].NaBoolean(),
                            Anulowana = tb.Rows[0]["lp_Anulowana"].NaBoolean()
                        };
                        // The entity is handed out only after every column has mapped, so a
                        // mapping error reaches the catch and leaves encja null rather than half
                        // filled.
                        encja = e;
                        return true;
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Reads several rows by lp_Id and adds the transport number and departure date.
        /// </summary>
        public static bool PobierzPozycjeZL(this IBazaERP bazaSubiekta, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] encje, int[] ZLpozid)
        {
            // A null id array makes Count() throw ArgumentNullException, which the catch below
            // turns into false with a null result.
            try
            {
                // An empty IN list is invalid SQL, so an empty input returns an empty array and
                // true without running a query.
                if (ZLpozid.Count() == 0)
                {
                    // Returning true keeps empty input consistent with a query that simply matches
                    // nothing.
                    encje = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] { };
                    return true;
                }
                // The IN list is built as text from the ints rather than from parameters. Distinct
                // drops repeats, so ids {7, 3, 7} become "IN (7, 3)". Ids with no row do not
                // appear, so the result can be shorter than the input and, with no ORDER BY, in a
                // different order.
                using (var tb = bazaSubiekta.BazaSQL.Zapytanie((@"
                    SELECT lp_Id
	                    ,lp_ZamowienieOdKlientaId
	                    ,lp_ZamowienieOdKlientaPozycjaId
	                    ,lp_ZlecenieId
	                    ,lp_ZlecenieLogistyczneId
	                    ,lp_ZleceniePozycjaId
	                    ,lp_TowarId
	                    ,lp_Ilosc
	                    ,lp_Jm
	                    ,lp_IloscMag
	                    ,lp_JmMag
	                    ,lp_IloscGotowa
                        ,lp_Status
                        ,lp_Zablokowane
                        ,lp_Nietypowa
                        ,lp_Anulowana
                        
                        ,lt_NumerPelny
                        ,lt_DataWyjazdu
                    FROM __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja p
                    LEFT OUTER JOIN __LogistykGT_ZlecenieLogistyczne l ON l.zl_Id = p.lp_ZlecenieId
                    LEFT OUTER JOIN __LogistykGT_ZlecenieTransportowe t ON t.lt_Id = l.zl_TransportId
                    WHERE lp_Id IN (" + String.Join(", ", ZLpozid.Distinct().Select(z => z.ToString())) + ")"), null))
                {
                    if (tb != null)
                    {
                        var lista = new List<ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja>();
                        foreach (DataRow r in tb.Rows)
                        {
                            // Both joins are LEFT OUTER: lp_ZlecenieId (not
                            // lp_ZlecenieLogistyczneId) to zl_Id, then zl_TransportId to lt_Id. A
                            // row with no matching order or transport is still returned, and
                            // lt_NumerPelny and lt_DataWyjazdu are then read from NULL columns.
                            lista.Add(new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja()
                            {
                                Id = r["lp_Id"].NaInt(),
                                ZamowienieOdKlientaId = r["lp_ZamowienieOdKlientaId"].NaInt(),
                                ZamowienieOdKlientaPozycjaId = r["lp_ZamowienieOdKlientaPozycjaId"].NaInt(),
                                ZlecenieId = r["lp_ZlecenieId"].NaInt(),
                                ZlecenieLogistyczneId = r["lp_ZlecenieLogistyczneId"].NaInt(),
                                ZleceniePozycjaId = r["lp_ZleceniePozycjaId"].NaInt(),
                                TowarId = r["lp_TowarId"].NaInt(),
                                Ilosc = r["lp_Ilosc"].NaDecimal(),
                                Jm = r["lp_Jm"].NaString(),
                                IloscMag = r["lp_IloscMag"].NaDecimal(),
                                JmMag = r["lp_JmMag"].NaString(),
                                IloscGotowa = r["lp_IloscGotowa"].NaDecimal(),
                                Status = r["lp_Status"].NaString(),
                                Zablokowane = r["lp_Zablokowane"].NaBoolean(),
                                Nietypowa = r["lp_Nietypowa"].NaBoolean(),
                                Anulowana = r["lp_Anulowana"].NaBoolean(),

                                ZTNumerPelny = r["lt_NumerPelny"].NaString(),
                                ZTTermin = r["lt_DataWyjazdu"].NaDate()
                            });
                        }
                        // True with an empty array when none of the requested ids exist, the same
                        // outcome as the empty-input guard.
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        // Reached when Zapytanie gives back no table.
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Reads the single row tied to one document line, matched on lp_ZleceniePozycjaId.
        /// </summary>
        public static bool PobierzPozycjeZLwgIdPozycjiDokZL(this IBazaERP bazaSubiekta, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja encja, int pozid)
        {
            try
            {
                // Parameterised on the document line id lp_ZleceniePozycjaId, a different key from
                // the lp_Id used by the single-row PobierzPozycjeZL.
                using (var tb = bazaSubiekta.BazaSQL.Zapytanie((@"
                    SELECT lp_Id
	                    ,lp_ZamowienieOdKlientaId
	                    ,lp_ZamowienieOdKlientaPozycjaId
	                    ,lp_ZlecenieId
	                    ,lp_ZlecenieLogistyczneId
	                    ,lp_ZleceniePozycjaId
	                    ,lp_TowarId
	                    ,lp_Ilosc
	                    ,lp_Jm
	                    ,lp_IloscMag
	                    ,lp_JmMag
	                    ,lp_IloscGotowa
                        ,lp_Status
                        ,lp_Zablokowane
                        ,lp_Nietypowa
                        ,lp_Anulowana
                    FROM __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja
                    WHERE lp_ZleceniePozycjaId = @lp_ZleceniePozycjaId"), new[] { new SqlParameter("@lp_ZleceniePozycjaId", pozid) }))
                {
                    // This requires exactly one row for the document line id, so a line linked
                    // from more than one row is reported as not found, while the array overload
                    // returns all such rows.
                    if (tb != null && tb.Rows.Count == 1)
                    {
                        // The ready quantity uses the same NaDecimalN mapping as the single-row
                        // read by lp_Id.
                        var e = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja()
                        {
                            Id = tb.Rows[0]["lp_Id"].NaInt(),
                            ZamowienieOdKlientaId = tb.Rows[0]["lp_ZamowienieOdKlientaId"].NaInt(),
                            ZamowienieOdKlientaPozycjaId = tb.Rows[0]["lp_ZamowienieOdKlientaPozycjaId"].NaInt(),
                            ZlecenieId = tb.Rows[0]["lp_ZlecenieId"].NaInt(),
                            ZlecenieLogistyczneId = tb.Rows[0]["lp_ZlecenieLogistyczneId"].NaInt(),
                            ZleceniePozycjaId = tb.Rows[0]["lp_ZleceniePozycjaId"].NaInt(),
                            TowarId = tb.Rows[0]["lp_TowarId"].NaInt(),
                            Ilosc = tb.Rows[0]["lp_Ilosc"].NaDecimal(),
                            Jm = tb.Rows[0]["lp_Jm"].NaString(),
                            IloscMag = tb.Rows[0]["lp_IloscMag"].NaDecimal(),
                            JmMag = tb.Rows[0]["lp_JmMag"].NaString(),
                            IloscGotowa = tb.Rows[0]["lp_IloscGotowa"].NaDecimalN(),
                            Status = tb.Rows[0]["lp_Status"].NaString(),
                            Zablokowane = tb.Rows[0]["lp_Zablokowane"].NaBoolean(),
                            Nietypowa = tb.Rows[0]["lp_Nietypowa"].NaBoolean(),
                            Anulowana = tb.Rows[0]["lp_Anulowana"].NaBoolean()
                        };
                        // Filled only after a successful mapping of the one matching row.
                        encja = e;
                        return true;
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Reads every row tied to any of the given document lines.
        /// </summary>
        public static bool PobierzPozycjeZLwgIdPozycjiDokZL(this IBazaERP bazaSubiekta, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] encje, int[] pozid)
        {
            // A null pozid throws from Count(), and the catch returns false with a null array.
            try
            {
                // The same empty-list guard as in the other array lookup, for ids of document
                // lines.
                if (pozid.Count() == 0)
                {
                    encje = new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] { };
                    return true;
                }
                // Ids are deduplicated first, so {12, 12, 40} gives "IN (12, 40)". One document
                // line can still match several rows, so the result can hold more entries than
                // distinct ids as well as fewer. There is no join here, so ZTNumerPelny and
                // ZTTermin keep their defaults on these entities.
                using (var tb = bazaSubiekta.BazaSQL.Zapytanie((@"
                    SELECT lp_Id
	                    ,lp_ZamowienieOdKlientaId
	                    ,lp_ZamowienieOdKlientaPozycjaId
	                    ,lp_ZlecenieId
	                    ,lp_ZlecenieLogistyczneId
	                    ,lp_ZleceniePozycjaId
	                    ,lp_TowarId
	                    ,lp_Ilosc
	                    ,lp_Jm
	                    ,lp_IloscMag
	                    ,lp_JmMag
	                    ,lp_IloscGotowa
                        ,lp_Status
                        ,lp_Zablokowane
                        ,lp_Nietypowa
                        ,lp_Anulowana
                    FROM __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja
                    WHERE lp_ZleceniePozycjaId IN (" + String.Join(", ", pozid.Distinct().Select(z => z.ToString())) + ")"), null))
                {
                    if (tb != null)
                    {
                        var lista = new List<ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja>();
                        foreach (DataRow r in tb.Rows)
                        {
                            // Same mapping as the order-level array read, with the ready quantity
                            // going through NaDecimal.
                            lista.Add(new ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja()
                            {
                                Id = r["lp_Id"].NaInt(),
                                ZamowienieOdKlientaId = r["lp_ZamowienieOdKlientaId"].NaInt(),
                                ZamowienieOdKlientaPozycjaId = r["lp_ZamowienieOdKlientaPozycjaId"].NaInt(),
                                ZlecenieId = r["lp_ZlecenieId"].NaInt(),
                                ZlecenieLogistyczneId = r["lp_ZlecenieLogistyczneId"].NaInt(),
                                ZleceniePozycjaId = r["lp_ZleceniePozycjaId"].NaInt(),
                                TowarId = r["lp_TowarId"].NaInt(),
                                Ilosc = r["lp_Ilosc"].NaDecimal(),
                                Jm = r["lp_Jm"].NaString(),
                                IloscMag = r["lp_IloscMag"].NaDecimal(),
                                JmMag = r["lp_JmMag"].NaString(),
                                IloscGotowa = r["lp_IloscGotowa"].NaDecimal(),
                                Status = r["lp_Status"].NaString(),
                                Zablokowane = r["lp_Zablokowane"].NaBoolean(),
                                Nietypowa = r["lp_Nietypowa"].NaBoolean(),
                                Anulowana = r["lp_Anulowana"].NaBoolean()
                            });
                        }
                        // Empty but not null when no row matches any of the ids.
                        encje = lista.ToArray();
                        return true;
                    }
                    else
                    {
                        // Reached when Zapytanie gives back no table.
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Stores only the ready quantity, status and blocked flag; quantities, units and the
        /// cancellation flag are left as they are in the database.
        /// </summary>
        public static bool PozycjaZLZapiszTylkoGotoweStatusZablokowano(this ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja encja)
        {
            // Only the three columns in the SET list change; lp_Anulowana and the quantity columns
            // stay as stored.
            try
            {
                // Blocking is forced on the entity before the update, so the stored flag is always
                // true here, and the object stays marked blocked even when the update fails.
                encja.Zablokowane = true;
                // A null IloscGotowa is sent as DBNull, so the column becomes NULL. Status passes
                // through NaString, and Zablokowane is always true after the line above. The
                // response object is passed to Transakcja, but only the call's bool result decides
                // what this method returns.
                var odp = new adBaza.Odpowiedz();
                // The write goes through Program.BazaMagazyn rather than a database passed in, so
                // it always targets that connection whatever database the entity was read from.
                if (Program.BazaMagazyn.BazaSQL.Transakcja(
                    new[] { new adBaza.Zapytanie(@"UPDATE __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja 
                            SET lp_IloscGotowa = @lp_IloscGotowa,
                                lp_Status = @lp_Status,
                                lp_Zablokowane = @lp_Zablokowane
                            WHERE lp_Id = @Id",
                        new SqlParameter[]{
                            new SqlParameter("@Id", encja.Id),
                            new SqlParameter("@lp_IloscGotowa", encja.IloscGotowa == null ? DBNull.Value : (object)encja.IloscGotowa),
                            new SqlParameter("@lp_Status", encja.Status.NaString()),
                            new SqlParameter("@lp_Zablokowane", encja.Zablokowane)

                        })}, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // Success means Transakcja reported success; the number of rows the UPDATE
                    // matched is not looked at in this method.
                    return true;
                }
                // Transakcja returned false without throwing.
                return false;
            }
            catch
            {
                // Any exception, including one from a null encja or from the connection, becomes
                // false; the entity has already been marked blocked.
                return false;
            }
        }

        /// <summary>
        /// Unblocks the row and clears its ready quantity and status, both on the entity and in the
        /// database.
        /// </summary>
        public static bool OdblokujIWyzerujPozycjeZL(this ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja encja)
        {
            try
            {
                // The entity is changed in memory before the write, so after a failed or thrown
                // transaction the caller's object is already unblocked and reset even though the
                // row in the database is not.
                encja.IloscGotowa = null;
                // The empty string is turned into DBNull by the parameter below, so lp_Status ends
                // up NULL in the database.
                encja.Status = "";
                encja.Zablokowane = false;
                var odp = new adBaza.Odpowiedz();
                // Worked through: IloscGotowa was just set to null, so @lp_IloscGotowa is sent as
                // 0, not NULL, while Status "" is sent as DBNull. The row ends as lp_IloscGotowa =
                // 0, lp_Status = NULL, lp_Zablokowane = 0, whereas the entity holds null, "" and
                // false. This null handling is the reverse of the blocking writers, which send a
                // null ready quantity as DBNull and pass the status through unchanged.
                if (Program.BazaMagazyn.BazaSQL.Transakcja(
                    new[] { new adBaza.Zapytanie(@"UPDATE __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja 
                            SET lp_IloscGotowa = @lp_IloscGotowa,
                                lp_Status = @lp_Status,
                                lp_Zablokowane = @lp_Zablokowane
                            WHERE lp_Id = @Id",
                        new SqlParameter[]{
                            new SqlParameter("@Id", encja.Id),
                            new SqlParameter("@lp_IloscGotowa", encja.IloscGotowa == null ? 0 : encja.IloscGotowa.NaDecimal()),
                            new SqlParameter("@lp_Status", encja.Status.NaString() == "" ? DBNull.Value : (object)encja.Status.NaString()),
                            new SqlParameter("@lp_Zablokowane", encja.Zablokowane)

                        })}, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // Reports only that the transaction call succeeded.
                    return true;
                }
                return false;
            }
            catch
            {
                // Swallows every exception; the in-memory reset above has already happened.
                return false;
            }
        }

        /// <summary>
        /// Same as the plain blocking write, but it also stores the cancellation flag.
        /// </summary>
        public static bool PozycjaZLZapiszTylkoGotoweStatusZablokowanoAnulowano(this ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja encja)
        {
            try
            {
                // As in the plain blocking method, the entity is marked blocked before the
                // transaction, so a failed write still leaves it blocked in memory.
                encja.Zablokowane = true;
                // The parameters match the plain blocking write plus @lp_Anulowana, which is taken
                // from the entity as the caller left it; this method never changes Anulowana
                // itself.
                var odp = new adBaza.Odpowiedz();
                // Uses the same serializable transaction on Program.BazaMagazyn as the other
                // writers, with one UPDATE matched on lp_Id.
                if (Program.BazaMagazyn.BazaSQL.Transakcja(
                    new[] { new adBaza.Zapytanie(@"UPDATE __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja 
                            SET lp_IloscGotowa = @lp_IloscGotowa,
                                lp_Status = @lp_Status,
                                lp_Zablokowane = @lp_Zablokowane,
                                lp_Anulowana = @lp_Anulowana
                            WHERE lp_Id = @Id",
                        new SqlParameter[]{
                            new SqlParameter("@Id", encja.Id),
                            new SqlParameter("@lp_IloscGotowa", encja.IloscGotowa == null ? DBNull.Value : (object)encja.IloscGotowa),
                            new SqlParameter("@lp_Status", encja.Status.NaString()),
                            new SqlParameter("@lp_Zablokowane", encja.Zablokowane),
                            new SqlParameter("@lp_Anulowana", encja.Anulowana)

                        })}, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // True when Transakcja reports success, whether or not the Id matched a row.
                    return true;
                }
                return false;
            }
            catch
            {
                // Any exception gives false, with the entity still marked blocked in memory.
                return false;
            }
        }

        #endregion
    }
}
