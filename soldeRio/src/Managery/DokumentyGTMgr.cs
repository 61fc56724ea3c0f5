/*
 * Reads rows of the dok__Dokument table through the BazaSQL query helper and turns each row into a
 * document entity with DokumentGT.EncjaZRow. It also writes a few link and remark columns back,
 * each as a single UPDATE inside a serializable transaction. The read methods share one shape: run
 * a SELECT over the same column list, check the returned DataTable, map the rows, and report
 * success as a bool, with the result and an error text in out parameters. Methods that take id or
 * warehouse arrays cut them with Pagination(10000), query each part through a private Part method
 * and stop at the first failing part. The WrazZpozycjami variants join dok_Pozycja and fold the
 * flat joined rows back into documents holding position arrays.
 */
using tordeTo;
using tordeTo.Encje;
using soldeRio.Encje;
using tordeTo.Managery;
using adBaza;
using System.Data;
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using adWspolne;
using System.Runtime.InteropServices;
using InsERT;

namespace soldeRio.Managery
{
    /// <summary>
    /// Marked ComVisible(true), so the class and its public methods are exposed to COM clients. It
    /// derives from MgrBazowy over DokumentGT and IDokumentERP and implements IDokumentyMgr. The
    /// read methods catch exceptions inside their query code and report failure through a bool
    /// return and an out error string instead of letting the exception reach the caller. Every
    /// public reader hands back IDokumentERP values built by DokumentGT.EncjaZRow from rows that
    /// carry the same fixed list of dok__Dokument columns.
    /// </summary>
    [ComVisible(true)]
    public class DokumentyGTMgr : MgrBazowy<DokumentGT, IDokumentERP>, IDokumentyMgr
    {
        /// <summary>
        /// Passes the ERP context on to MgrBazowy. The BazaSQL and BazaERP members that every
        /// method here uses come from that base class and are not assigned anywhere in this class.
        /// </summary>
        public DokumentyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Returns the document of the given type with the highest dok_Id, which this code treats
        /// as the newest one. Success means exactly one row came back. A type with no documents
        /// yields false, a null dokument and an error text, rather than an exception.
        /// </summary>
        public bool PobierzNajnowszyDokument(out IDokumentERP dokument, out String err, TypDokumentuGT typ)
        {
            try
            {
                // TOP 1 together with ORDER BY dok_Id DESC picks the single row with the largest
                // id. The enum value typ is passed to SqlParameter as it is, whereas
                // PobierzDokumentyTypuOdDoDatyWyst casts its type to int first. The trailing 10 is
                // handed through to Zapytanie, as in almost every query in this class. The column
                // list is repeated verbatim in each method, so a column added for EncjaZRow must
                // be added to every copy.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT TOP 1 dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Typ = @dok_Typ
                    ORDER BY dok_Id DESC", new[] { new SqlParameter("@dok_Typ", typ) }, 10)
                    )
                {
                    // Because of TOP 1 at most one row can come back, so the only way to reach the
                    // else branch is an empty result. The test is still written as == 1, the same
                    // test the lookups by id and by number use, where more than one row is also
                    // possible.
                    if (dt.Rows.Count == 1)
                    {
                        // The entity is built from the row together with BazaERP, the context
                        // inherited from the base manager. The row carries exactly the columns
                        // named in the SELECT above, so keep that list in step with the fields
                        // EncjaZRow reads.
                        dokument = DokumentGT.EncjaZRow(dt.Rows[0], BazaERP);
                        // An empty string, not null, signals that no error occurred, so callers
                        // can concatenate or log err without a null check.
                        err = "";
                        return true;
                    }
                    else
                    {
                        dokument = null;
                        // An out parameter must be assigned on every path, so the failure branch
                        // sets dokument to null explicitly. Callers have to test the bool before
                        // using it. The text carries the PobierzDokument() prefix shared with the
                        // single-document lookups.
                        err = "PobierzDokument(): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while building the parameters, running the query or mapping
                // the row ends up here. Only ex.Message is kept, so the caller gets no stack trace
                // or inner exception, just false, a null document and this text.
                err = "PobierzDokument(): " + ex.Message;
                dokument = null;
                return false;
            }
        }

        /// <summary>
        /// Same newest-by-id rule as the overload above, but both filters have to match: the
        /// document must be in warehouse mag_id and be of type typ. Passing a warehouse that holds
        /// no document of that type gives false with the warehouse id in the message.
        /// </summary>
        public bool PobierzNajnowszyDokument(out IDokumentERP dokument, out String err, int mag_id, TypDokumentuGT typ)
        {
            try
            {
                // Two named parameters are bound, @mag_id and @dok_Typ. The WHERE clause joins
                // them with AND, and ORDER BY dok_Id DESC still decides which single row TOP 1
                // keeps.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT TOP 1 dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_MagId = @mag_id AND dok_Typ = @dok_Typ
                    ORDER BY dok_Id DESC", new[] {
                    new SqlParameter("@mag_id", mag_id),
                    new SqlParameter("@dok_Typ", typ)
                    }, 10)
                    )
                {
                    // Zero rows means no document of this type in this warehouse. TOP 1 rules out
                    // more than one row, so no other outcome reaches the else branch.
                    if (dt.Rows.Count == 1)
                    {
                        dokument = DokumentGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        dokument = null;
                        // The warehouse id is embedded through the NaString extension, so the
                        // caller can tell from the text which warehouse had no match.
                        err = "PobierzDokument(" + mag_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions produce the same prefix with the warehouse id as the empty-result
                // case, followed by the exception message, so both kinds of failure share one
                // prefix.
                err = "PobierzDokument(" + mag_id.NaString() + "): " + ex.Message;
                dokument = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up one document by its primary id. Exactly one row is the success case; an id that
        /// does not exist gives false with the requested id in the message, not an exception.
        /// </summary>
        public bool PobierzDokument(out IDokumentERP dokument, out String err, int dok_id)
        {
            try
            {
                // Unlike the newest-document queries, there is no TOP 1 and no ORDER BY here,
                // because the filter is a test for equality on dok_Id.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Id = @id", new[] {
                    new SqlParameter("@id", dok_id)
                    }, 10)
                    )
                {
                    // An equality match on dok_Id is expected to yield zero rows or one row. The
                    // == 1 test treats zero as failure and would also reject more than one row.
                    if (dt.Rows.Count == 1)
                    {
                        dokument = DokumentGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        // dokument is null whenever the method returns false, so a false result
                        // never comes with a half-built entity.
                        dokument = null;
                        err = "PobierzDokument(" + dok_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The requested id is repeated in the exception message so that log lines from
                // different lookups can be told apart.
                err = "PobierzDokument(" + dok_id.NaString() + "): " + ex.Message;
                dokument = null;
                return false;
            }
        }


        /// <summary>
        /// Looks up one document by its full number dok_NrPelny. Success requires exactly one
        /// matching row, so the method both finds the document and confirms that the number is not
        /// shared.
        /// </summary>
        public bool PobierzDokument(out IDokumentERP dokument, out String err, String nrPelny)
        {
            try
            {
                // The number is sent as a parameter and compared with =, so the match is exact as
                // far as the column's collation decides. Leading or trailing text differences
                // count as a different number.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_NrPelny = @dok_NrPelny", new[] {
                    new SqlParameter("@dok_NrPelny", nrPelny)
                    }, 10)
                    )
                {
                    // Nothing in this query limits the match to one row. If two documents share a
                    // full number, both come back and this branch fails instead of choosing one.
                    // PobierzDokumentyWgNrPelny returns every match when a caller needs to handle
                    // that case.
                    if (dt.Rows.Count == 1)
                    {
                        dokument = DokumentGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        dokument = null;
                        // The searched number is included through NaString, so a failed lookup
                        // shows which number it was looking for.
                        err = "PobierzDokument(" + nrPelny.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure text for an exception has the same prefix and number as the
                // not-found case, with ex.Message appended.
                err = "PobierzDokument(" + nrPelny.NaString() + "): " + ex.Message;
                dokument = null;
                return false;
            }
        }

