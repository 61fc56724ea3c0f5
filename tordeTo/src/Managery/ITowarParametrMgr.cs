/*
 * Declares ITowarParametrERP lookups: a single record by pr_id, or an array when no filter
 * argument is given.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface ITowarParametrMgr : IMgr<ITowarParametrERP>
    {
        bool PobierzParametr(out ITowarParametrERP parametr, out string err, int pr_id);

        bool PobierzParametry(out ITowarParametrERP[] parametry, out string err);
    }
}
