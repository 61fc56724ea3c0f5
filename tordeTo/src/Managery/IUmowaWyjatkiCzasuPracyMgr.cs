/*
 * Declares IUmowaWyjatekCzasuPracyERP lookups: a single record by wycp_id, or an array for one
 * IUmowaERP. The items have the argument type that PobierzUmowaWyjatkiCzasowPracyOkresy takes.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUmowaWyjatkiCzasuPracyMgr : IMgr<IUmowaWyjatekCzasuPracyERP>
    {
        bool PobierzUmowaWyjatekCzasuPracy(out IUmowaWyjatekCzasuPracyERP umowaWyjatekCzasuPracy, out string err, int wycp_id);

        bool PobierzUmowaWyjatkiCzasuPracy(out IUmowaWyjatekCzasuPracyERP[] umowaWyjatkiCzasuPracy, out string err, IUmowaERP umowa);
    }
}
