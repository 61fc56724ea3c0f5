/*
 * Declares IUrlopERP lookups: a single record by pur_id, an unfiltered array, and an array
 * filtered by one IPracownikERP.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUrlopyMgr : IMgr<IUrlopERP>
    {
        bool PobierzUrlop(out IUrlopERP urlop, out string err, int pur_id);

        bool PobierzUrlopy(out IUrlopERP[] urlopy, out string err);

        bool PobierzUrlopy(out IUrlopERP[] urlopy, out string err, IPracownikERP pracownik);
    }
}
