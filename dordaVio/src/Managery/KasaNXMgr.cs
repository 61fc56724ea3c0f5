/*
 * Reads cash registers from the Kasy table one at a time, either by Id or by Symbol, and maps the
 * single matching row to a KasaNX through KasaNX.EncjaZRow with this manager's BazaERP. Both
 * lookups select the same four columns under ks_ aliases and pass the key as a SqlParameter. They
 * succeed only when exactly one row comes back. Any other count, or any exception, gives false, a
 * null kasa and an err naming the method and the key.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class KasaNXMgr : MgrBazowy<KasaNX, IKasaERP>, IKasaMgr
    {
        public KasaNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// An unknown ks_id gives zero rows, so the result is false with the Rows.Count message
        /// rather than an exception.
        /// </summary>
        public bool PobierzKase(out IKasaERP kasa, out string err, int ks_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as ks_Id, 
                        Symbol as ks_Symbol, 
                        Nazwa as ks_Nazwa, 
                        Opis as ks_Opis 
                        FROM [ModelDanychContainer].[Kasy]
                    WHERE Id = @id",
                new SqlParameter[] { new SqlParameter("@id", ks_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        kasa = KasaNX.EncjaZRow(dt.Rows[0], BazaERP);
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

        /// <summary>
        /// The Symbol comparison runs in SQL Server, so case and trailing-space matching follow the
        /// column's collation and SQL's padding rules. If two registers share a symbol, two rows
        /// come back and the method returns false instead of choosing one.
        /// </summary>
        public bool PobierzKaseWgSymbolu(out IKasaERP kasa, out string err, string symbolKasy)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                     SELECT 
                        Id as ks_Id, 
                        Symbol as ks_Symbol, 
                        Nazwa as ks_Nazwa, 
                        Opis as ks_Opis 
                        FROM [ModelDanychContainer].[Kasy]
                    WHERE Symbol = @symbol",
                new SqlParameter[] { new SqlParameter("@symbol", symbolKasy) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        kasa = KasaNX.EncjaZRow(dt.Rows[0], BazaERP);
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
