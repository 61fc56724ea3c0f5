/*
 * Reads calendar cycles from sl_KalendCykl, either one cycle by slc_Id or all cycles of a calendar
 * by slc_IdKalend. Both methods return a bool, set err to empty on success, and on failure set the
 * output to null and put the method name and cause in err. The list method sets each cycle's
 * Kalendarz to the calendar object the caller gave; the single lookup does not set Kalendarz
 * itself. Days are later read per cycle by KalendarzDniGTMgr, using the cycle's id.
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
    /// Hidden from COM. Implements IKalendarzCykleMgr over MgrBazowy.
    /// </summary>
    [ComVisible(false)]
    public class KalendarzCykleGTMgr : MgrBazowy<Encje.KalendarzCyklGT, IKalendarzCyklERP>, IKalendarzCykleMgr
    {
        #region konstruktory

        public KalendarzCykleGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IKalendarzCykleMgr Members
        /// <summary>Pobiera wybrany cykl kalendarza</summary>
        public bool PobierzKalendarzCykl(out IKalendarzCyklERP kalendarzCykl, out String err, Int32 cy_id)
        {
            // Exactly one row is required. An id with no row gives false and a Count != 1 message,
            // not an exception.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slc_Id
                          ,slc_IdKalend
                          ,slc_Od
                    FROM sl_KalendCykl
                    WHERE slc_Id = @id",
                                new SqlParameter[] { new SqlParameter("@id", cy_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        kalendarzCykl = Encje.KalendarzCyklGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        kalendarzCykl = null;
                        err = "PobierzKalendarzCykl(" + cy_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKalendarzCykl(" + cy_id.NaString() + "): " + e.Message;
                kalendarzCykl = null;
                return false;
            }
        }

        /// <summary>Pobiera cykle wchodzące w skład wybranego kalendarza</summary>
        /// <param name="kalendarzCykle">referencja do modułu cyklu kalendarza, funkcja zwraca tablicę modułów/w przypadku błędu wartość referencji = null/</param>
        /// <param name="err">referencja do zmiennej, w której funkcja zwrca kod ewentualnego blędu, tj. = "" gdy nie było błędu lub zwraca opis wyjątku gdy zaistnieje błąd</param>
        /// <param name="kalendarz">wskazany kalendarz z którego chcemy pobrac cykl</param>
        /// <returns>zwraca true gdy pobieranie PRZEBIEGNIE BEZ BŁĘDÓW lub false gdy wystapi błąd</returns>
        public bool PobierzKalendarzCykle(out IKalendarzCyklERP[] kalendarzCykle, out String err, IKalendarzERP kalendarz)
        {
            try
            {
                // The calendar id is read through the IEncja cast inside the try, so a null or
                // non-IEncja calendar gives false with the exception text. There is no ORDER BY,
                // so cycles are not guaranteed to arrive sorted by slc_Od.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slc_Id
                          ,slc_IdKalend
                          ,slc_Od
                    FROM sl_KalendCykl
                    WHERE slc_IdKalend = @id",
                                new SqlParameter[] { new SqlParameter("@id", ((IEncja)kalendarz).Id) }))
                {
                    // Zero cycles is a valid result and gives an empty array with true. Only a
                    // null table counts as failure.
                    if (dt != null)
                    {
                        List<IKalendarzCyklERP> ls = new List<IKalendarzCyklERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            IKalendarzCyklERP k = Encje.KalendarzCyklGT.EncjaZRow(row, BazaERP);
                            // Set after EncjaZRow, so the caller's calendar instance is the one
                            // each cycle carries, whatever the row mapping did.
                            k.Kalendarz = kalendarz;
                            ls.Add(k);
                        }
                        kalendarzCykle = ls.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        kalendarzCykle = null;
                        err = "PobierzKalendarzCykle(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKalendarzCykle(): " + e.Message;
                kalendarzCykle = null;
                return false;
            }
        }

        #endregion
    }
}
