/*
 * Reads goods batches as rows of dok_MagRuch, joined to dok_Pozycja for a serial number and
 * description, and maps each row with PartiaGT.EncjaZRow. PobierzPartie fetches one row by its
 * mr_Id. PobierzPartiePozycji fetches all rows whose mr_PozId equals the given document position's
 * Id and attaches that position object to each result. Both return a bool with out parameters and
 * convert exceptions into false with a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;
using soldeRio.Encje;

namespace soldeRio.Managery
{
    /// <summary>
    /// Obsługa partii towaru w bazie GT
    /// </summary>
    [ComVisible(false)]
    public class PartieGTMgr : MgrBazowy<PartiaGT, IPartiaERP>, IPartieMgr
    {
        /// <summary>
        /// Passes the database handle to MgrBazowy; no state is kept here.
        /// </summary>
        public PartieGTMgr(IBazaERP erp)
            : base(erp) { } 

        /// <summary>
        /// Pobiera partię o podanym ID z bazy SQL
        /// </summary>
        /// <param name="partia">Partia o podanym ID lub Null jeśli nie istnieje lub wystąpił błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <param name="par_id">ID partii w bazie</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzPartie(out IPartiaERP partia, out string err, int par_id)
        {
            try
            {
                // The aliases rename the columns to Id, Termin, Ilosc, Numer, Komentarz and
                // PozycjaDokumentu_Id, which are the names the resulting DataRow carries into
                // PartiaGT.EncjaZRow. The LEFT OUTER JOIN keeps a movement row even when no
                // dok_Pozycja matches mr_PozId, and Numer and Komentarz are then null.
                string polecenieSQL =
                   @"
                    SELECT 
	                    mr_Id AS Id
	                    ,mr_Termin AS Termin
	                    ,mr_Ilosc AS Ilosc
	                    ,p.ob_NumerSeryjny AS Numer
	                    ,p.ob_Opis AS Komentarz
                        ,mr_PozId AS PozycjaDokumentu_Id
                    FROM dok_MagRuch
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_Id = mr_PozId
                    WHERE mr_Id = @id";
                
                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@id", par_id)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    // A lookup by mr_Id succeeds only with exactly one row; otherwise partia is
                    // null and the result is false.
                    if (dt.Rows.Count == 1)
                    {
                        partia = PartiaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        partia = null;
                        err = "PobierzPartie(" + par_id.NaString() + "): " + "dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzPartie(" + par_id.NaString() + "): " + e.Message;
                partia = null;
                return false;
            }
        }
        /// <summary>
        /// Pobiera listę partii pozycji z bazy
        /// </summary>
        /// <param name="partie">Tablica z partiami lub Null jak błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <param name="poz">Pozycja dokumentu</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzPartiePozycji(out IPartiaERP[] partie, out string err, IPozycjaDokumentuERP poz)
        {
            try
            {
                // Same columns and join as PobierzPartie, but filtered on mr_PozId, so one
                // position can yield many rows.
                string polecenieSQL =
                   @"
                    SELECT 
	                    mr_Id AS Id
	                    ,mr_Termin AS Termin
	                    ,mr_Ilosc AS Ilosc
	                    ,p.ob_NumerSeryjny AS Numer
	                    ,p.ob_Opis AS Komentarz
                        ,mr_PozId AS PozycjaDokumentu_Id
                    FROM dok_MagRuch
                    LEFT OUTER JOIN dok_Pozycja p ON p.ob_Id = mr_PozId
                    WHERE mr_PozId = @id";

                // The filter uses poz.Id; a null poz throws here and the catch turns it into
                // false.
                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@id", poz.Id)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    // A position with no movement rows gives true and an empty array.
                    if (dt != null)
                    {
                        List<IPartiaERP> lista_partii = new List<IPartiaERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            IPartiaERP partia = PartiaGT.EncjaZRow(r, this.BazaERP);
                            // After mapping, each batch is pointed at the caller's position
                            // object, so all returned batches share that one instance.
                            partia.PozycjaDokumentu = poz;

                            lista_partii.Add(partia);
                        }

                        partie = lista_partii.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        partie = null;
                        err = "PobierzPartiePozycji(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from mapping a single row, discards every batch
                // already built and returns null.
                err = "PobierzPartiePozycji(): " + e.Message;
                partie = null;
                return false;
            }
        }

    }
}
