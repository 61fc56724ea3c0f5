/*
 * Reads flag definitions from fl__Flagi, either a single one by flg_Id or every flag in one group,
 * and turns each row into an entity through FlagaGT.EncjaZRow with BazaERP. Both methods select
 * the same eight columns and report their outcome as a bool, with an error text through an out
 * parameter. On failure the result is null. Every exception is caught and turned into false. The
 * group query passes one SqlParameter on its own rather than an array, and that parameter is named
 * without the @ prefix.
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
    /// Obsługa rekordów przechowujących definicje flag
    /// </summary>
    [ComVisible(false)]
    public class FlagiGTMgr : MgrBazowy<FlagaGT, IFlagaERP>, IFlagiMgr
    {
        /// <summary>
        /// The constructor only hands erp to MgrBazowy, which supplies BazaSQL and BazaERP.
        /// </summary>
        public FlagiGTMgr(IBazaERP erp)
            : base(erp)
        {
        }


        #region IFlagiMgr Members

        /// <summary>
        /// Reads one flag definition by id; exactly one row is required for success.
        /// </summary>
        public bool PobierzFlage(out IFlagaERP flaga, out string err, int flg_id)
        {
            try
            {
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT flg_Id
                        ,flg_Numer
                        ,flg_Text
                        ,flg_IdGrupy
                        ,flg_Domyslna
                        ,flg_DomyslnyKomentarz
                        ,flg_IdUprNadaj
                        ,flg_IdUprZdejmij
                    FROM fl__Flagi
                    WHERE flg_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { 
                        new SqlParameter("@id", flg_id)
                    },
                    10))
                {
                    // Zero matches and several matches both fail with the same text; a null table
                    // throws here on Rows and is reported by the catch.
                    if (dt.Rows.Count == 1)
                    {
                        // A successful read leaves err as an empty string rather than null.
                        flaga = FlagaGT.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return (true);
                    }
                    else
                    {
                        flaga = null;
                        err = "PobierzFlage(" + flg_id.NaString() + "): dt.Rows.Count != 1";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch fills both out parameters, because the compiler requires them to be
                // assigned before the method returns.
                err = "PobierzFlage(" + flg_id.NaString() + "): " + ex.Message;
                flaga = null;
                return (false);
            }
        }


        /// <summary>
        /// Unlike the other methods, err comes after the group argument, and the enum is sent as
        /// its int value.
        /// </summary>
        public bool PobierzFlagiGrupy(out IFlagaERP[] flagi, GrupaFW_ERP grupa, out string err)
        {
            // A failure in the query or in converting any row sends control to the catch, and any
            // partly built list is discarded.
            try
            {
                // This query uses a 5 second timeout, and its ORDER BY is commented out, so the
                // order is not fixed.
                using (DataTable dt = this.BazaSQL.Zapytanie(@"
                    SELECT flg_Id
                        ,flg_Numer
                        ,flg_Text
                        ,flg_IdGrupy
                        ,flg_Domyslna
                        ,flg_DomyslnyKomentarz
                        ,flg_IdUprNadaj
                        ,flg_IdUprZdejmij
                    FROM fl__Flagi
                    WHERE flg_IdGrupy = @flg_IdGrupy
                    /*ORDER BY flg_Numer ASC*/",
                    new SqlParameter("flg_IdGrupy", (int)grupa),
                    5))
                {
                    // An empty group gives true with an empty array.
                    if (dt != null)
                    {
                        // Each row of the group becomes one entity, in whatever order the table
                        // holds the rows.
                        List<IFlagaERP> lista = new List<IFlagaERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            lista.Add(FlagaGT.EncjaZRow(row, this.BazaERP));
                        }
                        flagi = lista.ToArray();
                        err = "";
                        return (true);
                    }
                    else
                    {
                        // The null-table text does not include the group value, so failures for
                        // different groups read the same.
                        flagi = null;
                        err = "PobierzFlagiGrupy(): dt == null";
                        return (false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text likewise names only the method, not the group that was asked
                // for.
                err = "PobierzFlagiGrupy(): " + ex.Message;
                flagi = null;
                return (false);
            }
        }

        #endregion
    }
}
