/*
 * Reads hour records from the ecp_Godzina table through the BazaSQL query helper that MgrBazowy
 * supplies, and turns each returned row into an IEcpGodzinaERP with EcpGodzinaGT.EncjaZRow,
 * passing BazaERP along. One method fetches a single record by id, one fetches all records sorted
 * by id, and one fetches the records linked to a given entry and attaches that entry to each
 * result. Failures are reported rather than thrown: each method catches exceptions, returns false,
 * sets its output to null and puts the method name, the key and the reason into err.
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
    /// Obsługa rekordów przechowujących godziny
    /// </summary>
    [ComVisible(false)]
    public class EcpGodzinyGTMgr : MgrBazowy<EcpGodzinaGT, IEcpGodzinaERP>, IEcpGodzinyMgr
    {
        /// <summary>
        /// Passes the ERP database object to MgrBazowy; the BazaSQL and BazaERP members used below
        /// are reached through the base class.
        /// </summary>
        public EcpGodzinyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IEcpGodzinyMgr Members

        /// <summary>
        /// Every path assigns both out parameters, so callers can read godzina and err whatever the
        /// result; err is empty on success.
        /// </summary>
        public bool PobierzEcpGodzine(out IEcpGodzinaERP godzina, out string err, int ecg_id)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT ecpg_Id
                          ,ecpg_IdZapis
                          ,ecpg_PoraDnia
                          ,ecpg_Od
                          ,ecpg_Do
                    FROM ecp_Godzina
                    WHERE ecpg_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", ecg_id)
                    },
                    10))
                {
                    // Exactly one row is required: an unknown id gives 0 rows and a duplicate id
                    // gives 2, and both end as false with godzina null.
                    if (dt.Rows.Count == 1)
                    {
                        godzina = EcpGodzinaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        godzina = null;
                        err = "PobierzEcpGodzine(" + ecg_id.NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query or from EncjaZRow lands here, including one from
                // reading Rows if the table came back null; the message is kept and the entity
                // cleared.
                err = "PobierzEcpGodzine(" + ecg_id.NaString() + "): " + ex.Message;
                godzina = null;
                return (false);
            }
        }


        /// <summary>
        /// Returns every hour record; an empty table is still a success and yields an empty array,
        /// not null.
        /// </summary>
        public bool PobierzEcpGodziny(out IEcpGodzinaERP[] godziny, out string err)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT ecpg_Id
                          ,ecpg_IdZapis
                          ,ecpg_PoraDnia
                          ,ecpg_Od
                          ,ecpg_Do
                    FROM ecp_Godzina
                    ORDER BY ecpg_Id ASC",
                    null,
                    10))
                {
                    // Only a null table is treated as a failure here; the query has already sorted
                    // the rows ascending by ecpg_Id.
                    if (dt != null)
                    {
                        List<IEcpGodzinaERP> lista = new List<IEcpGodzinaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(EcpGodzinaGT.EncjaZRow(row, this.BazaERP));
                        }
                        godziny = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        godziny = null;
                        err = "PobierzEcpGodziny(): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzEcpGodziny(): " + ex.Message;
                godziny = null;
                return (false);
            }
        }

        /// <summary>
        /// Fetches the hours whose ecpg_IdZapis equals zapis.Id; no ORDER BY is given, so row order
        /// is whatever the database returns.
        /// </summary>
        public bool PobierzEcpGodziny(out IEcpGodzinaERP[] godziny, out string err, IEcpZapisERP zapis)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT ecpg_Id
                          ,ecpg_IdZapis
                          ,ecpg_PoraDnia
                          ,ecpg_Od
                          ,ecpg_Do
                    FROM ecp_Godzina
                    WHERE ecpg_IdZapis = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", zapis.Id)
                    },
                    10))
                {
                    if (dt != null)
                    {
                        List<IEcpGodzinaERP> lista = new List<IEcpGodzinaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            IEcpGodzinaERP godzinaERP = EcpGodzinaGT.EncjaZRow(row, this.BazaERP);
                            // Each built entity gets the caller's zapis object set as its
                            // EcpZapis, so all results from one call share that same reference.
                            godzinaERP.EcpZapis = zapis;
                            lista.Add(godzinaERP);
                        }
                        godziny = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        godziny = null;
                        err = "PobierzEcpGodziny(" + zapis.Id.ToString() + "): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzEcpGodziny(" + zapis.Id.ToString() + "): " + ex.Message;
                godziny = null;
                return (false);
            }
        }

        #endregion
    }
}
