/*
 * Reads warehouse records from the Magazyny table through BazaSQL.Zapytanie and turns each result
 * row into a MagazynNX entity bound to BazaERP. Every method runs the same column list, renamed to
 * mag_ prefixed names, and reports through a bool result plus two out values: the entity or array,
 * and an error text that is empty on success. Any exception is caught and becomes false with a
 * null result, so callers check the return value rather than catching.
 * PobierzMagazynyDostepneUzytkownika also stores the loaded array on the user object it is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps this manager out of the COM type export even when the assembly as a
    /// whole is COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MagazynyNXMgr : MgrBazowy<MagazynNX, IMagazynERP>, IMagazynyMgr, IMgr<IMagazynERP>
    {
        /// <summary>
        /// Passes the ERP database handle to MgrBazowy; the methods below hand BazaERP to each
        /// entity they build.
        /// </summary>
        public MagazynyNXMgr(tordeTo.IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Looks up one warehouse by its Id and succeeds only on exactly one row: for mag_id 7,
        /// zero rows or two rows both give false, a null warehouse and a message ending in
        /// dt.Rows.Count != 1.
        /// </summary>
        public bool PobierzMagazyn(out IMagazynERP magazyn, out string err, int mag_id)
        {
            try
            {
                // mag_Status is the literal 1 in the select, so every entity built here gets
                // status 1; the using block disposes the table only after the entity has been
                // built from its row.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as mag_Id,
                        Symbol as mag_Symbol,
                        Nazwa as mag_Nazwa,
						1 AS mag_Status,
                        Opis as mag_Opis,
                        MagazynGlowny as mag_Glowny,
                        POS as mag_POS
                    FROM [ModelDanychContainer].[Magazyny]
                    WHERE Id = @id", new SqlParameter("@id", mag_id), 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        magazyn = MagazynNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyn = null;
                        err = "PobierzMagazyn(" + mag_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is prefixed with the method name and argument, so the
                // caller can tell which lookup failed.
                err = "PobierzMagazyn(" + mag_id.NaString() + "): " + ex.Message;
                magazyn = null;
                return false;
            }
        }

        /// <summary>
        /// Same as PobierzMagazyn but matches on Symbol; a symbol shared by two rows fails just as
        /// a missing one does, because only a single row counts as success.
        /// </summary>
        public bool PobierzMagazynWgSymbolu(out IMagazynERP magazyn, out string err, string symbolMagazynu)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as mag_Id,
                        Symbol as mag_Symbol,
                        Nazwa as mag_Nazwa,
						1 AS mag_Status,
                        Opis as mag_Opis,
                        MagazynGlowny as mag_Glowny,
                        POS as mag_POS
                    FROM [ModelDanychContainer].[Magazyny]
                    WHERE Symbol = @symbol", new SqlParameter("@symbol", symbolMagazynu), 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        magazyn = MagazynNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyn = null;
                        err = "PobierzMagazynWgSymbolu(" + symbolMagazynu.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzMagazynWgSymbolu(" + symbolMagazynu.NaString() + "): " + ex.Message;
                magazyn = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every warehouse row with no filter; an empty table still succeeds and yields a
        /// zero-length array rather than null, so only a null table or an exception gives false.
        /// </summary>
        public bool PobierzMagazyny(out IMagazynERP[] magazyny, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as mag_Id,
                        Symbol as mag_Symbol,
                        Nazwa as mag_Nazwa,
						1 AS mag_Status,
                        Opis as mag_Opis,
                        MagazynGlowny as mag_Glowny,
                        POS as mag_POS
                    FROM [ModelDanychContainer].[Magazyny]", null, 10))
                {
                    if (dt != null)
                    {
                        // Rows are converted in table order, one entity per row, before the list
                        // is copied to the out array.
                        List<IMagazynERP> magaz = new List<IMagazynERP>();
                        foreach (DataRow r in dt.Rows)
                            magaz.Add(MagazynNX.EncjaZRow(r, BazaERP));
                        magazyny = magaz.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyny = null;
                        err = "PobierzMagazyny(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzMagazyny(): " + ex.Message;
                magazyny = null;
                return false;
            }
        }

        public bool PobierzMagazyny(out IMagazynERP[] magazyny, out string err, StatusMagazynuERP status)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as mag_Id,
                        Symbol as mag_Symbol,
                        Nazwa as mag_Nazwa,
						1 AS mag_Status,
                        Opis as mag_Opis,
                        MagazynGlowny as mag_Glowny,
                        POS as mag_POS
                    FROM [ModelDanychContainer].[Magazyny]
                    --WHERE mag_Status = @st", new SqlParameter("@st", (int)status), 10))
                {
                    if (dt != null)
                    {
                        List<IMagazynERP> magaz = new List<IMagazynERP>();
                        foreach (DataRow r in dt.Rows)
                            magaz.Add(MagazynNX.EncjaZRow(r, BazaERP));
                        magazyny = magaz.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyny = null;
                        err = "PobierzMagazyny(" + status.NaString() + "): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzMagazyny(" + status.NaString() + "): " + ex.Message;
                magazyny = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the warehouse rows, then writes the array into uzytkownikGT.Dostepne_Magazyny
        /// before returning it, so the user object and the out value hold the same array instance.
        /// The user is changed only on success; on failure Dostepne_Magazyny keeps its earlier
        /// value. If uzytkownikGT is null, that assignment throws inside the try and the method
        /// returns false with a null array.
        /// </summary>
        public bool PobierzMagazynyDostepneUzytkownika(out IMagazynERP[] magazyny, out string err, IUzytkownikERP uzytkownikGT)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as mag_Id,
                        Symbol as mag_Symbol,
                        Nazwa as mag_Nazwa,
						1 AS mag_Status,
                        Opis as mag_Opis,
                        MagazynGlowny as mag_Glowny,
                        POS as mag_POS
                    FROM [ModelDanychContainer].[Magazyny]", null, 10))
                {
                    if (dt != null)
                    {
                        List<IMagazynERP> magaz = new List<IMagazynERP>();
                        foreach (DataRow r in dt.Rows)
                            magaz.Add(MagazynNX.EncjaZRow(r, BazaERP));
                        magazyny = magaz.ToArray();
                        uzytkownikGT.Dostepne_Magazyny = magazyny;
                        err = "";
                        return true;
                    }
                    else
                    {
                        magazyny = null;
                        err = "PobierzMagazynyDostepneUzytkownika(" + uzytkownikGT.NaString() + "): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzMagazyny(): " + ex.Message;
                magazyny = null;
                return false;
            }
        }
    }
}
