/*
 * Reads rows of tw_KodKreskowy (kk_Id, kk_IdTowar, kk_Kod) and maps each to a KodKreskowyGT
 * through EncjaZRow. Rows can be fetched by kk_Id, for one ITowarERP, for the whole table, or for
 * a list of towar ids. The id-list lookup has two overloads, one returning a flat array and one a
 * dictionary keyed by kk_IdTowar. Each public overload splits the ids with Pagination(10000) and
 * runs a private _Part method per part, so each query's IN list holds one part. Failures come back
 * as false with a message in err instead of exceptions.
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
    /// Excluded from COM. The IBazaERP passed in goes to MgrBazowy, which supplies BazaSQL and
    /// BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class KodyKreskoweGTMgr : MgrBazowy<KodKreskowyGT, IKodKreskowyERP>, IKodyKreskoweMgr
    {
        public KodyKreskoweGTMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzKod(out IKodKreskowyERP kod, out string err, Int32 kk_id)
        {
            try
            {
                string sql = @"
                    SELECT kk_Id
                      ,kk_IdTowar
                      ,kk_Kod
                    FROM tw_KodKreskowy
                    WHERE kk_Id = @id";

                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", kk_id) }))
                {
                    // Only a single matching row succeeds. Zero or several rows return false, and
                    // a null table throws when Rows is read and is caught below.
                    if (dt.Rows.Count == 1)
                    {
                        kod = KodKreskowyGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        kod = null;

                        err = "PobierzKod(" + kk_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzEtapy(" + kk_id.NaString() + "): " + ex.Message;
                kod = null;
                return false;
            }
        }

        public bool PobierzKody(out IKodKreskowyERP[] kody, out string err)
        {
            try
            {
                string sql = @"
                    SELECT kk_Id
                      ,kk_IdTowar
                      ,kk_Kod
                    FROM tw_KodKreskowy";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    if (dt != null)
                    {
                        List<IKodKreskowyERP> listaKodow = new List<IKodKreskowyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            listaKodow.Add(KodKreskowyGT.EncjaZRow(r, BazaERP));
                        }

                        kody = listaKodow.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kody = null;

                        err = "PobierzKody(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKody(): " + ex.Message;
                kody = null;
                return false;
            }
        }

        public bool PobierzKodyTowaru(out IKodKreskowyERP[] kody, out string err, ITowarERP tw)
        {
            try
            {
                string sql = @"
                    SELECT kk_Id
                      ,kk_IdTowar
                      ,kk_Kod
                    FROM tw_KodKreskowy
                    WHERE kk_IdTowar = @id";

                // tw.Id is read inside the try, so a null tw is reported through the catch block
                // as false.
                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", tw.Id) }))
                {
                    // A towar with no code rows gives true and an empty array.
                    if (dt != null)
                    {
                        List<IKodKreskowyERP> lista = new List<IKodKreskowyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            lista.Add(KodKreskowyGT.EncjaZRow(r, BazaERP));
                        }
                        kody = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kody = null;

                        err = "PobierzKodyTowaru(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKodyTowaru(): " + ex.Message;
                kody = null;
                return false;
            }
        }

        public bool PobierzKodyWgTowarow(out IKodKreskowyERP[] kody, out string err, Int32[] tw_ids)
        {
            // A null or empty id array returns true with an empty array and runs no query.
            if (tw_ids == null || tw_ids.Count() == 0)
            {
                err = "";
                kody = new IKodKreskowyERP[0];
                return true;
            }

            // err is set here because an out parameter must be assigned even if Pagination yields
            // no part. Each _Part call then overwrites it.
            err = "";

            List<IKodKreskowyERP> ret = new List<IKodKreskowyERP>();

            const int partSize = 10000;
            foreach (Int32[] part in tw_ids.Pagination(partSize))
            {
                IKodKreskowyERP[] part_ret;
                // The first failing part stops the loop. Codes from earlier parts are dropped,
                // kody becomes null, and err keeps the message that part set.
                if (!PobierzKodyWgTowarow_Part(out part_ret, out err, part))
                {
                    kody = null;
                    return false;
                }

                // Parts are appended in turn, so the result follows part order and then each
                // query's row order.
                ret.AddRange(part_ret);
            }

            kody = ret.ToArray();
            return true;
        }

        /// <summary>
        /// PARTIAL wersja metody PobierzKodyWgTowarow
        /// </summary>
        private bool PobierzKodyWgTowarow_Part(out IKodKreskowyERP[] kody, out string err, Int32[] tw_ids)
        {
            try
            {
                // Guards against a part with no ids, which would otherwise produce the invalid SQL
                // "IN ()". The KodKreskowyGT array is accepted as IKodKreskowyERP[] through array
                // covariance.
                if (tw_ids.Count() == 0)
                {
                    kody = new KodKreskowyGT[0];

                    err = "";
                    return true;
                }

                // The ids are written into the SQL text as a literal IN list rather than bound as
                // parameters. Distinct drops repeats within the part, so ids {5, 5, 7} give a list
                // of two ids.
                string sql = @"
                    SELECT kk_Id
                      ,kk_IdTowar
                      ,kk_Kod
                    FROM tw_KodKreskowy
                    WHERE kk_IdTowar IN (" + String.Join(", ", tw_ids.Distinct().Select(x => x.NaString()).ToArray()) + ")";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    if (dt != null)
                    {
                        List<IKodKreskowyERP> lista = new List<IKodKreskowyERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            lista.Add(KodKreskowyGT.EncjaZRow(r, BazaERP));
                        }
                        kody = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kody = null;

                        err = "PobierzKodyTowaru(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzUzytkownikow(): " + ex.Message;
                kody = null;
                return false;
            }
        }

        public bool PobierzKodyWgTowarow(out Dictionary<Int32, List<IKodKreskowyERP>> Twkody, out string err, Int32[] tw_ids)
        {
            // A null or empty id array returns true with an empty dictionary and runs no query.
            if (tw_ids == null || tw_ids.Count() == 0)
            {
                err = "";
                Twkody = new Dictionary<int, List<IKodKreskowyERP>>();
                return true;
            }

            err = "";

            // One dictionary is shared by all parts. Each _Part call adds into it, so the codes
            // for a towar id collect in one list across queries.
            Dictionary<Int32, List<IKodKreskowyERP>> ret = new Dictionary<int, List<IKodKreskowyERP>>();
            const int partSize = 10000;
            foreach (Int32[] part in tw_ids.Pagination(partSize))
            {
                // If a part fails, the partly filled dictionary is discarded and Twkody is
                // returned as null.
                if (!PobierzKodyWgTowarow_Part(ret, out err, part))
                {
                    Twkody = null;
                    return false;
                }
            }

            Twkody =  ret;
            return true;
        }

        /// <summary>
        /// PARTIAL wersja metody PobierzKodyWgTowarow
        /// </summary>
        private bool PobierzKodyWgTowarow_Part(Dictionary<Int32, List<IKodKreskowyERP>> Twkody, out string err, Int32[] tw_ids)
        {
            // Adds into the dictionary supplied by the caller instead of building a new one, so on
            // success err is the only output.
            try
            {
                // An empty part leaves the dictionary untouched and counts as success.
                if (tw_ids.Count() == 0)
                {
                    err = "";
                    return true;
                }

                string sql = @"
                    SELECT kk_Id
                      ,kk_IdTowar
                      ,kk_Kod
                    FROM tw_KodKreskowy
                    WHERE kk_IdTowar IN (" + String.Join(", ", tw_ids.Distinct().Select(x => x.NaString()).ToArray()) + ")";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    if (dt != null)
                    {
                        foreach (DataRow r in dt.Rows)
                        {
                            // Rows are grouped by kk_IdTowar: the first row for an id creates its
                            // list and later rows are appended to it. Towar ids without code rows
                            // get no key, so reading one with the indexer would throw
                            // KeyNotFoundException.
                            var twId = r["kk_IdTowar"].NaInt();

                            List<IKodKreskowyERP> lista;
                            if (!Twkody.TryGetValue(twId, out lista))
                                Twkody.Add(twId, new List<IKodKreskowyERP>(new IKodKreskowyERP[]{ KodKreskowyGT.EncjaZRow(r, BazaERP) })); 
                            else
                                lista.Add(KodKreskowyGT.EncjaZRow(r, BazaERP));
                        }

                        err = "";
                        return true;
                    }
                    else
                    {
                        err = "PobierzKodyTowaru(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzUzytkownikow(): " + ex.Message;
                return false;
            }
        }
    }
}
