/*
 * Reads municipalities from sl_Gmina, either one by gm_Id or the whole table, and maps each row to
 * an entity through GminaGT.EncjaZRow with BazaERP. Both queries select the same five columns.
 * Both methods return a bool with an error text through an out parameter. A failure, whether a
 * wrong row count, a null table or any caught exception, gives false and a null result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;

namespace soldeRio.Managery
{
    /// <summary>
    /// Obsługa rekordów przechowujących gminy
    /// </summary>
    [ComVisible(false)]
    public class GminyGTMgr : MgrBazowy<GminaGT, IGminaERP>, IGminyMgr
    {
        /// <summary>
        /// The constructor only passes erp to MgrBazowy, which supplies the BazaSQL and BazaERP
        /// members used below.
        /// </summary>
        public GminyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IGminyMgr Members

        /// <summary>
        /// Reads one municipality by id; exactly one row is needed for success.
        /// </summary>
        public bool PobierzGmine(out IGminaERP gmina, out string err, int gm_id)
        {
            try
            {
                // The id goes to Zapytanie as the @id SqlParameter rather than as part of the
                // query text.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT gm_Id
                          ,gm_Nazwa
                          ,gm_Typ
                          ,gm_KodGUS
                          ,gm_Powiat
                    FROM sl_Gmina
                    WHERE gm_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", gm_id)
                    },
                    10))
                {
                    // If dt is null, reading Rows throws, and the catch turns that into false with
                    // the message text.
                    if (dt.Rows.Count == 1)
                    {
                        // On success the entity is returned and err is set to an empty string.
                        gmina = GminaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        gmina = null;
                        err = "PobierzGmine(" + gm_id.NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is appended after the method name and id, so the text
                // shows which lookup failed.
                err = "PobierzGmine(" + gm_id.NaString() + "): " + ex.Message;
                gmina = null;
                return (false);
            }
        }


        /// <summary>
        /// Returns all municipalities; the sorting is commented out, so the order is not fixed.
        /// </summary>
        public bool PobierzGminy(out IGminaERP[] gminy, out string err)
        {
            try
            {
                // With no WHERE clause the whole sl_Gmina table is read into a single DataTable in
                // one call.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT gm_Id
                          ,gm_Nazwa
                          ,gm_Typ
                          ,gm_KodGUS
                          ,gm_Powiat
                    FROM sl_Gmina
                    /*ORDER BY gm_Nazwa ASC*/",
                    null,
                    10))
                {
                    // No rows still gives true with an empty array.
                    if (dt != null)
                    {
                        // Rows are converted one by one. If any conversion throws, the catch
                        // returns null instead of a partial array.
                        List<IGminaERP> lista = new List<IGminaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(GminaGT.EncjaZRow(row, this.BazaERP));
                        }
                        gminy = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        // Only a null table reaches this branch; an empty one returns true with an
                        // empty array.
                        gminy = null;
                        err = "PobierzGminy(): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzGminy(): " + ex.Message;
                gminy = null;
                return (false);
            }
        }

        #endregion
    }
}
