/*
 * Reads user rows from pd_Uzytkownik into IUzytkownikERP entities through UzytkownikGT.EncjaZRow,
 * and every query selects the same eight columns. Users can be looked up by a single id, all
 * together, by status, or from a list of ids. The id-list lookup splits the ids with
 * Pagination(10000) and runs one query per chunk through a private helper. It appends each chunk's
 * results and stops at the first chunk that fails. As elsewhere, results and err travel through
 * out parameters, the bool return signals success, and exceptions are caught into err.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using tordeTo.Managery;
using soldeRio.Encje;

namespace soldeRio.Managery
{
    /// <summary>
    /// The class has no fields of its own, so each call runs a fresh query against the database.
    /// </summary>
    public class UzytkownicyGTMgr : MgrBazowy <UzytkownikGT, IUzytkownikERP>, IUzytkownicyMgr
    {
        //Konstruktor
        public UzytkownicyGTMgr(IBazaERP erp) : base(erp) 
        {
        }

        #region IUzytkownikMgr

        /// <summary>
        /// Requires exactly one row for uz_id. A missing or repeated id gives false, a null
        /// uzytkownik and an err with the method name and the id.
        /// </summary>
        public bool PobierzUzytkownika(out IUzytkownikERP uzytkownik, out string err, int uz_id)
        {
            const string sf = "PobierzUzytkownika";

            try
            {
                string sql =
                @"
                    SELECT 
                        uz_Id, 
                        uz_Identyfikator, 
                        uz_Imie, 
                        uz_Nazwisko, 
                        uz_Haslo,
                        uz_Status,
                        uz_IdPracownika,
                        uz_EMail
                    FROM pd_Uzytkownik 
                    WHERE uz_Id = @id
                    /*ORDER BY uz_Nazwisko ASC, uz_Imie ASC*/";

                SqlParameter[] prms = { new SqlParameter("@id", uz_id) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt.Rows.Count == 1)
                    {
                        uzytkownik = UzytkownikGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        //Zla ilosc rekordow
                        uzytkownik = null;
                        err = sf + "(" + uz_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(" + uz_id.NaString() + "): " + e.Message;
                uzytkownik = null;
                return false;
            }
        }

        /// <summary>
        /// An empty table gives true with an empty array. Only a null table or an exception gives
        /// false.
        /// </summary>
        public bool PobierzUzytkownikow(out IUzytkownikERP[] uzytkownicy, out string err)
        {
            const string sf = "PobierzUzytkownikow";
            
            try
            {
                // The ORDER BY is commented out in these queries, so users come back in whatever
                // order the database produces, and callers must not rely on that order.
                string sql =
                @"
                    SELECT 
                        uz_Id, 
                        uz_Identyfikator, 
                        uz_Imie, 
                        uz_Nazwisko, 
                        uz_Haslo,
                        uz_Status,
                        uz_IdPracownika,
                        uz_EMail
                    FROM pd_Uzytkownik 
                    /*ORDER BY uz_Nazwisko ASC, uz_Imie ASC*/";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    if (dt != null)
                    {
                        List<IUzytkownikERP> l_Uzytkownicy = new List<IUzytkownikERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            l_Uzytkownicy.Add(UzytkownikGT.EncjaZRow(row, BazaERP));
                        }

                        uzytkownicy = l_Uzytkownicy.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownicy = null;
                        err = sf + "(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(): " + e.Message;
                uzytkownicy = null;
                return false;
            }
        }

        public bool PobierzUzytkownikow(out IUzytkownikERP[] uzytkownicy, out string err, StatusUzytkownikaERP status)
        {
            const string sf = "PobierzUzytkownikow";

            try
            {
                string sql =
                @"
                    SELECT 
                        uz_Id, 
                        uz_Identyfikator, 
                        uz_Imie, 
                        uz_Nazwisko, 
                        uz_Haslo,
                        uz_Status,
                        uz_IdPracownika,
                        uz_EMail
                    FROM pd_Uzytkownik 
                    WHERE uz_Status = @st
                    /*ORDER BY uz_Nazwisko ASC, uz_Imie ASC*/";

                // The enum is cast to Int32, so the parameter carries the status's numeric value
                // to compare against uz_Status.
                SqlParameter[] prms = { new SqlParameter("@st", (Int32)status) };
                using (DataTable dt = BazaSQL.Zapytanie(sql, prms))
                {
                    if (dt != null)
                    {
                        List<IUzytkownikERP> l_Uzytkownicy = new List<IUzytkownikERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            l_Uzytkownicy.Add(UzytkownikGT.EncjaZRow(row, BazaERP));
                        }

                        uzytkownicy = l_Uzytkownicy.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownicy = null;
                        err = sf + "(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(" + status.NaString() + "): " + e.Message;
                uzytkownicy = null;
                return false;
            }
        }

        /// <summary>
        /// A null or empty ids array returns true with an empty array at once, without touching the
        /// database.
        /// </summary>
        public bool PobierzUzytkownikow_WgIds(out IUzytkownikERP[] uzytkownicy, out string err, Int32[] ids)
        {
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                uzytkownicy = new IUzytkownikERP[0];
                return true;
            }

            // err is assigned before the loop because Pagination might yield no chunks, and then
            // the loop body would never set this out parameter.
            err = "";
            List<IUzytkownikERP> uzytkownicyTemp = new List<IUzytkownikERP>();

            // Each Int32[] chunk from ids.Pagination(10000) is fetched by its own query, and the
            // results are joined in chunk order.
            foreach (Int32[] idsTemp in ids.Pagination(10000))
            {
                IUzytkownikERP[] uzytkownicyPart;
                // The first chunk that fails ends the method with false and a null array, dropping
                // any users already gathered from earlier chunks. err carries the helper's
                // message.
                if (!PobierzUzytkownikow_WgIdsPart(out uzytkownicyPart, out err, idsTemp))
                {
                    uzytkownicy = null;
                    return false;
                }

                uzytkownicyTemp.AddRange(uzytkownicyPart);
            }

            uzytkownicy = uzytkownicyTemp.ToArray();
            return true;
        }

        /// <summary>
        /// Runs the query for one chunk of ids. A null ids would throw at ids.Count() inside the
        /// try and come back as false with the exception text.
        /// </summary>
        private bool PobierzUzytkownikow_WgIdsPart(out IUzytkownikERP[] uzytkownicy, out string err, Int32[] ids)
        {
            // The prefix is the same one the public PobierzUzytkownikow overloads use, so err does
            // not tell which of them failed.
            const string sf = "PobierzUzytkownikow";

            try
            {
                if (ids.Count() == 0)
                {
                    uzytkownicy = new UzytkownikGT[0];
                    err = "";
                    return true;
                }

                // The ids are written into the SQL text as a comma-separated IN list after
                // Distinct. For example, the chunk {5, 3, 5} puts 5 and 3 in the list once each.
                string sql =
                @"
                    SELECT 
                        uz_Id, 
                        uz_Identyfikator, 
                        uz_Imie, 
                        uz_Nazwisko, 
                        uz_Haslo,
                        uz_Status,
                        uz_IdPracownika,
                        uz_EMail
                    FROM pd_Uzytkownik 
                    WHERE uz_Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.NaString()).ToArray()) + @")
                    /*ORDER BY uz_Nazwisko ASC, uz_Imie ASC*/";

                // A requested id with no matching row is simply missing from the result, so the
                // array can be shorter than ids and does not line up with it position by position.
                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    if (dt != null)
                    {
                        List<IUzytkownikERP> l_Uzytkownicy = new List<IUzytkownikERP>();

                        foreach (DataRow row in dt.Rows)
                        {
                            l_Uzytkownicy.Add(UzytkownikGT.EncjaZRow(row, BazaERP));
                        }

                        uzytkownicy = l_Uzytkownicy.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        uzytkownicy = null;
                        err = sf + "(): " + "dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = sf + "(): " + e.Message;
                uzytkownicy = null;
                return false;
            }
        }

        #endregion IUzytkownikMgr
    }
}
