/*
 * Reads rows of sl_KategoriaDokumentu and maps each to a KategoriaDokumentuGT through EncjaZRow,
 * either one row by kd_Id or every row. Both methods report through a bool plus out result and
 * err. On success they return true with an empty err; on failure they return false with a null
 * result and a message, and exceptions are caught rather than thrown.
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
    /// Excluded from COM. The constructor hands its IBazaERP to MgrBazowy, which supplies BazaSQL
    /// and BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class KategorieDokumentowGTMgr : MgrBazowy<KategoriaDokumentuGT, IKategoriaDokumentuERP>, IKategorieDokumentowMgr
    {
        public KategorieDokumentowGTMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzKategorieDokumentu(out IKategoriaDokumentuERP kategoria, out string err, Int32 kd_id)
        {
            try
            {
                string sql = @"
                    SELECT kd_Id
                          ,kd_Nazwa
                          ,kd_Opis
                          ,kd_Domyslna
                    FROM sl_KategoriaDokumentu
                    WHERE kd_Id = @id";

                // kd_Id is bound as @id, and the using block disposes the table once the entity is
                // built.
                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", kd_id) }))
                {
                    // Zero rows and more than one row are both treated as failure. A null table
                    // throws when Rows is read and lands in the catch block.
                    if (dt.Rows.Count == 1)
                    {
                        kategoria = KategoriaDokumentuGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        kategoria = null;

                        err = "PobierzKategorieDokumentu(" + kd_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKategorieDokumentu(" + kd_id.NaString() + "): " + ex.Message;
                kategoria = null;
                return false;
            }
        }

        public bool PobierzKategorieDokumentow(out IKategoriaDokumentuERP[] kategorie, out string err)
        {
            try
            {
                // There is no active ORDER BY, so the order of the returned array is whatever
                // order the server yields.
                string sql = @"
                    SELECT kd_Id
                          ,kd_Nazwa
                          ,kd_Opis
                          ,kd_Domyslna
                    FROM sl_KategoriaDokumentu
                    /*ORDER BY kd_Nazwa ASC*/";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    // An empty table is not an error: it gives true and a zero-length array.
                    if (dt != null)
                    {
                        List<IKategoriaDokumentuERP> kategorieLista = new List<IKategoriaDokumentuERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            kategorieLista.Add(KategoriaDokumentuGT.EncjaZRow(r, BazaERP));
                        }

                        kategorie = kategorieLista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kategorie = null;

                        err = "PobierzKategorieDokumentow(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKategorieDokumentow(): " + ex.Message;
                kategorie = null;
                return false;
            }
        }
    }
}
