/*
 * Reads rows of sl_KalendWyjatek and turns each one into a KalendarzWyjatekGT entity through
 * KalendarzWyjatekGT.EncjaZRow, using the BazaSQL and BazaERP members of the MgrBazowy base. The
 * three lookups share one column list. One finds a row by exception id, one takes every row of a
 * given calendar, and one takes a date range within a single calendar. Each method returns a bool
 * with its result and err as out parameters. On success err is empty; on failure the result is
 * null and err holds a message, and any exception is caught and returned in that form instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

using adWspolne;

using soldeRio.Encje;

namespace soldeRio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps the class out of COM. The IBazaERP passed to the constructor goes to
    /// the MgrBazowy base, which supplies BazaSQL and BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class KalendarzWyjatkiGTMgr : MgrBazowy<KalendarzWyjatekGT, IKalendarzWyjatekERP>, IKalendarzWyjatkiMgr
    {
        public KalendarzWyjatkiGTMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzKalendarzWyjatek(out IKalendarzWyjatekERP kalendarzWyjatek, out string err, Int32 wy_id)
        {
            try
            {
                string sql = @"
                    SELECT slw_Id
                          ,slw_IdKalend
                          ,slw_Data
                          ,slw_Nazwa
                          ,slw_Rodzaj
                          ,slw_IleDzienne
                          ,slw_IleNocne
                          ,slw_Ustawowy
                    FROM sl_KalendWyjatek
                    WHERE slw_Id = @id";

                // The id is bound as the SQL parameter @id, and the using block disposes the table
                // once the entity has been built.
                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", wy_id) }))
                {
                    // Only exactly one row counts as found, so no rows and several rows with the
                    // same slw_Id both give false. A null table throws when Rows is read, and the
                    // catch block reports that.
                    if (dt.Rows.Count == 1)
                    {
                        kalendarzWyjatek = KalendarzWyjatekGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        kalendarzWyjatek = null;

                        err = "PobierzKalendarzWyjatek(" + wy_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKalendarzWyjatek(" + wy_id.NaString() + "): " + ex.Message;
                kalendarzWyjatek = null;
                return false;
            }
        }

        public bool PobierzKalendarzWyjatki(out IKalendarzWyjatekERP[] kalendarzWyjatki, out string err, IKalendarzERP kalendarz)
        {
            try
            {
                string sql = @"
                    SELECT slw_Id
                          ,slw_IdKalend
                          ,slw_Data
                          ,slw_Nazwa
                          ,slw_Rodzaj
                          ,slw_IleDzienne
                          ,slw_IleNocne
                          ,slw_Ustawowy
                    FROM sl_KalendWyjatek
                    WHERE slw_IdKalend = @id";

                // kalendarz.Id is read inside the try, so a null calendar ends in the catch block
                // and returns false instead of throwing.
                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", kalendarz.Id) }))
                {
                    // A calendar with no exception rows still gives true and an empty array, not
                    // null.
                    if (dt != null)
                    {
                        List<IKalendarzWyjatekERP> lista = new List<IKalendarzWyjatekERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            IKalendarzWyjatekERP o = KalendarzWyjatekGT.EncjaZRow(r, BazaERP);
                            // Each entity is linked to the caller's calendar object, so every
                            // result in the array shares that one instance.
                            o.Kalendarz = kalendarz;
                            lista.Add(o);
                        }

                        kalendarzWyjatki = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kalendarzWyjatki = null;

                        err = "PobierzKalendarzWyjatki(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKalendarzWyjatki(): " + ex.Message;
                kalendarzWyjatki = null;
                return false;
            }
        }

        public bool PobierzWyjatkiZDat(out IKalendarzWyjatekERP[] kalendarzWyjatki, out string err, DateTime dataOd, DateTime? dataDo)
        {
            try
            {
                // With no upper date the filter is the always-true (1=1), so only the lower bound
                // applies. With dataDo it becomes slw_Data <= @DataDo, which makes both ends of
                // the range inclusive.
                string dodFiltr = " (1=1) ";

                if (dataDo != null)
                {
                    dodFiltr = " slw_Data <= @DataDo ";
                }

                // The subquery picks the smallest slw_IdKalend present in the table, so the range
                // is read from that one calendar only. Rows come back sorted by slw_Data.
                string sql = @"
                    SELECT slw_Id
                            ,slw_IdKalend
                            ,slw_Data
                            ,slw_Nazwa
                            ,slw_Rodzaj
                            ,slw_IleDzienne
                            ,slw_IleNocne
                            ,slw_Ustawowy
                    FROM sl_KalendWyjatek
                    WHERE slw_IdKalend = (SELECT MIN(slw_IdKalend) FROM sl_KalendWyjatek) 
                        AND slw_Data >= @DataOd AND " + dodFiltr + @"
                    ORDER BY slw_Data";

                // @DataDo is always supplied. When dataDo is null it carries dataOd, but the query
                // text then does not use it. Example: dataOd set and dataDo null returns every
                // exception of that calendar dated on or after dataOd.
                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@DataOd", dataOd), new SqlParameter("@DataDo", dataDo == null ? dataOd : dataDo.Value) }))
                {
                    if (dt != null)
                    {
                        List<IKalendarzWyjatekERP> lista = new List<IKalendarzWyjatekERP>();

                        foreach (DataRow r in dt.Rows)
                        {
                            IKalendarzWyjatekERP o = KalendarzWyjatekGT.EncjaZRow(r, BazaERP);
                            // No calendar object is passed in, so Kalendarz is set to null on
                            // every entity even though slw_IdKalend was read.
                            o.Kalendarz = null;
                            lista.Add(o);
                        }

                        kalendarzWyjatki = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kalendarzWyjatki = null;

                        err = "PobierzWyjatkiZDat(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzWyjatkiZDat(): " + ex.Message;
                kalendarzWyjatki = null;
                return false;
            }
        }
    }
}
