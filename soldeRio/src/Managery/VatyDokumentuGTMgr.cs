/*
 * Reads document VAT lines from dok_Vat and turns each row into a VatDokumentuGT through
 * EncjaZRow. Lines can be read by one id, all at once, by one document, or by a list of ids. When
 * reading by document, that document object is also attached to each line. The id-list route hands
 * each page to the private PobierzVatyDokumentuPart. Results follow one pattern: on success, true
 * with an empty err; on failure, false, a null result and an err that begins with the method name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using tordeTo.Managery;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using tordeTo;
using System.Runtime.InteropServices;
using soldeRio.Encje;

namespace soldeRio.Managery
{
    [ComVisible(false)]
    public class VatyDokumentuGTMgr : MgrBazowy<VatDokumentuGT, IVatDokumentuERP>, IVatyDokumentuMgr
    {
        public VatyDokumentuGTMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Succeeds only when exactly one row matches. An unknown id gives zero rows and returns
        /// false with "dt.Rows.Count != 1". Exceptions from the query or the mapping are caught and
        /// their message is appended to err.
        /// </summary>
        public bool PobierzVatyDokumentu(out IVatDokumentuERP vat, out string err, int vt_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT vt_Id
                          ,vt_DokId
                          ,vt_VatId
                          ,vt_VatProc
                          ,vt_WartNetto
                          ,vt_WartVat
                          ,vt_WartBrutto
                    FROM dok_Vat
                    WHERE vt_Id = @id", new SqlParameter[] { new SqlParameter("@id", vt_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        vat = VatDokumentuGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    vat = null;
                    err = "PobierzVatyDokumentu(" + vt_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzVatyDokumentu(" + vt_id.NaString() + "): " + ex.Message;
                vat = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every row in whatever order the server sends, because the ORDER BY is commented
        /// out. An empty table gives true and an empty array.
        /// </summary>
        public bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT vt_Id
                          ,vt_DokId
                          ,vt_VatId
                          ,vt_VatProc
                          ,vt_WartNetto
                          ,vt_WartVat
                          ,vt_WartBrutto
                    FROM dok_Vat
                    /*ORDER BY vt_Id ASC*/", null, 10))
                {
                    if (dt != null)
                    {
                        List<IVatDokumentuERP> li = new List<IVatDokumentuERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            li.Add(VatDokumentuGT.EncjaZRow(r, BazaERP));
                        }
                        vaty = li.ToArray();
                        err = "";
                        return true;
                    }
                    vaty = null;
                    err = "PobierzVatyDokumentu(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzVatyDokumentu(): " + ex.Message;
                vaty = null;
                return false;
            }
        }

        /// <summary>
        /// dok.Id is read while the parameter is built, inside the try. So a null dok is caught
        /// there and returns false with the exception message.
        /// </summary>
        public bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err, IDokumentERP dok)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT vt_Id
                          ,vt_DokId
                          ,vt_VatId
                          ,vt_VatProc
                          ,vt_WartNetto
                          ,vt_WartVat
                          ,vt_WartBrutto
                    FROM dok_Vat
                    WHERE vt_DokId = @id", new SqlParameter[] { new SqlParameter("@id", dok.Id) }, 10))
                {
                    if (dt != null)
                    {
                        List<IVatDokumentuERP> li = new List<IVatDokumentuERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            IVatDokumentuERP v = VatDokumentuGT.EncjaZRow(r, BazaERP);
                            // Each line gets the caller's dok object instead of loading its own,
                            // so all returned lines share that one instance.
                            v.Dokument = dok;
                            li.Add(v);
                        }
                        vaty = li.ToArray();
                        err = "";
                        return true;
                    }
                    vaty = null;
                    err = "PobierzVatyDokumentu(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzVatyDokumentu(): " + ex.Message;
                vaty = null;
                return false;
            }
        }

        /// <summary>
        /// Null or empty input returns true with an empty array and runs no query. Otherwise
        /// results are appended page by page in page order. The first page that fails stops the
        /// loop and returns false with that page's err, and rows already read from earlier pages
        /// are dropped.
        /// </summary>
        public bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err, int[] vt_ids)
        {
            if (vt_ids == null || vt_ids.Count() == 0)
            {
                err = "";
                vaty = new IVatDokumentuERP[] { };
                return true;
            }
            else
            {
                // The out parameter must be assigned before the loop, because the compiler cannot
                // tell that the loop runs. Each page call overwrites it.
                err = "";
                var li = new List<IVatDokumentuERP>();
                // Each int[] that Pagination(10000) yields becomes one query through
                // PobierzVatyDokumentuPart.
                foreach (int[] vts in vt_ids.Pagination(10000))
                {
                    IVatDokumentuERP[] d;
                    if (!PobierzVatyDokumentuPart(out d, out err, vts))
                    {
                        vaty = null;
                        return false;
                    }
                    li.AddRange(d);
                }
                vaty = li.ToArray();
                return true;
            }
        }

        /// <summary>
        /// The ids are joined into the IN list as plain numbers, with an empty parameter array; for
        /// example {3, 7, 9} becomes IN (3, 7, 9). Rows come back in server order, not in the order
        /// of vt_ids. A duplicated id still matches its row only once.
        /// </summary>
        private bool PobierzVatyDokumentuPart(out IVatDokumentuERP[] vaty, out string err, int[] vt_ids)
        {
            try
            {
                // An empty page would produce "IN ()", which SQL Server rejects, so it returns an
                // empty array first.
                if (vt_ids.Count() == 0)
                {
                    vaty = new IVatDokumentuERP[] { };
                    err = "";
                    return true;
                }
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT vt_Id
                          ,vt_DokId
                          ,vt_VatId
                          ,vt_VatProc
                          ,vt_WartNetto
                          ,vt_WartVat
                          ,vt_WartBrutto
                    FROM dok_Vat
                    WHERE vt_Id IN (" + string.Join(", ", vt_ids.ToArray()) + ")", new SqlParameter[] { }, 10))
                {
                    if (dt != null)
                    {
                        List<IVatDokumentuERP> li = new List<IVatDokumentuERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            IVatDokumentuERP vat = VatDokumentuGT.EncjaZRow(r, BazaERP);
                            li.Add(vat);
                        }
                        vaty = li.ToArray();
                        err = "";
                        return true;
                    }
                    vaty = null;
                    err = "PobierzVatyDokumentuPart(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzVatyDokumentuPart(): " + ex.Message;
                vaty = null;
                return false;
            }
        }
    }
}
