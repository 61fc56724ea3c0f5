/*
 * Reads session rows from the pd_Sesja table and turns each one into an ISesjaERP through
 * SesjaGT.EncjaZRow. It can look up one session by ss_spid, list every session, or list sessions
 * filtered by host, application and a date range. Each method runs one parameterized query through
 * the BazaSQL it inherits from MgrBazowy. Results come back through a bool plus an out error
 * string, not through exceptions. On failure the out value is null; on success err is an empty
 * string. All three queries select the same ten columns, so a column change must be made in each
 * of them.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps this class out of the COM type library even when its assembly is
    /// exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public class SesjeGTMgr : MgrBazowy<SesjaGT, ISesjaERP>, ISesjeMgr
    {
        /// <summary>
        /// The ERP handle goes to MgrBazowy, which supplies the BazaSQL and BazaERP members used by
        /// every query below.
        /// </summary>
        public SesjeGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Pobiera sesje na podstawie id sesji
        /// </summary>
        /// <param name="sesja"></param>
        /// <param name="err"></param>
        /// <param name="sp_id"></param>
        /// <returns></returns>
        public bool PobierzSesje(out ISesjaERP sesja, out string err, int sp_id)
        {
            try
            {
                // The using block disposes the DataTable whichever branch returns. The entity is
                // already built from the row by then.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT ss_spid
                        ,ss_uid
                        ,ss_hid
                        ,ss_apid
                        ,ss_data
                        ,ss_ignore
                        ,ss_data_zamkniecia
                        ,ss_data_blokady_rach
                        ,ss_mag_id
                        ,ss_rok_obr_id
                    FROM pd_Sesja
                    WHERE ss_spid = @id",
                        new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", sp_id) }
                    ))
                {
                    // Exactly one row is accepted. Zero rows (unknown id) and several rows both
                    // take the failure branch. For example, an sp_id with no matching row yields
                    // false, a null session and an err that names the id and the row-count check.
                    if (dt.Rows.Count == 1)
                    {
                        // The row and the BazaERP handle go to SesjaGT.EncjaZRow, which builds the
                        // session entity from the selected columns.
                        sesja = SesjaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        sesja = null;
                        err = "PobierzSesje(" + sp_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the query or the row mapping ends here and is not rethrown.
                // Its message is prefixed with the method name and id so the caller can tell which
                // lookup failed.
                err = "PobierzSesje(" + sp_id.NaString() + "): " + ex.Message;
                sesja = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera wszystkie sesje
        /// </summary>
        /// <param name="sesje"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public bool PobierzSesje(out ISesjaERP[] sesje, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT ss_spid
                        ,ss_uid
                        ,ss_hid
                        ,ss_apid
                        ,ss_data
                        ,ss_ignore
                        ,ss_data_zamkniecia
                        ,ss_data_blokady_rach
                        ,ss_mag_id
                        ,ss_rok_obr_id
                    FROM pd_Sesja"
                    ))
                {
                    // A table with no rows still passes this check and yields an empty array with
                    // true. Callers can therefore tell "no sessions" (empty array) from failure
                    // (null array and false).
                    if (dt != null)
                    {
                        var l = new List<ISesjaERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            // Rows are mapped in the order the table returns them. The query has
                            // no ORDER BY, so that order is not fixed.
                            l.Add(SesjaGT.EncjaZRow(r, BazaERP));
                        }
                        sesje = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        sesje = null;
                        err = "PobierzSesje(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                err = "PobierzSesje(): " + ex.Message;
                sesje = null;
                return false;
            }
        }

        /// <summary>
        /// Host and application must match exactly, and ss_data must lie within both bounds
        /// inclusive. If dataOd and dataDo are the same midnight value, only rows stamped exactly
        /// at that instant match. To cover a whole day, dataDo must carry the end of that day.
        /// </summary>
        public bool PobierzSesje(out ISesjaERP[] sesje, out string err, string host, int appId, DateTime dataOd, DateTime dataDo)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT ss_spid
                        ,ss_uid
                        ,ss_hid
                        ,ss_apid
                        ,ss_data
                        ,ss_ignore
                        ,ss_data_zamkniecia
                        ,ss_data_blokady_rach
                        ,ss_mag_id
                        ,ss_rok_obr_id
                    FROM pd_Sesja
                    WHERE ss_hid = @ss_hid AND ss_apid = @ss_apid AND ss_data >= @dataOd AND ss_data <= @dataDo",
                    new System.Data.SqlClient.SqlParameter[]
                    {
                        new System.Data.SqlClient.SqlParameter("@ss_hid", host),
                        new System.Data.SqlClient.SqlParameter("@ss_apid", appId),
                        new System.Data.SqlClient.SqlParameter("@dataOd", dataOd),
                        new System.Data.SqlClient.SqlParameter("@dataDo", dataDo)
                    }
                    ))
                {
                    if (dt != null)
                    {
                        var l = new List<ISesjaERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            l.Add(SesjaGT.EncjaZRow(r, BazaERP));
                        }
                        sesje = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        sesje = null;
                        err = "PobierzSesje(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The prefix does not include host, appId or the dates. It is the same text the
                // unfiltered overload uses.
                err = "PobierzSesje(): " + ex.Message;
                sesje = null;
                return false;
            }
        }
    }
}
