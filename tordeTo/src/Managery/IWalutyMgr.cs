/*
 * Declares IWalutaERP lookups: a single record by int wl_id or by string symbol, chosen by
 * argument type, and an unfiltered array.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IWalutyMgr : IMgr<IWalutaERP>
    {
        bool PobierzWalute(out IWalutaERP waluta, out string err, int wl_id);

        bool PobierzWalute(out IWalutaERP waluta, out string err, string symbol);

        bool PobierzWaluty(out IWalutaERP[] waluty, out string err);
    }
}
