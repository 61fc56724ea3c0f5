/*
 * Loads the units of measure attached to one product from tw_JednMiary. The product's id is read
 * through IEncja, each matching row becomes a JednostkiMiaryGT, and each unit's Towar is set to
 * the product object the caller passed in. Any result, an empty one included, returns true with an
 * empty err. A null table or any exception returns false with a null array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;
using InsERT;
using adWspolne;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace soldeRio.Managery
{
    /// <summary>
    /// Hidden from COM. Implements IJednostkiMiaryMgr over MgrBazowy.
    /// </summary>
    [ComVisible(false)]
    public class JednostkiMiaryGTMgr : MgrBazowy<Encje.JednostkiMiaryGT, IJednostkiMiaryERP>, IJednostkiMiaryMgr
    {
        #region konstruktory

        public JednostkiMiaryGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IJednostkiMiaryMgr Members

        /// <summary>Pobiera listę wszystkich jednostek miary zdefiniowanych w programie dla wybranego towaru</summary>
        public bool PobierzJednotkiMiary(out IJednostkiMiaryERP[] jednostki, out String err, ITowarERP towar)
        {
            try
            {
                // The cast to IEncja runs inside the try. A null towar, or one that does not
                // implement IEncja, therefore ends as false with the exception message rather than
                // escaping the method.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT jm_Id
                        ,jm_IdTowar
                        ,jm_IdJednMiary
                        ,jm_Przelicznik
                        ,jm_DlaNaklejek
                    FROM tw_JednMiary
                    WHERE jm_IdTowar = @id",
                                new SqlParameter[] { new SqlParameter("@id", ((IEncja)towar).Id) }))
                {
                    if (dt != null)
                    {
                        List<IJednostkiMiaryERP> j = new List<IJednostkiMiaryERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            Encje.JednostkiMiaryGT jm = Encje.JednostkiMiaryGT.EncjaZRow(row, BazaERP);
                            // Towar comes from the argument, not from jm_IdTowar, so all units
                            // share the caller's instance and the product is not loaded again.
                            jm.Towar = towar;
                            j.Add(jm);
                        }
                        jednostki = j.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        jednostki = null;
                        err = "PobierzJednotkiMiary(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzJednotkiMiary(): " + e.Message;
                jednostki = null;
                return false;
            }
        }

        #endregion
    }
}
