/*
 * Reads rows of table plb_UmowaWyjatekCzasuPracyOkres and builds entities with
 * UmowaWyjatekCzasuPracyOkresGT.EncjaZRow; each row carries uwg_PoraDnia and an uwg_Od/uwg_Do
 * pair. Rows link to a parent through uwg_IdWyj, which holds the Id of an
 * IUmowaWyjatekCzasuPracyERP. One method fetches a single row by uwg_Id. The other fetches all
 * rows of one parent and attaches the parent object to each. Success returns true with an empty
 * err; failure returns false, a null result and a message starting with the method name.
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
    [ComVisible(false)]
    public class UmowaWyjatkiCzasowPracyOkresGTMgr : MgrBazowy<UmowaWyjatekCzasuPracyOkresGT, IUmowaWyjatekCzasuPracyOkresERP>, IUmowaWyjatkiCzasowPracyOkresMgr
    {
        public UmowaWyjatkiCzasowPracyOkresGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Requires exactly one row with uwg_Id equal to okr_id; the UmowaWyjatekCzasuPracy link is
        /// left as EncjaZRow sets it, since no parent object is available here.
        /// </summary>
        public bool PobierzUmowaWyjatkiCzasowPracyOkres(out IUmowaWyjatekCzasuPracyOkresERP okres, out string err, int okr_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uwg_Id
                          ,uwg_IdWyj
                          ,uwg_PoraDnia
                          ,uwg_Od
                          ,uwg_Do
                    FROM plb_UmowaWyjatekCzasuPracyOkres
                    WHERE uwg_Id = @id", new SqlParameter[] { new SqlParameter("@id", okr_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        okres = UmowaWyjatekCzasuPracyOkresGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        okres = null;
                        // Zero rows and duplicate ids both end in this same message, so the text
                        // does not tell which of the two happened.
                        err = "PobierzUmowaWyjatkiCzasowPracyOkres(" + okr_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowaWyjatkiCzasowPracyOkres(" + okr_id.NaString() + "): " + exc.Message;
                okres = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on uwg_IdWyj = umowaWyjatek.Id; a parent with no rows yields an empty array and
        /// true. Unlike the single-row sibling, both error messages here carry the parent's Id
        /// rather than a row id.
        /// </summary>
        public bool PobierzUmowaWyjatkiCzasowPracyOkresy(out IUmowaWyjatekCzasuPracyOkresERP[] okresy, out string err, IUmowaWyjatekCzasuPracyERP umowaWyjatek)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uwg_Id
                          ,uwg_IdWyj
                          ,uwg_PoraDnia
                          ,uwg_Od
                          ,uwg_Do
                    FROM plb_UmowaWyjatekCzasuPracyOkres
                    WHERE uwg_IdWyj = @id", new SqlParameter[] { new SqlParameter("@id", umowaWyjatek.Id) }))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUmowaWyjatekCzasuPracyOkresERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var un = UmowaWyjatekCzasuPracyOkresGT.EncjaZRow(dr, BazaERP);
                            // Each result points back to the caller's umowaWyjatek instance, so
                            // all entries share that one object.
                            un.UmowaWyjatekCzasuPracy = umowaWyjatek;
                            ret.Add(un);
                        }

                        okresy = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        okresy = null;
                        err = "PobierzUmowaWyjatkiCzasowPracyOkresy(" + umowaWyjatek.Id.NaString() + "): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowaWyjatkiCzasowPracyOkresy(" + umowaWyjatek.Id.NaString() + "): " + exc.Message;
                okresy = null;
                return false;
            }
        }
    }
}
