/*
 * Reads warehouse records from the sl_Magazyn table and turns each row into a MagazynGT through
 * MagazynGT.EncjaZRow, passing along the inherited BazaERP. Every method runs one parameterised
 * query through the inherited BazaSQL.Zapytanie. Each reports back through a bool result plus out
 * parameters. On success it returns true with the entity or array and an empty message; on failure
 * it returns false with null and a message that starts with a method name and the argument.
 * Single-record lookups demand exactly one row, while list lookups accept any row count, including
 * none, and exceptions are turned into the false result instead of leaving the method.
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
    /// Obsługa magazynów w bazie GT
    /// </summary>
    [ComVisible(false)]
    public class MagazynyGTMgr : MgrBazowy<MagazynGT, IMagazynERP>, IMagazynyMgr
    {
        /// <summary>
        /// The handle is only handed to MgrBazowy; this class keeps no state of its own and works
        /// through the inherited BazaSQL and BazaERP members.
        /// </summary>
        public MagazynyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Pobiera magazyn o podanym ID z bazy SQL
        /// </summary>
        /// <param name="magazyn">Magazyn o podanym ID lub Null jeśli nie istnieje lub wystąpił błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <param name="mag_id">ID magazynu w bazie</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzMagazyn(out IMagazynERP magazyn, out string err,
            int mag_id)
        {
            // Any exception while running the query or mapping the row lands in the catch below,
            // so callers always see false and a message rather than an exception.
            try
            {
                string polecenieSQL =
                   @"
                    SELECT mag_Id
                          ,mag_Symbol
                          ,mag_Nazwa
                          ,mag_Status
                          ,mag_Opis
                          ,mag_Glowny
                          ,mag_POS
                    FROM sl_Magazyn
                    WHERE mag_Id = @id";

                // The id is sent as a SQL parameter rather than concatenated into the text, so the
                // command text is identical for every id.
                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@id", mag_id)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    // Exactly one row counts as success; zero rows (an unknown id) and more than
                    // one row both fall to the false branch with the same message.
                    if (dt.Rows.Count == 1)
                    {
                        magazyn = MagazynGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyn = null;
                        // The message has the form PobierzMagazyn(<id as rendered by NaString>):
                        // dt.Rows.Count != 1, so the caller can tell a missing row from an
                        // exception.
                        err = "PobierzMagazyn(" + mag_id.NaString() + "): " + "dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text is appended after the same method-and-argument prefix, so
                // both failure paths share one message shape.
                err = "PobierzMagazyn(" + mag_id.NaString() + "): " + e.Message;
                magazyn = null;
                return false;
            }
        }



        /// <summary>
        /// Pobiera magazyn o podanym symbolu z bazy SQL
        /// </summary>
        /// <param name="magazyn">Magazyn o podanym symbolu lub Null jeśli nie istnieje lub wystąpił błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <param name="symbolMagazynu">Symbol magazynu w bazie</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzMagazynWgSymbolu(out IMagazynERP magazyn, out string err,
            string symbolMagazynu)
        {
            try
            {
                string polecenieSQL =
                   @"
                    SELECT mag_Id
                          ,mag_Symbol
                          ,mag_Nazwa
                          ,mag_Status
                          ,mag_Opis
                          ,mag_Glowny
                          ,mag_POS
                    FROM sl_Magazyn
                    WHERE mag_Symbol = @symbol";

                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@symbol", symbolMagazynu)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    // A symbol lookup succeeds only when the symbol matches exactly one warehouse;
                    // if two warehouses share a symbol the method returns false rather than
                    // picking one.
                    if (dt.Rows.Count == 1)
                    {
                        magazyn = MagazynGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyn = null;
                        err = "PobierzMagazynWgSymbolu(" + symbolMagazynu.NaString() + "): " + "dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzMagazynWgSymbolu(" + symbolMagazynu.NaString() + "): " + e.Message;
                magazyn = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę wszystkich magazynow
        /// </summary>
        /// <param name="magazyny">Tablica z wyszukanymi magazynami lub Null jak
        /// błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzMagazyny(out IMagazynERP[] magazyny, out string err)
        {
            try
            {
                string polecenieSQL =
                   @"
                    SELECT mag_Id
                          ,mag_Symbol
                          ,mag_Nazwa
                          ,mag_Status
                          ,mag_Opis
                          ,mag_Glowny
                          ,mag_POS
                    FROM sl_Magazyn";

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL))
                {
                    // A null table is the only failure handled outside the catch; an empty table
                    // is a success and yields an empty array, not null.
                    if (dt != null)
                    {
                        List<IMagazynERP> lista_magazynow = new List<IMagazynERP>();
                        // Rows are mapped in the order the query returns them, and with no ORDER
                        // BY that order is not guaranteed by SQL Server.
                        foreach (DataRow r in dt.Rows)
                            lista_magazynow.Add(MagazynGT.EncjaZRow(r, this.BazaERP));

                        magazyny = lista_magazynow.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyny = null;
                        err = "PobierzMagazyny(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzMagazyny(): " + e.Message;
                magazyny = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę magazynow o podanym statusie
        /// </summary>
        /// <param name="magazyny">Tablica z wyszukanymi magazynami lub Null jak
        /// błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzMagazyny(out IMagazynERP[] magazyny, out string err,
            StatusMagazynuERP status)
        {
            try
            {
                string polecenieSQL =
                   @"
                    SELECT mag_Id
                          ,mag_Symbol
                          ,mag_Nazwa
                          ,mag_Status
                          ,mag_Opis
                          ,mag_Glowny
                          ,mag_POS
                    FROM sl_Magazyn
                    WHERE mag_Status = @st";


                // The enum is cast to int because mag_Status is compared as a number; a status
                // whose underlying value is 1 matches rows with mag_Status = 1.
                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@st", (int)status)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    // A status that no warehouse has still returns true with an empty array.
                    if (dt != null)
                    {
                        List<IMagazynERP> lista_magazynow = new List<IMagazynERP>();
                        foreach (DataRow r in dt.Rows)
                            lista_magazynow.Add(MagazynGT.EncjaZRow(r, this.BazaERP));

                        magazyny = lista_magazynow.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyny = null;
                        err = "PobierzMagazyny(" + status.NaString() + "): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzMagazyny(" + status.NaString() + "): " + e.Message;
                magazyny = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę magazynow dostępnych dla danego użytkownika 
        /// w bazie poprzez sprawdzenie profilu uprawnień
        /// </summary>
        /// <param name="magazyny">Tablica z wyszukanymi magazynami lub Null jak
        /// błąd</param>
        /// <param name="err">Komunikat błędu</param>
        /// <returns>false - wystąpił błąd</returns>
        public bool PobierzMagazynyDostepneUzytkownika(
            out IMagazynERP[] magazyny, out string err, IUzytkownikERP uzytkownikGT)
        {
            try
            {
                // The subquery collects the pf_IdObiektu entries recorded for this user in
                // sl_MagazynProfil, and NOT IN keeps every warehouse whose id is not among them,
                // so a user with no profile rows gets all warehouses. If any collected
                // pf_IdObiektu is NULL, NOT IN is unknown for every row and the result is empty.
                string polecenieSQL =
                   @"
                    SELECT mag_Id
                            ,mag_Symbol
                            ,mag_Nazwa
                            ,mag_Status
                            ,mag_Opis
                            ,mag_Glowny
                            ,mag_POS
                    FROM sl_Magazyn
                    WHERE mag_Id NOT IN
                    (
                    SELECT pf_IdObiektu
                      FROM sl_MagazynProfil
                      WHERE pf_idUzytkownika = @user_id)
                    /*ORDER BY mag_Symbol*/";

                // uzytkownikGT is dereferenced here; a null user raises an exception that the
                // catch turns into a false result.
                SqlParameter[] lista_parametrow =
                {
                    new SqlParameter("@user_id", uzytkownikGT.Id)
                };

                using (DataTable dt = this.BazaSQL.Zapytanie(polecenieSQL, lista_parametrow))
                {
                    if (dt != null)
                    {
                        List<IMagazynERP> lista_magazynow = new List<IMagazynERP>();
                        foreach (DataRow r in dt.Rows)
                            lista_magazynow.Add(MagazynGT.EncjaZRow(r, this.BazaERP));

                        magazyny = lista_magazynow.ToArray();
                        // On success the same array is also stored on the user as
                        // Dostepne_Magazyny, so the user object reflects the last successful
                        // lookup; on any failure that property is left as it was.
                        uzytkownikGT.Dostepne_Magazyny = magazyny;
                        
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyny = null;
                        err = "PobierzMagazynyDostepneUzytkownika(" + uzytkownikGT.NaString() + "): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzMagazyny(" + uzytkownikGT.NaString() + "): " + e.Message;
                magazyny = null;
                return false;
            }
        }
    }
}
