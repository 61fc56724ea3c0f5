/*
 * Reads rows of sl_KategoriaZestawien and maps them to KategoriaZestawienGT entities through
 * EncjaZRow, either a single row by kz_Id or every row. Both methods return a bool with the result
 * and err as out parameters. Success gives true with an empty err; failure or any caught exception
 * gives false, a null result and a message.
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
    /// Excluded from COM. The IBazaERP passed to the constructor goes to MgrBazowy, which supplies
    /// BazaSQL and BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class KategorieZestawienGTMgr : MgrBazowy<KategoriaZestawienGT, IKategoriaZestawienERP>, IKategorieZestawienMgr
    {
        public KategorieZestawienGTMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzKategoriaZestawien(out IKategoriaZestawienERP kategoriaZestawien, out string err, Int32 kt_id)
        {
            try
            {
                string sql = @"
                    SELECT kz_Id
                          ,kz_Nazwa
                          ,kz_Ikona
                    FROM sl_KategoriaZestawien
                    WHERE kz_Id = @id";

                // The kt_id argument is matched against kz_Id through the parameter @id.
                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", kt_id) }))
                {
                    // Exactly one row means found. No row or several rows return false, and a null
                    // table throws when Rows is read and is handled by the catch block.
                    if (dt.Rows.Count == 1)
                    {
                        kategoriaZestawien = KategoriaZestawienGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        kategoriaZestawien = null;

                        err = "PobierzKategoriaZestawien(" + kt_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKategoriaZestawien(" + kt_id.NaString() + "): " + ex.Message;
                kategoriaZestawien = null;
                return false;
            }
        }


        public bool PobierzKategorieZestawien(out IKategoriaZestawienERP[] kategorieZestawien, out string err)
        {
            try
            {
                // No ORDER BY is active, so the array order depends on the server.
                string sql = @"
                    SELECT kz_Id
                          ,kz_Nazwa
                          ,kz_Ikona
                    FROM sl_KategoriaZestawien
                    /*ORDER BY kz_Nazwa ASC*/";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    // A table with no rows still returns true with an empty array.
                    if (dt != null)
                    {
                        List<IKategoriaZestawienERP> kategoriaz = new List<IKategoriaZestawienERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            kategoriaz.Add(KategoriaZestawienGT.EncjaZRow(r, BazaERP));
                        }

                        kategorieZestawien = kategoriaz.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kategorieZestawien = null;

                        err = "PobierzKategorieZestawien(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKategorieZestawien(): " + ex.Message;
                kategorieZestawien = null;
                return false;
            }
        }
    }
}
