/*
 * Declares ITransakcjaERP lookups: one by tr_id into a single out value, and one into an array
 * without a filter.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface ITransakcjeMgr : IMgr<ITransakcjaERP>
    {
        bool PobierzTransakcje(out ITransakcjaERP transakcja, out string err, int tr_id);

        bool PobierzTransakcje(out ITransakcjaERP[] transakcje, out string err);
    }
}
