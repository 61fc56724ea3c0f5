/*
 * Loads one document by id with a single SQL query and maps the row through
 * MojDokumentNX.EncjaZRow. The query joins the documents table to itself for the linked document,
 * to the currency table for its symbol, and to a grouped subquery for the warehouse of related MP
 * documents. Failure is reported through the bool result and an error string. The optional dok
 * argument is passed on, so related objects already loaded elsewhere are reused.
 */
namespace adKontrolkiADVv2.HtmlNX.Managery
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using adWspolne;

    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using dordaVio.Encje;
    using dordaVio.Managery;
    using adKontrolkiADVv2.HtmlNX.Encje;

    public class MojDokumentyNXMgr : DokumentyNXMgr
    {
        public MojDokumentyNXMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// dok_id selects the row; dok, when not null, supplies related objects that are copied
        /// into the result instead of being loaded again.
        /// </summary>
        public bool PobierzDokument(out IMojDokumentERP dokument, out string err, int dok_id, IDokumentERP dok = null)
        {
            try
            {
                // Column aliases must match the names EncjaZRow reads. When the recipient or its
                // address is null, the payer's is used instead; for example, OdbiorcaId NULL with
                // PodmiotId 7 gives dok_OdbiorcaId 7. For each realized document, the subquery
                // takes the highest warehouse id among the realizing documents whose symbol is MP;
                // without such a document, MagazynDocelowyMM_Id comes back NULL. Type and subtype
                // both come from Symbol, and the transaction id is the constant 0.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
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
		                    ,0 AS dok_TransakcjaId
                            ,wal.Symbol AS dok_Waluta
                            ,d.AdresMojejFirmyId AS dok_DostawcaId
                            ,d.KwotaDoZaplaty--
                        FROM [ModelDanychContainer].[Dokumenty] d
                        LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] pow ON pow.Id = d.Dokument_DokumentPowiazany_Id
                        LEFT OUTER JOIN [ModelDanychContainer].[Waluty] wal ON wal.Id = d.Dokument_Waluta_Id						
                        LEFT OUTER JOIN
						(
							SELECT mp.DokumentyRealizowane_Id AS mp_DokumentyRealizowane_Id,
							MAX(d2.MagazynId) AS Magazyn_Id
							FROM [ModelDanychContainer].[DokumentDokument] mp 
							LEFT OUTER JOIN [ModelDanychContainer].[Dokumenty] d2 ON d2.Id = mp.DokumentyRealizujace_Id
							WHERE d2.Symbol = 'MP'
							GROUP BY mp.DokumentyRealizowane_Id
						) DOKMM ON DOKMM.mp_DokumentyRealizowane_Id = d.Id
                    WHERE d.Id = @id", new SqlParameter[] { new SqlParameter("@id", dok_id) }, 10))
                {
                    // The query filters on a single id, so exactly one row is expected; a missing
                    // id gives zero rows and returns false with a null document.
                    if (dt.Rows.Count == 1)
                    {
                        dokument = MojDokumentNX.EncjaZRow(dt.Rows[0], this.BazaERP, dok);
                        err = "";
                        return true;
                    }
                    else
                    {
                        dokument = null;
                        err = "PobierzDokument(" + dok_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the query or from row mapping end here as a false result that
                // carries the id and the exception message.
                err = "PobierzDokument(" + dok_id.NaString() + "): " + ex.Message;
                dokument = null;
                return false;
            }
        }
    }
}
