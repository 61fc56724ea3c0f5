/*
 * Declares the IMgr contract for ISlownikWlasnyERP: one lookup by sw_id, one returning an array,
 * and one array filtered by slownik_id.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface ISlownikiWlasneMgr : IMgr<ISlownikWlasnyERP>
    {
        bool PobierzSlownikWlasny(out ISlownikWlasnyERP slownik, out string err, int sw_id);
        bool PobierzSlownikiWlasne(out ISlownikWlasnyERP[] slowniki, out string err);

        bool PobierzSlownikiWlasneWgSlownika(out ISlownikWlasnyERP[] slowniki, out string err, int slownik_id);
    }
}
