/*
 * Reads employee records from pr_Pracownik and builds a PracownikGT from each row through
 * EncjaZRow, with BazaERP passed along. Lookups go by one id, over the whole table, by a list of
 * ids, or by PESEL. Each returns a bool with an error text in an out parameter, empty on success,
 * and catches exceptions instead of letting them reach the caller. The id-list lookup splits its
 * input into parts and runs one query per part, joining the results in part order.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using tordeTo.Encje;

using System.Runtime.InteropServices;

using adWspolne;

namespace soldeRio {
    namespace Managery {
        /// <summary>
        /// klasa implementujaca metody dla encji Pracownik
        /// </summary>
        [ComVisible(false)]
        public class PracownicyGTMgr : tordeTo.Managery.MgrBazowy<soldeRio.Encje.PracownikGT, IPracownikERP>, tordeTo.Managery.IPracownicyMgr
        {

            /// <summary>
            /// Hands the ERP connection to the base manager, the source of the BazaSQL and BazaERP
            /// members used by every query.
            /// </summary>
            public PracownicyGTMgr(tordeTo.IBazaERP erp) : base(erp) { }

            /// <summary>
            /// Reads one employee by pr_Id. Exactly one row is needed; an unknown id or several
            /// rows give false, a null employee and an error that contains the id.
            /// </summary>
            public bool PobierzPracownika(out IPracownikERP pracownik, out string err, int pr_id)
            {
                #region SQL

                try
                {
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT pr_Id
                          ,pr_Imie
                          ,pr_Imie2
                          ,pr_Nazwisko
                          ,pr_NazwiskoRodowe
                          ,pr_Plec
                          ,pr_NIP
                          ,pr_PESEL
                          ,pr_IdGrupy
                          ,pr_Aktywny
                    FROM pr_Pracownik
                    WHERE pr_Id = @id
                    /*ORDER BY pr_Nazwisko ASC, pr_Imie ASC*/",
                        new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", pr_id) }))
                    {
                        // Zero rows and more than one row both fail; the text says only that the
                        // count was not 1, not which case occurred.
                        if (dt.Rows.Count == 1)
                        {
                            pracownik = Encje.PracownikGT.EncjaZRow(dt.Rows[0], BazaERP);

                            err = "";
                            return true;
                        }
                        else
                        {
                            pracownik = null;
                            err = "PobierzPracownika(" + pr_id.NaString() + "): dt.Rows.Count != 1";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the query or from EncjaZRow lands here, so the caller
                    // sees false and the id in the message, never the exception itself.
                    err = "PobierzPracownika(" + pr_id.NaString() + "): " + ex.Message;
                    pracownik = null;
                    return false;
                }
                #endregion SQL
            }

            /// <summary>
            /// pobiera wszystkie encje pracownik
            /// </summary>
            /// <param name="pracownicy">zmienna do ktorej zostana zapisani pracownicy</param>
            /// <param name="err">zmienna do ktorej zostanie zapisany blad</param>
            /// <returns>true - jesli sie udalo</returns>
            public bool PobierzPracownikow(out IPracownikERP[] pracownicy, out string err)
            {
                #region SQL

                try
                {
                    // Reads all employees unfiltered; the ORDER BY is commented out, so no sort by
                    // surname and first name is applied and rows come in database order.
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT pr_Id
                          ,pr_Imie
                          ,pr_Imie2
                          ,pr_Nazwisko
                          ,pr_NazwiskoRodowe
                          ,pr_Plec
                          ,pr_NIP
                          ,pr_PESEL
                          ,pr_IdGrupy
                          ,pr_Aktywny
                    FROM pr_Pracownik 
                    /*ORDER BY pr_Nazwisko ASC, pr_Imie ASC*/"))
                    {
                        // An empty table is a success with an empty array; only a null table from
                        // the query helper counts as failure.
                        if (dt != null)
                        {
                            List<IPracownikERP> lista = new List<IPracownikERP>();

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                lista.Add(Encje.PracownikGT.EncjaZRow(dr, BazaERP));
                            }

                            pracownicy = lista.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            pracownicy = null;
                            err = "PobierzPracownikow(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    err = "PobierzPracownikow(): " + ex.Message;
                    pracownicy = null;
                    return false;
                }
                #endregion SQL
            }
            /// <summary>
            /// pobiera wszystkie encje pracownik o podanych Id
            /// </summary>
            /// <param name="pracownicy">zmienna do ktorej zostana zapisani pracownicy</param>
            /// <param name="err">zmienna do ktorej zostanie zapisany blad</param>
            /// <returns>true - jesli sie udalo</returns>
            public bool PobierzPracownikow_WgIds(out IPracownikERP[] pracownicy, out string err, int[] ids)
            {
                // Null or empty input returns true with an empty array and runs no query.
                if (ids == null || ids.Count() == 0)
                {
                    err = "";
                    pracownicy = new IPracownikERP[0];
                    return true;
                }
                else
                {
                    // err must be assigned on every path, including a loop that runs no times;
                    // each part call overwrites it.
                    err = "";

                    List<IPracownikERP> pracownicyAll = new List<IPracownikERP>();

                    // Pagination from adWspolne cuts the ids into parts, with 10000 passed as the
                    // part size; each part is read by its own query and appended, so results keep
                    // part order.
                    foreach (int[] ids_part in ids.Pagination(10000)) //odziele na rows po 10k, poniewaz nie mozna miec wiecej niz 2100 parametrow w zapytaniu SQL @id
                    {
                        IPracownikERP[] pracownicyPart;

                        // The first failing part ends the whole call with a null array and that
                        // part's error, dropping the employees already collected.
                        if (PobierzPracownikow_WgIdsPart(out pracownicyPart, out err, ids_part) == false)
                        {
                            pracownicy = null;
                            return false;
                        }

                        pracownicyAll.AddRange(pracownicyPart);
                    }

                    pracownicy = pracownicyAll.ToArray();
                    return true;
                }
            }

            /// <summary>
            /// Reads one part of ids in a single query, with the ids written into the SQL text as
            /// numbers rather than as parameters.
            /// </summary>
            private bool PobierzPracownikow_WgIdsPart(out IPracownikERP[] pracownicy, out string err, int[] ids)
            {
                #region SQL

                try
                {
                    // An empty part returns at once because joining no ids would leave IN (),
                    // which SQL Server rejects.
                    if (ids.Count() == 0)
                    {
                        pracownicy = new Encje.PracownikGT[0];
                        err = "";
                        return true;
                    }

                    // Distinct removes repeats within the part before the ids are turned into text
                    // with NaString and joined with commas, so ids {3, 3, 8} give WHERE pr_Id IN
                    // (3, 8). Repeats in different parts are not merged, and ids with no row are
                    // skipped without an error.
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT pr_Id
                          ,pr_Imie
                          ,pr_Imie2
                          ,pr_Nazwisko
                          ,pr_NazwiskoRodowe
                          ,pr_Plec
                          ,pr_NIP
                          ,pr_PESEL
                          ,pr_IdGrupy
                          ,pr_Aktywny
                    FROM pr_Pracownik 
                    WHERE pr_Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.NaString()).ToArray()) + ")" + @"
                    /*ORDER BY pr_Nazwisko ASC, pr_Imie ASC*/"))
                    {
                        if (dt != null)
                        {
                            List<IPracownikERP> lista = new List<IPracownikERP>();

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                lista.Add(Encje.PracownikGT.EncjaZRow(dr, BazaERP));
                            }

                            pracownicy = lista.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            pracownicy = null;
                            err = "PobierzPracownikow_WgIds(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures here are reported under the name PobierzPracownikow_WgIds(), so the
                    // message reads as coming from the public method.
                    err = "PobierzPracownikow_WgIds(): " + ex.Message;
                    pracownicy = null;
                    return false;
                }
                #endregion SQL
            }
            /// <summary>
            /// pobiera wszystkie encje pracownik o podanym numerze PESEL
            /// </summary>
            /// <param name="pracownicy">zmienna do ktorej zostana zapisani pracownicy</param>
            /// <param name="err">zmienna do ktorej zostanie zapisany blad</param>
            /// <returns>true - jesli sie udalo</returns>
            public bool PobierzPracownikow_WgPESEL(out IPracownikERP[] pracownicy, out string err, string Pesel)
            {
                #region SQL

                try
                {
                    // The PESEL is sent as an SQL parameter. The query does not require a unique
                    // match, so every row with that PESEL is returned, and no match gives true
                    // with an empty array.
                    using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT pr_Id
                          ,pr_Imie
                          ,pr_Imie2
                          ,pr_Nazwisko
                          ,pr_NazwiskoRodowe
                          ,pr_Plec
                          ,pr_NIP
                          ,pr_PESEL
                          ,pr_IdGrupy
                          ,pr_Aktywny
                    FROM pr_Pracownik 
                    WHERE pr_PESEL = @Pesel
                    /*ORDER BY pr_Nazwisko ASC, pr_Imie ASC*/",
                         new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@Pesel", Pesel) }))
                    {
                        if (dt != null)
                        {
                            List<IPracownikERP> lista = new List<IPracownikERP>();

                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                lista.Add(Encje.PracownikGT.EncjaZRow(dr, BazaERP));
                            }

                            pracownicy = lista.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            pracownicy = null;
                            err = "PobierzPracownikow_WgPESEL(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are caught and returned as text under the method's name; the
                    // PESEL itself is not part of the message.
                    err = "PobierzPracownikow_WgPESEL(): " + ex.Message;
                    pracownicy = null;
                    return false;
                }
                #endregion SQL
            }
        }
    }
}
