/*
 * Looks up a user's row in pd_UzytkMagazyn and stores the linked IMagazynERP on that user. The
 * method reads uzm_IdMagazynu for the user's id and loads the matching object through
 * BazaERP.Magazyny.PobierzMagazyn. It then assigns that object to uzytkownik.DomyslnyMagazyn, so
 * the result is a change to the object passed in rather than an out value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using tordeTo.Managery;
using soldeRio.Encje;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class UzytkownikMagazynyDomyslneGTMgr : MgrBazowy<UzytkownikMagazynDomyslnyGT, IUzytkownikMagazynDomyslnyERP>, IUzytkownikMagazynyDomyslneMgr
    {
        public UzytkownikMagazynyDomyslneGTMgr(IBazaERP erp) : base(erp) { }

        #region IUzytkownikMagazynyDomyslneMgr
        
        /// <summary>
        /// Exactly one pd_UzytkMagazyn row must exist for the user. None or several give false and
        /// leave DomyslnyMagazyn unchanged.
        /// </summary>
        public bool PobierzMagazynDomyslnyUzytkownika(out string err, IUzytkownikERP uzytkownik)
        {
            // sf holds the interface name rather than the method name, so the error texts start
            // with that.
            const string sf = "UzytkownikMagazynyDomyslneMgr";

            try
            {
                string sql =
                @"
                    SELECT uzm_IdUzytkownika
                          ,uzm_IdMagazynu
                    FROM pd_UzytkMagazyn
                    WHERE uzm_IdUzytkownika = @id";

                SqlParameter[] prms = { new SqlParameter("@id", uzytkownik.Id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {

                            int id_magazynu = dt.Rows[0]["uzm_IdMagazynu"].NaInt();

                            IMagazynERP mag;
                            // True is returned once the row is found, whatever PobierzMagazyn
                            // reports. DomyslnyMagazyn receives the mag it set, and err keeps the
                            // text it produced.
                            BazaERP.Magazyny.PobierzMagazyn(out mag, out err, id_magazynu);
                            uzytkownik.DomyslnyMagazyn = mag;

                            return true;
                        }
                        else
                        {
                            //Zla ilosc rekordow
                            err = "dt.Rows.Count != 1";
                            return false;
                        }
                    }
                    else
                    {
                        err = sf + "(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(): " + e.Message;
                return false;
            }
        }
        
        #endregion IUzytkownikMagazynyDomyslneMgr
    }
}
