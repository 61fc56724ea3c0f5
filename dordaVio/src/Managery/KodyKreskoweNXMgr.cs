using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// Read-only manager for product barcodes in nexo: KodyKreskowe rows, each tied to a product
    /// through its unit of measure (JednostkiMiarAsortymentow). Every query aliases the columns to
    /// the kk_ names that KodKreskowyNX.EncjaZRow reads.
    /// </summary>
    [ComVisible(false)]
    public class KodyKreskoweNXMgr : MgrBazowy<KodKreskowyNX, IKodKreskowyERP>, IKodyKreskoweMgr
    {
        private const string QRY_Kody = @"
                    SELECT 
                        kk.Id AS kk_Id
                        ,jma.Asortyment_Id AS kk_IdTowar
                        ,kk.Kod AS kk_Kod
                    FROM [ModelDanychContainer].[KodyKreskowe] kk
                    LEFT OUTER JOIN [ModelDanychContainer].[JednostkiMiarAsortymentow] jma ON jma.Id = kk.JednostkaMiaryAsortymentu_Id";

        /// <summary>
        /// Ids of products are sent as parameters; SQL Server takes at most 2100 parameters in one
        /// query, so longer lists go in batches of this size.
        /// </summary>
        private const int partSize = 2000;

        public KodyKreskoweNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Succeeds only for exactly one matching row.
        /// </summary>
        public bool PobierzKod(out IKodKreskowyERP kod, out string err, Int32 kk_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(QRY_Kody + @"
                    WHERE kk.Id = @id", new SqlParameter[] { new SqlParameter("@id", kk_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        kod = KodKreskowyNX.EncjaZRow(dt.Rows[0], BazaERP);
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
                err = "PobierzKod(" + kk_id.NaString() + "): " + ex.Message;
                kod = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every barcode in one query.
        /// </summary>
        public bool PobierzKody(out IKodKreskowyERP[] kody, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(QRY_Kody, (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        List<IKodKreskowyERP> lista = new List<IKodKreskowyERP>();
                        foreach (DataRow r in dt.Rows)
                            lista.Add(KodKreskowyNX.EncjaZRow(r, BazaERP));
                        kody = lista.ToArray();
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

        /// <summary>
        /// Returns all codes of one product; a product with no codes gives true with an empty
        /// array.
        /// </summary>
        public bool PobierzKodyTowaru(out IKodKreskowyERP[] kody, out string err, ITowarERP tw)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(QRY_Kody + @"
                    WHERE jma.Asortyment_Id = @id", new SqlParameter[] { new SqlParameter("@id", tw.Id) }, 10))
                {
                    if (dt != null)
                    {
                        List<IKodKreskowyERP> lista = new List<IKodKreskowyERP>();
                        foreach (DataRow r in dt.Rows)
                            lista.Add(KodKreskowyNX.EncjaZRow(r, BazaERP));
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

        /// <summary>
        /// Returns the codes of many products as one flat array. A null or empty id list succeeds
        /// at once with an empty array. The first failing batch fails the whole call.
        /// </summary>
        public bool PobierzKodyWgTowarow(out IKodKreskowyERP[] kody, out string err, Int32[] tw_ids)
        {
            err = "";
            List<IKodKreskowyERP> ret = new List<IKodKreskowyERP>();
            if (tw_ids != null)
                foreach (Int32[] part in tw_ids.Distinct().ToArray().Pagination(partSize))
                {
                    DataTable dt;
                    if (!PobierzKodyWgTowarow_Part(out dt, out err, part))
                    {
                        kody = null;
                        return false;
                    }
                    using (dt)
                        foreach (DataRow r in dt.Rows)
                            ret.Add(KodKreskowyNX.EncjaZRow(r, BazaERP));
                }

            kody = ret.ToArray();
            return true;
        }

        /// <summary>
        /// Same lookup grouped as product id to its codes. Products with no codes get no key.
        /// </summary>
        public bool PobierzKodyWgTowarow(out Dictionary<Int32, List<IKodKreskowyERP>> Twkody, out string err, Int32[] tw_ids)
        {
            err = "";
            Dictionary<Int32, List<IKodKreskowyERP>> ret = new Dictionary<int, List<IKodKreskowyERP>>();
            if (tw_ids != null)
                foreach (Int32[] part in tw_ids.Distinct().ToArray().Pagination(partSize))
                {
                    DataTable dt;
                    if (!PobierzKodyWgTowarow_Part(out dt, out err, part))
                    {
                        Twkody = null;
                        return false;
                    }
                    using (dt)
                        foreach (DataRow r in dt.Rows)
                        {
                            var twId = r["kk_IdTowar"].NaInt();
                            List<IKodKreskowyERP> lista;
                            if (!ret.TryGetValue(twId, out lista))
                                ret.Add(twId, lista = new List<IKodKreskowyERP>());
                            lista.Add(KodKreskowyNX.EncjaZRow(r, BazaERP));
                        }
                }

            Twkody = ret;
            return true;
        }

        /// <summary>
        /// Reads the code rows of one batch of product ids, each id passed as its own parameter.
        /// </summary>
        private bool PobierzKodyWgTowarow_Part(out DataTable dt, out string err, Int32[] tw_ids)
        {
            try
            {
                SqlParameter[] parms = tw_ids.Select((id, i) => new SqlParameter("@tw" + i, id)).ToArray();
                dt = BazaSQL.Zapytanie(QRY_Kody + @"
                    WHERE jma.Asortyment_Id IN (" + String.Join(", ", parms.Select(p => p.ParameterName)) + ")", parms, 10);
                if (dt != null)
                {
                    err = "";
                    return true;
                }
                err = "PobierzKodyWgTowarow(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzKodyWgTowarow(): " + ex.Message;
                dt = null;
                return false;
            }
        }
    }
}
