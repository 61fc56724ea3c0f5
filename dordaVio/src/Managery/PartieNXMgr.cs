/*
 * Reads batches from the Partie table joined to SpecyfikacjePozycji and turns each row into a
 * PartiaNX entity. The join supplies PozycjaDokumentu_Id, so one batch appears once for each
 * specification row linked to it. PobierzPartie loads a single batch by Id, while
 * PobierzPartiePozycji loads the batches of a given document position and attaches that position
 * object to each. Both methods return false with a null result and an error text when the query
 * throws or the row count is not acceptable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using dordaVio.Encje;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;
using System.Data;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Data.Common;
using System.Security.Cryptography;

namespace dordaVio.Managery
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PartieNXMgr : MgrBazowy<PartiaNX, IPartiaERP>, IPartieMgr
    {
        #region Konstruktory
        public PartieNXMgr(IBazaERP erp)
            : base(erp)
        {
        }
        #endregion

        #region Pobieranie i zliczanie

        /// <summary>
        /// Because of the LEFT OUTER JOIN, a batch with no specification still gives one row with a
        /// null PozycjaDokumentu_Id and succeeds, but a batch linked to two positions gives two
        /// rows and fails the single-row check.
        /// </summary>
        public bool PobierzPartie(out IPartiaERP partia, out string err, int par_id)
        {
            try
            {
                // Columns are selected under their plain table names, without the prefixed aliases
                // used for warehouses and countries.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    p.Id
	                    ,p.Termin
	                    ,p.Ilosc
	                    ,p.Numer
	                    ,p.Komentarz
	                    ,s.PozycjaDokumentu_Id
                    FROM [ModelDanychContainer].[Partie] p
                    LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = p.Id
                    WHERE p.Id = @id", new SqlParameter("@id", par_id), 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        partia = PartiaNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        partia = null;
                        err = "PobierzPartie(" + par_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPartie(" + par_id.NaString() + "): " + ex.Message;
                partia = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on s.PozycjaDokumentu_Id, so only batches with a specification row for this
        /// position come back; the WHERE on the joined column drops the null-filled rows the outer
        /// join would add. A null poz throws when poz.Id is read inside the try, which gives false.
        /// </summary>
        public bool PobierzPartiePozycji(out IPartiaERP[] partie, out string err, IPozycjaDokumentuERP poz)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    p.Id
	                    ,p.Termin
	                    ,p.Ilosc
	                    ,p.Numer
	                    ,p.Komentarz
	                    ,s.PozycjaDokumentu_Id
                    FROM [ModelDanychContainer].[Partie] p
                    LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = p.Id
                    WHERE s.PozycjaDokumentu_Id = @id", new SqlParameter("@id", poz.Id), 10))
                {
                    if (dt != null)
                    {
                        List<IPartiaERP> paListy = new List<IPartiaERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            IPartiaERP partia = PartiaNX.EncjaZRow(r, BazaERP);
                            // Each entity gets the caller's poz object as its position, so all
                            // batches in the result share that one instance.
                            partia.PozycjaDokumentu = poz;
                            paListy.Add(partia);
                        }
                        partie = paListy.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        partie = null;
                        err = "PobierzPartiePozycji(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPartiePozycji(): " + ex.Message;
                partie = null;
                return false;
            }
        }
        #endregion

        #region Dodawanie i usuwanie


        #endregion
    }
}
