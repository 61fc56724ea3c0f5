/*
 * Looks up one dks_Kasa row, either by ks_Id or by ks_Symbol, and maps it to a KasaGT entity
 * through EncjaZRow. Both methods succeed only when exactly one row matches, returning true with
 * an empty err. Otherwise they give a null kasa, false and a message carrying the key, and
 * exceptions are caught and reported the same way.
 */
using System;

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
    /// Excluded from COM. The IBazaERP passed in goes to the MgrBazowy base, which supplies BazaSQL
    /// and BazaERP.
    /// </summary>
    [ComVisible(false)]
    public class KasaGTMgr : MgrBazowy<KasaGT, IKasaERP>, IKasaMgr
    {
        public KasaGTMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzKase(out IKasaERP kasa, out string err, Int32 ks_id)
        {
            try
            {
                string sql = @"
                    SELECT ks_Id
                        ,ks_Symbol
                        ,ks_Nazwa
                        ,ks_Opis
                    FROM dks_Kasa
                    WHERE ks_Id = @id";

                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@id", ks_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        kasa = KasaGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        kasa = null;

                        err = "PobierzKase(" + ks_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKase(" + ks_id.NaString() + "): " + ex.Message;
                kasa = null;
                return false;
            }
        }


        public bool PobierzKaseWgSymbolu(out IKasaERP kasa, out string err, string symbolKasy)
        {
            try
            {
                string sql = @"
                    SELECT ks_Id
                        ,ks_Symbol
                        ,ks_Nazwa
                        ,ks_Opis
                    FROM dks_Kasa
                    WHERE ks_Symbol = @symbol";

                // The symbol is bound as the parameter @symbol, so it is compared as a value and
                // not written into the SQL text.
                using (DataTable dt = BazaSQL.Zapytanie(sql, new SqlParameter[] { new SqlParameter("@symbol", symbolKasy) }))
                {
                    // If two rows share the symbol, the count is 2 and the lookup fails just as it
                    // does for a symbol with no row.
                    if (dt.Rows.Count == 1)
                    {
                        kasa = KasaGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        kasa = null;

                        err = "PobierzKaseWgSymbolu(" + symbolKasy.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzKaseWgSymbolu(" + symbolKasy.NaString() + "): " + ex.Message;
                kasa = null;
                return false;
            }
        }
    }
}
