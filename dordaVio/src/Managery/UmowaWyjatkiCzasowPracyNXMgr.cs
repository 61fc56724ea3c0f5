/*
 * Manager for a contract's work-time exceptions, built on MgrBazowy around the IBazaERP given to
 * its constructor. Neither lookup queries the database, and both return false with a null result.
 */
using tordeTo;
using tordeTo.Encje;
using dordaVio.Encje;
using adWspolne;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo.Managery;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class UmowaWyjatkiCzasowPracyNXMgr : MgrBazowy<UmowaWyjatekCzasuPracyNX, IUmowaWyjatekCzasuPracyERP>, IUmowaWyjatkiCzasuPracyMgr
    {
        public UmowaWyjatkiCzasowPracyNXMgr(IBazaERP erp)
            : base(erp)
        {

        }

        /// <summary>
        /// err carries wycp_id, formatted by NaString, together with the row-count message.
        /// </summary>
        public bool PobierzUmowaWyjatekCzasuPracy(out IUmowaWyjatekCzasuPracyERP umowaWyjatekCzasuPracy, out string err, int wycp_id)
        {
            umowaWyjatekCzasuPracy = null;
            err = "PobierzUmowaWyjatekCzasuPracy(" + wycp_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }
        /// <summary>
        /// Unlike the single lookup, err stays empty here, so a false return carries no message;
        /// umowa is not read.
        /// </summary>
        public bool PobierzUmowaWyjatkiCzasuPracy(out IUmowaWyjatekCzasuPracyERP[] umowaWyjatkiCzasuPracy, out string err, IUmowaERP umowa)
        {
            umowaWyjatkiCzasuPracy = null;
            err = "";
            return false;
        }
    }
}
