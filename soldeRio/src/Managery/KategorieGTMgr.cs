/*
 * Reads rows of sl_Kategoria and maps them to KategoriaGT entities through EncjaZRow. Two
 * PobierzKategorie overloads are told apart by their out type: one returns a single entity looked
 * up by kat_Id, the other an array of every row. Both return a bool with err as an out parameter.
 * Failures and caught exceptions give false and a null result.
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
    /// Excluded from COM. The constructor passes its IBazaERP to MgrBazowy, which provides BazaSQL
    /// and BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class KategorieGTMgr : MgrBazowy<KategoriaGT, IKategoriaERP>, IKategorieMgr
    {
        public KategorieGTMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzKategorie(out IKategoriaERP kategoria, out string err, Int32 kat_id)
        {
            try
            {
                string sql = @"
                    SELECT kat_Id
                          ,kat_Nazwa
                          ,kat_Typ
                          ,kat_Podtytul
                    FROM sl_Kategoria
                    WHERE kat_Id = @id";

                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", kat_id) }))
                {
                    // Success needs exactly one row. Zero rows or duplicates of kat_Id return
                    // false, and a null table throws when Rows is read and goes to the catch
                    // block.
                    if (dt.Rows.Count == 1)
                    {
                        kategoria = KategoriaGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        kategoria = null;

                        err = "PobierzKategorie(" + kat_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKategorieDokumentu(" + kat_id.NaString() + "): " + ex.Message;
                kategoria = null;
                return false;
            }
        }


        public bool PobierzKategorie(out IKategoriaERP[] kategorie, out string err)
        {
            try
            {
                // With the ORDER BY commented out, the array keeps the server's row order.
                string sql = @"
                    SELECT kat_Id
                          ,kat_Nazwa
                          ,kat_Typ
                          ,kat_Podtytul
                    FROM sl_Kategoria
                    /*ORDER BY kat_Nazwa ASC*/";

                using (DataTable dt = BazaSQL.Zapytanie(sql))
                {
                    // An empty table gives true and an empty array. Only a null table counts as a
                    // failure.
                    if (dt != null)
                    {
                        List<IKategoriaERP> kategorie_ = new List<IKategoriaERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            kategorie_.Add(KategoriaGT.EncjaZRow(r, BazaERP));
                        }

                        kategorie = kategorie_.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        kategorie = null;

                        err = "PobierzKategorie(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKategorie(): " + ex.Message;
                kategorie = null;
                return false;
            }
        }
    }
}
