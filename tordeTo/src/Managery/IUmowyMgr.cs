/*
 * Declares IUmowaERP lookups: one by um_id, and array overloads filtered by an IPracownikERP,
 * filtered by an int[] of idsPracownikow, or with no filter.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUmowyMgr : IMgr<IUmowaERP>
    {
        bool PobierzUmowe(out IUmowaERP umowa, out string err, int um_id);

        bool PobierzUmowy(out IUmowaERP[] umowy, out string err, IPracownikERP pracownik);

        bool PobierzUmowy(out IUmowaERP[] umowy, out string err);

        bool PobierzUmowy(out IUmowaERP[] umowy, out string err, int[] idsPracownikow);
    }
}
