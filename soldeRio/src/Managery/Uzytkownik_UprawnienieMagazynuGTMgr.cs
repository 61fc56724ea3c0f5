/*
 * Loads one user's warehouse permission rows from pd_UzytkUprawMag and turns each row into an
 * entity with Uzytkownik_UprawnienieMagazynuGT.EncjaZRow. The outcome is reported through a bool
 * return and an error string rather than by throwing. A null result table or any exception gives
 * false, a null array and a message that starts with the method name.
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
    /// Reads per-warehouse permissions of a user from pd_UzytkUprawMag.
    /// </summary>
    [ComVisible(false)]
    public class Uzytkownik_UprawnienieMagazynuGTMgr : MgrBazowy<Uzytkownik_UprawnienieMagazynuGT, IUzytkownik_UprawnienieMagazynuERP>, IUzytkownik_UprawnienieMagazynuMgr
    {
        public Uzytkownik_UprawnienieMagazynuGTMgr(IBazaERP erp) : base(erp) { }

        #region IUzytkownik_UprawnienieMagazynuMgr

        /// <summary>
        /// Lists every warehouse-permission row of one user with the user object attached. No rows
        /// gives an empty array and true.
        /// </summary>
        public bool PobierzUzytkownik_UprawnieniaMagazynu(out IUzytkownik_UprawnienieMagazynuERP[] uzytkownik_uprawnienieMagazynu, out string err, IUzytkownikERP uzytkownik)
        {
            // Used only as the prefix of error messages, e.g.
            // "PobierzUzytkownik_UprawnieniaMagazynu(): dt == null".
            const string sf = "PobierzUzytkownik_UprawnieniaMagazynu";

            try
            {
                string sql =
                @"
                    SELECT uzupm_Id
                        ,uzupm_UzytkId
                        ,uzupm_UprawId
                        ,uzupm_MagId
                    FROM pd_UzytkUprawMag
                    WHERE uzupm_UzytkId = @id";

                // The user's Id is bound as a parameter. A null uzytkownik throws here, and the
                // catch below turns that into false.
                SqlParameter[] prms = { new SqlParameter("@id", uzytkownik.Id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    // A null table counts as a failure, unlike an empty table, which gives an
                    // empty array and true.
                    if (dt != null)
                    {
                        List<IUzytkownik_UprawnienieMagazynuERP> l_uzytkownik_UprawnieniaMagazynu = new List<IUzytkownik_UprawnienieMagazynuERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            IUzytkownik_UprawnienieMagazynuERP uprawnienieMagazynu = Uzytkownik_UprawnienieMagazynuGT.EncjaZRow(row, BazaERP);
                            // Each entity gets the caller's user object, so every returned row
                            // refers to that same instance.
                            uprawnienieMagazynu.Uzytkownik = uzytkownik;
                            l_uzytkownik_UprawnieniaMagazynu.Add(uprawnienieMagazynu);
                        }

                        uzytkownik_uprawnienieMagazynu = l_uzytkownik_UprawnieniaMagazynu.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownik_uprawnienieMagazynu = null;
                        err = sf + "(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from the query or from converting any row drops the rows already
                // built, and the out array is null.
                err = sf + "(): " + e.Message;
                uzytkownik_uprawnienieMagazynu = null;
                return false;
            }
        }
        
        #endregion IUzytkownik_UprawnienieMagazynuMgr
    }
}
