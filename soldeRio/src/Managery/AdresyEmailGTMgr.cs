/*
 * Reads e-mail address records from the adr_Email table in three ways: one record by its am_Id,
 * every record, or all records that belong to one address. Each row becomes an AdresEmailGT
 * through EncjaZRow, and the by-address variant also links every result back to the address object
 * passed in. All three methods share one contract: true with a result and an empty err, or false
 * with a null result and an err naming the method, exceptions included.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

using soldeRio.Encje;

using adWspolne;

namespace soldeRio.Managery
{
    public class AdresyEmailGTMgr : MgrBazowy<AdresEmailGT, IAdresEmailERP>, IAdresyEmailMgr
    {

        public AdresyEmailGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Succeeds only when exactly one row matches. Zero rows, or more than one, give false with
        /// the 'Rows.Count != 1' message, which includes the requested id formatted by NaString.
        /// </summary>
        public bool PobierzAdresEmail(out IAdresEmailERP adresEmail, out string err, int adrEmail_id)
        {
            const string zapytanie =
                @"
                    SELECT am_Id
                          ,am_IdAdres
                          ,am_Email
                          ,am_Rodzaj
                          ,am_Podstawowy
                    FROM adr_Email
                    WHERE am_Id = @id";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@id", adrEmail_id)
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param))
                    if (dt.Rows.Count == 1)
                    {
                        adresEmail = AdresEmailGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                adresEmail = null;
                err = "PobierzAdresEmail(" + adrEmail_id.NaString() + "): dt.Rows.Count != 1";
                return false;
            }
            catch (Exception ex)
            {
                // The id is repeated in the message so the caller's err shows which lookup failed.
                err = "PobierzAdresEmail(" + adrEmail_id.NaString() + "): " + ex.Message;
                adresEmail = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the whole table with no filter. The ORDER BY is commented out, so the row order is
        /// whatever the server returns.
        /// </summary>
        public bool PobierzAdresyEmail(out IAdresEmailERP[] adresyEmail, out string err)
        {
            const string zapytanie =
                @"
                    SELECT am_Id
                          ,am_IdAdres
                          ,am_Email
                          ,am_Rodzaj
                          ,am_Podstawowy
                    FROM adr_Email
                    /*ORDER BY am_Id ASC*/";
            try
            {
                // Passes the timeout of 10 by name and no parameter array, as this query has no
                // parameters.
                using (var dt = BazaSQL.Zapytanie(zapytanie, timeout:10))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresEmailERP>();
                        foreach (DataRow row in dt.Rows)
                            tmp.Add(AdresEmailGT.EncjaZRow(row, BazaERP));

                        adresyEmail = tmp.ToArray();
                        err = "";
                        return true;
                    }
                // Only a null table leads here; zero rows still return true with an empty array.
                adresyEmail = null;
                err = "PobierzAdresyEmail(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdresyEmail(): " + ex.Message;
                adresyEmail = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on am_IdAdres = adr.Id, so adr must not be null: reading adr.Id on null throws,
        /// and the catch turns that into false.
        /// </summary>
        public bool PobierzAdresyEmailAdresu(out IAdresEmailERP[] adresyEmail, out string err, IAdresERP adr)
        {
            const string zapytanie =
                @"
                    SELECT am_Id
                          ,am_IdAdres
                          ,am_Email
                          ,am_Rodzaj
                          ,am_Podstawowy
                    FROM adr_Email
                    WHERE am_IdAdres = @id";
            try
            {
                SqlParameter[] param = {
                           new SqlParameter("@id", adr.Id)
                        };
                using (var dt = BazaSQL.Zapytanie(zapytanie, param))
                    if (dt != null)
                    {
                        var tmp = new List<IAdresEmailERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            var adrEmail = AdresEmailGT.EncjaZRow(row, BazaERP);
                            // Links each e-mail to the caller's address instance, so all results
                            // share that one object.
                            adrEmail.Adres = adr;

                            tmp.Add(adrEmail);
                        }
                        adresyEmail = tmp.ToArray();
                        err = "";
                        return true;
                    }
                adresyEmail = null;
                err = "PobierzAdresyEmailAdresu(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzAdresyEmailAdresu(): " + ex.Message;
                adresyEmail = null;
                return false;
            }
        }
    }
}
