/*
 * Declares IUprawnienieERP lookups: one by upr_id into a single out value, and one array overload
 * with no filter.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUprawnieniaMgr : IMgr<IUprawnienieERP>
    {
        bool PobierzUprawnienie(out IUprawnienieERP uprawnienie, out string err, int upr_id);

        bool PobierzUprawnienia(out IUprawnienieERP[] uprawnienia, out string err);
    }
}
