/*
 * Reads records from zst__Ewid, thirteen columns per row, and maps each row to a ZestawienieGT
 * through EncjaZRow. A record can be read by id, or all records can be read in one query. Each
 * method returns true with an empty err on success. On failure it returns false with a null result
 * and an err that begins with the method name, and exceptions are caught instead of rethrown.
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
    public class ZestawieniaGTMgr : MgrBazowy<ZestawienieGT, IZestawienieERP>, IZestawieniaMgr
    {
        public ZestawieniaGTMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Exactly one row must match ze_id. A missing id returns false with "dt.Rows.Count != 1",
        /// and query or mapping exceptions are caught with their message added to err.
        /// </summary>
        public bool PobierzZestawienie(out IZestawienieERP zestawienie, out string err, int ze_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT zst_Id
                          ,zst_Nazwa
                          ,zst_Opis
                          ,zst_Typ
                          ,zst_ProgFlagi
                          ,zst_User
                          ,zst_Tresc
                          ,zst_Dll
                          ,zst_ProgId
                          ,zst_IdKategorii
                          ,zst_DataUzycia
                          ,zst_Ikona
                          ,zst_TrescDefiniowalne
                    FROM zst__Ewid
                    WHERE zst_Id = @id", new SqlParameter[] { new SqlParameter("@id", ze_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        zestawienie = ZestawienieGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    zestawienie = null;
                    err = "PobierzZestawienie(" + ze_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzZestawienie(" + ze_id.NaString() + "): " + ex.Message;
                zestawienie = null;
                return false;
            }
        }

        /// <summary>
        /// Reads the whole table in server order, because the ORDER BY is commented out. Every row
        /// is mapped, and a mapping exception on any row discards the whole result through the
        /// catch.
        /// </summary>
        public bool PobierzZestawienia(out IZestawienieERP[] zestawienia, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT zst_Id
                          ,zst_Nazwa
                          ,zst_Opis
                          ,zst_Typ
                          ,zst_ProgFlagi
                          ,zst_User
                          ,zst_Tresc
                          ,zst_Dll
                          ,zst_ProgId
                          ,zst_IdKategorii
                          ,zst_DataUzycia
                          ,zst_Ikona
                          ,zst_TrescDefiniowalne
                    FROM zst__Ewid
                    /*ORDER BY zst_Nazwa ASC*/", null, 10))
                {
                    // An empty table still returns true with an empty array.
                    if (dt != null)
                    {
                        List<IZestawienieERP> li = new List<IZestawienieERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            li.Add(ZestawienieGT.EncjaZRow(r, BazaERP));
                        }
                        zestawienia = li.ToArray();
                        err = "";
                        return true;
                    }
                    zestawienia = null;
                    err = "PobierzZestawienia(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzZestawienia(): " + ex.Message;
                zestawienia = null;
                return false;
            }
        }
    }
}
