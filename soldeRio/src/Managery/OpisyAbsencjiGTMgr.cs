/*
 * Reads absence descriptions, id and name only, from sl_OpisAbsencji and maps each row with
 * OpisAbsencjiGT.EncjaZRow using the inherited BazaERP. PobierzOpisAbsencji fetches one
 * description by id and succeeds only when exactly one row comes back. PobierzOpisyAbsencji
 * returns every description as an array, which is empty when the table has no rows. Both report
 * through a bool plus out parameters and turn exceptions into a false result with a message
 * prefixed by the method name.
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
    /// Obsługa opisów absencji w bazie GT
    /// </summary>
    [ComVisible(false)]
    public class OpisyAbsencjiGTMgr : MgrBazowy<OpisAbsencjiGT, IOpisAbsencjiERP>, IOpisyAbsencjiMgr
    {
        /// <summary>
        /// Passes the database handle to MgrBazowy; the class holds no state of its own.
        /// </summary>
        public OpisyAbsencjiGTMgr(IBazaERP erp)
            : base(erp) { }

        /// <summary>
        /// Pobiera opis o podanym ID z bazy SQL
        /// </summary>
        /// <param name="opis">Opis absencji o podanym ID lub Null jeśli nie istnieje lub wystąpił błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <param name="op_id">ID opisu absencji w bazie</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzOpisAbsencji(out IOpisAbsencjiERP opis, out string err, int op_id)
        {
            try
            {
                string polecenieSQL =
                   @"
                    SELECT oa_Id
                          ,oa_Nazwa
                    FROM sl_OpisAbsencji
                    WHERE oa_Id = @id";
                                   
                // The id goes in as a parameter, so the command text stays the same for every
                // lookup.
                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@id", op_id)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    // Zero rows or several rows for the given id both count as failure, leaving
                    // opis null and the message ending in dt.Rows.Count != 1.
                    if (dt.Rows.Count == 1)
                    {
                        opis = OpisAbsencjiGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        opis = null;
                        err = "PobierzOpisAbsencji(" + op_id.NaString() + "): " + "dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzOpisAbsencji(" + op_id.NaString() + "): " + e.Message;
                opis = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę wszystkich opisów absencji
        /// </summary>
        /// <param name="opisy">Tablica z wyszukanymi opisami absencji lub Null jak
        /// błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzOpisyAbsencji(out IOpisAbsencjiERP[] opisy, out string err)
        {
            try
            {
                // The ORDER BY sits inside a SQL comment, so the descriptions come back in
                // whatever order SQL Server returns.
                string polecenieSQL =
                   @"
                    SELECT oa_Id
                          ,oa_Nazwa
                    FROM sl_OpisAbsencji
                    /*ORDER BY oa_Nazwa ASC*/";

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL))
                {
                    // A null table is failure; an empty table is success with an empty array.
                    if (dt != null)
                    {
                        List<IOpisAbsencjiERP> lista_opisow = new List<IOpisAbsencjiERP>();
                        foreach (DataRow r in dt.Rows)
                            lista_opisow.Add(OpisAbsencjiGT.EncjaZRow(r, this.BazaERP));

                        opisy = lista_opisow.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        opisy = null;
                        err = "PobierzOpisyAbsencji(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the query or from row mapping end here, so the caller gets false
                // and null instead of an exception.
                err = "PobierzOpisyAbsencji(): " + e.Message;
                opisy = null;
                return false;
            }
        }
    }
}
