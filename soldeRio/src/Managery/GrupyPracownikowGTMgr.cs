/*
 * Reads staff groups from sl_GrupaPrac, either one by grp_Id or all of them, and turns each row
 * into an entity through GrupaPracownikaGT.EncjaZRow with BazaERP. Both queries select only the id
 * and name columns. Each method returns a bool and gives an error text through an out parameter.
 * Failures give false and a null result, and exceptions are caught rather than thrown.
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
    /// Obsługa rekordów przechowujących grypy pracowników
    /// </summary>
    [ComVisible(false)]
    public class GrupyPracownikowGTMgr : MgrBazowy<GrupaPracownikaGT, IGrupaPracownikaERP>, IGrupyPracownikowMgr
    {
        /// <summary>
        /// The constructor only passes erp to MgrBazowy, from which BazaSQL and BazaERP come.
        /// </summary>
        public GrupyPracownikowGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IGrupyPracownikowMgr Members

        /// <summary>
        /// Reads one staff group by id; exactly one row is needed for success.
        /// </summary>
        public bool PobierzGrupePracownika(out IGrupaPracownikaERP grupaPr, out string err, int grp_id)
        {
            // Every exception, including Rows being read on a null table, is turned into false by
            // the catch.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT grp_Id
                          ,grp_Nazwa
                    FROM sl_GrupaPrac
                    WHERE grp_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", grp_id)
                    },
                    10))
                {
                    // Several rows sharing the id give false just as no row does.
                    if (dt.Rows.Count == 1)
                    {
                        // The single row is converted, and err is set to an empty string rather
                        // than null.
                        grupaPr = GrupaPracownikaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        grupaPr = null;
                        err = "PobierzGrupePracownika(" + grp_id.NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Both out parameters are set in the catch, since each path must assign them
                // before returning.
                err = "PobierzGrupePracownika(" + grp_id.NaString() + "): " + ex.Message;
                grupaPr = null;
                return (false);
            }
        }


        /// <summary>
        /// Returns all staff groups; there is no active ORDER BY, so the order is not fixed.
        /// </summary>
        public bool PobierzGrupyPracownikow(out IGrupaPracownikaERP[] grupaPr, out string err)
        {
            // The array out parameter is named grupaPr, the same name as the single-record out
            // parameter above.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT grp_Id
                          ,grp_Nazwa
                    FROM sl_GrupaPrac
                    /*ORDER BY grp_Nazwa ASC*/",
                    null,
                    10))
                {
                    // An empty table still gives true with an empty array, not null.
                    if (dt != null)
                    {
                        // Rows are converted in table order. A conversion error drops the partial
                        // list and ends in the catch.
                        List<IGrupaPracownikaERP> lista = new List<IGrupaPracownikaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(GrupaPracownikaGT.EncjaZRow(row, this.BazaERP));
                        }
                        grupaPr = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        // Only a null table gives this text; an empty table still counts as
                        // success.
                        grupaPr = null;
                        err = "PobierzGrupyPracownikow(): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzGrupyPracownikow(): " + ex.Message;
                grupaPr = null;
                return (false);
            }
        }

        #endregion
    }
}