        /// <summary>
        /// Newest-by-id for a warehouse with no type filter, so the returned document can be of any
        /// type. The int-only parameter list is what tells it apart from the overload that takes
        /// only a TypDokumentuGT.
        /// </summary>
        public bool PobierzNajnowszyDokument(out IDokumentERP dokument, out String err, int mag_id)
        {
            try
            {
                // Only @mag_id is bound. TOP 1 with ORDER BY dok_Id DESC again keeps the document
                // with the largest id in that warehouse.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT TOP 1 dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_MagId = @mag_id
                    ORDER BY dok_Id DESC", new[] {
                    new SqlParameter("@mag_id", mag_id)
                    }, 10)
                    )
                {
                    // An empty warehouse is the only case that reaches the else branch, because
                    // TOP 1 caps the result at one row.
                    if (dt.Rows.Count == 1)
                    {
                        dokument = DokumentGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        dokument = null;
                        // The message reuses the PobierzDokument prefix followed by the warehouse
                        // id, the same text the typed overload produces, so the two overloads
                        // cannot be told apart from the error text alone.
                        err = "PobierzDokument(" + mag_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokument(" + mag_id.NaString() + "): " + ex.Message;
                dokument = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every row of dok__Dokument with no filter. No ORDER BY takes effect, so the
        /// order of the array is whatever the server returns, and its size grows with the whole
        /// table.
        /// </summary>
        public bool PobierzDokumenty(out IDokumentERP[] dokumenty, out String err)
        {
            try
            {
                // The null is cast to SqlParameter[] so the compiler selects the Zapytanie
                // overload that takes a parameter array. A bare null could match more than one
                // overload, and PobierzPodDokumentyDokumentu shows that an overload taking a
                // single SqlParameter also exists.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    /*ORDER BY dok_NrPelny ASC*/", (SqlParameter[])null, 10)
                    )
                {
                    // The else branch runs only if Zapytanie hands back null instead of throwing.
                    // An empty table is not a failure here: it gives true and an empty array,
                    // unlike the single-document lookups, where zero rows is an error.
                    if (dt != null)
                    {
                        // The list collects the entities in row order and is turned into the out
                        // array once all rows are read.
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // One entity per row. This query has no join, so each row is a
                            // distinct document and no merging is needed, in contrast with the
                            // WrazZpozycjami methods further down.
                            lista.Add( DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        // ToArray gives the caller a fresh array, separate from the list used
                        // while reading rows.
                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the listing share the generic PobierzDokumenty() prefix with the
                // not-null check, so the two failures are told apart only by the text after the
                // prefix.
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the documents whose dok_DoDokId equals nad_dok_id, which is the reverse
        /// direction of the link that PowiazDokument writes. PowiazDokument(a, b, ...) sets
        /// dok_DoDokId of document a to b, so calling this method with b returns a, along with any
        /// other document linked to b.
        /// </summary>
        public bool PobierzPodDokumentyDokumentu(out IDokumentERP[] dokumenty, out String err, int nad_dok_id)
        {
            try
            {
                // A single SqlParameter is passed here instead of an array, which selects a
                // different Zapytanie overload. The last argument is 5, where the other queries in
                // this class pass 10.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_DoDokId = @dok_DoDokId
                    /*ORDER BY dok_NrPelny ASC*/", new SqlParameter("@dok_DoDokId", nad_dok_id), 5)
                    )
                {
                    // A document with nothing linked to it is not a failure: the result is true
                    // with an empty array. Only a null table reaches the else branch.
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The rows are mapped one to one, as in the plain listing. No
                            // dictionary is needed because the query has no join.
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        // The error prefix is PobierzDokumenty() rather than this method's own
                        // name, so its messages look the same as those of the plain listing.
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Fetches documents for a list of ids. A null or empty list returns success with an empty
        /// array without touching the database, so callers can pass the output of a filter that
        /// matched nothing. Ids that match no row are simply absent from the result, and the result
        /// order follows the database rather than the order of ids.
        /// </summary>
        public bool PobierzDokumenty(out IDokumentERP[] dokumenty, int[] ids, out String err)
        {
            // The null test must come first: Count() is the LINQ extension, and on a null array it
            // throws ArgumentNullException.
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                // An empty array, not null, is returned on success, so callers can iterate the
                // result without a null check.
                dokumenty = new IDokumentERP[0] {};
                return true;
            }
            else
            {
                // err is an out parameter and is only reassigned through the Part calls, so it is
                // set to an empty string before the loop. If the loop adds nothing, that empty
                // string is what the caller receives.
                err = "";
                List<IDokumentERP> wszyskie = new List<IDokumentERP>();
                // Pagination is called with 10000, and each int[] it yields becomes one separate
                // query. Parts are fetched one after another, and their results are appended in
                // the order the parts come.
                foreach (int[] part in ids.Pagination(10000))
                {
                    IDokumentERP[] tmp;
                    // The first part that fails ends the whole call. dokumenty becomes null, err
                    // keeps the message the Part method wrote, and documents already gathered from
                    // earlier parts are dropped, so a caller never gets a partial list reported as
                    // success.
                    if (!PobierzDokumentyPart(out tmp, part, out err))
                    {
                        dokumenty = null;
                        return false;
                    }
                    else
                    {
                        // AddRange appends this part's documents after those of earlier parts. An
                        // id that appears in two different parts would be fetched twice, because
                        // Distinct in the Part method works only within one part.
                        wszyskie.AddRange(tmp);
                    }
                }

                dokumenty = wszyskie.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Runs one query for one part of the ids. The ids are written into the SQL text as an IN
        /// list instead of being bound as parameters, so the statement text changes with every
        /// different set of ids.
        /// </summary>
        private bool PobierzDokumentyPart(out IDokumentERP[] dokumenty, int[] ids, out String err)
        {
            try
            {
                // This guards the IN clause. With zero ids the join would produce IN (), which SQL
                // Server rejects, so an empty part returns an empty DokumentGT array, assignable
                // to IDokumentERP[] through array covariance, together with true.
                if (ids.Count() == 0)
                {
                    dokumenty = new DokumentGT[0] { };
                    err = "";
                    return true;
                }

                // Duplicates are removed by Distinct first, and each id is formatted with
                // int.ToString and joined with a comma and no space: ids {7, 4, 7} become IN
                // (7,4). A null parameter array is passed because the query has no placeholders.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Id IN (" + String.Join(",", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")
                    /*ORDER BY dok_NrPelny ASC*/", (SqlParameter[])null, 10))
                {
                    // An empty result is success: ids that exist nowhere in the table simply
                    // produce no entities.
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // An id listed twice in the part still yields one entity, because
                            // Distinct removed the repeat before the query and each dok_Id is a
                            // single row.
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The generic prefix is kept here too, and the wrapper passes this text on to its
                // caller unchanged.
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Uses the same id-list driver as PobierzDokumenty(ids), but each part goes through
        /// PobierzDokumentyPartZpolami. The returned documents therefore carry their pw_Dane
        /// extended fields, or are flagged as having none.
        /// </summary>
        public bool PobierzDokumentyZpolami(out IDokumentERP[] dokumenty, int[] ids, out String err)
        {
            // A null or empty id list is success with an empty array, decided before any query
            // runs, exactly as in the plain id-list reader.
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                dokumenty = new IDokumentERP[0] { };
                return true;
            }
            else
            {
                err = "";
                List<IDokumentERP> wszyskie = new List<IDokumentERP>();
                foreach (int[] part in ids.Pagination(10000))
                {
                    IDokumentERP[] tmp;
                    // A failing part aborts the whole call in the same way, dropping the documents
                    // already collected and leaving the part's error in err.
                    if (!PobierzDokumentyPartZpolami(out tmp, part, out err))
                    {
                        dokumenty = null;
                        return false;
                    }
                    else
                    {
                        wszyskie.AddRange(tmp);
                    }
                }

                dokumenty = wszyskie.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Runs one part of the id list with the extended-field join. The empty-part guard below
        /// exists for the same reason as in PobierzDokumentyPart: an empty IN list is not valid
        /// SQL.
        /// </summary>
        private bool PobierzDokumentyPartZpolami(out IDokumentERP[] dokumenty, int[] ids, out String err)
        {
            try
            {
                if (ids.Count() == 0)
                {
                    dokumenty = new DokumentGT[0] { };
                    err = "";
                    return true;
                }

                // The LEFT OUTER JOIN keeps documents that have no pw_Dane row. The pwd_TypObiektu
                // list sits in the ON clause rather than in WHERE, so a document without a match
                // still comes back, with NULL p columns, instead of being filtered out. The
                // numeric object-type codes are used exactly as written. p.* puts every pw_Dane
                // column into the same row for PolaWlasneRozszerzoneGT.EncjaZRow.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                          ,p.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN pw_Dane p ON p.pwd_IdObiektu = dok_Id AND pwd_TypObiektu IN (-43,-42,-8,-7,-4,-3,-2)
                    WHERE dok_Id IN (" + String.Join(",", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")

                    /*ORDER BY dok_NrPelny ASC*/", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The document entity is built first from the dok_ columns of the row.
                            // The extended fields are then read from the same row, which also
                            // holds the p.* columns.
                            IDokumentERP dok = DokumentGT.EncjaZRow(dr, BazaERP);
                            // A pwd_Id above zero marks a row that found a pw_Dane match. For
                            // unmatched rows the p columns are NULL, and the test expects NaInt to
                            // return a value not above zero for them.
                            if (dr["pwd_Id"].NaInt() > 0)
                            {
                                // The extended-field entity is read from the same DataRow, so it
                                // sees the pwd_ columns brought in by p.*.
                                dok.PolaRozszerzone = PolaWlasneRozszerzoneGT.EncjaZRow(dr, BazaERP);
                            }
                            else
                            {
                                // Documents without extended fields are flagged through
                                // BrakPolaWlasnego rather than being left with an empty
                                // PolaRozszerzone, so callers can test that flag.
                                dok.BrakPolaWlasnego = true;
                            }
                            // Rows are not merged by dok_Id here. If one document matches pw_Dane
                            // rows of two of the listed object types, the join yields two rows,
                            // and the list gets two separate entities for that document.
                            lista.Add(dok);
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }


        /// <summary>
        /// Returns all documents whose dok_NrPelnyOryg equals the given text, which may be several.
        /// Zero matches is success with an empty array, and the equality follows the column's
        /// collation.
        /// </summary>
        public bool PobierzDokumentyWgNrPelnyOryginalu(out IDokumentERP[] dokumenty, out String err, String nrPelnyOryginalu)
        {
            try
            {
                // The single named parameter @dok_NrPelnyOryg carries the searched number. No TOP
                // or ORDER BY is applied, so every matching row is returned in the server's order.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_NrPelnyOryg = @dok_NrPelnyOryg
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_NrPelnyOryg", nrPelnyOryginalu) }, 10)
                    )
                {
                    // Only a null table from Zapytanie is treated as failure; an empty result is a
                    // normal outcome for a number that was never used.
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }


        /// <summary>
        /// The list counterpart of PobierzDokument(nrPelny). It uses the same WHERE dok_NrPelny
        /// test, but returns every match, and zero matches is success with an empty array instead
        /// of a failure.
        /// </summary>
        public bool PobierzDokumentyWgNrPelny(out IDokumentERP[] dokumenty, out String err, String nrPelny)
        {
            try
            {
                // The query text matches the single-document lookup by full number; only the
                // handling of the rows that come back differs.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_NrPelny = @dok_NrPelny
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_NrPelny", nrPelny) }, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Restricts the full-number match to one warehouse. Both conditions must hold, so a number
        /// used in two warehouses returns only the document that belongs to magId.
        /// </summary>
        public bool PobierzDokumentyWgMagazynNrPelny(out IDokumentERP[] dokumenty, out String err, int magId, String nrPelny)
        {
            try
            {
                // The two parameters are bound by name, so their order in the array does not need
                // to follow their order in the WHERE clause.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_NrPelny = @dok_NrPelny AND dok_MagId = @dok_MagId
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_NrPelny", nrPelny),
                                                           new SqlParameter("@dok_MagId", magId) }, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        public bool PobierzDokumentyWgMagazynNrPelnyOryginalu(out IDokumentERP[] dokumenty, out String err, int magId, String nrPelny)
        {
            try
            {
                // The match needs the original full number and the warehouse to agree; documents
                // with the same original number in other warehouses are left out.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_NrPelnyOryg = @dok_NrPelnyOryg AND dok_MagId = @dok_MagId
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_NrPelnyOryg", nrPelny),
                                                           new SqlParameter("@dok_MagId", magId) }, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the documents of one type for one payer, matched on dok_PlatnikId. Here the type
        /// arrives as a plain int, unlike the TypDokumentuGT parameters elsewhere, so callers pass
        /// the raw numeric value.
        /// </summary>
        public bool PobierzDokumentyTypuKontrahenta(out IDokumentERP[] dokumenty, out String err, int typ, int platnikId)
        {
            try
            {
                // No date or warehouse limit applies, so the result covers the payer's whole
                // history for that type.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Typ = @dok_Typ AND dok_PlatnikId = @dok_PlatnikId
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_Typ", typ),
                                                           new SqlParameter("@dok_PlatnikId", platnikId) }, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Same type-and-payer filter as above, with an upper limit on the issue date.
        /// </summary>
        public bool PobierzDokumentyTypuKontrahentaDoDatyWyst(out IDokumentERP[] dokumenty, out String err, int typ,
            int platnikId, DateTime dataWystMax)
        {
            try
            {
                // dok_DataWyst <= @dok_DataWyst is inclusive and uses dataWystMax exactly as
                // given, time of day included. If the column holds times, passing midnight of a
                // day keeps documents stamped at that exact midnight but none later that day.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Typ = @dok_Typ AND dok_PlatnikId = @dok_PlatnikId AND dok_DataWyst <= @dok_DataWyst
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_Typ", typ),
                                                           new SqlParameter("@dok_PlatnikId", platnikId) ,
                                                           new SqlParameter("@dok_DataWyst", dataWystMax) }, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on type plus a closed date range, with both bounds inclusive (&gt;= min, &lt;=
        /// max). If dataWystMin is later than dataWystMax the two conditions can never both hold,
        /// and the call succeeds with an empty array.
        /// </summary>
        public bool PobierzDokumentyTypuOdDoDatyWyst(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, DateTime dataWystMin, DateTime dataWystMax)        
        {
            try
            {
                // The enum is cast to int before it is bound, and the minimum and maximum go into
                // separately named parameters, @dok_DataWystMin and @dok_DataWyst.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Typ = @dok_Typ AND dok_DataWyst >= @dok_DataWystMin AND dok_DataWyst <= @dok_DataWyst
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_Typ", (int)typ),
                                                           new SqlParameter("@dok_DataWystMin", dataWystMin) ,
                                                           new SqlParameter("@dok_DataWyst", dataWystMax) }, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }


        /// <summary>
        /// The same inclusive range without a type filter, so it returns documents of every type
        /// issued between the two instants.
        /// </summary>
        public bool PobierzDokumentyOdDoDatyWyst(out IDokumentERP[] dokumenty, out string err, DateTime dataWystMin, DateTime dataWystMax)
        {
            try
            {
                // Both DateTime values are bound as passed, without being cut to the date, so the
                // time of day on each bound decides which documents at the edges are included.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_DataWyst >= @dok_DataWystMin AND dok_DataWyst <= @dok_DataWyst
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_DataWystMin", dataWystMin) ,
                                                           new SqlParameter("@dok_DataWyst", dataWystMax) }, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every document of one numeric type with no other filter. Like
        /// PobierzDokumenty(), the size of the result grows with the number of documents of that
        /// type.
        /// </summary>
        public bool PobierzDokumentyTypu(out IDokumentERP[] dokumenty, out string err, int typ)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Typ = @dok_Typ
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_Typ", typ)}, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Combines type and warehouse with a lower bound on the issue date that is open-ended
        /// upward: every document from dataWystMin onward is returned.
        /// </summary>
        public bool PobierzDokumentyTypuOdDataWystMagazynu(out IDokumentERP[] dokumenty, out string err, int typ, DateTime dataWystMin, int magazyn_Id)
        {
            try
            {
                // dataWystMin is bound as passed, time included, unlike the WrazZpozycjami methods
                // below, which take .Date first. A bound at 12:00 therefore excludes documents
                // stamped earlier that same day.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Typ = @dok_Typ AND dok_MagId = @dok_MagId AND dok_DataWyst >= @dok_DataWyst
                    /*ORDER BY dok_NrPelny ASC*/", new[] { new SqlParameter("@dok_Typ", typ),
                        new SqlParameter("@dok_MagId", magazyn_Id), 
                        new SqlParameter("@dok_DataWyst", dataWystMin)}, 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Writes a link from one document to another. The row whose dok_Id equals dokumentId gets
        /// dok_DoDokId and dok_DoDokNrPelny set to the other document's id and full number. The
        /// number is stored as passed and is not read from the other document's row, so keeping the
        /// two consistent is up to the caller. No error text comes back; every failure is just
        /// false.
        /// </summary>
        public bool PowiazDokument(int dokumentId, int drugiDokumentId, string drugiDokumentNrPelny)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // One UPDATE statement keyed on dok_id. The two values set are bound by name, and
                // nothing else in the row changes.
                Zapytanie zap = new Zapytanie(@"
                      UPDATE dok__Dokument
                      SET   dok_DoDokNrPelny = @nrPelny,
		                    dok_DoDokId = @doDokId
                      WHERE dok_id = @dokId
                    ", new[] 
                    {
                        new SqlParameter("@dokId", dokumentId),
                        new SqlParameter("@doDokId", drugiDokumentId),
                        new SqlParameter("@nrPelny", drugiDokumentNrPelny)
                    }, false, false);

                // The single statement runs through BazaSQL.Transakcja at Serializable isolation,
                // with the label Produkcja GT. The method returns exactly the bool that Transakcja
                // returns.
                if (this.BazaSQL.Transakcja(new [] {zap}, System.Data.IsolationLevel.Serializable, "Produkcja GT", odp))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // This bare catch swallows every exception, including one thrown while the
                // parameters are being built, and returns false with no message.
                return false;
            }
        }

        /// <summary>
        /// Sets the same link as the three-argument overload, and also stores drugiDataWyst in
        /// dok_DoDokDataWyst, so the linked document's issue date is kept alongside its id and
        /// number.
        /// </summary>
        public bool PowiazDokument(int dokumentId, int drugiDokumentId, string drugiDokumentNrPelny, DateTime drugiDataWyst)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Three columns are updated in one statement, so they change together or not at
                // all within the transaction.
                Zapytanie zap = new Zapytanie(@"
                      UPDATE dok__Dokument
                      SET   dok_DoDokNrPelny = @nrPelny,
		                    dok_DoDokId = @doDokId,
                            dok_DoDokDataWyst = @dok_DoDokDataWyst
                      WHERE dok_id = @dokId
                    ", new[] 
                    {
                        new SqlParameter("@dokId", dokumentId),
                        new SqlParameter("@doDokId", drugiDokumentId),
                        new SqlParameter("@nrPelny", drugiDokumentNrPelny),
                        new SqlParameter("@dok_DoDokDataWyst", drugiDataWyst)
                    }, false, false);

                // The transaction setup and the meaning of the result are the same as in the other
                // overload.
                if (this.BazaSQL.Transakcja(new[] { zap }, System.Data.IsolationLevel.Serializable, "Produkcja GT", odp))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole dok_Uwagi of one document with uwaga. Nothing is appended, so any
        /// earlier remark is overwritten.
        /// </summary>
        public bool UstawUwageDokumentu(int dokumentId, String uwaga)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Only dok_Uwagi changes. The row is chosen by dok_id, and the statement runs in
                // the same Serializable transaction as the link writers.
                Zapytanie zap = new Zapytanie(@"
                      UPDATE dok__Dokument
                      SET   dok_Uwagi = @uwaga
                      WHERE dok_id = @dokId
                    ", new[] 
                    {
                        new SqlParameter("@dokId", dokumentId),
                        new SqlParameter("@uwaga", uwaga)
                    }, false, false);

                if (this.BazaSQL.Transakcja(new[] { zap }, System.Data.IsolationLevel.Serializable, "Produkcja GT", odp))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                // As in PowiazDokument, any exception becomes a plain false, and the caller
                // receives no message.
                return false;
            }
        }

        /// <summary>
        /// Returns documents of one fixed type whose source warehouse is magZrodla, whose
        /// dok_OdbiorcaId equals magDocelowy, and whose status is the one given. The target
        /// warehouse id is compared with dok_OdbiorcaId, so for these documents that column is read
        /// as holding a warehouse id.
        /// </summary>
        public bool PobierzDokumentyMMZMagazynowZeStatusem(out IDokumentERP[] dokumenty, out string err, int magZrodla, int magDocelowy, StatusDokumentuGT status)
        {
            try
            {
                // The type is fixed in the code as 9 rather than taken as a method parameter. The
                // (object) cast makes the compiler pick SqlParameter(string, object), so 9 is the
                // parameter value and not a SqlDbType. The status enum is cast to int before it is
                // bound.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                    FROM dok__Dokument
                    WHERE dok_Typ = @dok_Typ AND dok_MagId = @dok_MagId AND dok_OdbiorcaId = @dok_OdbiorcaId AND dok_Status = @dok_Status
                    /*ORDER BY dok_NrPelny ASC*/", 
                                                          new[] 
                    {
                        new SqlParameter("@dok_Typ", (object)9),
                        new SqlParameter("@dok_MagId", magZrodla),
                        new SqlParameter("@dok_OdbiorcaId", magDocelowy),
                        new SqlParameter("@dok_Status", (int)status)
                    } , 10)
                    )
                {
                    if (dt != null)
                    {
                        List<IDokumentERP> lista = new List<IDokumentERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            lista.Add(DokumentGT.EncjaZRow(dr, BazaERP));
                        }

                        dokumenty = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Returns documents of one type and status with their positions, optionally limited to a
        /// set of warehouses. A null magazyn_Id runs one query with no warehouse restriction.
        /// Otherwise the ids are cut with Pagination(10000), each part is queried on its own, and
        /// the call stops at the first failure. Unlike the two sibling wrappers below, a non-null
        /// empty array has no branch of its own here and goes straight to the loop.
        /// </summary>
        public bool PobierzDokumentyTypuMagazynuStatusemWrazZpozycjami(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, StatusDokumentuGT status, int[] magazyn_Id=null)
        {
            if (magazyn_Id == null)
            {
                // This call omits the last argument, so the Part method receives its default of
                // null and builds the always-true warehouse condition.
                return PobierzDokumentyTypuMagazynuStatusemWrazZpozycjamiPart(out dokumenty, out err, typ, status);
            }
            else
            {
                err = "";
                List<IDokumentERP> wszystkie = new List<IDokumentERP>();
                // Each part is one IN list of warehouse ids, and the documents from all parts are
                // concatenated. A document is never counted in two parts, because each document
                // has a single dok_MagId.
                foreach (int[] part in magazyn_Id.Pagination(10000))
                {
                    IDokumentERP[] tmp;
                    // On the first failing part, the documents gathered so far are discarded, and
                    // err holds the failing part's message.
                    if (!PobierzDokumentyTypuMagazynuStatusemWrazZpozycjamiPart(out tmp, out err, typ, status, part))
                    {
                        dokumenty = null;
                        return false;
                    }
                    else
                    {
                        wszystkie.AddRange(tmp);
                    }
                }
                
                dokumenty = wszystkie.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Builds the optional warehouse condition as SQL text, runs a UNION of two joins, and
        /// folds the flat rows into documents that carry their position arrays.
        /// </summary>
        private bool PobierzDokumentyTypuMagazynuStatusemWrazZpozycjamiPart(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, StatusDokumentuGT status, int[] magazyn_Id = null)
        {
            try
            {
                // With no warehouse list, the placeholder (1=1) is always true, so the same WHERE
                // text works with or without the filter. Otherwise the ids are joined with a comma
                // and a space: {2, 5} becomes (dok_MagId IN (2, 5)).
                String magDokHan_AND_dokMag = " (1=1) ";
                if (magazyn_Id != null && magazyn_Id.Count() > 0)
                {
                    magDokHan_AND_dokMag = " (dok_MagId IN (" + String.Join(@", ", magazyn_Id.Select(m => m.ToString()).ToArray()) + ")) ";
                }

                // A position can point at a document through ob_DokHanId or through ob_DokMagId,
                // so dok_Pozycja is joined once per link column and the two branches are combined
                // with UNION. UNION, unlike UNION ALL, drops rows equal in every column, so a
                // position linked both ways appears once. A document matched in only one branch
                // still gets a row with NULL position columns from the other branch.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId

                          ,p.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokHanId = dok_Id
                    WHERE dok_Typ = @dok_Typ AND " + magDokHan_AND_dokMag + @" AND dok_Status = @dok_Status

                    UNION

                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                          ,p.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokMagId = dok_Id
                    WHERE dok_Typ = @dok_Typ AND " + magDokHan_AND_dokMag + @" AND dok_Status = @dok_Status

                    /*ORDER BY dok_NrPelny ASC*/", 
                                                          new[] 
                    {
                        new SqlParameter("@dok_Typ", (int)typ),
                        new SqlParameter("@dok_Status", (int)status)
                    } , 10)
                    )
                {
                    if (dt != null)
                    {
                        // Rows are grouped by dok_Id in a dictionary. The first row for an id
                        // creates the entity, and later rows only add positions to it. This is
                        // needed because the join repeats the document columns once for every
                        // position.
                        Dictionary<int, IDokumentERP> dok = new Dictionary<int,IDokumentERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            IDokumentERP d;
                            // The lookup key is dok_Id read from the row, while Add below uses
                            // newDok.Id, so the two must hold the same value for later rows to
                            // find the entity.
                            if (dok.TryGetValue(dr["dok_Id"].NaInt(), out d) == false)
                            {
                                IDokumentERP newDok = DokumentGT.EncjaZRow(dr, BazaERP);
                                // An ob_Id of 0 is taken to mean the row came from an unmatched
                                // LEFT JOIN. For a NULL column, this check relies on NaInt
                                // returning 0.
                                if (dr["ob_Id"].NaInt() != 0)
                                {
                                    // The position entity is read from the same row, whose p.*
                                    // columns hold the dok_Pozycja fields.
                                    IPozycjaDokumentuERP pozycja = PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);
                                    // The position gets a back reference to this document on each
                                    // side whose link matches: Handlowy when ob_DokHanId matches,
                                    // Magazynowy when ob_DokMagId matches, and both when both
                                    // match. A side that does not match is left as EncjaZRow set
                                    // it.
                                    if (pozycja.Handlowy_Id == newDok.Id) pozycja.Handlowy = newDok;
                                    if (pozycja.Magazynowy_Id == newDok.Id) pozycja.Magazynowy = newDok;

                                    // The first position found for a new document becomes a
                                    // one-element array, which later rows for the same id extend.
                                    newDok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { pozycja };
                                }
                                else
                                {
                                    // An empty array, not null, is stored so that later rows for
                                    // the same document can copy it into a List; new List<T>(null)
                                    // would throw ArgumentNullException.
                                    newDok.PozycjeDokumentu =new IPozycjaDokumentuERP[] {};
                                }
                                // From here on, rows with this dok_Id take the else branch and
                                // only add positions.
                                dok.Add(newDok.Id, newDok);
                            }
                            else
                            {
                                 // A repeated document row without a position, such as the NULL
                                 // row from the branch whose link column matched nothing, is
                                 // skipped here.
                                 if (dr["ob_Id"].NaInt() != 0)
                                {
                                    IDokumentERP nDok = d;
                                    IPozycjaDokumentuERP pozycja = PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);
                                    if (pozycja.Handlowy_Id == nDok.Id) pozycja.Handlowy = nDok;
                                    if (pozycja.Magazynowy_Id == nDok.Id) pozycja.Magazynowy = nDok;

                                    // PozycjeDokumentu is an array, so appending means copying it
                                    // into a List, adding the position and writing a new array
                                    // back. Example: document 8 with positions 21 and 22 through
                                    // ob_DokHanId gives rows (8,21), (8,22) and (8,NULL).
                                    // Whichever row comes first creates the entity, and the result
                                    // holds both positions in the order their rows arrived.
                                    List<IPozycjaDokumentuERP> tmp = new List<IPozycjaDokumentuERP>(nDok.PozycjeDokumentu);
                                    tmp.Add(pozycja);
                                    nDok.PozycjeDokumentu = tmp.ToArray();
                                }

                            }
                        }

                        // Dictionary.Values is returned without sorting. The SQL has no ORDER BY
                        // and the dictionary defines no order, so callers should not rely on the
                        // order of the array.
                        dokumenty = dok.Values.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }


        /// <summary>
        /// Uses the same position-loading scheme as the status variant, filtered by type and one
        /// issue date. A null warehouse list means no warehouse restriction, while a non-null empty
        /// list returns an empty result at once without querying.
        /// </summary>
        public bool PobierzDokumentyTypuMagazynuWystawioneWrazZpozycjami(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, DateTime dataWyst, int[] magazyn_Id = null)
        {
            if (magazyn_Id == null)
            {
                return PobierzDokumentyTypuMagazynuWystawioneWrazZpozycjamiPart(out dokumenty, out err, typ, dataWyst);
            }
            else if (magazyn_Id.Count() == 0)
            {
                // An empty list is read as no warehouses and therefore no documents, which is
                // different from null. The Part method itself turns an empty list into the
                // always-true (1=1) condition, so that difference has to be decided here.
                err = "";
                dokumenty = new IDokumentERP[0] { };
                return true;
            }
            else
            {
                err = "";
                List<IDokumentERP> wszystkie = new List<IDokumentERP>();
                foreach (int[] part in magazyn_Id.Pagination(10000))
                {
                    IDokumentERP[] tmp;
                    // Each warehouse part runs the full UNION query for the same type and date,
                    // and the results are appended in part order.
                    if (!PobierzDokumentyTypuMagazynuWystawioneWrazZpozycjamiPart(out tmp, out err, typ, dataWyst, part))
                    {
                        dokumenty = null;
                        return false;
                    }
                    else
                    {
                        wszystkie.AddRange(tmp);
                    }
                }

                dokumenty = wszystkie.ToArray();
                return true;
            }
        }


        /// <summary>
        /// This method and the next Part method call BazaERP.BazaSQL.Zapytanie rather than the
        /// BazaSQL member used by the other queries in this class.
        /// </summary>
        private bool PobierzDokumentyTypuMagazynuWystawioneWrazZpozycjamiPart(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, DateTime dataWyst, int[] magazyn_Id = null)
        {
            try
            {
                // The warehouse condition is built the same way as in the status variant: (1=1)
                // when there is no list, otherwise an IN list of the ids formatted as ints and
                // joined with a comma and a space.
                String magDokHan_AND_dokMag = " (1=1) ";
                if (magazyn_Id != null && magazyn_Id.Count() > 0)
                {
                    magDokHan_AND_dokMag = " (dok_MagId IN (" + String.Join(@", ", magazyn_Id.Select(m => m.ToString()).ToArray()) + ")) ";
                }

                // dok_DataWyst is compared for equality with dataWyst.Date, so the time part of
                // the argument is cut to midnight. A value of 14:30 matches documents whose
                // dok_DataWyst is exactly midnight of that day, and stored values carrying a time
                // of day do not match.
                using (DataTable dt = BazaERP.BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                          ,p.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokHanId = dok_Id
                    WHERE dok_Typ = @dok_Typ AND " + magDokHan_AND_dokMag + @" AND dok_DataWyst = @dok_DataWyst

                    UNION

                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                          ,p.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokMagId = dok_Id
                    WHERE dok_Typ = @dok_Typ AND " + magDokHan_AND_dokMag + @" AND dok_DataWyst = @dok_DataWyst

                    /*ORDER BY dok_NrPelny ASC*/",
                                                          new[] 
                    {
                        new SqlParameter("@dok_Typ", (int)typ),
                        new SqlParameter("@dok_DataWyst", dataWyst.Date)
                    } , 10)
                    )
                {
                    if (dt != null)
                    {
                        // Rows are grouped by document exactly as in the status variant, so
                        // repeated document columns from the join collapse into one entity per
                        // dok_Id.
                        Dictionary<int, IDokumentERP> dok = new Dictionary<int, IDokumentERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            IDokumentERP d;
                            if (dok.TryGetValue(dr["dok_Id"].NaInt(), out d) == false)
                            {
                                IDokumentERP newDok = DokumentGT.EncjaZRow(dr, BazaERP);
                                // A zero ob_Id again marks the NULL side of the LEFT JOIN, so no
                                // position is created for that row.
                                if (dr["ob_Id"].NaInt() != 0)
                                {
                                    IPozycjaDokumentuERP pozycja = PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);
                                    if (pozycja.Handlowy_Id == newDok.Id) pozycja.Handlowy = newDok;
                                    if (pozycja.Magazynowy_Id == newDok.Id) pozycja.Magazynowy = newDok;

                                    newDok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { pozycja };
                                }
                                else
                                {
                                    // The empty array lets later rows for this document append to
                                    // it without meeting a null.
                                    newDok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { };
                                }
                                dok.Add(newDok.Id, newDok);
                            }
                            else
                            {
                                // Only rows that carry a position change an entity that already
                                // exists; a repeated NULL row leaves it as it is.
                                if (dr["ob_Id"].NaInt() != 0)
                                {
                                    IDokumentERP nDok = d;
                                    IPozycjaDokumentuERP pozycja = PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);
                                    if (pozycja.Handlowy_Id == nDok.Id) pozycja.Handlowy = nDok;
                                    if (pozycja.Magazynowy_Id == nDok.Id) pozycja.Magazynowy = nDok;

                                    // Each append copies the current array, so a document with n
                                    // positions costs about n²/2 element copies over the loop.
                                    List<IPozycjaDokumentuERP> tmp = new List<IPozycjaDokumentuERP>(nDok.PozycjeDokumentu);
                                    tmp.Add(pozycja);
                                    nDok.PozycjeDokumentu = tmp.ToArray();
                                }

                            }
                        }

                        // The documents come out in dictionary order, with no sorting applied.
                        dokumenty = dok.Values.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Combines the status filter with a lower bound on the issue date. Null, empty and
        /// non-empty warehouse lists are handled as in
        /// PobierzDokumentyTypuMagazynuWystawioneWrazZpozycjami: null means no restriction, and
        /// empty means no documents.
        /// </summary>
        public bool PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjami(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, StatusDokumentuGT status, DateTime dataWystMin, int[] magazyn_Id = null)
        {
            if (magazyn_Id == null)
            {
                return PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjamiPart(out dokumenty, out err, typ, status, dataWystMin);
            }
            else if (magazyn_Id.Count() == 0)
            {
                err = "";
                // An empty warehouse list returns at once with an empty array and no error, before
                // any query runs.
                dokumenty = new IDokumentERP[0] {};
                return true;
            }
            else
            {
                err = "";
                List<IDokumentERP> wszystkie = new List<IDokumentERP>();
                foreach (int[] part in magazyn_Id.Pagination(10000))
                {
                    IDokumentERP[] tmp;
                    // Parts are queried in turn with the same type, status and date. The first
                    // failing part ends the call with a null result and its error text.
                    if (!PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjamiPart(out tmp, out err, typ, status, dataWystMin, part))
                    {
                        dokumenty = null;
                        return false;
                    }
                    else
                    {
                        wszystkie.AddRange(tmp);
                    }
                }

                dokumenty = wszystkie.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Builds the same kind of optional warehouse condition and UNION query as the other
        /// WrazZpozycjami Part methods, adding the date lower bound to both branches.
        /// </summary>
        private bool PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjamiPart(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, StatusDokumentuGT status, DateTime dataWystMin, int[] magazyn_Id = null)
        {
            try
            {
                // No warehouse list leaves the always-true (1=1) in place; otherwise the ids
                // become an IN list such as (dok_MagId IN (4, 9)).
                String magDokHan_AND_dokMag = " (1=1) ";
                if (magazyn_Id != null && magazyn_Id.Count() > 0)
                {
                    magDokHan_AND_dokMag = " (dok_MagId IN (" + String.Join(@", ", magazyn_Id.Select(m => m.ToString()).ToArray()) + ")) ";
                }

                // The lower bound is dataWystMin.Date with >=, so the time on the argument is
                // ignored and the whole first day is included. A bound at 09:15 becomes midnight,
                // and a document stamped at 08:00 that same day still matches. This bound is bound
                // under the name @data.
                using (DataTable dt = BazaERP.BazaSQL.Zapytanie(@"
                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                          ,p.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokHanId = dok_Id
                    WHERE dok_DataWyst >= @data AND dok_Typ = @dok_Typ AND " + magDokHan_AND_dokMag + @" AND dok_Status = @dok_Status

                    UNION

                    SELECT dok_Id
                          ,dok_Typ
                          ,dok_Podtyp
                          ,dok_MagId
                          ,dok_Nr
                          ,dok_NrRoz
                          ,dok_NrPelny
                          ,dok_NrPelnyOryg
                          ,dok_DoDokId
                          ,dok_DoDokNrPelny
                          ,dok_DoDokDataWyst
                          ,dok_MscWyst
                          ,dok_DataWyst
                          ,dok_DataMag
                          ,dok_DataOtrzym
                          ,dok_PlatnikId
                          ,dok_PlatnikAdreshId
                          ,dok_OdbiorcaId
                          ,dok_OdbiorcaAdreshId
                          ,dok_Wystawil
                          ,dok_Odebral
                          ,dok_PersonelId
                          ,dok_CenyPoziom
                          ,dok_WartTwNetto
                          ,dok_WartTwBrutto
                          ,dok_WartOpZwr
                          ,dok_WartNetto
                          ,dok_WartVat
                          ,dok_WartBrutto
                          ,dok_Uwagi
                          ,dok_KatId
                          ,dok_Tytul
                          ,dok_Podtytul
                          ,dok_Status
                          ,dok_StatusEx
                          ,dok_TerminRealizacji
                          ,dok_DataZakonczenia
                          ,dok_TransakcjaId

                          ,dok_PlatId
                          ,dok_PlatTermin
                          ,dok_CenyTyp
                          ,dok_CenyKurs
                          ,dok_WartMag
                          ,dok_KwGotowka
                          ,dok_KwKarta
                          ,dok_KwDoZaplaty
                          ,dok_KwKredyt
                          ,dok_Waluta
                          ,dok_WalutaKurs
                          ,dok_StatusKsieg
                          ,dok_StatusFiskal
                          ,dok_StatusBlok
                          ,dok_JestTylkoDoOdczytu
                          ,dok_KartaId
                          ,dok_KredytId
                          ,dok_RodzajOperacjiVat
                          ,dok_KodRodzajuTransakcji
                          ,dok_KwPrzelew
                          ,dok_ZlecenieId
                          ,dok_VenderoId
                          ,dok_VenderoSymbol
                          ,dok_VenderoData
                          ,dok_UwagiExt
                          ,dok_VenderoStatus
                          ,dok_DefiniowalnyId
                          ,dok_AdresDostawyAdreshId
                          ,p.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokMagId = dok_Id
                    WHERE dok_DataWyst >= @data AND dok_Typ = @dok_Typ AND " + magDokHan_AND_dokMag + @" AND dok_Status = @dok_Status

                    /*ORDER BY dok_NrPelny ASC*/",
                                                          new[] 
                    {
                        new SqlParameter("@dok_Typ", (int)typ),
                        new SqlParameter("@dok_Status", (int)status),
                        new SqlParameter("@data", dataWystMin.Date)
                    } , 10)
                    )
                {
                    if (dt != null)
                    {
                        Dictionary<int, IDokumentERP> dok = new Dictionary<int,IDokumentERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            IDokumentERP d;

                            // Lookups key on dok_Id from the row, and the first row for each id
                            // creates the entity, as in the methods above.
                            if (dok.TryGetValue(dr["dok_Id"].NaInt(), out d) == false)
                            {
                                IDokumentERP newDok = DokumentGT.EncjaZRow(dr, BazaERP);
                                // A zero ob_Id means the row carries no position, and the document
                                // starts with an empty array.
                                if (dr["ob_Id"].NaInt() != 0)
                                {
                                    IPozycjaDokumentuERP pozycja = PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);
                                    // The back references follow the same rule: each side whose
                                    // link id equals the document's Id points to it.
                                    if (pozycja.Handlowy_Id == newDok.Id) pozycja.Handlowy = newDok;
                                    if (pozycja.Magazynowy_Id == newDok.Id) pozycja.Magazynowy = newDok;

                                    newDok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { pozycja };
                                }
                                else
                                {
                                    // Without this empty array, a later row for the same document
                                    // would pass null to the List constructor, which throws.
                                    newDok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { };
                                }
                                dok.Add(newDok.Id, newDok);
                            }
                            else
                            {
                                // Later rows without a position are skipped, so the NULL row that
                                // the UNION adds for a document leaves its positions unchanged.
                                if (dr["ob_Id"].NaInt() != 0)
                                {
                                    IDokumentERP nDok = d;
                                    IPozycjaDokumentuERP pozycja = PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);
                                    if (pozycja.Handlowy_Id == nDok.Id) pozycja.Handlowy = nDok;
                                    if (pozycja.Magazynowy_Id == nDok.Id) pozycja.Magazynowy = nDok;

                                    // The array is rebuilt on every append, in the same way as in
                                    // the two sibling Part methods.
                                    List<IPozycjaDokumentuERP> tmp = new List<IPozycjaDokumentuERP>(nDok.PozycjeDokumentu);
                                    tmp.Add(pozycja);
                                    nDok.PozycjeDokumentu = tmp.ToArray();
                                }

                            }
                        }

                        // Each entity in the result carries every position reached through either
                        // link column, ordered by row arrival, and no document appears twice.
                        dokumenty = dok.Values.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the query or the folding ends the call with a null result
                // and a message carrying the generic prefix. Documents already built for this part
                // are dropped.
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }

    }
}
