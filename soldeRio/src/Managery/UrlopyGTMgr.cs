/*
 * Loads rows of the pr_Urlopy table into IUrlopERP entities, converting each row with
 * UrlopGT.EncjaZRow and passing BazaERP along. Every public method keeps the same contract: the
 * results and an error text come back through out parameters, and the bool return says whether
 * they can be used. Any exception is caught and turned into false, with err starting with the
 * method name. The lookups fetch one record by pur_Id, all records in id order, or the records of
 * a given employee, with that employee object attached to each result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using tordeTo.Managery;
using soldeRio.Encje;

namespace soldeRio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps this class hidden from COM clients even where the assembly exposes
    /// other types.
    /// </summary>
    [ComVisible(false)]
    public class UrlopyGTMgr : MgrBazowy<UrlopGT, IUrlopERP>, IUrlopyMgr
    {
        //Konstruktor
        public UrlopyGTMgr(IBazaERP erp) : base(erp) 
        {
        }

        #region IUrlopyMgr

        /// <summary>
        /// Succeeds only when exactly one row matches pur_id. Zero or several matches give false, a
        /// null urlop and an err naming the method and the id.
        /// </summary>
        public bool PobierzUrlop(out IUrlopERP urlop, out string err, int pur_id)
        {
            const string sf = "PobierzUrlop";

            try
            {
                string sql =
                @"
                    SELECT pur_Id
                          ,pur_IdPracownika
                          ,pur_Rok
                          ,pur_ZaleglyUrlop
                          ,pur_WymiarUrlopu
                    FROM pr_Urlopy
                    WHERE pur_Id = @id";

                // The id is sent as a SqlParameter, so the value never becomes part of the SQL
                // text.
                SqlParameter[] prms = { new SqlParameter("@id", pur_id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt.Rows.Count == 1)
                    {
                        urlop = UrlopGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        //Zla ilosc rekordow
                        urlop = null;
                        err = sf + "(" + pur_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(" + pur_id.NaString() + "): " + e.Message;
                urlop = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every row of pr_Urlopy. An empty table gives true with an empty array, not null.
        /// </summary>
        public bool PobierzUrlopy(out IUrlopERP[] urlopy, out string err)
        {
            const string sf = "PobierzUrlopy";
            
            try
            {
                // ORDER BY pur_Id keeps the array in ascending id order, so it comes back in the
                // same order on every call.
                string sql =
                @"
                    SELECT pur_Id
                          ,pur_IdPracownika
                          ,pur_Rok
                          ,pur_ZaleglyUrlop
                          ,pur_WymiarUrlopu
                    FROM pr_Urlopy
                    ORDER BY pur_Id ASC";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    // A null table is reported as a failure, apart from the empty-table case,
                    // which succeeds.
                    if (dt != null)
                    {
                        List<IUrlopERP> l_Urlopy = new List<IUrlopERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            l_Urlopy.Add(UrlopGT.EncjaZRow(row, BazaERP));
                        }

                        urlopy = l_Urlopy.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        urlopy = null;
                        err = sf + "(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(): " + e.Message;
                urlopy = null;
                return false;
            }
        }

        /// <summary>
        /// Filters by pracownik.Id, so pracownik must be non-null. Because the Id is read inside
        /// the try, a null pracownik ends as false with the exception text in err.
        /// </summary>
        public bool PobierzUrlopy(out IUrlopERP[] urlopy, out string err, IPracownikERP pracownik)
        {
            const string sf = "PobierzUrlopy";

            try
            {
                string sql =
                @"
                    SELECT pur_Id
                          ,pur_IdPracownika
                          ,pur_Rok
                          ,pur_ZaleglyUrlop
                          ,pur_WymiarUrlopu
                    FROM pr_Urlopy
                    WHERE pur_IdPracownika = @id";

                SqlParameter[] prms = { new SqlParameter("@id", pracownik.Id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt != null)
                    {
                        List<IUrlopERP> l_Urlopy = new List<IUrlopERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            IUrlopERP urlop = UrlopGT.EncjaZRow(row, BazaERP);
                            // Each entity is given the caller's pracownik object, so every
                            // returned record refers to that one instance. This assignment comes
                            // after row conversion, so it replaces any value set there.
                            urlop.Pracownik = pracownik;
                            l_Urlopy.Add(urlop);
                        }

                        urlopy = l_Urlopy.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        urlopy = null;
                        err = sf + "(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(): " + e.Message;
                urlopy = null;
                return false;
            }
        }

        #endregion IUrlopyMgr
    }
}
