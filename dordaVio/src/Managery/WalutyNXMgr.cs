/*
 * Manager of WalutaNX entities behind IWalutyMgr on MgrBazowy. The lookups by id and by symbol,
 * and the full list, all return false with a null output. err holds only the method name and
 * argument, followed by an empty reason.
 */
namespace dordaVio.Managery
{
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class WalutyNXMgr : MgrBazowy<WalutaNX, IWalutaERP>, IWalutyMgr
    {
        public WalutyNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzWalute(out IWalutaERP waluta, out string err, int wl_id)
        {
            err = "PobierzWalute(" + wl_id.NaString() + "): ";
            waluta = null;
            return false;
        }

        public bool PobierzWalute(out IWalutaERP waluta, out string err, string symbol)
        {
            err = "PobierzWalute(" + symbol.NaString() + "): ";
            waluta = null;
            return false;
        }

        /// <summary>
        /// The message names PobierzWalute, the single-item method, even though this overload
        /// returns the list.
        /// </summary>
        public bool PobierzWaluty(out IWalutaERP[] waluty, out string err)
        {
            err = "PobierzWalute(): ";
            waluty = null;
            return false;
        }
    }
}
