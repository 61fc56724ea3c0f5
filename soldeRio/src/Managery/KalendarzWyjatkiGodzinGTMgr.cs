/*
 * Reads the hour ranges of calendar exceptions from sl_KalendWyjGodzina, either one range by
 * slwg_Id or all ranges of one exception by slwg_IdWyj. Each row is mapped to
 * KalendarzWyjatekGodzinaGT with its time of day and its from and to values. Both methods return a
 * bool with an out entity or array and an error text; every failure leaves the output null. Ranges
 * read for an exception get their KalendarzWyjatek set to the object the caller passed, and their
 * error texts carry that exception's id.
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
    /// Hidden from COM. Implements IKalendarzWyjatkiGodzinMgr over MgrBazowy.
    /// </summary>
    [ComVisible(false)]
    public class KalendarzWyjatkiGodzinGTMgr : MgrBazowy<Encje.KalendarzWyjatekGodzinaGT, IKalendarzWyjatekGodzinaERP>, IKalendarzWyjatkiGodzinMgr
    {
        #region konstruktory

        public KalendarzWyjatkiGodzinGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IKalendarzWyjatkiGodzinMgr Members

        /// <summary>Pobiera wybraną godzinę wyjątku kalendarza</summary>
        public bool PobierzKalendarzWyjatekGodzin(out IKalendarzWyjatekGodzinaERP godzina, out String err, Int32 wgod_id) 
        {
            // Exactly one row must have the id; zero rows give false with a Count != 1 message
            // rather than an exception.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slwg_Id
                          ,slwg_IdWyj
                          ,slwg_PoraDnia
                          ,slwg_Od
                          ,slwg_Do
                    FROM sl_KalendWyjGodzina
                    WHERE slwg_Id = @id",
                                new SqlParameter[] { new SqlParameter("@id", wgod_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        godzina = Encje.KalendarzWyjatekGodzinaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        godzina = null;
                        err = "PobierzKalendarzWyjatekGodzin(" + wgod_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from the query or from mapping are reported as false, with the id and
                // exception message in err.
                err = "PobierzKalendarzWyjatekGodzin(" + wgod_id.NaString() + "): " + e.Message;
                godzina = null;
                return false;
            }
        }

        /// <summary>Pobiera godziny wchodzące w skład wybranego wyjątku kalendarza</summary>
        /// <param name="godziny">referencja do modułu godzin wyjątków kalendarza, funkcja zwraca godziny/w przypadku błędu wartość referencji = null/</param>
        /// <param name="err">referencja do zmiennej, w której funkcja zwrca kod ewentualnego blędu, tj. = "" gdy nie było błędu lub zwraca opis wyjątku gdy zaistnieje błąd</param>
        /// <param name="wyjatek">wskazany wyjatek kalendarza z którego chcemy pobrac godziny</param>
        /// <returns>zwraca true gdy pobieranie PRZEBIEGNIE BEZ BŁĘDÓW lub false gdy wystapi błąd</returns>
        public bool PobierzKalendarzWyjatkiGodzin(out IKalendarzWyjatekGodzinaERP[] godziny, out String err, IKalendarzWyjatekERP wyjatek)
        {
            try
            {
                // The exception's id comes from the IEncja cast inside the try, so a null or
                // non-IEncja argument ends as false. There is no ORDER BY, so the ranges are not
                // guaranteed to be sorted by slwg_Od.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT slwg_Id
                          ,slwg_IdWyj
                          ,slwg_PoraDnia
                          ,slwg_Od
                          ,slwg_Do
                    FROM sl_KalendWyjGodzina
                    WHERE slwg_IdWyj = @id",
                                new SqlParameter[] { new SqlParameter("@id", ((IEncja)wyjatek).Id) }))
                {
                    // An exception with no hour ranges yields an empty array and true. Only a null
                    // table counts as failure.
                    if (dt != null)
                    {
                        List<IKalendarzWyjatekGodzinaERP> ls = new List<IKalendarzWyjatekGodzinaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            IKalendarzWyjatekGodzinaERP k = Encje.KalendarzWyjatekGodzinaGT.EncjaZRow(row, BazaERP);
                            // Set after mapping, so each range refers to the caller's exception
                            // instance rather than to one loaded from slwg_IdWyj.
                            k.KalendarzWyjatek = wyjatek;
                            ls.Add(k);
                        }
                        godziny = ls.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        godziny = null;
                        // The exception's id is added to the message, so a failed read can be
                        // traced to the exception it belongs to.
                        err = "PobierzKalendarzWyjatkiGodzin(" + ((IEncja)wyjatek).Id.NaString() + "): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKalendarzWyjatkiGodzin(" + ((IEncja)wyjatek).Id.NaString() + "): " + e.Message;
                godziny = null;
                return false;
            }
        }

        #endregion
    }
}
