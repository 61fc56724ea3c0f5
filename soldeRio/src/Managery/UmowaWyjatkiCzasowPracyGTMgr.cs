/*
 * Reads rows of table plb_UmowaWyjatekCzasuPracy and turns each one into an entity through
 * UmowaWyjatekCzasuPracyGT.EncjaZRow. Queries go through BazaSQL.Zapytanie and pass BazaERP;
 * neither is declared in this class, so both come from MgrBazowy. One method fetches a single row
 * by uwcp_Id. The other fetches every row whose uwcp_IdUmowy equals the Id of a given IUmowaERP
 * and attaches that object to each result. Both report through out parameters: true with an empty
 * err on success, or false with a null result and a message naming the method on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using tordeTo;
using tordeTo.Managery;
using adWspolne;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using soldeRio.Encje;


namespace soldeRio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps this manager out of COM type exposure, even when the assembly itself
    /// is COM-visible.
    /// </summary>
    [ComVisible(false)]
    public class UmowaWyjatkiCzasowPracyGTMgr : MgrBazowy<UmowaWyjatekCzasuPracyGT, IUmowaWyjatekCzasuPracyERP>, IUmowaWyjatkiCzasuPracyMgr
    {
        public UmowaWyjatkiCzasowPracyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Returns true only when exactly one row has uwcp_Id equal to wycp_id; no row, or more
        /// than one, gives false with a "dt.Rows.Count != 1" message and a null result.
        /// </summary>
        public bool PobierzUmowaWyjatekCzasuPracy(out IUmowaWyjatekCzasuPracyERP umowaWyjatekCzasuPracy, out string err, int wycp_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uwcp_Id
                          ,uwcp_IdUmowy
                          ,uwcp_Data
                          ,uwcp_Nazwa
                          ,uwcp_Rodzaj
                          ,uwcp_IleDzienne
                          ,uwcp_IleNocne
                          ,uwcp_Ustawowy
                    FROM plb_UmowaWyjatekCzasuPracy
                    WHERE uwcp_Id = @id", new SqlParameter[] { new SqlParameter("@id", wycp_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        // Unlike the list method, no Umowa is attached here; the entity holds only
                        // what EncjaZRow builds from the row.
                        umowaWyjatekCzasuPracy = UmowaWyjatekCzasuPracyGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        umowaWyjatekCzasuPracy = null;
                        err = "PobierzUmowaWyjatekCzasuPracy(" + wycp_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from the query or from EncjaZRow ends here, so callers must check
                // the return value; the id in the message tells which lookup failed.
                err = "PobierzUmowaWyjatekCzasuPracy(" + wycp_id.NaString() + "): " + exc.Message;
                umowaWyjatekCzasuPracy = null;
                return false;
            }
        }

        /// <summary>
        /// An IUmowaERP with no matching rows yields an empty array and true, not false; umowa.Id
        /// is read inside the try, so a null umowa lands in the catch and returns false.
        /// </summary>
        public bool PobierzUmowaWyjatkiCzasuPracy(out IUmowaWyjatekCzasuPracyERP[] umowaWyjatkiCzasuPracy, out string err, IUmowaERP umowa)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uwcp_Id
                          ,uwcp_IdUmowy
                          ,uwcp_Data
                          ,uwcp_Nazwa
                          ,uwcp_Rodzaj
                          ,uwcp_IleDzienne
                          ,uwcp_IleNocne
                          ,uwcp_Ustawowy
                    FROM plb_UmowaWyjatekCzasuPracy
                    WHERE uwcp_IdUmowy = @id", new SqlParameter[] { new SqlParameter("@id", umowa.Id) }))
                {
                    // A null table gives false with a "dt == null" message; an empty table passes
                    // through the loop and returns an empty array.
                    if (dt != null)
                    {
                        var ret = new List<IUmowaWyjatekCzasuPracyERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var un = UmowaWyjatekCzasuPracyGT.EncjaZRow(dr, BazaERP);
                            // Every result references the same umowa instance the caller passed
                            // in, not a separately loaded copy.
                            un.Umowa = umowa;
                            ret.Add(un);
                        }

                        umowaWyjatkiCzasuPracy = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        umowaWyjatkiCzasuPracy = null;
                        err = "PobierzUmowaWyjatkiCzasuPracy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowaWyjatkiCzasuPracy(): " + exc.Message;
                umowaWyjatkiCzasuPracy = null;
                return false;
            }
        }
    }
}
