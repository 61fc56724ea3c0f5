/*
 * Reads entries of user-defined dictionaries from sl_Wlasny (entry id, owning dictionary id, name)
 * and maps each row through SlownikWlasnyGT.EncjaZRow. One entry can be fetched by sw_Id. The
 * method can also list every entry, or only the entries of one dictionary by sw_SlownikId. The
 * single lookup demands exactly one row. The list lookups accept zero rows and return an empty
 * array with true. Every method catches exceptions, and on failure it sets the out value to null
 * and describes the cause in err.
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
    [ComVisible(false)]
    public class SlownikiWlasneGTMgr : MgrBazowy<SlownikWlasnyGT, ISlownikWlasnyERP>, ISlownikiWlasneMgr
    {
        public SlownikiWlasneGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Pobiera element słownika wartości dodatkowych na podstawie jej Id
        /// </summary>
        /// <param name="slownik"></param>
        /// <param name="err"></param>
        /// <param name="sw_id"></param>
        /// <returns></returns>
        public bool PobierzSlownikWlasny(out ISlownikWlasnyERP slownik, out string err, int sw_id)
        {
            try
            {
                // The query is parameterized on sw_Id, so the caller's integer is sent as a value
                // and never spliced into the SQL text.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT sw_Id
                          ,sw_SlownikId
                          ,sw_Nazwa
                    FROM sl_Wlasny
                    WHERE sw_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", sw_id) }
                    ))
                {
                    // Exactly one row is required. An id that matches nothing gives false, a null
                    // entry and an err naming the id and the row-count check.
                    if (dt.Rows.Count == 1)
                    {
                        // The entity is built from the first and only row, together with the
                        // BazaERP handle inherited from MgrBazowy.
                        slownik = SlownikWlasnyGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        slownik = null;
                        err = "PobierzSlownikWlasny(" + sw_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception message is prefixed with the method name and the requested id, and
                // nothing is rethrown.
                err = "PobierzSlownikWlasny(" + sw_id.NaString() + "): " + ex.Message;
                slownik = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera wszystkie elementy słownika wartości dodatkowych
        /// </summary>
        /// <param name="slowniki"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public bool PobierzSlownikiWlasne(out ISlownikWlasnyERP[] slowniki, out string err)
        {
            try
            {
                // The ORDER BY is commented out, so entries arrive in whatever order the server
                // returns them. Callers needing a stable order must sort the array themselves.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT sw_Id
                          ,sw_SlownikId
                          ,sw_Nazwa
                    FROM sl_Wlasny
                    /*ORDER BY sw_Id ASC*/"
                    ))
                {
                    if (dt != null)
                    {
                        var l = new List<ISlownikWlasnyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            // Each row becomes one entity. The array keeps the row order of the
                            // table.
                            l.Add(SlownikWlasnyGT.EncjaZRow(r, BazaERP));
                        }
                        slowniki = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        slowniki = null;
                        err = "PobierzSlownikiWlasne(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                err = "PobierzSlownikiWlasne(): " + ex.Message;
                slowniki = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera wszystkie elementy słownika wartości dodatkowych , na podstawie id słownika
        /// </summary>
        /// <param name="slowniki"></param>
        /// <param name="err"></param>
        /// <param name="slownik_id"></param>
        /// <returns></returns>
        public bool PobierzSlownikiWlasneWgSlownika(out ISlownikWlasnyERP[] slowniki, out string err, int slownik_id)
        {
            try
            {
                // The filter is on sw_SlownikId, not sw_Id. With slownik_id 5, every entry
                // belonging to dictionary 5 is returned. If there are none, the result is still
                // true with an empty array.
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT sw_Id
                          ,sw_SlownikId
                          ,sw_Nazwa
                    FROM sl_Wlasny
                    WHERE sw_SlownikId = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", slownik_id) }
                    ))
                {
                    if (dt != null)
                    {
                        var l = new List<ISlownikWlasnyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            l.Add(SlownikWlasnyGT.EncjaZRow(r, BazaERP));
                        }
                        slowniki = l.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        slowniki = null;
                        err = "PobierzSlownikiWlasne(): dt == null";
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // The message prefix reuses the name of the unfiltered method and omits
                // slownik_id.
                err = "PobierzSlownikiWlasne(): " + ex.Message;
                slowniki = null;
                return false;
            }
        }

    }
}
