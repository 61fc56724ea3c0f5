/*
 * Reads categories from the KategorieDokumentow table and maps rows to KategoriaNX through
 * KategoriaNX.EncjaZRow, either one by Id or all of them. Both queries fill kat_Typ with the
 * constant 0, so no stored column feeds that value for any category built here. The two
 * PobierzKategorie overloads differ by out parameter type, single or array. Both turn failures and
 * caught exceptions into false with a null result.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class KategorieNXMgr : MgrBazowy<KategoriaNX, IKategoriaERP>, IKategorieMgr
    {
        public KategorieNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Succeeds only when exactly one row matches kat_id. An unknown id gives zero rows, false
        /// and the Rows.Count message.
        /// </summary>
        public bool PobierzKategorie(out IKategoriaERP kategoria, out string err, int kat_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as kat_Id, 
                        nazwa as kat_Nazwa,
                        0 AS kat_Typ,
                        Podtytul as kat_Podtytul
                        FROM [ModelDanychContainer].[KategorieDokumentow]
                    WHERE Id = @id",
                new SqlParameter[] { new SqlParameter("@id", kat_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        kategoria = KategoriaNX.EncjaZRow(dt.Rows[0], BazaERP);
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

        /// <summary>
        /// Lists every category with no WHERE filter, in whatever order the server returns, because
        /// the ORDER BY sits inside a SQL comment. An empty table still succeeds with an empty
        /// array. Only a null table from Zapytanie, or an exception, gives false.
        /// </summary>
        public bool PobierzKategorie(out IKategoriaERP[] kategorie, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as kat_Id, 
                        Nazwa as kat_Nazwa,
                        0 AS kat_Typ,
                        Podtytul as kat_Podtytul
                        FROM [ModelDanychContainer].[KategorieDokumentow]
                    /*ORDER BY Nazwa ASC*/"))
                {
                    if (dt != null)
                    {
                        List<IKategoriaERP> lista = new List<IKategoriaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(KategoriaNX.EncjaZRow(row, BazaERP));
                        }

                        kategorie = lista.ToArray();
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
