/*
 * Declares IUmowaWyjatekCzasuPracyOkresERP lookups: a single record by okr_id, or an array for a
 * given IUmowaWyjatekCzasuPracyERP.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUmowaWyjatkiCzasowPracyOkresMgr : IMgr<IUmowaWyjatekCzasuPracyOkresERP>
    {
        bool PobierzUmowaWyjatkiCzasowPracyOkres(out IUmowaWyjatekCzasuPracyOkresERP okres, out string err, int okr_id);

        bool PobierzUmowaWyjatkiCzasowPracyOkresy(out IUmowaWyjatekCzasuPracyOkresERP[] okresy, out string err, IUmowaWyjatekCzasuPracyERP umowaWyjatek);
    }
}
