/*
 * Declares IWojewodztwoERP lookups: one by woj_id into a single out value, and one unfiltered
 * array overload.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IWojewodztwaMgr : IMgr<IWojewodztwoERP>
    {
        bool PobierzWojewodztwo(out IWojewodztwoERP wojewodztwo, out string err, int woj_id);

        bool PobierzWojewodztwa(out IWojewodztwoERP[] wojewodztwa, out string err);
    }
}
