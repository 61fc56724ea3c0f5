/*
 * Declares IZestawienieERP lookups: one by ze_id into a single out value, and one unfiltered array
 * overload.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IZestawieniaMgr : IMgr<IZestawienieERP>
    {
        bool PobierzZestawienie(out IZestawienieERP zestawienie, out string err, int ze_id);

        bool PobierzZestawienia(out IZestawienieERP[] zestawienia, out string err);
    }
}
