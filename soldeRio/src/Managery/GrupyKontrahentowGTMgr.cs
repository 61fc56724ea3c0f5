/*
 * Reads contractor groups from the sl_GrupaKh table, taking grk_Id and grk_Nazwa, and converts
 * each row into an IGrupaKontrahentaERP via GrupaKontrahentaGT.EncjaZRow with BazaERP. One method
 * loads a single group by id, the other all groups; both signal failure by returning false with a
 * null output and a message in err, which is empty on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;

namespace soldeRio.Managery
{
    /// <summary>
    /// Obsługa rekordów przechowujących grypy kontrahentów
    /// </summary>
    [ComVisible(false)]
    public class GrupyKontrahentowGTMgr : MgrBazowy<GrupaKontrahentaGT, IGrupaKontrahentaERP>, IGrupyKontrahentowMgr
    {
        /// <summary>
        /// Gives the ERP database object to MgrBazowy, the source of the BazaSQL and BazaERP
        /// members used here.
        /// </summary>
        public GrupyKontrahentowGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IGrupyKontrahentowMgr Members

        public bool PobierzGrupeKontrahenta(out IGrupaKontrahentaERP grupaKh, out string err, int grp_id)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT grk_Id
                          ,grk_Nazwa
                    FROM sl_GrupaKh
                    WHERE grk_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", grp_id)
                    },
                    10))
                {
                    // Succeeds only for exactly one row: an unknown grk_Id gives 0 rows and
                    // duplicates give 2 or more, both returning false.
                    if (dt.Rows.Count == 1)
                    {
                        grupaKh = GrupaKontrahentaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        grupaKh = null;
                        err = "PobierzGrupeKontrahenta(" + grp_id.NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the query or the conversion, including one from reading Rows of
                // a null table, end here with the message kept in err.
                err = "PobierzGrupeKontrahenta(" + grp_id.NaString() + "): " + ex.Message;
                grupaKh = null;
                return (false);
            }
        }


        public bool PobierzGrupyKontrahentow(out IGrupaKontrahentaERP[] grupyKh, out string err)
        {
            try
            {
                // With the ORDER BY commented out, the database returns groups in no guaranteed
                // order.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT grk_Id
                          ,grk_Nazwa
                    FROM sl_GrupaKh
                    /*ORDER BY grk_Nazwa ASC*/",
                    null,
                    10))
                {
                    // Only a null table fails; zero rows still return true with an empty array.
                    if (dt != null)
                    {
                        List<IGrupaKontrahentaERP> lista = new List<IGrupaKontrahentaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(GrupaKontrahentaGT.EncjaZRow(row, this.BazaERP));
                        }
                        grupyKh = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        grupyKh = null;
                        err = "PobierzGrupyKontrahentow(): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzGrupyKontrahentow(): " + ex.Message;
                grupyKh = null;
                return (false);
            }
        }

        #endregion
    }
}
