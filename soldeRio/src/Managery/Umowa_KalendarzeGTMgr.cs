/*
 * Reads rows of table plb_UmowaKalendarz and builds entities through Umowa_KalendarzGT.EncjaZRow.
 * Each row ties uk_IdUmowy to uk_IdKalendarza over a uk_DataOd/uk_DataDo range, with the
 * uk_Wymiar* columns and uk_DodatekZaNadgodzinyPo. Rows can be loaded for one IUmowaERP, for one
 * IKalendarzERP, for an array of uk_IdUmowy values, or as the whole table. Only the two
 * object-based lookups attach the passed object to their results; the id-array and full-table
 * loads return entities exactly as EncjaZRow builds them. The id-array overload splits its input
 * with Pagination and hands each chunk to a private method that queries with an IN list, stopping
 * at the first failing chunk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using tordeTo;
using tordeTo.Managery;
using adWspolne;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using soldeRio.Encje;


namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class Umowa_KalendarzeGTMgr : MgrBazowy<Umowa_KalendarzGT, IUmowa_KalendarzERP>, IUmowa_KalendarzeMgr
    {
        public Umowa_KalendarzeGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Loads every row with uk_IdUmowy equal to umowa.Id and sets Umowa on each one to the
        /// passed object; no rows gives an empty array and true.
        /// </summary>
        public bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err, IUmowaERP umowa)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uk_Id
                          ,uk_IdUmowy
                          ,uk_IdKalendarza
                          ,uk_DataOd
                          ,uk_DataDo
                          ,uk_WymiarLicznik
                          ,uk_WymiarMianownik
                          ,uk_WymiarDobowy
                          ,uk_DodatekZaNadgodzinyPo
                    FROM plb_UmowaKalendarz
                    WHERE uk_IdUmowy = @id", new SqlParameter[] { new SqlParameter("@id", umowa.Id) }))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUmowa_KalendarzERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var un = Umowa_KalendarzGT.EncjaZRow(dr, BazaERP);
                            un.Umowa = umowa;
                            ret.Add(un);
                        }

                        umowa_kalendarze = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        umowa_kalendarze = null;
                        err = "PobierzUmowa_Kalendarze(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowa_Kalendarze(): " + exc.Message;
                umowa_kalendarze = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up by uk_IdKalendarza and succeeds only when exactly one row matches; if the
        /// calendar id appears in two rows, the call returns false rather than picking one.
        /// </summary>
        public bool PobierzUmowe_Kalendarza(out IUmowa_KalendarzERP umowa_kalendarz, out string err, IKalendarzERP kalendarz)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uk_Id
                          ,uk_IdUmowy
                          ,uk_IdKalendarza
                          ,uk_DataOd
                          ,uk_DataDo
                          ,uk_WymiarLicznik
                          ,uk_WymiarMianownik
                          ,uk_WymiarDobowy
                          ,uk_DodatekZaNadgodzinyPo
                    FROM plb_UmowaKalendarz
                    WHERE uk_IdKalendarza = @id", new SqlParameter[] { new SqlParameter("@id", kalendarz.Id) }))
                {
                    if (dt != null)
                    {
                        // A null table and a wrong row count are reported separately, so the
                        // message tells which of the two happened.
                        if (dt.Rows.Count == 1)
                        {
                            umowa_kalendarz = Umowa_KalendarzGT.EncjaZRow(dt.Rows[0], BazaERP);
                            // Only Kalendarz is attached here; Umowa stays as EncjaZRow leaves it.
                            umowa_kalendarz.Kalendarz = kalendarz;

                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "PobierzUmowe_Kalendarza(" + kalendarz.NaString() + "): dt.Rows.Count != 1";
                            umowa_kalendarz = null;
                            return false;
                        }
                    }
                    else
                    {
                        err = "PobierzUmowe_Kalendarza(" + kalendarz.NaString() + "): dt == null";
                        umowa_kalendarz = null;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzUmowe_Kalendarza(" + kalendarz.NaString() + "): " + ex.Message;
                umowa_kalendarz = null;
                return false;
            }
        }


        /// <summary>
        /// A null or empty idsUmow returns true with an empty array without touching the database.
        /// Otherwise each chunk produced by Pagination(10000) is queried separately, and the
        /// results are appended in chunk order.
        /// </summary>
        public bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err, int[] idsUmow)
        {
            if (idsUmow == null || idsUmow.Count() == 0)
            {
                err = "";
                umowa_kalendarze = new IUmowa_KalendarzERP[0];
                return true;
            }

            // err starts empty, so a run in which every chunk succeeds reports no error; a failing
            // chunk overwrites it through the out argument.
            err = "";
            List<IUmowa_KalendarzERP> total = new List<IUmowa_KalendarzERP>();

            foreach (var cZm in idsUmow.Pagination(10000))
            {
                IUmowa_KalendarzERP[] part;
                // On the first failing chunk, the entities already gathered in total are dropped
                // and the out array is null, so the call is all-or-nothing. For example, with
                // three chunks where the second fails, the third is never queried and err holds
                // the second chunk's message.
                if (!this.PobierzUmowa_KalendarzePart(out part, out err, cZm)) { umowa_kalendarze = null; return false; }
                total.AddRange(part);
            }

            umowa_kalendarze = total.ToArray();
            return true;
        }

        /// <summary>
        /// Builds one query for a chunk of ids. An empty chunk short-circuits to an empty
        /// Umowa_KalendarzGT array, which the interface-typed out parameter accepts through array
        /// covariance.
        /// </summary>
        private bool PobierzUmowa_KalendarzePart(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err, int[] idsUmow)
        {
            try
            {
                if (!(idsUmow.Count() > 0)){ umowa_kalendarze = new Umowa_KalendarzGT[0]; err = ""; return true; }

                // The ids are written into the SQL text as an IN list of their ToString values, so
                // no SqlParameter array is passed. Duplicates inside one chunk do not duplicate
                // rows: {5, 5} becomes "IN (5, 5)", which returns the rows for 5 once. The same id
                // placed in two different chunks would return its rows twice.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uk_Id
                          ,uk_IdUmowy
                          ,uk_IdKalendarza
                          ,uk_DataOd
                          ,uk_DataDo
                          ,uk_WymiarLicznik
                          ,uk_WymiarMianownik
                          ,uk_WymiarDobowy
                          ,uk_DodatekZaNadgodzinyPo
                    FROM plb_UmowaKalendarz
                    WHERE uk_IdUmowy IN (" + String.Join(", ", idsUmow.Select(x => x.ToString()).ToArray()) + ")"
                , null))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUmowa_KalendarzERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Neither Umowa nor Kalendarz is attached in this bulk path.
                            var un = Umowa_KalendarzGT.EncjaZRow(dr, BazaERP);
                            ret.Add(un);
                        }

                        umowa_kalendarze = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        umowa_kalendarze = null;
                        // The message uses the public overload's name, so a chunk failure reads
                        // the same as any other PobierzUmowa_Kalendarze failure.
                        err = "PobierzUmowa_Kalendarze(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowa_Kalendarze(): " + exc.Message;
                umowa_kalendarze = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the whole plb_UmowaKalendarz table in one unfiltered query and returns entities
        /// without any attached Umowa or Kalendarz.
        /// </summary>
        public bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT uk_Id
                          ,uk_IdUmowy
                          ,uk_IdKalendarza
                          ,uk_DataOd
                          ,uk_DataDo
                          ,uk_WymiarLicznik
                          ,uk_WymiarMianownik
                          ,uk_WymiarDobowy
                          ,uk_DodatekZaNadgodzinyPo
                    FROM plb_UmowaKalendarz"
                , null))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUmowa_KalendarzERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var un = Umowa_KalendarzGT.EncjaZRow(dr, BazaERP);
                            ret.Add(un);
                        }

                        umowa_kalendarze = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        umowa_kalendarze = null;
                        err = "PobierzUmowa_Kalendarze(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowa_Kalendarze(): " + exc.Message;
                umowa_kalendarze = null;
                return false;
            }
        }

    }
}
