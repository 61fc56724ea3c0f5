/*
 * Reads countries from sl_Panstwo, each with its name, EU country code and EU membership column,
 * and maps rows with PanstwoGT.EncjaZRow using the inherited BazaERP. PobierzPanstwo looks up one
 * country by id and accepts only a single-row result, while PobierzPanstwa returns all countries
 * in unspecified order. Results come back through out parameters with a bool flag and an error
 * message, and exceptions are turned into a false result.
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
    /// Obsługa państw w bazie GT
    /// </summary>
    [ComVisible(false)]
    public class PanstwaGTMgr : MgrBazowy<PanstwoGT, IPanstwoERP>, IPanstwaMgr
    {
        /// <summary>
        /// Passes the database handle to MgrBazowy; no state is kept here.
        /// </summary>
        public PanstwaGTMgr(IBazaERP erp)
            : base(erp) { }

        /// <summary>
        /// Pobiera państwo o podanym ID z bazy SQL
        /// </summary>
        /// <param name="panstwo">Państwo o podanym ID lub Null jeśli nie istnieje lub wystąpił błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <param name="pa_id">ID panstwa w bazie</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzPanstwo(out IPanstwoERP panstwo, out string err, int pa_id)
        {
            try
            {
                // The same four-column list is repeated in PobierzPanstwa, so a change here needs
                // the same change there to keep both paths producing rows of one shape.
                string polecenieSQL =
                   @"
                    SELECT pa_Id
                          ,pa_Nazwa
                          ,pa_KodPanstwaUE
                          ,pa_CzlonekUE
                    FROM sl_Panstwo
                    WHERE pa_Id = @id";
                                   
                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@id", pa_id)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    // Exactly one row is success; an unknown id (zero rows) yields false with
                    // dt.Rows.Count != 1 in the message and panstwo set to null.
                    if (dt.Rows.Count == 1)
                    {
                        panstwo = PanstwoGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        panstwo = null;
                        err = "PobierzPanstwo(" + pa_id.NaString() + "): " + "dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzPanstwo(" + pa_id.NaString() + "): " + e.Message;
                panstwo = null;
                return false;
            }
        }
        /// <summary>
        /// Pobiera listę wszystkich państw
        /// </summary>
        /// <param name="panstwa">Tablica z wyszukanymi panstwami lub Null jak
        /// błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzPanstwa(out IPanstwoERP[] panstwa, out string err)
        {
            try
            {
                // The ORDER BY is inside a SQL comment, so the countries are not sorted by name.
                string polecenieSQL =
                   @"
                    SELECT pa_Id
                          ,pa_Nazwa
                          ,pa_KodPanstwaUE
                          ,pa_CzlonekUE
                    FROM sl_Panstwo
                    /*ORDER BY pa_Nazwa ASC*/";

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL))
                {
                    // A null table is failure; an empty table still returns true with an empty
                    // array.
                    if (dt != null)
                    {
                        List<IPanstwoERP> lista_panstw = new List<IPanstwoERP>();
                        foreach (DataRow r in dt.Rows)
                            lista_panstw.Add(PanstwoGT.EncjaZRow(r, this.BazaERP));

                        panstwa = lista_panstw.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        panstwa = null;
                        err = "PobierzPanstwa(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the query or from mapping any row end here, and the partly built
                // list is discarded in favour of null.
                err = "PobierzPanstwa(): " + e.Message;
                panstwa = null;
                return false;
            }
        }

    }
}
