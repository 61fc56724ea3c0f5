/*
 * Reads calendar hour ranges from sl_KalendGodzina, either one range by slg_Id or all ranges of a
 * calendar day by slg_IdDzien. Each row is mapped to KalendarzGodzinaGT with its time of day and
 * its from and to values. Both methods return a bool plus an error text, and on failure the output
 * is null. Ranges read for a day get their Dzien set to the day object the caller passed. Unlike
 * the other list methods, the error texts of the per-day read include the day's id.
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
    /// Hidden from COM. Implements IKalendarzGodzinyMgr over MgrBazowy.
    /// </summary>
    [ComVisible(false)]
    public class KalendarzGodzinyGTMgr : MgrBazowy<Encje.KalendarzGodzinaGT, IKalendarzGodzinaERP>, IKalendarzGodzinyMgr
    {
        #region konstruktory

        public KalendarzGodzinyGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IKalendarzGodzinyMgr Members

        /// <summary>Pobiera wybraną godzinę kalendarza</summary>
        public bool PobierzKalendarzGodzine(out IKalendarzGodzinaERP godzina, out String err, Int32 god_id) 
        {
            // Exactly one row must have the id; an unknown id gives false with a Count != 1
            // message.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slg_Id
                          ,slg_IdDzien
                          ,slg_PoraDnia
                          ,slg_Od
                          ,slg_Do
                    FROM sl_KalendGodzina
                    WHERE slg_Id = @id",
                                new SqlParameter[] { new SqlParameter("@id", god_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        godzina = Encje.KalendarzGodzinaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        godzina = null;
                        err = "PobierzKalendarzGodzine(" + god_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKalendarzGodzine(" + god_id.NaString() + "): " + e.Message;
                godzina = null;
                return false;
            }
        }

        /// <summary>Pobiera godziny wchodzące w skład wybranego dnia kalendarza</summary>
        /// <param name="godziny">referencja do modułu godzin kalendarza, funkcja zwraca godziny/w przypadku błędu wartość referencji = null/</param>
        /// <param name="err">referencja do zmiennej, w której funkcja zwrca kod ewentualnego blędu, tj. = "" gdy nie było błędu lub zwraca opis wyjątku gdy zaistnieje błąd</param>
        /// <param name="dzien">wskazany dzień kalendarza z którego chcemy pobrac godziny</param>
        /// <returns>zwraca true gdy pobieranie PRZEBIEGNIE BEZ BŁĘDÓW lub false gdy wystapi błąd</returns>
        public bool PobierzKalendarzGodziny(out IKalendarzGodzinaERP[] godziny, out String err, IKalendarzDzienERP dzien)
        {
            try
            {
                // The day id is read through the IEncja cast inside the try. No ORDER BY is given,
                // so the ranges are not guaranteed to be sorted by slg_Od.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slg_Id
                          ,slg_IdDzien
                          ,slg_PoraDnia
                          ,slg_Od
                          ,slg_Do
                    FROM sl_KalendGodzina
                    WHERE slg_IdDzien = @id",
                                new SqlParameter[] { new SqlParameter("@id", ((IEncja)dzien).Id) }))
                {
                    // A day with no hour ranges yields an empty array and true. Only a null table
                    // is treated as failure.
                    if (dt != null)
                    {
                        List<IKalendarzGodzinaERP> ls = new List<IKalendarzGodzinaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            IKalendarzGodzinaERP k = Encje.KalendarzGodzinaGT.EncjaZRow(row, BazaERP);
                            // Assigned after EncjaZRow, so each range points at the caller's day
                            // instance.
                            k.Dzien = dzien;
                            ls.Add(k);
                        }
                        godziny = ls.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        godziny = null;
                        err = "PobierzKalendarzGodziny(" + ((IEncja)dzien).Id.NaString() + "): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // The message is built from ((IEncja)dzien).Id again, so it names the day whose
                // hours could not be read.
                err = "PobierzKalendarzGodziny(" + ((IEncja)dzien).Id.NaString() + "): " + e.Message;
                godziny = null;
                return false;
            }
        }

        #endregion
    }
}
