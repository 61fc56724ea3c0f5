/*
 * Reads document rows from the [ModelDanychContainer] tables through BazaSQL.Zapytanie and turns
 * each row into an IDokumentERP with DokumentNX.EncjaZRow. It also links one document to another
 * with an UPDATE. Every read query uses the same dok_* column projection and differs only in its
 * WHERE clause. Two of them also join position rows and fold the repeated rows into one entity per
 * dok_Id. Read methods report through a bool and an out err that is empty on success, set the out
 * entity to null whenever they return false, and turn exceptions into false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo.Encje;
using dordaVio.Encje;
using adWspolne;


namespace dordaVio.Managery
{
    /// <summary>
    /// Manager dokumentów
    /// </summary>
    [ComVisible(true)]
    public class DokumentyNXMgr : tordeTo.Managery.MgrBazowy<dordaVio.Encje.DokumentNX, tordeTo.Encje.IDokumentERP>, tordeTo.Managery.IDokumentyMgr
    {
        /// <summary>
        /// Only passes erp to the base class. The BazaSQL and BazaERP members that the methods
        /// below use are not declared in this class, so they reach whatever database and ERP object
        /// that base holds.
        /// </summary>
        public DokumentyNXMgr(tordeTo.IBazaERP erp) : base(erp)
        {

        }

        // <summary>
        // Pobiera dokument o przekazanym id
        // </summary>
        // <param name="dokument">zwracana encja</param>
        // <param name="err">komunikat o błędzie</param>
        // <param name="dok_id">id dokumentu</param>
        /// <returns>true jeżeli znaleziono i wszystko w porządku</returns>
        public bool PobierzDokument(out tordeTo.Encje.IDokumentERP dokument, out string err, int dok_id)
        {
            // An exception from the query, from mapping the row, or from reading Rows on a null
            // table falls to the catch below. The caller then gets false and a message instead of
            // a thrown exception.
            try
            {
                // The column list is repeated in every query of this class, and each row goes
                // through the same DokumentNX.EncjaZRow, so aliases changed here must change in
                // all queries. dok_Typ and dok_Podtyp both carry Symbol, dok_Status and
                // dok_StatusEx both carry StatusDokumentuId, dok_DataWyst and dok_DataOtrzym both
                // carry DataWprowadzenia, and dok_TransakcjaId is always 0. ISNULL falls back from
                // receiver to payer: with OdbiorcaId NULL and PodmiotId 42, dok_OdbiorcaId is 42,
                // and the address falls back the same way. dok_WartOpZwr adds received and issued
                // packaging values and is NULL in SQL if either part is NULL.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                        SELECT
		                    d.Id AS dok_Id
                            ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                    ,d.Symbol As dok_Typ --
		                    ,d.Symbol AS dok_Podtyp --
		                    ,d.MagazynId AS dok_MagId
		                    ,d.NumerWewnetrzny_Numer AS dok_Nr
		                    ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                    ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                    ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                    ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                    ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                    ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                    ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                    ,d.DataWprowadzenia AS dok_DataWyst
		                    ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                    ,d.DataWprowadzenia AS dok_DataOtrzym
		                    ,d.PodmiotId AS dok_PlatnikId
		                    ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                    ,d.Wystawil AS dok_Wystawil
		                    ,d.Odebral AS dok_Odebral
		                    ,d.WystawilaOsobaId AS dok_PersonelId
		                    ,d.PoziomCenId AS dok_CenyPoziom
		                    ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                    ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                    ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                    ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                    ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                    ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                    ,d.Uwagi AS dok_Uwagi
		                    ,d.KategoriaDokumentuId AS dok_KatId
		                    ,d.Tytul AS dok_Tytul
		                    ,d.Podtytul AS dok_Podtytul
		                    ,d.StatusDokumentuId AS dok_Status --
		                    ,d.StatusDokumentuId AS dok_StatusEx --
		                    ,d.TerminRealizacji AS dok_TerminRealizacji
		                    ,d.DataSprzedazy AS dok_DataZakonczenia
		                    ,0 AS dok_TransakcjaId --
                        FROM [ModelDanychContainer].[Dokumenty] d
                        LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    WHERE d.Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", dok_id) }))
                {
                    // Success needs exactly one row, so both an unknown id (zero rows) and several
                    // rows end in the failure branch. DOKMM adds at most one row per document,
                    // because its subquery is grouped by DokumentyRealizowane_Id.
                    if (dt.Rows.Count == 1)
                    {
                        // Only the first and only row is mapped. The manager's BazaERP goes along
                        // with it, so the entity is built against the same ERP object the manager
                        // was constructed with.
                        dokument = DokumentNX.EncjaZRow(dt.Rows[0], BazaERP);
                        // Success is marked by an empty string in err, never by null, here and in
                        // every other read method of this class.
                        err = "";
                        return true;
                    }
                    // On this failure path the out entity must still be assigned, so null is set
                    // before returning false.
                    dokument = null;
                    // The message names the method and the requested id through NaString. A
                    // missing document and a duplicated one give the same text.
                    err = "PobierzDokument(" + dok_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exception text keeps the same method-and-id prefix as the not-found message,
                // with the exception's own message appended.
                err = "PobierzDokument("+ dok_id.NaString() + "): " + e.Message;
                dokument = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every document whose Dokument_DokumentPowiazany_Id equals nad_dok_id, that is, the
        /// documents pointing at the given one as their linked document. Unlike the single-document
        /// lookups, finding none counts as success.
        /// </summary>
        public bool PobierzPodDokumentyDokumentu(out tordeTo.Encje.IDokumentERP[] dokumenty, out string err, int nad_dok_id)
        {
            // Failures of the query or the mapping end in the catch below as false with a null
            // array.
            try
            {
                // Two joins add context to the shared columns. pow is the document this one points
                // to and supplies its full signature and entry date, both NULL when there is no
                // link. DOKMM scans DokumentDokument for documents realizing this one, keeps those
                // whose Symbol is 'MP', and takes the largest MagazynId. For example, a document
                // realized by MP documents in warehouses 3 and 7 gets MagazynDocelowyMM_Id 7, and
                // one with no MP realization gets NULL.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT
		                d.Id AS dok_Id
                        ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                ,d.Symbol As dok_Typ --
		                ,d.Symbol AS dok_Podtyp --
		                ,d.MagazynId AS dok_MagId
		                ,d.NumerWewnetrzny_Numer AS dok_Nr
		                ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                ,d.DataWprowadzenia AS dok_DataWyst
		                ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                ,d.DataWprowadzenia AS dok_DataOtrzym
		                ,d.PodmiotId AS dok_PlatnikId
		                ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                ,d.Wystawil AS dok_Wystawil
		                ,d.Odebral AS dok_Odebral
		                ,d.WystawilaOsobaId AS dok_PersonelId
		                ,d.PoziomCenId AS dok_CenyPoziom
		                ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                ,d.Uwagi AS dok_Uwagi
		                ,d.KategoriaDokumentuId AS dok_KatId
		                ,d.Tytul AS dok_Tytul
		                ,d.Podtytul AS dok_Podtytul
		                ,d.StatusDokumentuId AS dok_Status --
		                ,d.StatusDokumentuId AS dok_StatusEx --
		                ,d.TerminRealizacji AS dok_TerminRealizacji
		                ,d.DataSprzedazy AS dok_DataZakonczenia
		                ,0 AS dok_TransakcjaId --
                    FROM [ModelDanychContainer].[Dokumenty] d
                    LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    WHERE d.Dokument_DokumentPowiazany_Id = @dok_DoDokId
                    /*ORDER BY d.NumerWewnetrzny_PelnaSygnatura ASC*/",
                    new SqlParameter("@dok_DoDokId", nad_dok_id)))
                {
                    // Only a null table fails here. An empty table passes and yields a zero-length
                    // array, so true can mean no documents point at nad_dok_id.
                    if (dt != null)
                    {
                        // Collects entities in row order before the array is produced. An empty
                        // table leaves it empty.
                        List<IDokumentERP> doks = new List<IDokumentERP>();
                        // The ORDER BY in the query is commented out, so rows arrive in whatever
                        // order the server returns and the array follows no particular signature
                        // or id order.
                        foreach (var row in dt.Rows)
                        {
                            // The cast is needed because foreach over DataRowCollection with var
                            // yields object, not DataRow.
                            doks.Add(DokumentNX.EncjaZRow((DataRow)row, BazaERP));
                        }
                        // On success the array is never null, even when no row matched.
                        dokumenty = doks.ToArray();
                        err = "";
                        return true;
                    }
                    // On this failure path the out array must be assigned, so null is set before
                    // returning false.
                    dokumenty = null;
                    // The text carries the PobierzDokumenty prefix shared by the list methods of
                    // this class and does not include nad_dok_id.
                    err = "PobierzDokumenty(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exception text is appended after the same PobierzDokumenty prefix used for the
                // null-table case.
                err = "PobierzDokumenty(): " + e.Message;
                dokumenty = null;
                return false;
            }
        }

        // <summary>
        // Pobiera dokumenty po ID
        // </summary>
        // <param name="dokumenty">zwracane encje</param>
        // <param name="ids">id dokumentów</param>
        // <param name="err">komunikat o błędzie</param>
        // <returns>true jeżeli pobranie poszło pomyślnie (nie znaczy, że pobrano jakiekolwiek wiersze)</returns>
        public bool PobierzDokumenty(out IDokumentERP[] dokumenty, int[] ids, out string err)
        {
            // The early return and the query both run inside this try, so a null ids also ends as
            // false rather than an exception.
            try
            {
                // An empty id list returns before any SQL is built, because the IN list below
                // would otherwise read IN () and fail to parse. A null ids throws from Count() and
                // is turned into false by the catch.
                if (ids.Count() == 0)
                {
                    // A zero-length array rather than null keeps the rule that a true result
                    // always comes with a non-null array.
                    dokumenty = new DokumentNX[0];
                    err = "";
                    return true;
                }
                // The ids are not sent as parameters but written into the SQL as text after
                // Distinct, so {5, 3, 5} becomes IN (5,3). Ids with no matching document are
                // simply absent from the result, and the result order does not follow the order of
                // ids.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                SELECT
		                d.Id AS dok_Id
                        ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                ,d.Symbol As dok_Typ --
		                ,d.Symbol AS dok_Podtyp --
		                ,d.MagazynId AS dok_MagId
		                ,d.NumerWewnetrzny_Numer AS dok_Nr
		                ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                ,d.DataWprowadzenia AS dok_DataWyst
		                ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                ,d.DataWprowadzenia AS dok_DataOtrzym
		                ,d.PodmiotId AS dok_PlatnikId
		                ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                ,d.Wystawil AS dok_Wystawil
		                ,d.Odebral AS dok_Odebral
		                ,d.WystawilaOsobaId AS dok_PersonelId
		                ,d.PoziomCenId AS dok_CenyPoziom
		                ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                ,d.Uwagi AS dok_Uwagi
		                ,d.KategoriaDokumentuId AS dok_KatId
		                ,d.Tytul AS dok_Tytul
		                ,d.Podtytul AS dok_Podtytul
		                ,d.StatusDokumentuId AS dok_Status --
		                ,d.StatusDokumentuId AS dok_StatusEx --
		                ,d.TerminRealizacji AS dok_TerminRealizacji
		                ,d.DataSprzedazy AS dok_DataZakonczenia
		                ,0 AS dok_TransakcjaId --
                    FROM [ModelDanychContainer].[Dokumenty] d
                    LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    WHERE d.Id IN (" + string.Join(",", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")"))
                {
                    // A true result does not mean every id was found. Compare the array length
                    // with the distinct id count to detect documents that are missing.
                    if (dt != null)
                    {
                        List<IDokumentERP> doks = new List<IDokumentERP>();
                        // Each row becomes exactly one entity, because this query selects no
                        // position rows that could repeat a document.
                        foreach (var row in dt.Rows)
                        {
                            doks.Add(DokumentNX.EncjaZRow((DataRow)row, BazaERP));
                        }
                        // Duplicate ids were removed before the query, so each document appears at
                        // most once in this array.
                        dokumenty = doks.ToArray();
                        err = "";
                        return true;
                    }
                    // Only a null table reaches this branch. An empty one succeeds with an empty
                    // array.
                    dokumenty = null;
                    err = "PobierzDokumenty(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Errors from both the early check and the query share this prefix, followed by
                // the exception message.
                err = "PobierzDokumenty(): " + e.Message;
                dokumenty = null;
                return false;
            }
        }

        // <summary>
        // Pobiera dokumenty po ID
        // </summary>
        // <param name="dokumenty">zwracane encje</param>
        // <param name="ids">id dokumentów</param>
        // <param name="err">komunikat o błędzie</param>
        // <returns>true jeżeli pobranie poszło pomyślnie (nie znaczy, że pobrano jakiekolwiek wiersze)</returns>
        public bool PobierzDokumentyZpolami(out IDokumentERP[] dokumenty, int[] ids, out string err)
        {
            // Runs the same query text and the same row mapping as PobierzDokumenty(out, ids,
            // out), with no extra columns. For the same ids both methods return entities built
            // from the same data.
            try
            {
                // Same early exit as PobierzDokumenty(ids): no ids gives true and an empty array
                // without querying the database.
                if (ids.Count() == 0)
                {
                    dokumenty = new DokumentNX[0];
                    err = "";
                    return true;
                }
                // Distinct drops repeated ids before they are written into the IN list, so a
                // document requested twice comes back once. Ids are written as text here too, so
                // {8, 8, 2} becomes IN (8,2).
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                SELECT
		                d.Id AS dok_Id
                        ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                ,d.Symbol As dok_Typ --
		                ,d.Symbol AS dok_Podtyp --
		                ,d.MagazynId AS dok_MagId
		                ,d.NumerWewnetrzny_Numer AS dok_Nr
		                ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                ,d.DataWprowadzenia AS dok_DataWyst
		                ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                ,d.DataWprowadzenia AS dok_DataOtrzym
		                ,d.PodmiotId AS dok_PlatnikId
		                ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                ,d.Wystawil AS dok_Wystawil
		                ,d.Odebral AS dok_Odebral
		                ,d.WystawilaOsobaId AS dok_PersonelId
		                ,d.PoziomCenId AS dok_CenyPoziom
		                ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                ,d.Uwagi AS dok_Uwagi
		                ,d.KategoriaDokumentuId AS dok_KatId
		                ,d.Tytul AS dok_Tytul
		                ,d.Podtytul AS dok_Podtytul
		                ,d.StatusDokumentuId AS dok_Status --
		                ,d.StatusDokumentuId AS dok_StatusEx --
		                ,d.TerminRealizacji AS dok_TerminRealizacji
		                ,d.DataSprzedazy AS dok_DataZakonczenia
		                ,0 AS dok_TransakcjaId --
                    FROM [ModelDanychContainer].[Dokumenty] d
                    LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    WHERE d.Id IN (" + string.Join(",", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")"))
                {
                    // Only a null table fails. An empty result is success with a zero-length
                    // array.
                    if (dt != null)
                    {
                        List<IDokumentERP> doks = new List<IDokumentERP>();
                        foreach (var row in dt.Rows)
                        {
                            // Entities carry only the selected header columns, because this query
                            // joins no position table.
                            doks.Add(DokumentNX.EncjaZRow((DataRow)row, BazaERP));
                        }
                        dokumenty = doks.ToArray();
                        err = "";
                        return true;
                    }
                    dokumenty = null;
                    err = "PobierzDokumenty(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                err = "PobierzDokumenty(): " + e.Message;
                dokumenty = null;
                return false;
            }
        }

        // <summary>
        // Pobiera najnowszy dokument o przekazanym symbolu. Metoda używana do pobierania najnowszej sygnatury.
        // </summary>
        // <param name="dokument">zwracana encja</param>
        // <param name="err">komunikat o błędzie</param>
        // <param name="typ">typ szukanego dokumentu</param>
        // <returns>true jeżeli znaleziono i wszystko w porządku</returns>
        public bool PobierzNajnowszyDokument(out IDokumentERP dokument, out string err, string typ)
        {
            // Any failure in the query or the mapping is turned into false by the catch below.
            try
            {
                // TOP 1 with ORDER BY d.Id DESC picks the matching document with the highest Id,
                // so "newest" means largest Id, not latest DataWprowadzenia. With Ids 101, 205 and
                // 150 for this symbol, 205 is returned. Unlike the methods taking TypDokumentuGT,
                // typ is compared with Symbol as given, without conversion.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT TOP 1
		                    d.Id AS dok_Id
                            ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                    ,d.Symbol As dok_Typ --
		                    ,d.Symbol AS dok_Podtyp --
		                    ,d.MagazynId AS dok_MagId
		                    ,d.NumerWewnetrzny_Numer AS dok_Nr
		                    ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                    ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                    ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                    ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                    ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                    ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                    ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                    ,d.DataWprowadzenia AS dok_DataWyst
		                    ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                    ,d.DataWprowadzenia AS dok_DataOtrzym
		                    ,d.PodmiotId AS dok_PlatnikId
		                    ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                    ,d.Wystawil AS dok_Wystawil
		                    ,d.Odebral AS dok_Odebral
		                    ,d.WystawilaOsobaId AS dok_PersonelId
		                    ,d.PoziomCenId AS dok_CenyPoziom
		                    ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                    ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                    ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                    ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                    ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                    ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                    ,d.Uwagi AS dok_Uwagi
		                    ,d.KategoriaDokumentuId AS dok_KatId
		                    ,d.Tytul AS dok_Tytul
		                    ,d.Podtytul AS dok_Podtytul
		                    ,d.StatusDokumentuId AS dok_Status --
		                    ,d.StatusDokumentuId AS dok_StatusEx --
		                    ,d.TerminRealizacji AS dok_TerminRealizacji
		                    ,d.DataSprzedazy AS dok_DataZakonczenia
		                    ,0 AS dok_TransakcjaId --
                      FROM [ModelDanychContainer].[Dokumenty] d
                      LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                      WHERE d.Symbol = @dok_Typ
                      ORDER BY d.Id DESC",
                      new SqlParameter[] { new SqlParameter("@dok_Typ", typ) }))
                {
                    // TOP 1 caps the table at one row, so this branch fails only when no document
                    // has the requested symbol, or the table is null and Rows throws into the
                    // catch.
                    if (dt.Rows.Count == 1)
                    {
                        dokument = DokumentNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    dokument = null;
                    // The message uses the PobierzDokument name and, unlike the lookups by id and
                    // by signature, does not include typ.
                    err = "PobierzDokument(): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exception text gets the same PobierzDokument prefix as the not-found case.
                err = "PobierzDokument(): " + e.Message;
                dokument = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every document with no filter. The whole result is held in memory, first as one
        /// DataTable and then as one array of entities.
        /// </summary>
        public bool PobierzDokumenty(out IDokumentERP[] dokumenty, out string err)
        {
            try
            {
                // With no WHERE clause, every row of Dokumenty is returned once, each with its pow
                // and DOKMM columns, in server order.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                SELECT
		                d.Id AS dok_Id
                        ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                ,d.Symbol As dok_Typ --
		                ,d.Symbol AS dok_Podtyp --
		                ,d.MagazynId AS dok_MagId
		                ,d.NumerWewnetrzny_Numer AS dok_Nr
		                ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                ,d.DataWprowadzenia AS dok_DataWyst
		                ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                ,d.DataWprowadzenia AS dok_DataOtrzym
		                ,d.PodmiotId AS dok_PlatnikId
		                ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                ,d.Wystawil AS dok_Wystawil
		                ,d.Odebral AS dok_Odebral
		                ,d.WystawilaOsobaId AS dok_PersonelId
		                ,d.PoziomCenId AS dok_CenyPoziom
		                ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                ,d.Uwagi AS dok_Uwagi
		                ,d.KategoriaDokumentuId AS dok_KatId
		                ,d.Tytul AS dok_Tytul
		                ,d.Podtytul AS dok_Podtytul
		                ,d.StatusDokumentuId AS dok_Status --
		                ,d.StatusDokumentuId AS dok_StatusEx --
		                ,d.TerminRealizacji AS dok_TerminRealizacji
		                ,d.DataSprzedazy AS dok_DataZakonczenia
		                ,0 AS dok_TransakcjaId --
                    FROM [ModelDanychContainer].[Dokumenty] d
                    LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id"))
                {
                    // Only a null table fails. An empty Dokumenty table gives true with a
                    // zero-length array.
                    if (dt != null)
                    {
                        List<IDokumentERP> doks = new List<IDokumentERP>();
                        foreach (var row in dt.Rows)
                        {
                            doks.Add(DokumentNX.EncjaZRow((DataRow)row, BazaERP));
                        }
                        // One entity per document row. The array size equals the number of rows
                        // the table held.
                        dokumenty = doks.ToArray();
                        err = "";
                        return true;
                    }
                    dokumenty = null;
                    err = "PobierzDokumenty(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions, including those from mapping any single row, discard the whole
                // result and return false.
                err = "PobierzDokumenty(): " + e.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera dokumenty MW z magazynu źródłowego do magazynu docelowego o podanym statusie.
        /// </summary>
        /// <param name="dokumenty">Dokumenty znalezione.</param>
        /// <param name="err">Błąd o ile wystąpi.</param>
        /// <param name="magZrodla">Magazyn Źródłowy.</param>
        /// <param name="magDocelowy">Magazyn Docelowy.</param>
        /// <param name="status">Status dokumentu.</param>
        public bool PobierzDokumentyMMZMagazynowZeStatusem(out IDokumentERP[] dokumenty, out string err, int magZrodla, int magDocelowy, StatusDokumentuGT status)
        {
            // A failure anywhere, including the status conversion in the parameter list, ends in
            // the catch as false.
            try
            {
                // Keeps MW documents issued from magZrodla whose MP realizations point at
                // magDocelowy. LIKE 'MW' has no wildcard, so it matches Symbol equal to MW under
                // the column's collation. An MW document with no MP realization has a NULL
                // DOKMM.Magazyn_Id, which never equals @magDocelowy, so it is excluded. When MP
                // realizations sit in several warehouses, only the largest MagazynId is compared.
                // The status enum is converted by DokumentNX.StatusGTnaNX before being compared
                // with StatusDokumentuId.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                SELECT
		                d.Id AS dok_Id
                        ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                ,d.Symbol As dok_Typ --
		                ,d.Symbol AS dok_Podtyp --
		                ,d.MagazynId AS dok_MagId
		                ,d.NumerWewnetrzny_Numer AS dok_Nr
		                ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                ,d.DataWprowadzenia AS dok_DataWyst
		                ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                ,d.DataWprowadzenia AS dok_DataOtrzym
		                ,d.PodmiotId AS dok_PlatnikId
		                ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                ,d.Wystawil AS dok_Wystawil
		                ,d.Odebral AS dok_Odebral
		                ,d.WystawilaOsobaId AS dok_PersonelId
		                ,d.PoziomCenId AS dok_CenyPoziom
		                ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                ,d.Uwagi AS dok_Uwagi
		                ,d.KategoriaDokumentuId AS dok_KatId
		                ,d.Tytul AS dok_Tytul
		                ,d.Podtytul AS dok_Podtytul
		                ,d.StatusDokumentuId AS dok_Status --
		                ,d.StatusDokumentuId AS dok_StatusEx --
		                ,d.TerminRealizacji AS dok_TerminRealizacji
		                ,d.DataSprzedazy AS dok_DataZakonczenia
		                ,0 AS dok_TransakcjaId --
                    FROM [ModelDanychContainer].[Dokumenty] d
                    LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    WHERE d.Symbol LIKE 'MW' AND d.MagazynId = @magZrodla AND DOKMM.Magazyn_Id = @magDocelowy AND d.StatusDokumentuId = @status",
                    new SqlParameter[] {
                    new SqlParameter("@magZrodla", magZrodla),
                    new SqlParameter("@magDocelowy", magDocelowy),
                    new SqlParameter("@status", DokumentNX.StatusGTnaNX(status)) }))
                {
                    // An empty result is success. The entities carry no positions, because this
                    // query selects none.
                    if (dt != null)
                    {
                        List<IDokumentERP> doks = new List<IDokumentERP>();
                        foreach (var row in dt.Rows)
                        {
                            doks.Add(DokumentNX.EncjaZRow((DataRow)row, BazaERP));
                        }
                        // Each matching MW document appears once, because DOKMM is grouped to one
                        // row per realized document.
                        dokumenty = doks.ToArray();
                        err = "";
                        return true;
                    }
                    dokumenty = null;
                    err = "PobierzDokumenty(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exception text follows the same PobierzDokumenty prefix used by the other list
                // methods.
                err = "PobierzDokumenty(): " + e.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera dokumenty wskazanego typu wystawione w podanym dniu wraz z pozycjami.
        /// </summary>
        /// <param name="dokumenty">dokumenty znalezione</param>
        /// <param name="err">błąd w razie wystąpienia</param>
        /// <param name="typ">typ dokumentu</param>
        /// <param name="dataWyst">data wystawienia dokumentu</param>
        /// <param name="magazyn_Id">wyszukiwane tylko dokumenty wystawione w wybranym magazynie</param>
        public bool PobierzDokumentyTypuMagazynuWystawioneWrazZpozycjami(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, DateTime dataWyst , int[] magazyn_Id = null)
        {
            // Any failure in building the filter, querying or grouping rows ends in the catch as
            // false with a null array.
            try
            {
                // (1=1) is a neutral condition, so the WHERE clause stays well formed with the
                // fixed AND around it when no warehouse filter is given.
                string sql_where = " (1=1) ";
                // A null or empty magazyn_Id means all warehouses. Only a non-empty array narrows
                // the query.
                if (magazyn_Id != null && magazyn_Id.Count() > 0)
                {
                    // Warehouse ids are written into the SQL as text, so {2, 9} gives (d.MagazynId
                    // IN (2, 9)). A repeated id stays in the list but does not change which rows
                    // match.
                    sql_where = " (d.MagazynId IN (" + string.Join(", ", magazyn_Id.Select(m => m.ToString())) + ")) ";
                }
                // The position join repeats each document once per position, with the ob_* columns
                // brought in by p.*. A document without positions still gives one row whose ob_*
                // columns are NULL. ob_DokHanId and ob_DokMagId both come from Dokument_Id, so
                // both sides of the OR in the join match the same positions. The type is converted
                // by TypGTnaNX. The date is dataWyst truncated to midnight and compared with =, so
                // only rows whose DataWprowadzenia equals that exact value match.
                using (DataTable dt = base.BazaERP.BazaSQL.Zapytanie(
                    @"
                SELECT
		                d.Id AS dok_Id
                        ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                ,d.Symbol As dok_Typ --
		                ,d.Symbol AS dok_Podtyp --
		                ,d.MagazynId AS dok_MagId
		                ,d.NumerWewnetrzny_Numer AS dok_Nr
		                ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                ,d.DataWprowadzenia AS dok_DataWyst
		                ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                ,d.DataWprowadzenia AS dok_DataOtrzym
		                ,d.PodmiotId AS dok_PlatnikId
		                ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                ,d.Wystawil AS dok_Wystawil
		                ,d.Odebral AS dok_Odebral
		                ,d.WystawilaOsobaId AS dok_PersonelId
		                ,d.PoziomCenId AS dok_CenyPoziom
		                ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                ,d.Uwagi AS dok_Uwagi
		                ,d.KategoriaDokumentuId AS dok_KatId
		                ,d.Tytul AS dok_Tytul
		                ,d.Podtytul AS dok_Podtytul
		                ,d.StatusDokumentuId AS dok_Status --
		                ,d.StatusDokumentuId AS dok_StatusEx --
		                ,d.TerminRealizacji AS dok_TerminRealizacji
		                ,d.DataSprzedazy AS dok_DataZakonczenia
		                ,0 AS dok_TransakcjaId --
                        ,p.*
                    FROM [ModelDanychContainer].[Dokumenty] d
                    LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    LEFT OUTER JOIN
                        (
                        SELECT 
	                        p.PozycjaZrodlowa_Id AS ob_DoId
	                        ,p.Dokument_Id AS ob_DokHanId
	                        ,p.Dokument_Id AS ob_DokMagId
	                        ,p.AsortymentAktualnyId AS ob_TowId
	                        ,0 AS ob_VatId
	                        ,p.StawkaVatId AS ob_VatGUID
	                        ,p.PrzyczynaRozbieznosciId AS ob_PrzyczynaKorektyId
	                        ,0 AS ob_KategoriaId

	                        ,p.Id AS ob_Id
	                        ,1 As ob_Znak
	                        ,0 AS ob_Status
	                        ,aso.Rodzaj_Id AS ob_TowRodzaj
	                        ,p.Opis AS ob_Opis
	                        ,p.LP AS ob_DokHanLp
	                        ,p.LP AS ob_DokMagLp
	                        ,p.Ilosc AS ob_Ilosc
	                        ,p.IloscWJednostceBazowej AS ob_IloscMag
	                        ,jm.Symbol AS ob_Jm
	                        ,p.JednostkowyKosztMagazynowy AS ob_CenaMag
	                        ,p.Cena_NettoPoRabacie AS ob_CenaWaluta
	                        ,p.Cena_NettoPoRabacie AS ob_CenaNetto
	                        ,p.Cena_BruttoPoRabacie AS ob_CenaBrutto
	                        ,p.Cena_RabatWartosc AS ob_Rabat
	                        ,p.KosztMagazynowy AS ob_WartMag
	                        ,p.Wartosc_NettoPoRabacie AS ob_WartNetto
	                        ,p.Wartosc_VatPoRabacie AS ob_WartVat
	                        ,p.Wartosc_BruttoPoRabacie AS ob_WartBrutto
	                        ,v.Stawka * 100 AS ob_VatProc
	                        ,p.Termin AS ob_Termin
	                        ,'' AS ob_NumerSeryjny
	                        ,0 AS ob_Akcyza
	                        ,0 AS ob_AkcyzaKwota
	                        ,0 AS ob_AkcyzaWartosc
	                        ,0 AS ob_CenaNabycia
	                        ,0 AS ob_WartNabycia
                        FROM [ModelDanychContainer].[PozycjeDokumentu] p
                        LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.Id = p.JednostkaMiaryAsId
                        LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiar jm ON jm.Id = j.JednostkaMiary_Id
                        LEFT OUTER JOIN [ModelDanychContainer].StawkiVat v ON v.Id = p.StawkaVatId
                        LEFT OUTER JOIN [ModelDanychContainer].Asortymenty aso ON aso.id = p.AsortymentAktualnyId
                        ) p ON p.ob_DokHanId = d.Id OR p.ob_DokMagId = d.Id
                    WHERE d.Symbol = @dok_Typ AND " + sql_where + @" AND d.DataWprowadzenia = @dok_DataWyst
                    /*ORDER BY d.NumerWewnetrzny_PelnaSygnatura ASC*/",
                    new SqlParameter[] {
                    new SqlParameter("@dok_Typ", DokumentNX.TypGTnaNX(typ)),
                    new SqlParameter("@dok_DataWyst", dataWyst.Date) }))
                {
                    // Only a null table fails. An empty table is success with zero documents.
                    if (dt != null)
                    {
                        // Keyed by dok_Id so the repeated rows of one document collapse into a
                        // single entity that collects all its positions. A plain list would hold
                        // one entity per position.
                        Dictionary<int, IDokumentERP> doks = new Dictionary<int, IDokumentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // The first row seen for a document creates the entity, and each later
                            // row with the same dok_Id only adds a position. For positions A, B
                            // and C, the first row builds the entity with [A], and the next two
                            // grow it to [A, B] and then [A, B, C].
                            if (!doks.ContainsKey(row["dok_Id"].NaInt()))
                            {
                                // Header columns are read from the first row only. Later rows of
                                // the same document repeat those columns, so they are not mapped
                                // again.
                                IDokumentERP dok = DokumentNX.EncjaZRow(row, BazaERP);

                                //dodanie pozycji
                                if (row["ob_Id"].NaInt() != 0)
                                {
                                    //dane pozycji dokumentu
                                    IPozycjaDokumentuERP p = PozycjaDokumentuNX.EncjaZRow(row, BazaERP);
                                    // A back-reference is set only when the position's Handlowy_Id
                                    // or Magazynowy_Id equals this document's Id. The query fills
                                    // ob_DokHanId and ob_DokMagId from the same Dokument_Id.
                                    if (p.Handlowy_Id == dok.Id) p.Handlowy = dok;
                                    // Both references can end up pointing at the same entity,
                                    // because both ids come from one column in the query.
                                    if (p.Magazynowy_Id == dok.Id) p.Magazynowy = dok;
                                    // The first position starts a one-element array. A row whose
                                    // ob_Id converts to 0 is taken as the NULL row of a document
                                    // without positions and gives an empty array instead, so
                                    // PozycjeDokumentu is set on every document kept.
                                    dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { p };
                                }
                                else
                                {
                                    //zero pozycji
                                    dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                }
                                // The entity is stored under dok.Id, while later rows look it up
                                // by row["dok_Id"].NaInt(). The two must agree for those rows to
                                // find it.
                                doks.Add(dok.Id, dok);
                            }
                            else
                            {
                                //dok ma już pozycje, bierzemy obiekt i dodajemy tylko pozycje
                                IDokumentERP dok = doks[row["dok_Id"].NaInt()];

                                //dane pozycji dokumentu
                                IPozycjaDokumentuERP p = PozycjaDokumentuNX.EncjaZRow(row, BazaERP);
                                // Later rows skip the ob_Id check. Only a document without
                                // positions yields a NULL position row, and such a document has
                                // just that one row, so it never reaches this branch.
                                if (p.Handlowy_Id == dok.Id) p.Handlowy = dok;
                                // Same back-reference rule as for the first position, applied to
                                // the entity already held in the dictionary.
                                if (p.Magazynowy_Id == dok.Id) p.Magazynowy = dok;

                                //dodaj pozycję
                                List<IPozycjaDokumentuERP> ps = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                // The array is copied into a list, extended and converted back, so
                                // positions keep the order of the rows they came from.
                                ps.Add(p);

                                //przypisanie pozycji do dokumentu
                                dok.PozycjeDokumentu = ps.ToArray();
                            }
                        }
                        // One entry per distinct dok_Id, each with all its positions attached.
                        // Documents without positions are included with an empty PozycjeDokumentu.
                        dokumenty = doks.Values.ToArray();
                        err = "";
                        return true;
                    }
                    // On this failure path the out array must be assigned, so null is set before
                    // returning false.
                    dokumenty = null;
                    err = "PobierzDokumenty(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                // A failure while grouping discards every document collected so far and returns
                // false.
                err = "PobierzDokumenty(): " + e.Message;
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera dokumenty wskazanego typu o podanym statusie, wystawione od wskazanej daty, wraz z pozycjami.
        /// </summary>
        /// <param name="dokumenty">dokumenty znalezione</param>
        /// <param name="err">błąd w razie wystąpienia</param>
        /// <param name="typ">typ dokumentu</param>
        /// <param name="status">status dokumentu GT</param>
        /// <param name="dataWystMin">możliwa data minimalna wystawienia</param>
        /// <param name="magazyn_Id">wyszukiwane tylko dokumenty wystawione w wybranym magazynie</param>
        public bool PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjami(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ, StatusDokumentuGT status, DateTime dataWystMin, int[] magazyn_Id = null)
        {
            // Failures in the filter, the query, the conversions or the grouping end in the catch
            // as false.
            try
            {
                // Same neutral (1=1) placeholder and optional warehouse filter as in the
                // single-day method above.
                string sql_where = " (1=1) ";
                if (magazyn_Id != null && magazyn_Id.Count() > 0)
                {
                    // As there, ids are written into the SQL as text, so {4} gives (d.MagazynId IN
                    // (4)).
                    sql_where = " (d.MagazynId IN (" + string.Join(", ", magazyn_Id.Select(m => m.ToString())) + ")) ";
                }
                // Uses the same document and position joins as the single-day method. Here the
                // date is a lower bound: DataWprowadzenia >= dataWystMin truncated to midnight, so
                // a dataWystMin of 14:30 still includes documents entered earlier that day. The
                // status is converted by StatusGTnaNX and the type by TypGTnaNX before the
                // comparison.
                using (DataTable dt = base.BazaERP.BazaSQL.Zapytanie(
                    @"
                SELECT
		                d.Id AS dok_Id
                        ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                ,d.Symbol As dok_Typ --
		                ,d.Symbol AS dok_Podtyp --
		                ,d.MagazynId AS dok_MagId
		                ,d.NumerWewnetrzny_Numer AS dok_Nr
		                ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                ,d.DataWprowadzenia AS dok_DataWyst
		                ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                ,d.DataWprowadzenia AS dok_DataOtrzym
		                ,d.PodmiotId AS dok_PlatnikId
		                ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                ,d.Wystawil AS dok_Wystawil
		                ,d.Odebral AS dok_Odebral
		                ,d.WystawilaOsobaId AS dok_PersonelId
		                ,d.PoziomCenId AS dok_CenyPoziom
		                ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                ,d.Uwagi AS dok_Uwagi
		                ,d.KategoriaDokumentuId AS dok_KatId
		                ,d.Tytul AS dok_Tytul
		                ,d.Podtytul AS dok_Podtytul
		                ,d.StatusDokumentuId AS dok_Status --
		                ,d.StatusDokumentuId AS dok_StatusEx --
		                ,d.TerminRealizacji AS dok_TerminRealizacji
		                ,d.DataSprzedazy AS dok_DataZakonczenia
		                ,0 AS dok_TransakcjaId --
                        ,p.*
                    FROM [ModelDanychContainer].[Dokumenty] d
                    LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    LEFT OUTER JOIN
                        (
                        SELECT 
	                        p.PozycjaZrodlowa_Id AS ob_DoId
	                        ,p.Dokument_Id AS ob_DokHanId
	                        ,p.Dokument_Id AS ob_DokMagId
	                        ,p.AsortymentAktualnyId AS ob_TowId
	                        ,0 AS ob_VatId
	                        ,p.StawkaVatId AS ob_VatGUID
	                        ,p.PrzyczynaRozbieznosciId AS ob_PrzyczynaKorektyId
	                        ,0 AS ob_KategoriaId

	                        ,p.Id AS ob_Id
	                        ,1 As ob_Znak
	                        ,0 AS ob_Status
	                        ,aso.Rodzaj_Id AS ob_TowRodzaj
	                        ,p.Opis AS ob_Opis
	                        ,p.LP AS ob_DokHanLp
	                        ,p.LP AS ob_DokMagLp
	                        ,p.Ilosc AS ob_Ilosc
	                        ,p.IloscWJednostceBazowej AS ob_IloscMag
	                        ,jm.Symbol AS ob_Jm
	                        ,p.JednostkowyKosztMagazynowy AS ob_CenaMag
	                        ,p.Cena_NettoPoRabacie AS ob_CenaWaluta
	                        ,p.Cena_NettoPoRabacie AS ob_CenaNetto
	                        ,p.Cena_BruttoPoRabacie AS ob_CenaBrutto
	                        ,p.Cena_RabatWartosc AS ob_Rabat
	                        ,p.KosztMagazynowy AS ob_WartMag
	                        ,p.Wartosc_NettoPoRabacie AS ob_WartNetto
	                        ,p.Wartosc_VatPoRabacie AS ob_WartVat
	                        ,p.Wartosc_BruttoPoRabacie AS ob_WartBrutto
	                        ,v.Stawka * 100 AS ob_VatProc
	                        ,p.Termin AS ob_Termin
	                        ,'' AS ob_NumerSeryjny
	                        ,0 AS ob_Akcyza
	                        ,0 AS ob_AkcyzaKwota
	                        ,0 AS ob_AkcyzaWartosc
	                        ,0 AS ob_CenaNabycia
	                        ,0 AS ob_WartNabycia
                        FROM [ModelDanychContainer].[PozycjeDokumentu] p
                        LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.Id = p.JednostkaMiaryAsId
                        LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiar jm ON jm.Id = j.JednostkaMiary_Id
                        LEFT OUTER JOIN [ModelDanychContainer].StawkiVat v ON v.Id = p.StawkaVatId
                        LEFT OUTER JOIN [ModelDanychContainer].Asortymenty aso ON aso.id = p.AsortymentAktualnyId
                        ) p ON p.ob_DokHanId = d.Id OR p.ob_DokMagId = d.Id
                    WHERE d.DataWprowadzenia >= @data AND d.Symbol = @dok_Typ AND " + sql_where + @" AND d.StatusDokumentuId = @dok_Status
                    /*ORDER BY d.NumerWewnetrzny_PelnaSygnatura ASC*/",
                    new SqlParameter[] {
                    new SqlParameter("@dok_Typ", DokumentNX.TypGTnaNX(typ)),
                    new SqlParameter("@data", dataWystMin.Date),
                    new SqlParameter("@dok_Status", DokumentNX.StatusGTnaNX(status)) }))
                {
                    // Only a null table fails. No matching document gives true and an empty array.
                    if (dt != null)
                    {
                        // The dictionary collapses the repeated rows of each dok_Id into one
                        // entity, as in the single-day method.
                        Dictionary<int, IDokumentERP> doks = new Dictionary<int, IDokumentERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // The first row of a document builds the entity. Later rows with the
                            // same dok_Id only contribute a position.
                            if (!doks.ContainsKey(row["dok_Id"].NaInt()))
                            {
                                IDokumentERP dok = DokumentNX.EncjaZRow(row, BazaERP);

                                //dodanie pozycji
                                if (row["ob_Id"].NaInt() != 0)
                                {
                                    //dane pozycji dokumentu
                                    IPozycjaDokumentuERP p = PozycjaDokumentuNX.EncjaZRow(row, BazaERP);
                                    // The back-reference is set only when the position's
                                    // Handlowy_Id or Magazynowy_Id equals the document Id. The
                                    // query fills both from Dokument_Id.
                                    if (p.Handlowy_Id == dok.Id) p.Handlowy = dok;
                                    if (p.Magazynowy_Id == dok.Id) p.Magazynowy = dok;
                                    // A one-element array for the first position. A row whose
                                    // ob_Id converts to 0 instead yields an empty array in the
                                    // branch below.
                                    dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { p };
                                }
                                else
                                {
                                    //zero pozycji
                                    dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                }
                                // Stored under dok.Id, which must match the row["dok_Id"] key that
                                // later rows use for lookup.
                                doks.Add(dok.Id, dok);
                            }
                            else
                            {
                                //dok ma już pozycje, bierzemy obiekt i dodajemy tylko pozycje
                                IDokumentERP dok = doks[row["dok_Id"].NaInt()];

                                //dane pozycji dokumentu
                                IPozycjaDokumentuERP p = PozycjaDokumentuNX.EncjaZRow(row, BazaERP);
                                // Later rows skip the ob_Id test, because a document without
                                // positions produces only its single NULL-position row.
                                if (p.Handlowy_Id == dok.Id) p.Handlowy = dok;
                                if (p.Magazynowy_Id == dok.Id) p.Magazynowy = dok;

                                //dodaj pozycję
                                List<IPozycjaDokumentuERP> ps = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                // Appending to a copy and converting back keeps positions in row
                                // order.
                                ps.Add(p);

                                //przypisanie pozycji do dokumentu
                                dok.PozycjeDokumentu = ps.ToArray();
                            }
                        }
                        // Each document appears once with every position the joined rows supplied
                        // for it.
                        dokumenty = doks.Values.ToArray();
                        err = "";
                        return true;
                    }
                    dokumenty = null;
                    err = "PobierzDokumenty(): dt == null";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exception text uses the shared PobierzDokumenty prefix, and every document
                // collected so far is discarded.
                err = "PobierzDokumenty(): " + e.Message;
                dokumenty = null;
                return false;
            }
        }

        // <summary>
        // Pobiera dokument o przekazanej sygnaturze
        // </summary>
        // <param name="dokument">zwracana encja</param>
        // <param name="err">komunikat o błędzie</param>
        // <param name="nrPelny">numer pełny dokumentu (sygnatura)</param>
        /// <returns>true jeżeli znaleziono i wszystko w porządku</returns>
        public bool PobierzDokument(out tordeTo.Encje.IDokumentERP dokument, out string err, string nrPelny)
        {
            // A query or mapping failure becomes false through the catch below, with the signature
            // included in err.
            try
            {
                // Finds the document by exact equality on NumerWewnetrzny_PelnaSygnatura, passed
                // as a parameter. Only the whole signature matches, not a prefix or a part.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                        SELECT
		                    d.Id AS dok_Id
                            ,DOKMM.Magazyn_Id AS MagazynDocelowyMM_Id
		                    ,d.Symbol As dok_Typ --
		                    ,d.Symbol AS dok_Podtyp --
		                    ,d.MagazynId AS dok_MagId
		                    ,d.NumerWewnetrzny_Numer AS dok_Nr
		                    ,d.NumerWewnetrzny_RozszerzenieNumeru AS dok_NrRoz
		                    ,d.NumerWewnetrzny_PelnaSygnatura AS dok_NrPelny
		                    ,d.NumerZewnetrzny AS dok_NrPelnyOryg
		                    ,d.Dokument_DokumentPowiazany_Id AS dok_DoDokId
		                    ,pow.NumerWewnetrzny_PelnaSygnatura AS dok_DoDokNrPelny
		                    ,pow.DataWprowadzenia AS dok_DoDokDataWyst
		                    ,d.MiejsceWprowadzeniaTekst AS dok_MscWyst
		                    ,d.DataWprowadzenia AS dok_DataWyst
		                    ,d.DokumentHandlowy_DataMagazynowa AS dok_DataMag
		                    ,d.DataWprowadzenia AS dok_DataOtrzym
		                    ,d.PodmiotId AS dok_PlatnikId
		                    ,d.AdresPlatnikaId AS dok_PlatnikAdreshId
		                    ,ISNULL(d.OdbiorcaId, d.PodmiotId) AS dok_OdbiorcaId
		                    ,ISNULL(d.AdresOdbiorcyId, d.AdresPlatnikaId) AS dok_OdbiorcaAdreshId
		                    ,d.Wystawil AS dok_Wystawil
		                    ,d.Odebral AS dok_Odebral
		                    ,d.WystawilaOsobaId AS dok_PersonelId
		                    ,d.PoziomCenId AS dok_CenyPoziom
		                    ,d.WartoscTowarowNetto AS dok_WartTwNetto
		                    ,d.WartoscTowarowBrutto AS dok_WartTwBrutto
		                    ,d.WartoscOpakowanPrzyjetych + d.WartoscOpakowanWydanych AS dok_WartOpZwr
		                    ,d.Wartosc_NettoPoRabacie AS dok_WartNetto
		                    ,d.Wartosc_VatPoRabacie AS dok_WartVat
		                    ,d.Wartosc_BruttoPoRabacie AS dok_WartBrutto
		                    ,d.Uwagi AS dok_Uwagi
		                    ,d.KategoriaDokumentuId AS dok_KatId
		                    ,d.Tytul AS dok_Tytul
		                    ,d.Podtytul AS dok_Podtytul
		                    ,d.StatusDokumentuId AS dok_Status --
		                    ,d.StatusDokumentuId AS dok_StatusEx --
		                    ,d.TerminRealizacji AS dok_TerminRealizacji
		                    ,d.DataSprzedazy AS dok_DataZakonczenia
		                    ,0 AS dok_TransakcjaId --
                        FROM [ModelDanychContainer].[Dokumenty] d
                        LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
						LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    WHERE d.NumerWewnetrzny_PelnaSygnatura = @nrPelny",
                    new SqlParameter[] { new SqlParameter("@nrPelny", nrPelny) }))
                {
                    // Two documents with the same full signature fail just like none, so a
                    // document is returned only when the signature is unique.
                    if (dt.Rows.Count == 1)
                    {
                        // The single row is mapped with the manager's BazaERP, as in the lookup by
                        // id.
                        dokument = DokumentNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    dokument = null;
                    // Unlike the id overload's message, this one embeds the signature text through
                    // NaString.
                    err = "PobierzDokument("+nrPelny.NaString()+"): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exception text carries the same signature prefix as the not-found message.
                err = "PobierzDokument(" + nrPelny.NaString() + "): " + e.Message;
                dokument = null;
                return false;
            }
        }

        /// <summary>
        /// Links dokumentId to the other document through Dokument_DokumentPowiazany_Id; the other
        /// document's full number is read back from that link, so only its id is stored. With
        /// drugiDokumentId 0 the other document is found by drugiDokumentNrPelny.
        /// </summary>
        public bool PowiazDokument(int dokumentId, int drugiDokumentId, string drugiDokumentNrPelny)
        {
            // Both the lookup by signature and the UPDATE run inside this try, and any exception
            // becomes false.
            try
            {
                // An id of 0 means the caller knows only the other document's full number. It is
                // resolved with PobierzDokument(nrPelny), which succeeds only on exactly one
                // match.
                if (drugiDokumentId == 0)
                {
                    IDokumentERP drugi;
                    string err;
                    // The lookup's err text is not passed on, so a missing or ambiguous signature
                    // shows only as false.
                    if (!PobierzDokument(out drugi, out err, drugiDokumentNrPelny))
                        return false;
                    // From here on drugiDokumentId holds the resolved id. A nonzero id passed by
                    // the caller is used without looking it up.
                    drugiDokumentId = drugi.Id;
                }

                // Only the row of dokumentId is updated, and the other document is left unchanged,
                // so the link points one way. The parameters are listed in the opposite order from
                // their use in the SQL, which does not matter because they are bound by name. The
                // trailing 10 goes to Zapytanie unchanged.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    UPDATE [ModelDanychContainer].[Dokumenty]
                    SET Dokument_DokumentPowiazany_Id = @doDokId
                    WHERE Id = @dokId",
                    new SqlParameter[] { new SqlParameter("@dokId", dokumentId), new SqlParameter("@doDokId", drugiDokumentId) }, 10))
                {
                    // Success is judged only by Zapytanie returning a table. The number of rows
                    // the UPDATE touched is not examined, so an id that matches no row still gives
                    // true whenever a table comes back.
                    return dt != null;
                }
            }
            catch
            {
                // Any exception, from the lookup or from the UPDATE, becomes false with no
                // message, because this method has no err output.
                return false;
            }
        }
    }
}
