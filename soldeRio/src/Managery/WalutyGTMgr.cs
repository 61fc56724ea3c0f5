/*
 * Reads currencies from sl_Waluta and builds a WalutaGT from each row through EncjaZRow. A
 * currency can be fetched by numeric id or by symbol, or the full list can be read. Each method
 * returns true with an empty err on success, and false with a null result and an err naming the
 * method otherwise. Exceptions are caught and their message goes into err.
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
    public class WalutyGTMgr : MgrBazowy<WalutaGT, IWalutaERP>, IWalutyMgr
    {
        public WalutyGTMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Exactly one row must match the id. Zero rows, such as for an unknown id, return false
        /// with the id shown in err.
        /// </summary>
        public bool PobierzWalute(out IWalutaERP waluta, out string err, int wl_id)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT wl_Id
                        ,wl_Symbol
                        ,wl_Nazwa
                        ,wl_LiczbaJednostek
                        ,wl_Aktywna
                    FROM sl_Waluta
                    WHERE wl_Id = @id", new SqlParameter[] { new SqlParameter("@id", wl_id) }, 10))
                {
                    if (dt.Rows.Count == 1)
                    {
                        waluta = WalutaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    waluta = null;
                    err = "PobierzWalute(" + wl_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzWalute(" + wl_id.NaString() + "): " + ex.Message;
                waluta = null;
                return false;
            }
        }

        /// <summary>
        /// The symbol goes through NaString, is upper-cased and trimmed, and only then becomes the
        /// parameter, so " eur " is searched as "EUR". err still shows the symbol as the caller
        /// passed it. Exactly one row must match, so a symbol stored twice fails the same way as a
        /// missing one.
        /// </summary>
        public bool PobierzWalute(out IWalutaERP waluta, out string err, string symbol)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT wl_Id
                        ,wl_Symbol
                        ,wl_Nazwa
                        ,wl_LiczbaJednostek
                        ,wl_Aktywna
                    FROM sl_Waluta
                    WHERE wl_Symbol = @wl_Symbol", new SqlParameter[] { new SqlParameter("@wl_Symbol", symbol.NaString().ToUpper().Trim()) }, 10))
                {
                    // More than one row counts as a failure here, not as "take the first".
                    if (dt.Rows.Count == 1)
                    {
                        waluta = WalutaGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    waluta = null;
                    err = "PobierzWalute(" + symbol.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzWalute(" + symbol.NaString() + "): " + ex.Message;
                waluta = null;
                return false;
            }
        }

        /// <summary>
        /// Returns every currency in server order, because the ORDER BY is commented out. An empty
        /// table gives true and an empty array.
        /// </summary>
        public bool PobierzWaluty(out IWalutaERP[] waluty, out string err)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(
                    @"
                    SELECT wl_Id
                        ,wl_Symbol
                        ,wl_Nazwa
                        ,wl_LiczbaJednostek
                        ,wl_Aktywna
                    FROM sl_Waluta
                    /*ORDER BY wl_Symbol ASC*/", null, 10))
                {
                    if (dt != null)
                    {
                        List<IWalutaERP> li = new List<IWalutaERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            li.Add(WalutaGT.EncjaZRow(r, BazaERP));
                        }
                        waluty = li.ToArray();
                        err = "";
                        return true;
                    }
                    waluty = null;
                    err = "PobierzWaluty(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzWaluty(): " + ex.Message;
                waluty = null;
                return false;
            }
        }
    }
}
