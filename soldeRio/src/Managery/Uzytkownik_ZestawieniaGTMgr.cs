/*
 * Reads rows of zst_EwidProfil, each pairing pf_IdObiektu with pf_IdUzytkownika, into
 * IUzytkownik_ZestawienieERP entities through Uzytkownik_ZestawienieGT.EncjaZRow. One method
 * starts from a user and returns all of that user's rows with the user object attached. The other
 * starts from an IZestawienieERP, matches its Id against pf_IdObiektu and requires exactly one
 * row, attaching that object. Results and err come back through out parameters, and exceptions are
 * caught into false.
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
    public class Uzytkownik_ZestawieniaGTMgr : MgrBazowy<Uzytkownik_ZestawienieGT, IUzytkownik_ZestawienieERP>, IUzytkownik_ZestawieniaMgr
    {
        public Uzytkownik_ZestawieniaGTMgr(IBazaERP erp) : base(erp) { }

        #region IUzytkownik_ZestawieniaMgr
        
        /// <summary>
        /// No rows is a success with an empty array. False comes only from a null table or an
        /// exception.
        /// </summary>
        public bool PobierzUzytkownik_Zestawienia(out IUzytkownik_ZestawienieERP[] uzytkownik_zestawienia, out string err, IUzytkownikERP uzytkownik)
        {
            const string sf = "PobierzUzytkownik_Zestawienia";

            try
            {
                // The query selects only the two linking columns and no id of its own, so each
                // entity is built from that pair alone.
                string sql =
                @"
                    SELECT pf_IdObiektu
                          ,pf_IdUzytkownika
                    FROM zst_EwidProfil
                    WHERE pf_IdUzytkownika = @id";

                // uzytkownik.Id is read inside the try, so a null uzytkownik ends as false with
                // the exception message.
                SqlParameter[] prms = { new SqlParameter("@id", uzytkownik.Id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt != null)
                    {
                        List<IUzytkownik_ZestawienieERP> l_uzytkownik_Zestawienia = new List<IUzytkownik_ZestawienieERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            IUzytkownik_ZestawienieERP uzytkownik_zestawienie = Uzytkownik_ZestawienieGT.EncjaZRow(row, BazaERP);
                            // All entities share the caller's uzytkownik instance, which replaces
                            // whatever row conversion set.
                            uzytkownik_zestawienie.Uzytkownik = uzytkownik;
                            l_uzytkownik_Zestawienia.Add(uzytkownik_zestawienie);
                        }

                        uzytkownik_zestawienia = l_uzytkownik_Zestawienia.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownik_zestawienia = null;
                        err = sf + "(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(): " + e.Message;
                uzytkownik_zestawienia = null;
                return false;
            }
        }
        
        /// <summary>
        /// zestawienie.Id is compared with pf_IdObiektu. If it appears in several rows or in none,
        /// the call fails, because exactly one row is required.
        /// </summary>
        public bool PobierzUzytkownika_Zestawienia(out IUzytkownik_ZestawienieERP uzytkownika_zestawienia, out string err, IZestawienieERP zestawienie)
        {
            const string sf = "PobierzUzytkownika_Zestawienia";

            try
            {
                string sql =
                @"
                    SELECT pf_IdObiektu
                          ,pf_IdUzytkownika
                    FROM zst_EwidProfil
                    WHERE pf_IdObiektu = @id";

                SqlParameter[] prms = { new SqlParameter("@id", zestawienie.Id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            uzytkownika_zestawienia = Uzytkownik_ZestawienieGT.EncjaZRow(dt.Rows[0], BazaERP);
                            // Only Zestawienie is set to the caller's object, and this method does
                            // not assign Uzytkownik.
                            uzytkownika_zestawienia.Zestawienie = zestawienie;
                            err = "";
                            return true;
                        }
                        else
                        {
                            //Zla ilosc rekordow
                            err = sf + "(" + zestawienie.NaString() + "): dt.Rows.Count != 1";
                            uzytkownika_zestawienia = null;
                            return false;
                        }
                    }
                    else
                    {
                        // A null table and a wrong row count produce different err texts, and both
                        // leave the result null.
                        err = sf + "(" + zestawienie.NaString() + "): dt == null";
                        uzytkownika_zestawienia = null;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(" + zestawienie.NaString() + "): " + e.Message;
                uzytkownika_zestawienia = null;
                return false;
            }
        }
        
        #endregion IUzytkownik_ZestawieniaMgr
    }
}
