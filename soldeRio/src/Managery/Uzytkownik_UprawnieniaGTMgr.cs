/*
 * Reads rows of pd_UzytkUpraw, each linking uzup_UzytkId to uzup_UprawId, into
 * IUzytkownik_UprawnienieERP entities through Uzytkownik_UprawnienieGT.EncjaZRow. One method
 * starts from a user, returns all of that user's rows and attaches the user object to each. The
 * other starts from an IUprawnienieERP, requires exactly one row and attaches that object. Both
 * return their result and err through out parameters and catch any exception into false.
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
    [ComVisible(false)]
    public class Uzytkownik_UprawnieniaGTMgr : MgrBazowy<Uzytkownik_UprawnienieGT, IUzytkownik_UprawnienieERP>, IUzytkownik_UprawnieniaMgr
    {
        public Uzytkownik_UprawnieniaGTMgr(IBazaERP erp) : base(erp) { }

        #region IUzytkownik_UprawniniaMgr

        /// <summary>
        /// Any number of rows is accepted, and none gives true with an empty array. Only a null
        /// table or an exception gives false.
        /// </summary>
        public bool PobierzUzytkownik_Uprawnienia(out IUzytkownik_UprawnienieERP[] uzytkownik_uprawnienia, out string err, IUzytkownikERP uzytkownik)
        {
            const string sf = "PobierzUzytkownik_Uprawnienia";

            try
            {
                string sql =
                @"
                    SELECT uzup_Id
                          ,uzup_UzytkId
                          ,uzup_UprawId
                    FROM pd_UzytkUpraw
                    WHERE uzup_UzytkId = @id";

                // uzytkownik must be non-null. Because its Id is read inside the try, a null shows
                // up as false with the exception text.
                SqlParameter[] prms = { new SqlParameter("@id", uzytkownik.Id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt != null)
                    {
                        List<IUzytkownik_UprawnienieERP> l_uzytkownik_Uprawnienia = new List<IUzytkownik_UprawnienieERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            IUzytkownik_UprawnienieERP uzytkownik_uprawnienie = Uzytkownik_UprawnienieGT.EncjaZRow(row, BazaERP);
                            // Every returned entity refers to the caller's uzytkownik instance. It
                            // is assigned after row conversion, so it replaces anything set there.
                            uzytkownik_uprawnienie.Uzytkownik = uzytkownik;
                            l_uzytkownik_Uprawnienia.Add(uzytkownik_uprawnienie);
                        }

                        uzytkownik_uprawnienia = l_uzytkownik_Uprawnienia.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownik_uprawnienia = null;
                        err = sf + "(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(): " + e.Message;
                uzytkownik_uprawnienia = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up by uzup_UprawId and requires exactly one row. An uprawnienie linked to two
        /// users, or to none, fails with a null result.
        /// </summary>
        public bool PobierzUzytkownika_Uprawnienia(out IUzytkownik_UprawnienieERP uzytkownik_uprawnienie, out string err, IUprawnienieERP uprawnienie)
        {
            const string sf = "PobierzUzytkownika_Uprawnienia";
            
            try
            {
                string sql =
                @"
                    SELECT uzup_Id
                          ,uzup_UzytkId
                          ,uzup_UprawId
                    FROM pd_UzytkUpraw
                    WHERE uzup_UprawId = @id";

                SqlParameter[] prms = { new SqlParameter("@id", uprawnienie.Id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt != null)
                    {
                        // A null table and a wrong row count give different err texts, and both
                        // leave the result null.
                        if (dt.Rows.Count == 1)
                        {
                            uzytkownik_uprawnienie = Uzytkownik_UprawnienieGT.EncjaZRow(dt.Rows[0], BazaERP);
                            // Only Uprawnienie is set to the caller's object here, and this method
                            // does not assign Uzytkownik.
                            uzytkownik_uprawnienie.Uprawnienie = uprawnienie;
                            err = "";
                            return true;
                        }
                        else
                        {
                            //Zla ilosc rekordow
                            err = sf + "(" + uprawnienie.NaString() + "): dt.Rows.Count != 1";
                            uzytkownik_uprawnienie = null;
                            return false;
                        }
                    }
                    else
                    {
                        err = sf + "(" + uprawnienie.NaString() + "): dt == null";
                        uzytkownik_uprawnienie = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(" + uprawnienie.NaString() + "): " + e.Message;
                uzytkownik_uprawnienie = null;
                return false;
            }
        }

        #endregion IUzytkownik_UprawniniaMgr
    }
}
