/*
 * Declares two PobierzZlecenia overloads over IZlecenieERP: a single record by zl_id, or an array
 * with no filter.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IZleceniaMgr : IMgr<IZlecenieERP>
    {
        bool PobierzZlecenia(out IZlecenieERP zlecenie, out string err, int zl_id);

        bool PobierzZlecenia(out IZlecenieERP[] zlecenia, out string err);
    }
}
