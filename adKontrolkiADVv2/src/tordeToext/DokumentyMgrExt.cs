/*
 * Reads lists of documents from an ERP database through an IDokumentyMgr, one hand-written SQL
 * query per call, and turns the result rows into document, address and line entities. Every method
 * first branches on dokMgr.BazaERP.RodzajERP. Two kinds query the dok__Dokument tables, a third
 * queries ModelDanychContainer tables renamed through aliases to the same column names, and any
 * other kind returns false at once. Missing filters become " (1=1) " fragments, date filter
 * objects supply both SQL text and parameters, and dokMgr.BazaSQL.Zapytanie runs the text.
 * Overloads that return lines group rows by document id, and all methods report through a bool
 * plus out values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;

namespace adKontrolkiADVv2.tordeToext
{
    /// <summary>
    /// Holds only extension methods and declares no fields, so calls share no state. Each method
    /// depends solely on the dokMgr passed in: BazaERP chooses the layout and is handed to every
    /// row reader, and BazaSQL runs the query.
    /// </summary>
    public static class DokumentyMgrExt
    {
        /// <summary>
        /// Returns documents filtered by type, issuing user, and creation and due date ranges, each
        /// with its payer's address history row and no line items. The result is true with an empty
        /// err on success. It is false with dokumenty null when the query throws, when it returns
        /// no table, or when the database kind is not one of the three handled.
        /// </summary>
        public static bool PobierzDokumenty(this IDokumentyMgr dokMgr, out IDokumentERP[] dokumenty, out string err, TypDokumentuGT? typDokumentu, IUzytkownikERP uzytkownikGT, adKontrolki.GridScheme.adFiltrDaty filtr_utworzono, adKontrolki.GridScheme.adFiltrDaty filtr_termin)
        {
        // The database kind is read before the try. If dokMgr or BazaERP is null, the exception
        // therefore leaves the method instead of becoming a false result. The two kinds tested
        // here share the dok__Dokument query and the soldeRio.Encje readers.
        if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektGT ||
            dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektQuattro)
        {
            // Fragment building, the query and all row reading sit inside this try. An exception
            // from the date filter helpers, from Zapytanie or from an entity reader therefore ends
            // in the catch below, as false with its message in err.
            try
            {
                // Each filter not supplied becomes " (1=1) " so that the fixed " AND " chain in
                // the WHERE clause stays valid SQL whichever filters are present.
                string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ = @dok_Typ) ";
                // The issuer is matched as text: first name, a space, then surname, compared with
                // dok_Wystawil. A user stored under a different spelling or spacing does not
                // match.
                string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                

                // WarunekSQLZakresieDat returns the SQL fragment and fills this array through out.
                // The array goes to Zapytanie as its own argument, next to the fixed parameter
                // list, rather than being merged into that list.
                SqlParameter[] filtrDataParams_utw;
                // The date filter produces both its SQL fragment and the parameters that fragment
                // refers to. Both must be passed to the same query, or the fragment references
                // undeclared parameters.
                string filtrData_utw = filtr_utworzono.WarunekSQLZakresieDat(out filtrDataParams_utw, "dok_DataWyst", "");
                // The due-date filter is built the same way on dok_TerminRealizacji. Its fragment
                // is joined with AND to the creation-date fragment, so a document must fall inside
                // both ranges. Its parameters follow the creation-date ones in the Zapytanie call.
                SqlParameter[] filtrDataParams_term;
                // Both filters get the same third argument, so the two fragments differ only in
                // the column they name and in the range each filter object holds.
                string filtrData_term = filtr_termin.WarunekSQLZakresieDat(out filtrDataParams_term, "dok_TerminRealizacji", "");

                // Every parameter is always sent, even when its condition is " (1=1) " and never
                // reads it. Null inputs therefore fall back to 0 or an empty string instead of
                // DBNull. The ORDER BY is commented out, so row order is whatever the server
                // returns.
                using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                @"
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
                          ,a.*
                    FROM dok__Dokument
                    LEFT OUTER JOIN adr_Historia a ON a.adrh_Id = dok_PlatnikAdreshId
                    WHERE " + dok_Typ + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term + @"
                    /*ORDER BY dok_NrPelny ASC*/",
                    new SqlParameter[] {
                    new SqlParameter("@dok_Typ", typDokumentu == null ? 0 : (int)typDokumentu),
                    new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)) },
                    filtrDataParams_utw, filtrDataParams_term, 5
                   ))
                {
                    // A null table is reported as a failure with its own message, separate from an
                    // exception. An empty table is a success with an empty array.
                    if (dt != null)
                    {
                        // Both readers below receive the same row. The document reader uses the
                        // explicitly listed dok_ columns and the address reader uses the
                        // adr_Historia columns from a.*. The SELECT list is the only source of the
                        // document reader's values, so renaming or dropping a listed column
                        // changes what that reader finds.
                        List<IDokumentERP> dokumenty_tmp = new List<IDokumentERP>();
                        // Rows are read inside the using block, before the table is disposed at
                        // its end, so every entity is built before the method returns.
                        foreach (DataRow r in dt.Rows)
                        {
                            // The address is read from the same row as the document, using the
                            // adr_Historia columns brought in by a.*. The LEFT JOIN on
                            // dok_PlatnikAdreshId means a document without a matching address row
                            // still appears, with null address columns.
                            IAdresHistoriaERP adres = soldeRio.Encje.AdresHistoriaGT.EncjaZRow(r, dokMgr.BazaERP);
                            // The document reader gets the whole joined row and BazaERP, but not
                            // the address object read just before. The link between the two
                            // objects is made only by the assignment that follows.
                            IDokumentERP dok = soldeRio.Encje.DokumentGT.EncjaZRow(r, dokMgr.BazaERP);
                            // The address attached here is the one joined on the payer address id.
                            dok.OdbiorcaAdresH = adres;
                            // This overload joins no line table, so the document's lines stay as
                            // the reader set them. Each document goes into the list with its
                            // address already attached.
                            dokumenty_tmp.Add(dok);
                        }

                        // One row is expected per document in this query because the address join
                        // is on an id. The list is therefore not deduplicated.
                        dokumenty = dokumenty_tmp.ToArray();
                        // Success sets err to an empty string rather than null, so a caller can
                        // read err after a true result without a null check.
                        err = "";
                        return true;
                    }
                    else
                    {
                        // Both out values are assigned on every return path, as out parameters
                        // require. The array is null here, unlike the empty array of a successful
                        // query with no rows, so a failed read stays distinguishable from an empty
                        // result.
                        dokumenty = null;
                        err = "PobierzDokumenty(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is kept. The stack trace and inner exceptions are
                // lost at this point.
                err = "PobierzDokumenty(): " + ex.Message;
                // On failure dokumenty is null and err starts with the method name, the same shape
                // as the null-table case. A caller therefore only needs the bool to know whether
                // the array can be used.
                dokumenty = null;
                return false;
            }
        }
        
        
        
        else if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektNexo)
        {
            // In this layout, column names from the other layout are produced as aliases inside a
            // derived table. That lets the shared filter fragments and the entity readers use the
            // same names.
            try
            {
                // The filters run against the outer derived table T, so they address the aliased
                // names such as dok_Typ and dok_DataWyst, not the source columns.
                string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ = @dok_Typ) ";
                // The source column Wystawil is exposed as dok_Wystawil inside T. The same text as
                // in the other layout (first name, one space, surname) is compared with it, with
                // no translation step.
                string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                

                // The fragments below name dok_DataWyst and dok_TerminRealizacji, which exist only
                // as aliases of DataWprowadzenia and TerminRealizacji inside T. SQL does not allow
                // a column alias in the WHERE of the SELECT that defines it, which is why the
                // filter chain sits outside T.
                SqlParameter[] filtrDataParams_utw;
                // In this layout dok_DataWyst and dok_DataOtrzym both come from DataWprowadzenia,
                // so the creation-date range also bounds the received date that the reader sees.
                string filtrData_utw = filtr_utworzono.WarunekSQLZakresieDat(out filtrDataParams_utw, "dok_DataWyst", "");
                SqlParameter[] filtrDataParams_term;
                string filtrData_term = filtr_termin.WarunekSQLZakresieDat(out filtrDataParams_term, "dok_TerminRealizacji", "");

                // dok_Typ and dok_Podtyp both carry the document symbol, and dok_Status and
                // dok_StatusEx both carry the status id. That is why the type parameter below is
                // translated before comparison. The derived table A unions three address sources:
                // subject addresses, warehouse addresses and branch addresses. All three share one
                // column list so that A.* has a single shape. UNION, not UNION ALL, drops
                // identical address rows across and within the three sources.
                using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                @"
                    SELECT * FROM
                    (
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
                            ,A.*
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
                        ) A ON A.adrh_Id = d.AdresPlatnikaId
                    ) T
                    WHERE " + dok_Typ + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term + @"
                    /*ORDER BY dok_NrPelny ASC*/",
                        new SqlParameter[] {
                        new SqlParameter("@dok_Typ", dordaVio.Encje.DokumentNX.TypGTnaNX(typDokumentu == null ? (TypDokumentuGT)(-1): (TypDokumentuGT)typDokumentu)),
                        new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)) },
                        filtrDataParams_utw, filtrDataParams_term, 5
                   ))
                {
                    // Handled in the same way as the other layout, except that rows are read by
                    // the readers for this layout, which expect the aliased column names.
                    if (dt != null)
                    {
                        // Rows map one to one onto documents, with no grouping by dok_Id. Suppose
                        // the union A holds more than one row with the same adrh_Id, for instance
                        // one history id reached from two sources under different names. A
                        // document whose payer address is that id then appears once per such row.
                        List<IDokumentERP> dokumenty_tmp = new List<IDokumentERP>();
                        // Each row also carries MagazynDocelowyMM_Id from DOKMM. It is the largest
                        // MagazynId among documents with symbol 'MP' that DokumentDokument records
                        // as realizing this one, or NULL when none exists. For example, two such
                        // documents in warehouses 3 and 5 give 5.
                        foreach (DataRow r in dt.Rows)
                        {
                            // Payer address fields come from the A.* columns joined on
                            // AdresPlatnikaId. A document without one still yields a row with null
                            // address columns.
                            IAdresHistoriaERP adres = dordaVio.Encje.AdresHistoriaNX.EncjaZRow(r, dokMgr.BazaERP);
                            // Several aliased columns are derived rather than copied.
                            // dok_OdbiorcaId falls back to PodmiotId when OdbiorcaId is NULL, so
                            // OdbiorcaId NULL and PodmiotId 12 give 12. dok_TransakcjaId is the
                            // constant 0. dok_WartOpZwr adds the accepted and issued packaging
                            // values, and by SQL rules the sum is NULL if either value is NULL.
                            IDokumentERP dok = dordaVio.Encje.DokumentNX.EncjaZRow(r, dokMgr.BazaERP);
                            // The row also carries dok_OdbiorcaAdreshId, which falls back to
                            // AdresPlatnikaId when AdresOdbiorcyId is NULL. The address attached
                            // here is still the A row joined on AdresPlatnikaId, whichever
                            // recipient address the document names.
                            dok.OdbiorcaAdresH = adres;
                            // dok_DoDokNrPelny and dok_DoDokDataWyst come from a second join to
                            // Dokumenty on Dokument_DokumentPowiazany_Id. They are NULL when the
                            // document has no linked document or the link finds no row.
                            dokumenty_tmp.Add(dok);
                        }

                        dokumenty = dokumenty_tmp.ToArray();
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
                // Same reporting as the other branch: the method-name prefix followed only by
                // ex.Message. An error raised anywhere in the long derived-table query therefore
                // reaches the caller as text alone.
                err = "PobierzDokumenty(): " + ex.Message;
                dokumenty = null;
                return false;
            }
        }
            
            
            
            
            
            
            else
            {
                // Reached for any database kind other than the three handled. The message carries
                // no detail.
                err = "PobierzDokumenty()";
                // No query runs on this path and no exception is raised. The caller gets the same
                // false and null array as for a failed query, with a shorter message.
                dokumenty = null;
                return false;
            }
        }



        /// <summary>
        /// Returns documents with their line items, filtered additionally by warehouse and product.
        /// Rows come back once per document line. They are grouped here into one document each,
        /// whose PozycjeDokumentu holds its lines in row order.
        /// </summary>
        public static bool PobierzDokumenty(this IDokumentyMgr dokMgr, out IDokumentERP[] dokumenty, out string err, TypDokumentuGT? typDokumentu, IMagazynERP magazyn, IUzytkownikERP uzytkownikGT, int? idTw, adKontrolki.GridScheme.adFiltrDaty filtr_utworzono, adKontrolki.GridScheme.adFiltrDaty filtr_termin)
        {
            // The first two kinds read dok__Dokument with dok_Pozycja joined twice, once per link
            // column, and merge the halves with UNION. The third kind joins its lines once with an
            // OR condition.
            if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektGT ||
                dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektQuattro)
            {
                try
                {
                    // The type test compares the enum's integer value with dok_Typ directly. The
                    // parameter is built from (int)typDokumentu, so no translation step is
                    // involved in this layout.
                    string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ = @dok_Typ) ";
                    // A null warehouse means no warehouse filter. Any warehouse passed is compared
                    // by its Id.
                    string dok_MagId = magazyn == null ? " (1=1) " : " (dok_MagId = @dok_MagId) ";
                    // The warehouse filter compares an id, but the issuer filter compares text.
                    // Two users with the same first name and surname cannot be told apart by it.
                    string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                    // Both null and -1 mean no product filter. When the filter is set, the WHERE
                    // clause applies to the joined line row, so only documents having at least one
                    // line with that product are returned, and only those lines.
                    string ob_IdTw = idTw == null || idTw == (-1) ? " (1=1) " : " p.ob_TowId = @idTw ";

                    // The date fragments and the other filters are pasted into both halves of the
                    // union, while their parameters are sent once. Both halves belong to one
                    // command, so they read the same parameter values.
                    SqlParameter[] filtrDataParams_utw;
                    string filtrData_utw = filtr_utworzono.WarunekSQLZakresieDat(out filtrDataParams_utw, "dok_DataWyst", "");
                    SqlParameter[] filtrDataParams_term;
                    string filtrData_term = filtr_termin.WarunekSQLZakresieDat(out filtrDataParams_term, "dok_TerminRealizacji", "");

                    // Lines are linked to a document either as a trade document (ob_DokHanId) or
                    // as a warehouse document (ob_DokMagId), so the query runs once for each link
                    // and unions the results. UNION removes identical rows. For example, a
                    // document with no lines gives the same all-null-line row in both halves, and
                    // it is returned once.
                    using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                    @"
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
                        FROM dok__Dokument d
                        LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokHanId = d.dok_Id
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term + @"
                        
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
                        FROM dok__Dokument d
                        LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokMagId = d.dok_Id 
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term + @"
                        
                        /*ORDER BY dok_NrPelny ASC*/",
                        new SqlParameter[] {
                        new SqlParameter("@dok_Typ", typDokumentu == null ? 0 : (int)typDokumentu),                       
                        new SqlParameter("@dok_MagId", magazyn == null ? 0 : magazyn.Id),                       
                        new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)),
                        new SqlParameter("@idTw", idTw == null ? 0 : (int)idTw) },
                        filtrDataParams_utw, filtrDataParams_term, 5
                       ))
                    {
                        // The same document id can arrive on many rows, one per line. It can also
                        // arrive from both halves of the union, so documents are keyed by id.
                        if (dt != null)
                        {
                            // Trace for document D with lines L1 and L2 that are linked only as a
                            // trade document. The first half gives rows (D,L1) and (D,L2), and the
                            // second half gives (D, null line). Whichever row arrives first
                            // creates D. L1 and L2 end up in PozycjeDokumentu in the order their
                            // rows arrive, and the null-line row adds nothing.
                            Dictionary<int, IDokumentERP> dokumenty_dict = new Dictionary<int, IDokumentERP>();
                            // Each row's effect depends only on whether its dok_Id was met before
                            // and whether its ob_Id reads as non-zero. Which documents and lines
                            // result therefore does not depend on the order UNION returns rows in;
                            // only the order of lines within each array does.
                            foreach (DataRow r in dt.Rows)
                            {
                                // The lookup key comes from the dok_Id column through NaInt, while
                                // the Add below uses dok.Id as the reader set it. Grouping relies
                                // on both giving the same integer for a document.
                                IDokumentERP dok;
                                // dok_Id is read through NaInt, and the dictionary key is that
                                // integer. Ids are assumed to fit in an int.
                                if (!dokumenty_dict.TryGetValue(r["dok_Id"].NaInt(), out dok))
                                {
                                    // Only the first row seen for an id builds the document. The
                                    // dok_ columns of later rows for that id come from the same
                                    // dok__Dokument row and are not read again.
                                    dok = soldeRio.Encje.DokumentGT.EncjaZRow(r, dokMgr.BazaERP);

                                    // ob_Id of 0 marks a row produced by the LEFT JOIN for a
                                    // document without lines. Such a document gets an empty line
                                    // array, not null.
                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        // The line reader gets the row and BazaERP but not the
                                        // document object, so the links between line and document
                                        // are set by the comparisons after it.
                                        IPozycjaDokumentuERP poz = soldeRio.Encje.PozycjaDokumentuGT.EncjaZRow(r, dokMgr.BazaERP);

                                        // A line can point at this document as its trade document,
                                        // its warehouse document, or both. Only the matching
                                        // back-references are set, and the other side is left as
                                        // the reader built it.
                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        // For example, with dok.Id 40, a line with Handlowy_Id 40
                                        // and Magazynowy_Id 41 gets only Handlowy pointing at this
                                        // object. If document 41 is also returned, it is a
                                        // separate object, and the line is read again for it from
                                        // its own row in the second union half.
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        // A one-element array starts the document's lines. Each
                                        // later row for this id copies it and appends one more.
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { poz };
                                    }
                                    else
                                    {
                                        // The array is empty rather than null, so code reading
                                        // PozycjeDokumentu of any returned document can enumerate
                                        // it directly, even when only the all-null row was seen.
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                    }
                                    // Add would throw on a duplicate key. It is only reached after
                                    // TryGetValue found no entry, so each id is added once.
                                    dokumenty_dict.Add(dok.Id, dok);                                    
                                }
                                else
                                {
                                    // A later all-null-line row for a document already seen adds
                                    // nothing, so the document keeps the lines it already has.
                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        IPozycjaDokumentuERP poz = soldeRio.Encje.PozycjaDokumentuGT.EncjaZRow(r, dokMgr.BazaERP);

                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        // The line array is rebuilt with one more element for
                                        // every extra row. This keeps PozycjeDokumentu an array at
                                        // the cost of copying on each line.
                                        List<IPozycjaDokumentuERP> newPozDok = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                        newPozDok.Add(poz);
                                        dok.PozycjeDokumentu = newPozDok.ToArray();
                                    }                                    
                                }
                            }

                            // The order is that of dictionary enumeration, not sorted by number.
                            // No ORDER BY is applied.
                            dokumenty = dokumenty_dict.Values.ToArray();
                            // true is returned for an empty dictionary too, giving a zero-length
                            // array when no row passed the filters.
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

            else if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektNexo)
            {

                // Lines in this layout hold a single document id. It is exposed as both
                // ob_DokHanId and ob_DokMagId, so a single join with OR replaces the union used in
                // the other layout.
                try
                {
                    // The parameter for this test comes from TypGTnaNX, which maps the type to
                    // this layout's symbol. With no type given, the translator is still called
                    // with the value cast from -1, but the fragment is then (1=1) and never reads
                    // the parameter.
                    string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ = @dok_Typ) ";
                    // dok_MagId is the alias of MagazynId in X. MagazynDocelowyMM_Id is not
                    // filtered, so only the document's own warehouse decides whether it matches.
                    string dok_MagId = magazyn == null ? " (1=1) " : " (dok_MagId = @dok_MagId) ";
                    string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                    // The condition applies to the aliased ob_TowId of the derived table X.
                    // Documents whose lines all have another product are dropped.
                    string ob_IdTw = idTw == null || idTw == (-1) ? " (1=1) " : " (ob_TowId = @idTw) ";

                    // Both date fragments name aliases defined inside X, which is why the whole
                    // filter chain is written after X is closed.
                    SqlParameter[] filtrDataParams_utw;
                    string filtrData_utw = filtr_utworzono.WarunekSQLZakresieDat(out filtrDataParams_utw, "dok_DataWyst", "");
                    SqlParameter[] filtrDataParams_term;
                    string filtrData_term = filtr_termin.WarunekSQLZakresieDat(out filtrDataParams_term, "dok_TerminRealizacji", "");

                    // Line columns that this layout lacks are filled with constants, such as 0, 1
                    // or an empty string, so the line reader finds every column it expects.
                    // ob_VatProc is the stored rate multiplied by 100. For example, a stored rate
                    // of 0.23 becomes 23.
                    using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                    @"
                    SELECT * FROM (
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
                        ) X
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term + @"
                        /*ORDER BY dok_NrPelny ASC*/",
                        new SqlParameter[] {
                        new SqlParameter("@dok_Typ", dordaVio.Encje.DokumentNX.TypGTnaNX(typDokumentu == null ? (TypDokumentuGT)(-1): (TypDokumentuGT)typDokumentu)),
                        new SqlParameter("@dok_MagId", magazyn == null ? 0 : magazyn.Id),
                        new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)),
                        new SqlParameter("@idTw", idTw == null ? 0 : (int)idTw) },
                        filtrDataParams_utw, filtrDataParams_term, 5
                       ))
                    {
                        // A null table gives the same message as in every other branch, so err
                        // alone does not show which layout was queried.
                        if (dt != null)
                        {
                            // Each line row carries one Dokument_Id, exposed twice, so the OR join
                            // attaches a line to its document exactly once. A document with three
                            // lines arrives as three rows, and a document with none as a single
                            // row with null ob_ columns.
                            Dictionary<int, IDokumentERP> dokumenty_dict = new Dictionary<int, IDokumentERP>();
                            foreach (DataRow r in dt.Rows)
                            {
                                IDokumentERP dok;
                                if (!dokumenty_dict.TryGetValue(r["dok_Id"].NaInt(), out dok))
                                {
                                    // The document is built from whichever row arrives first for
                                    // its id: a line row or the single row with null line columns.
                                    dok = dordaVio.Encje.DokumentNX.EncjaZRow(r, dokMgr.BazaERP);

                                    // Without a line, the LEFT JOIN leaves ob_Id null, and NaInt
                                    // is expected to turn that into 0, so the document gets an
                                    // empty line array.
                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        // In this layout ob_DokHanLp and ob_DokMagLp both come
                                        // from LP, and ob_CenaWaluta and ob_CenaNetto both come
                                        // from Cena_NettoPoRabacie. A line read here holds the
                                        // same value in each of those pairs.
                                        IPozycjaDokumentuERP poz = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(r, dokMgr.BazaERP);

                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        // ob_DokHanId and ob_DokMagId both hold the Dokument_Id
                                        // this row joined on. Where the reader maps them to
                                        // Handlowy_Id and Magazynowy_Id, both tests succeed and
                                        // the line points at this document both ways.
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { poz };
                                    }
                                    else
                                    {
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                    }
                                    // The document is stored only after PozycjeDokumentu is set,
                                    // so every entry in the dictionary already holds an array.
                                    dokumenty_dict.Add(dok.Id, dok);                                    
                                }
                                else
                                {
                                    // Here every further row for a known document is read as a
                                    // line without checking ob_Id. With the single OR join, each
                                    // document has either one all-null row or real line rows.
                                    IPozycjaDokumentuERP poz = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(r, dokMgr.BazaERP);

                                    if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                    if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                    // The copy starts from the current array, which is never null
                                    // here. Every document reaches the dictionary only after its
                                    // first row gave it either a one-element or an empty array.
                                    List<IPozycjaDokumentuERP> newPozDok = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                    newPozDok.Add(poz);
                                    dok.PozycjeDokumentu = newPozDok.ToArray();
                                }
                            }

                            dokumenty = dokumenty_dict.Values.ToArray();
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

            else
            {
                err = "PobierzDokumenty()";
                dokumenty = null;
                return false;
            }
        }

        /// <summary>
        /// Same as the overload before it, plus a status filter. A null status means no filter. Any
        /// other array is written into the SQL as an IN list of the enum integer values.
        /// </summary>
        public static bool PobierzDokumenty(this IDokumentyMgr dokMgr, out IDokumentERP[] dokumenty, out string err, TypDokumentuGT? typDokumentu, IMagazynERP magazyn, IUzytkownikERP uzytkownikGT, int? idTw, adKontrolki.GridScheme.adFiltrDaty filtr_utworzono, adKontrolki.GridScheme.adFiltrDaty filtr_termin, StatusDokumentuGT[] status)
        {
            // Branch choice, fragments and grouping follow the overload without statuses. The only
            // addition is the status term appended to the WHERE of each union half.
            if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektGT ||
                dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektQuattro)
            {
                try
                {
                    string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ = @dok_Typ) ";
                    // @dok_MagId is sent as 0 when no warehouse is given. The fragment is then
                    // (1=1), so the 0 is never compared with anything. The type and product
                    // parameters follow the same pattern.
                    string dok_MagId = magazyn == null ? " (1=1) " : " (dok_MagId = @dok_MagId) ";
                    string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                    // Both null and -1 mean no product filter.
                    string ob_IdTw = idTw == null || idTw == (-1) ? " (1=1) " : " p.ob_TowId = @idTw ";

                    SqlParameter[] filtrDataParams_utw;
                    string filtrData_utw = filtr_utworzono.WarunekSQLZakresieDat(out filtrDataParams_utw, "dok_DataWyst", "");
                    SqlParameter[] filtrDataParams_term;
                    // The two union halves build the status list slightly differently: the second
                    // applies Distinct to the value texts and the first does not. Both lists hold
                    // the same values, and repeated values in an IN list do not change which rows
                    // match, so both halves filter alike.
                    string filtrData_term = filtr_termin.WarunekSQLZakresieDat(out filtrDataParams_term, "dok_TerminRealizacji", "");

                    // Status values are inserted into the SQL text, not passed as parameters. They
                    // come from integer enum casts, so the text holds only digits and separators.
                    // An empty array produces IN (), which the server rejects, so the call ends in
                    // the catch and returns false. For example, statuses with values 1 and 3 give
                    // "(dok_Status IN (1, 3))".
                    using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                    @"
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
                        FROM dok__Dokument d
                        LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokHanId = d.dok_Id
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term +
                        " AND " + (status == null ? "(1=1)" : "(dok_Status IN ("+String.Join(", ", status.Select(x => ((int)x).ToString()).ToArray())+"))") + @" 
                        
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
                        FROM dok__Dokument d
                        LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokMagId = d.dok_Id 
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term +
                        " AND " + (status == null ? "(1=1)" : "(dok_Status IN (" + String.Join(", ", status.Select(x => ((int)x).ToString()).Distinct().ToArray()) + "))") + @" 
                        

                        /*ORDER BY dok_NrPelny ASC*/",
                        new SqlParameter[] {
                        new SqlParameter("@dok_Typ", typDokumentu == null ? 0 : (int)typDokumentu),
                        new SqlParameter("@dok_MagId", magazyn == null ? 0 : magazyn.Id),
                        new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)),
                        new SqlParameter("@idTw", idTw == null ? 0 : (int)idTw) },
                        filtrDataParams_utw, filtrDataParams_term, 5
                       ))
                    {
                        // A status list that matches no document still gives true with an empty
                        // array. Only a thrown exception or a null table gives false.
                        if (dt != null)
                        {
                            // Rows are grouped per document id exactly as in the overload without
                            // the status filter.
                            Dictionary<int, IDokumentERP> dokumenty_dict = new Dictionary<int, IDokumentERP>();
                            // The status term sits in both halves. A document whose status is
                            // outside the list is absent from both and never reaches this loop,
                            // and one inside the list is grouped exactly as without the filter.
                            foreach (DataRow r in dt.Rows)
                            {
                                IDokumentERP dok;
                                if (!dokumenty_dict.TryGetValue(r["dok_Id"].NaInt(), out dok))
                                {
                                    dok = soldeRio.Encje.DokumentGT.EncjaZRow(r, dokMgr.BazaERP);

                                    // ob_Id read as 0 is taken to mean that the row carries no
                                    // line. The test therefore relies on real lines having
                                    // non-zero ids.
                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        IPozycjaDokumentuERP poz = soldeRio.Encje.PozycjaDokumentuGT.EncjaZRow(r, dokMgr.BazaERP);

                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { poz };
                                    }
                                    else
                                    {
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                    }
                                    dokumenty_dict.Add(dok.Id, dok);                                    
                                }
                                else
                                {
                                    // The all-null-line row that the second union half adds for a
                                    // document already seen is skipped.
                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        IPozycjaDokumentuERP poz = soldeRio.Encje.PozycjaDokumentuGT.EncjaZRow(r, dokMgr.BazaERP);

                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        // For a document whose lines arrive as four rows, the
                                        // lists built here start from arrays of 1, 2 and 3 lines,
                                        // and each ToArray then produces 2, 3 and 4 elements.
                                        List<IPozycjaDokumentuERP> newPozDok = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                        newPozDok.Add(poz);
                                        dok.PozycjeDokumentu = newPozDok.ToArray();
                                    }                                    
                                }
                            }

                            dokumenty = dokumenty_dict.Values.ToArray();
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

            else if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektNexo)
            {

                // Apart from the IN-list type test and the translated status values, this branch
                // uses the same derived table X, parameters and grouping as the overload without
                // statuses.
                try
                {
                    // In this layout one type can map to several symbols. They are written into
                    // the SQL as quoted literals in an IN list, which is why no @dok_Typ parameter
                    // is sent below. The ternary inside only runs when typDokumentu is set, so its
                    // -1 branch is never taken there.
                    string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ IN (" + String.Join(", ", dordaVio.Encje.DokumentNX.TypGTnaNXy(typDokumentu == null ? (TypDokumentuGT)(-1): (TypDokumentuGT)typDokumentu).Select(x => "'" + x + "'")) + ")) ";
                    string dok_MagId = magazyn == null ? " (1=1) " : " (dok_MagId = @dok_MagId) ";
                    string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                    // ob_TowId is AsortymentAktualnyId. With a product filter, only rows of lines
                    // whose current assortment id equals idTw remain. A document without such a
                    // line disappears, because its null-line row fails the test.
                    string ob_IdTw = idTw == null || idTw == (-1) ? " (1=1) " : " (ob_TowId = @idTw) ";

                    SqlParameter[] filtrDataParams_utw;
                    string filtrData_utw = filtr_utworzono.WarunekSQLZakresieDat(out filtrDataParams_utw, "dok_DataWyst", "");
                    SqlParameter[] filtrDataParams_term;
                    // The statuses are passed through StatusGTnaNX and cast to int before being
                    // joined. For example, two statuses that both map to id 4 give the list (4,
                    // 4), which matches the same rows as (4).
                    string filtrData_term = filtr_termin.WarunekSQLZakresieDat(out filtrDataParams_term, "dok_TerminRealizacji", "");

                    // Statuses are translated to this layout's status ids one by one before being
                    // written into the IN list. Duplicates are not removed here.
                    using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                    @"
                    SELECT * FROM (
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
                        ) X
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND " + filtrData_utw + " AND " + filtrData_term +
                        " AND " + (status == null ? "(1=1)" : "(dok_Status IN (" + String.Join(", ", status.Select(x => ((int)dordaVio.Encje.DokumentNX.StatusGTnaNX(x)).ToString()).ToArray()) + "))") + @" 
                        /*ORDER BY dok_NrPelny ASC*/",
                        new SqlParameter[] {
                        new SqlParameter("@dok_MagId", magazyn == null ? 0 : magazyn.Id),
                        new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)),
                        new SqlParameter("@idTw", idTw == null ? 0 : (int)idTw) },
                        filtrDataParams_utw, filtrDataParams_term, 5
                       ))
                    {
                        if (dt != null)
                        {
                            // Grouping matches the other overloads for this layout: the first row
                            // creates the document and later rows append lines.
                            Dictionary<int, IDokumentERP> dokumenty_dict = new Dictionary<int, IDokumentERP>();
                            foreach (DataRow r in dt.Rows)
                            {
                                IDokumentERP dok;
                                if (!dokumenty_dict.TryGetValue(r["dok_Id"].NaInt(), out dok))
                                {
                                    dok = dordaVio.Encje.DokumentNX.EncjaZRow(r, dokMgr.BazaERP);

                                    // A document that passed the type, status and other filters
                                    // but has no line keeps its single null-line row and receives
                                    // an empty array here.
                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        // The reader for this layout gets constant columns from p,
                                        // such as ob_Znak 1 and ob_Status 0. Every line read here
                                        // therefore carries those same values in the matching
                                        // fields.
                                        IPozycjaDokumentuERP poz = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(r, dokMgr.BazaERP);

                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { poz };
                                    }
                                    else
                                    {
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                    }
                                    dokumenty_dict.Add(dok.Id, dok);                                    
                                }
                                else
                                {
                                    IPozycjaDokumentuERP poz = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(r, dokMgr.BazaERP);

                                    if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                    if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                    List<IPozycjaDokumentuERP> newPozDok = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                    newPozDok.Add(poz);
                                    dok.PozycjeDokumentu = newPozDok.ToArray();
                                }
                            }

                            dokumenty = dokumenty_dict.Values.ToArray();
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

            else
            {
                err = "PobierzDokumenty()";
                dokumenty = null;
                return false;
            }
        }


        /// <summary>
        /// Returns documents created on or after dataWyst_min, with the lines attached as warehouse
        /// documents only, through ob_DokMagId in the other layout. There is no due date filter and
        /// no status filter.
        /// </summary>
        public static bool PobierzDokumentyMagazynowe(this IDokumentyMgr dokMgr, out IDokumentERP[] dokumenty, out string err, TypDokumentuGT? typDokumentu, IMagazynERP magazyn, IUzytkownikERP uzytkownikGT, int? idTw, DateTime dataWyst_min)
        {
            // In this layout only the warehouse link ob_DokMagId is joined. Lines tied to a
            // document only as its trade document are not returned with it, and a document without
            // warehouse lines comes back with an empty array.
            if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektGT ||
                dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektQuattro)
            {
                try
                {
                    // The type, warehouse and issuer fragments are built as in the other
                    // overloads. The date test is written directly into the WHERE with its own
                    // parameter instead of coming from a filter object.
                    string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ = @dok_Typ) ";
                    string dok_MagId = magazyn == null ? " (1=1) " : " (dok_MagId = @dok_MagId) ";
                    // The issuer text is concatenated from first name, one space and surname. A
                    // null part counts as empty in C# concatenation, so a null first name gives
                    // text that starts with the space.
                    string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                    // Both null and -1 mean no product filter. When the filter is set, documents
                    // with no line carrying that product are dropped.
                    string ob_IdTw = idTw == null || idTw == (-1) ? " (1=1) " : " p.ob_TowId = @idTw ";
                    
                    // The lower bound is inclusive and is compared with dok_DataWyst including its
                    // time part. For example, a bound at midnight keeps everything issued that
                    // day.
                    using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                    @"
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
                        FROM dok__Dokument d
                        LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokMagId = d.dok_Id 
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND dok_DataWyst >= @dok_DataWyst" + @"
                        /*ORDER BY dok_NrPelny ASC*/",
                        new SqlParameter[] {
                        new SqlParameter("@dok_Typ", typDokumentu == null ? 0 : (int)typDokumentu),
                        new SqlParameter("@dok_MagId", magazyn == null ? 0 : magazyn.Id),
                        new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)),
                        new SqlParameter("@idTw", idTw == null ? 0 : (int)idTw),
                        new SqlParameter("@dok_DataWyst", dataWyst_min) },
                        10
                       ))
                    {
                        // A document id occurs once per joined line. The dictionary folds these
                        // rows into one document each.
                        if (dt != null)
                        {
                            Dictionary<int, IDokumentERP> dokumenty_dict = new Dictionary<int, IDokumentERP>();
                            foreach (DataRow r in dt.Rows)
                            {
                                IDokumentERP dok;
                                if (!dokumenty_dict.TryGetValue(r["dok_Id"].NaInt(), out dok))
                                {
                                    dok = soldeRio.Encje.DokumentGT.EncjaZRow(r, dokMgr.BazaERP);

                                    // A null ob_Id from the single LEFT JOIN means the document
                                    // has no warehouse line. Such a row is then the only row for
                                    // its document.
                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        IPozycjaDokumentuERP poz = soldeRio.Encje.PozycjaDokumentuGT.EncjaZRow(r, dokMgr.BazaERP);

                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        // This row joined on ob_DokMagId. Magazynowy is set when
                                        // the reader's Magazynowy_Id equals dok.Id, and Handlowy
                                        // only when the line also names this document through
                                        // Handlowy_Id.
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { poz };
                                    }
                                    else
                                    {
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                    }
                                    dokumenty_dict.Add(dok.Id, dok);                                    
                                }
                                else
                                {
                                    // Only a single join is made in this query, so a repeated id
                                    // always carries a real line.
                                    IPozycjaDokumentuERP poz = soldeRio.Encje.PozycjaDokumentuGT.EncjaZRow(r, dokMgr.BazaERP);

                                    if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                    if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                    List<IPozycjaDokumentuERP> newPozDok = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                    newPozDok.Add(poz);
                                    dok.PozycjeDokumentu = newPozDok.ToArray();
                                }
                            }

                            dokumenty = dokumenty_dict.Values.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            // The message uses the PobierzDokumenty prefix here too, so its text
                            // matches the other methods and does not name
                            // PobierzDokumentyMagazynowe.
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

            else if (dokMgr.BazaERP.RodzajERP == RodzajBazyERP.SubiektNexo)
            {

                // This branch reads lines through the single OR join, so its results can include
                // lines linked to the document as a trade document.
                try
                {
                    // A single translated symbol is compared here. The status overload compares an
                    // IN list of symbols instead.
                    string dok_Typ = typDokumentu == null ? " (1=1) " : " (dok_Typ = @dok_Typ) ";
                    // The lower date bound is tested on dok_dataWyst, which in X is
                    // DataWprowadzenia. dok_DataOtrzym shares that source, so the bound limits the
                    // received date the reader sees as well.
                    string dok_MagId = magazyn == null ? " (1=1) " : " (dok_MagId = @dok_MagId) ";
                    string dok_Wystawil = uzytkownikGT == null ? " (1=1) " : " (dok_Wystawil = @dok_Wystawil) ";
                    string ob_IdTw = idTw == null || idTw == (-1) ? " (1=1) " : " (ob_TowId = @idTw) ";

                    // The date condition names @dok_dataWyst while the parameter is added as
                    // @dok_DataWyst. The match relies on parameter names being compared without
                    // regard to case.
                    using (DataTable dt = dokMgr.BazaSQL.Zapytanie(
                    @"
                    SELECT * FROM (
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
                        ) X
                        WHERE " + ob_IdTw + " AND " + dok_Typ + " AND " + dok_MagId + " AND " + dok_Wystawil + " AND dok_dataWyst >= @dok_dataWyst" + @"
                        /*ORDER BY dok_NrPelny ASC*/",
                        new SqlParameter[] {
                        new SqlParameter("@dok_Typ", dordaVio.Encje.DokumentNX.TypGTnaNX(typDokumentu == null ? (TypDokumentuGT)(-1): (TypDokumentuGT)typDokumentu)),
                        new SqlParameter("@dok_MagId", magazyn == null ? 0 : magazyn.Id),
                        new SqlParameter("@dok_Wystawil", uzytkownikGT == null ? "" : (uzytkownikGT.Imie + " " + uzytkownikGT.Nazwisko)),
                        new SqlParameter("@idTw", idTw == null ? 0 : (int)idTw),
                        new SqlParameter("@dok_DataWyst", dataWyst_min) },
                        10
                       ))
                    {
                        if (dt != null)
                        {
                            // Grouped per document id in the same way as the other branches. The
                            // readers used are the ones for this layout.
                            Dictionary<int, IDokumentERP> dokumenty_dict = new Dictionary<int, IDokumentERP>();
                            // Grouping treats trade and warehouse links alike, because in X both
                            // link columns are the one Dokument_Id of the line.
                            foreach (DataRow r in dt.Rows)
                            {
                                IDokumentERP dok;
                                if (!dokumenty_dict.TryGetValue(r["dok_Id"].NaInt(), out dok))
                                {
                                    dok = dordaVio.Encje.DokumentNX.EncjaZRow(r, dokMgr.BazaERP);

                                    if (r["ob_Id"].NaInt() != 0)
                                    {
                                        IPozycjaDokumentuERP poz = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(r, dokMgr.BazaERP);

                                        if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                        if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[] { poz };
                                    }
                                    else
                                    {
                                        dok.PozycjeDokumentu = new IPozycjaDokumentuERP[0];
                                    }
                                    dokumenty_dict.Add(dok.Id, dok);                                    
                                }
                                else
                                {
                                    IPozycjaDokumentuERP poz = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(r, dokMgr.BazaERP);

                                    if (poz.Handlowy_Id == dok.Id) poz.Handlowy = dok;
                                    if (poz.Magazynowy_Id == dok.Id) poz.Magazynowy = dok;
                                    List<IPozycjaDokumentuERP> newPozDok = new List<IPozycjaDokumentuERP>(dok.PozycjeDokumentu);
                                    newPozDok.Add(poz);
                                    dok.PozycjeDokumentu = newPozDok.ToArray();
                                }
                            }

                            // Success covers any number of documents, including none. The caller
                            // gets a null array only on the failure paths.
                            dokumenty = dokumenty_dict.Values.ToArray();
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

            else
            {
                // Reached for any database kind other than the three handled. dokumenty is null
                // and the message carries no detail.
                err = "PobierzDokumenty()";
                dokumenty = null;
                return false;
            }
        }
    }
}
