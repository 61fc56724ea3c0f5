/*
 * Reads countries from the Panstwa table and turns result rows into PanstwoNX entities tied to
 * BazaERP. Both methods select the same four columns renamed with a pa_ prefix and return true
 * with an empty error text on success. Any exception becomes false with a null result and the
 * exception message.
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
    public class PanstwaNXMgr : MgrBazowy<PanstwoNX, IPanstwoERP>, IPanstwaMgr
    {
        #region Konstruktory
        public PanstwaNXMgr(IBazaERP erp)
            : base(erp)
        {
        }
        #endregion

        #region Pobieranie i zliczanie

        /// <summary>
        /// Fetches one country by Id; anything other than exactly one row, such as an id with no
        /// match, returns false with a null country and a Rows.Count message.
        /// </summary>
        public bool PobierzPanstwo(out IPanstwoERP panstwo, out string err, int pa_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as pa_Id,
                        Nazwa as pa_Nazwa,
                        KodPanstwaUE as pa_KodPanstwaUE,
                        CzlonekUE as pa_CzlonekUE
                    FROM [ModelDanychContainer].[Panstwa]
                    WHERE Id = @id", new SqlParameter("@id", pa_id), 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        panstwo = PanstwoNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        panstwo = null;
                        err = "PobierzPanstwo(" + pa_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the query or from PanstwoNX.EncjaZRow lands here, so a row
                // that fails conversion is reported the same way as a database error.
                err = "PobierzPanstwo(" + pa_id.NaString() + "): " + ex.Message;
                panstwo = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every country with no WHERE clause; the query sets no ordering, so the array
        /// follows the order in which the server returns rows.
        /// </summary>
        public bool PobierzPanstwa(out IPanstwoERP[] panstwa, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as pa_Id,
                        Nazwa as pa_Nazwa,
                        KodPanstwaUE as pa_KodPanstwaUE,
                        CzlonekUE as pa_CzlonekUE
                        FROM [ModelDanychContainer].[Panstwa]
                    /*ORDER BY Nazwa ASC*/", null, 10))
                {
                    // An empty table is a success and yields a zero-length array; only a null
                    // table counts as a failure.
                    if (dt != null)
                    {
                        List<IPanstwoERP> panst = new List<IPanstwoERP>();
                        foreach (DataRow r in dt.Rows)
                            panst.Add(PanstwoNX.EncjaZRow(r, BazaERP));
                        panstwa = panst.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        panstwa = null;
                        err = "PobierzPanstwa(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPanstwa(): " + ex.Message;
                panstwa = null;
                return false;
            }
        }
        #endregion

        #region Dodawanie i usuwanie


        #endregion
    }
}
