/*
 * Reads rows of table plb_Umowa and builds entities through UmowaGT.EncjaZRow; each row carries
 * up_Numer, up_Rodzaj, date columns and up_PowodRozwiazaniaId. Rows can be loaded by up_Id, for
 * one IPracownikERP, for an array of up_IdPracownika values, or as the whole table. Only the
 * IPracownikERP overload attaches the passed object, as Pracownik, to each result. The id-array
 * overload splits its input with Pagination(10000) and passes each chunk to a private method that
 * queries with an IN list, giving up at the first failing chunk.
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
    public class UmowyGTMgr : MgrBazowy<UmowaGT, IUmowaERP>, IUmowyMgr
    {
        public UmowyGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Succeeds only for exactly one row with up_Id equal to um_id; Pracownik is left as
        /// EncjaZRow sets it.
        /// </summary>
        public bool PobierzUmowe(out IUmowaERP umowa, out string err, int um_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT up_Id
                          ,up_IdPracownika
                          ,up_Numer
                          ,up_Rodzaj
                          ,up_DataOd
                          ,up_DataDo
                          ,up_DataRozwiazania
                          ,up_PowodRozwiazaniaId
                    FROM plb_Umowa
                    WHERE up_Id = @id", new SqlParameter[] { new SqlParameter("@id", um_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        umowa = UmowaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        umowa = null;
                        err = "PobierzUmowe(" + um_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowe(" + um_id.NaString() + "): " + exc.Message;
                umowa = null;
                return false;
            }
        }

        /// <summary>
        /// Filters on up_IdPracownika = pracownik.Id; a pracownik with no rows yields an empty
        /// array and true. Its error text uses the tag PobierzUmowyP, which sets this overload's
        /// failures apart from those of the other PobierzUmowy overloads.
        /// </summary>
        public bool PobierzUmowy(out IUmowaERP[] umowy, out string err, IPracownikERP pracownik)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT up_Id
                          ,up_IdPracownika
                          ,up_Numer
                          ,up_Rodzaj
                          ,up_DataOd
                          ,up_DataDo
                          ,up_DataRozwiazania
                          ,up_PowodRozwiazaniaId
                    FROM plb_Umowa
                    WHERE up_IdPracownika = @id", new SqlParameter[] { new SqlParameter("@id", pracownik.Id) }))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUmowaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var un = UmowaGT.EncjaZRow(dr, BazaERP);
                            // All results share the caller's pracownik instance.
                            un.Pracownik = pracownik;
                            ret.Add(un);
                        }

                        umowy = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        umowy = null;
                        err = "PobierzUmowyP(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowyP(" + pracownik.Id.NaString() + "): " + exc.Message;
                umowy = null;
                return false;
            }
        }

        /// <summary>
        /// Loads all of plb_Umowa in one unfiltered query; the results carry no attached Pracownik.
        /// </summary>
        public bool PobierzUmowy(out IUmowaERP[] umowy, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT up_Id
                          ,up_IdPracownika
                          ,up_Numer
                          ,up_Rodzaj
                          ,up_DataOd
                          ,up_DataDo
                          ,up_DataRozwiazania
                          ,up_PowodRozwiazaniaId
                    FROM plb_Umowa"
                , null))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUmowaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var un = UmowaGT.EncjaZRow(dr, BazaERP);
                            ret.Add(un);
                        }

                        umowy = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        umowy = null;
                        err = "PobierzUmowy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowy(): " + exc.Message;
                umowy = null;
                return false;
            }
        }

        /// <summary>
        /// A null or empty idsPracownikow returns true and an empty array without any query.
        /// Otherwise the results of each chunk from Pagination(10000) are concatenated in order.
        /// The first failing chunk makes the whole call return false with a null array, discarding
        /// rows already gathered.
        /// </summary>
        public bool PobierzUmowy(out IUmowaERP[] umowy, out string err, int[] idsPracownikow)
        {
            if (idsPracownikow == null || idsPracownikow.Count() == 0)
            {
                err = "";
                umowy = new IUmowaERP[0];
                return true;
            }

            // err is preset to empty so that a fully successful loop leaves no message; each chunk
            // call also overwrites it.
            err = "";
            List<IUmowaERP> total = new List<IUmowaERP>();

            foreach (var cZm in idsPracownikow.Pagination(10000))
            {
                IUmowaERP[] part;
                if (!this.PobierzUmowyPart(out part, out err, cZm)) { umowy = null; return false; }
                total.AddRange(part);
            }

            umowy = total.ToArray();
            return true;
        }
        private bool PobierzUmowyPart(out IUmowaERP[] umowy, out string err, int[] idsPracownikow)
        {
            try
            {
                // An empty chunk returns an empty UmowaGT array, which the IUmowaERP[] out
                // parameter accepts through array covariance.
                if (!(idsPracownikow.Count() > 0)){ umowy = new UmowaGT[0]; err = ""; return true; }

                // The ids go into the SQL text as an IN list of their ToString values, with no
                // parameters. For example, the chunk {3, 8} produces "WHERE up_IdPracownika IN (3,
                // 8)" and returns the rows of both in one table.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT up_Id
                          ,up_IdPracownika
                          ,up_Numer
                          ,up_Rodzaj
                          ,up_DataOd
                          ,up_DataDo
                          ,up_DataRozwiazania
                          ,up_PowodRozwiazaniaId
                    FROM plb_Umowa
                    WHERE up_IdPracownika IN (" + String.Join(", ", idsPracownikow.Select(u => u.ToString()).ToArray()) + ")"
                , null))
                {
                    if (dt != null)
                    {
                        var ret = new List<IUmowaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Pracownik is not attached in this bulk path; each entity carries
                            // only what EncjaZRow reads from its row.
                            var un = UmowaGT.EncjaZRow(dr, BazaERP);
                            ret.Add(un);
                        }

                        umowy = ret.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        umowy = null;
                        err = "PobierzUmowy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                err = "PobierzUmowy(): " + exc.Message;
                umowy = null;
                return false;
            }
        }

    }
}
