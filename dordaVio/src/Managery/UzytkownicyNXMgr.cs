/*
 * Reads users from the ModelDanychContainer schema and turns each result row into an
 * IUzytkownikERP through UzytkownikNX.EncjaZRow, passing the manager's BazaERP along. All four
 * lookups send the same column list through BazaSQL.Zapytanie and differ only in their WHERE
 * clause: a single person id, no filter, the Ukryty flag, or a list of person ids. Each method
 * wraps its work in try/catch and reports through the bool result and err instead of throwing,
 * leaving the output null on failure. The using blocks dispose each DataTable once its rows have
 * been converted.
 */
namespace dordaVio.Managery
{
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    public class UzytkownicyNXMgr : MgrBazowy<UzytkownikNX, IUzytkownikERP>, IUzytkownicyMgr
    {
        public UzytkownicyNXMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Looks a user up by the Osoby id, not by the Uzytkownicy row id, which comes back
        /// separately as uz_GUID. It succeeds only when exactly one row is returned. No rows, or
        /// several rows (for example when the outer join finds more than one Pracownicy row for the
        /// person), give false with a row-count message.
        /// </summary>
        public bool PobierzUzytkownika(out IUzytkownikERP uzytkownik, out string err, int uz_id)
        {
            try
            {
                // The inner join to Osoby drops users that have no matching person row. The outer
                // joins keep users without a mailbox or an employee record, leaving uz_EMail or
                // uz_IdPracownika null in those rows.
                using(DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                      o.Id AS uz_Id,
                      u.Id AS uz_GUID,
                      u.Login AS uz_Identyfikator,
	                  o.Imie AS uz_Imie,
	                  o.Nazwisko AS uz_Nazwisko,
	                  u.Haslo AS uz_Haslo,
	                  u.Ukryty AS uz_Status,
	                  p.Id AS uz_IdPracownika,
	                  k.Adres AS uz_EMail
                    FROM [ModelDanychContainer].[Uzytkownicy] u 
                    JOIN [ModelDanychContainer].[Osoby] o ON o.Id = u.Osoba_Id
                    LEFT OUTER JOIN [ModelDanychContainer].KontaPocztowe k ON k.Id = u.PodstawoweKontoPocztoweId
                    LEFT OUTER JOIN [ModelDanychContainer].Pracownicy p ON p.Osoba_Id = u.Osoba_Id
                    WHERE o.Id = @id
                    /*ORDER BY o.Nazwisko ASC, o.Imie ASC*/",
                    new SqlParameter[] { new SqlParameter("@id", uz_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        uzytkownik = UzytkownikNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownik = null;
                        err = "PobierzUzytkownika(" + uz_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the query or from the row conversion lands here. The message
                // keeps the id, so a failing lookup can be told apart from others.
                err = "PobierzUzytkownika(" + uz_id.NaString() + "): " + e.Message;
                uzytkownik = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every user with no filter. An empty table yields an empty array and true. With
        /// no ORDER BY in effect, the array follows the server's row order.
        /// </summary>
        public bool PobierzUzytkownikow(out IUzytkownikERP[] uzytkownicy, out string err)
        {
            try
            {
                using(DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                          o.Id AS uz_Id,
                          u.Id AS uz_GUID,
                          u.Login AS uz_Identyfikator,
	                      o.Imie AS uz_Imie,
	                      o.Nazwisko AS uz_Nazwisko,
	                      u.Haslo AS uz_Haslo,
	                      u.Ukryty AS uz_Status,
	                      p.Id AS uz_IdPracownika,
	                      k.Adres AS uz_EMail
                    FROM [ModelDanychContainer].[Uzytkownicy] u 
                    JOIN [ModelDanychContainer].[Osoby] o ON o.Id = u.Osoba_Id
                    LEFT OUTER JOIN [ModelDanychContainer].KontaPocztowe k ON k.Id = u.PodstawoweKontoPocztoweId
                    LEFT OUTER JOIN [ModelDanychContainer].Pracownicy p ON p.Osoba_Id = u.Osoba_Id
                    /*ORDER BY o.Nazwisko ASC, o.Imie ASC*/"))
                {
                    // Only a null table counts as failure here, unlike the single lookup, which
                    // tests the row count.
                    if (dt != null)
                    {
                        List<IUzytkownikERP> lUz = new List<IUzytkownikERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            lUz.Add(UzytkownikNX.EncjaZRow(r, BazaERP));
                        }

                        uzytkownicy = lUz.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownicy = null;
                        err = "PobierzUzytkownikow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzUzytkownikow(): " + e.Message;
                uzytkownicy = null;
                return false;
            }
        }

        /// <summary>
        /// Only rows whose Ukryty matches the given status are returned.
        /// </summary>
        public bool PobierzUzytkownikow(out IUzytkownikERP[] uzytkownicy, out string err, StatusUzytkownikaERP status)
        {
            try
            {
                // The status is mapped to a bit before binding: Aktywny becomes 0 and every other
                // value becomes 1. So Aktywny returns only rows with Ukryty = 0, and any
                // non-active status returns the Ukryty = 1 rows.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                          o.Id AS uz_Id,
                          u.Id AS uz_GUID,
                          u.Login AS uz_Identyfikator,
	                      o.Imie AS uz_Imie,
	                      o.Nazwisko AS uz_Nazwisko,
	                      u.Haslo AS uz_Haslo,
	                      u.Ukryty AS uz_Status,
	                      p.Id AS uz_IdPracownika,
	                      k.Adres AS uz_EMail
                    FROM [ModelDanychContainer].[Uzytkownicy] u 
                    JOIN [ModelDanychContainer].[Osoby] o ON o.Id = u.Osoba_Id
                    LEFT OUTER JOIN [ModelDanychContainer].KontaPocztowe k ON k.Id = u.PodstawoweKontoPocztoweId
                    LEFT OUTER JOIN [ModelDanychContainer].Pracownicy p ON p.Osoba_Id = u.Osoba_Id

                    WHERE u.Ukryty = @st
                    /*ORDER BY o.Nazwisko ASC, o.Imie ASC*/",
                    new SqlParameter[] { new SqlParameter("@st", status == StatusUzytkownikaERP.Aktywny ? 0 : 1) }))
                {
                    if (dt != null)
                    {
                        List<IUzytkownikERP> lUz = new List<IUzytkownikERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            lUz.Add(UzytkownikNX.EncjaZRow(r, BazaERP));
                        }

                        uzytkownicy = lUz.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownicy = null;
                        err = "PobierzUzytkownikow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // This catch message carries the status, while the null-table message above does
                // not.
                err = "PobierzUzytkownikow(" + status.NaString() + "): " + e.Message;
                uzytkownicy = null;
                return false;
            }
        }

        /// <summary>
        /// Fetches users for a list of person ids in one query, ignoring repeated ids and ids with
        /// no match. For ids {3, 5, 3} the IN list holds two entries. The result has one element
        /// per returned row, so an unmatched id just shortens the array instead of failing the
        /// call.
        /// </summary>
        public bool PobierzUzytkownikow_WgIds(out IUzytkownikERP[] uzytkownicy, out string err, int[] ids)
        {
            try
            {
                // An empty list returns an empty array without querying, because IN () with
                // nothing inside is not valid SQL. A null ids makes Count throw, and the catch
                // turns that into false.
                if (ids.Count() == 0)
                {
                    uzytkownicy = new UzytkownikNX[0];
                    err = "";
                    return true;
                }

                // The ids are written into the SQL text rather than bound as parameters. Distinct
                // drops repeats, NaString turns each id into text, and String.Join separates them
                // with commas.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                          o.Id AS uz_Id,
                          u.Id AS uz_GUID,
                          u.Login AS uz_Identyfikator,
	                      o.Imie AS uz_Imie,
	                      o.Nazwisko AS uz_Nazwisko,
	                      u.Haslo AS uz_Haslo,
	                      u.Ukryty AS uz_Status,
	                      p.Id AS uz_IdPracownika,
	                      k.Adres AS uz_EMail
                    FROM [ModelDanychContainer].[Uzytkownicy] u 
                    JOIN [ModelDanychContainer].[Osoby] o ON o.Id = u.Osoba_Id
                    LEFT OUTER JOIN [ModelDanychContainer].KontaPocztowe k ON k.Id = u.PodstawoweKontoPocztoweId
                    LEFT OUTER JOIN [ModelDanychContainer].Pracownicy p ON p.Osoba_Id = u.Osoba_Id

                    WHERE o.Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.NaString()).ToArray()) + @")
                    /*ORDER BY o.Nazwisko ASC, o.Imie ASC*/"))
                {
                    if (dt != null)
                    {
                        List<IUzytkownikERP> lUz = new List<IUzytkownikERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            lUz.Add(UzytkownikNX.EncjaZRow(r, BazaERP));
                        }

                        uzytkownicy = lUz.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownicy = null;
                        err = "PobierzUzytkownikow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // This message does not name the ids, so in err a failure here looks like one from
                // the unfiltered list.
                err = "PobierzUzytkownikow(): " + e.Message;
                uzytkownicy = null;
                return false;
            }
        }
    }
}
