/*
 * Reads calendars from sl_Kalendarz, either one calendar by slk_Id or every calendar defined, each
 * mapped to KalendarzGT with its name and hours kind. A calendar's id is what KalendarzCykleGTMgr
 * filters on to read its cycles. Both methods return a bool, an out result and an error text that
 * is empty on success. On failure the result is null and err names the method and the cause.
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
    /// Hidden from COM. Implements IKalendarzeMgr over MgrBazowy.
    /// </summary>
    [ComVisible(false)]
    public class KalendarzeGTMgr : MgrBazowy<Encje.KalendarzGT, IKalendarzERP>, IKalendarzeMgr
    {
        #region konstruktory

        public KalendarzeGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IKalendarzeMgr Members

        /// <summary>Pobiera wybrany kalendarz</summary>
        public bool PobierzKalendarz(out IKalendarzERP kalendarz, out String err, Int32 ka_id)
        {
            // Exactly one row must have the id. An unknown id gives false with a Count != 1
            // message instead of an exception.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slk_Id
                          ,slk_Nazwa
                          ,slk_RodzajGodzin
                    FROM sl_Kalendarz
                    WHERE slk_Id = @id",
                                new SqlParameter[] { new SqlParameter("@id", ka_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        kalendarz = Encje.KalendarzGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kalendarz = null;
                        err = "PobierzKalendarz(" + ka_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the query or from EncjaZRow is reported as false, with the id
                // and exception message.
                err = "PobierzKalendarz(" + ka_id.NaString() + "): " + e.Message;
                kalendarz = null;
                return false;
            }
        }

        /// <summary>Pobiera kalendarze zdefiniowane w programie</summary>
        public bool PobierzKalendarze(out IKalendarzERP[] kalendarze, out String err)
        {
            try
            {
                // There is no filter and no ORDER BY, so every calendar is returned in server
                // order.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slk_Id
                          ,slk_Nazwa
                          ,slk_RodzajGodzin
                    FROM sl_Kalendarz"))
                {
                    // An empty sl_Kalendarz gives an empty array and true. Only a null table is
                    // treated as failure.
                    if (dt != null)
                    {
                        List<IKalendarzERP> ks = new List<IKalendarzERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            ks.Add(Encje.KalendarzGT.EncjaZRow(row, BazaERP));
                        }
                        kalendarze = ks.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kalendarze = null;
                        err = "PobierzKalendarze(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKalendarze(): " + e.Message;
                kalendarze = null;
                return false;
            }
        }

        #endregion
    }
}
