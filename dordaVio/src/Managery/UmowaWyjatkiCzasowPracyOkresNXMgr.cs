/*
 * Manager of UmowaWyjatekCzasuPracyOkresNX entities behind IUmowaWyjatkiCzasowPracyOkresMgr, built
 * on MgrBazowy over the IBazaERP given to its constructor. Neither lookup reads the database. Each
 * sets its output to null, writes an error text naming the method and its argument, and returns
 * false.
 */
namespace dordaVio.Managery
{
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class UmowaWyjatkiCzasowPracyOkresNXMgr : MgrBazowy<UmowaWyjatekCzasuPracyOkresNX, IUmowaWyjatekCzasuPracyOkresERP>, IUmowaWyjatkiCzasowPracyOkresMgr
    {
        public UmowaWyjatkiCzasowPracyOkresNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzUmowaWyjatkiCzasowPracyOkres(out IUmowaWyjatekCzasuPracyOkresERP okres, out string err, int okr_id)
        {
            okres = null;
            err = "PobierzUmowaWyjatkiCzasowPracyOkres(" + okr_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// umowaWyjatek.Id is read while the message is built, so a null argument throws here
        /// instead of returning false.
        /// </summary>
        public bool PobierzUmowaWyjatkiCzasowPracyOkresy(out IUmowaWyjatekCzasuPracyOkresERP[] okresy, out string err, IUmowaWyjatekCzasuPracyERP umowaWyjatek)
        {
            okresy = null;
            err = "PobierzUmowaWyjatkiCzasowPracyOkresy(" + umowaWyjatek.Id.NaString() + "): dt == null";
            return false;
        }
    }
}
