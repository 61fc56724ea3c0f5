/*
 * Reads calendar days from sl_KalendDzien, either one day by sld_Id or all days of a cycle by
 * sld_IdCykl. Each row is mapped to KalendarzDzienGT with its number, name, kind and the day and
 * night values. Both methods return a bool and an error text; on failure the output is null and
 * err names the method and cause. Days read for a cycle get their KalendarzCykl set to the cycle
 * passed in. Their ids are what KalendarzGodzinyGTMgr filters on to read the hours.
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
    /// Hidden from COM. Implements IKalendarzDniMgr over MgrBazowy.
    /// </summary>
    [ComVisible(false)]
    public class KalendarzDniGTMgr : MgrBazowy<Encje.KalendarzDzienGT, IKalendarzDzienERP>, IKalendarzDniMgr
    {
        #region konstruktory

        public KalendarzDniGTMgr(IBazaERP erp) : base(erp)
        {
        }

        #endregion

        #region IKalendarzDniMgr Members

        /// <summary>Pobiera wybrany dzień kalendarza</summary>
        public bool PobierzKalendarzDzien(out IKalendarzDzienERP dzien, out String err, Int32 dz_id)
        {
            // Exactly one row must match the id. Zero rows give false with a Count != 1 message.
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT sld_Id
                          ,sld_IdCykl
                          ,sld_Nr
                          ,sld_Nazwa
                          ,sld_Rodzaj
                          ,sld_IleDzienne
                          ,sld_IleNocne
                    FROM sl_KalendDzien
                    WHERE sld_Id = @id",
                                new SqlParameter[] { new SqlParameter("@id", dz_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        dzien = Encje.KalendarzDzienGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        dzien = null;
                        err = "PobierzKalendarzDzien(" + dz_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, from the query or from EncjaZRow, is turned into false with the
                // id and exception message.
                err = "PobierzKalendarzDzien(" + dz_id.NaString() + "): " + e.Message;
                dzien = null;
                return false;
            }
        }

        /// <summary>Pobiera dni wchodzących w skład wybranego cyklu kalendarza</summary>
        /// <param name="dni">referencja do modułu dnia kalendarza, funkcja zwraca tablicę modułów/w przypadku błędu wartość referencji = null/</param>
        /// <param name="err">referencja do zmiennej, w której funkcja zwrca kod ewentualnego blędu, tj. = "" gdy nie było błędu lub zwraca opis wyjątku gdy zaistnieje błąd</param>
        /// <param name="cykl">wskazany cykl kalendarza z którego chcemy pobrac dni</param>
        /// <returns>zwraca true gdy pobieranie PRZEBIEGNIE BEZ BŁĘDÓW lub false gdy wystapi błąd</returns>
        public bool PobierzKalendarzDni(out IKalendarzDzienERP[] dni, out String err, IKalendarzCyklERP cykl)
        {
            try
            {
                // The cycle's id is taken through the IEncja cast inside the try, so a null or
                // non-IEncja cycle gives false instead of throwing. There is no ORDER BY, so the
                // array is not guaranteed to follow sld_Nr.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT sld_Id
                          ,sld_IdCykl
                          ,sld_Nr
                          ,sld_Nazwa
                          ,sld_Rodzaj
                          ,sld_IleDzienne
                          ,sld_IleNocne
                    FROM sl_KalendDzien
                    WHERE sld_IdCykl = @id",
                                new SqlParameter[] { new SqlParameter("@id", ((IEncja)cykl).Id) }))
                {
                    // Only a null table is a failure. A cycle with no days returns an empty array
                    // and true.
                    if (dt != null)
                    {
                        List<IKalendarzDzienERP> ls = new List<IKalendarzDzienERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            IKalendarzDzienERP k = Encje.KalendarzDzienGT.EncjaZRow(row, BazaERP);
                            // Set after mapping, so every returned day refers to the caller's
                            // cycle instance rather than to a freshly loaded one.
                            k.KalendarzCykl = cykl;
                            ls.Add(k);
                        }
                        dni = ls.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        dni = null;
                        err = "PobierzKalendarzDni(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzKalendarzDni(): " + e.Message;
                dni = null;
                return false;
            }
        }

        #endregion
    }
}
