/*
 * Implements the report category manager without any query. Both the lookup by kt_id and the full
 * list always return false with a null result and a fixed err text, whatever argument is passed.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class KategorieZestawienNXMgr : MgrBazowy<KategoriaZestawienNX, IKategoriaZestawienERP>, IKategorieZestawienMgr
    {
        public KategorieZestawienNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKategoriaZestawien(out IKategoriaZestawienERP kategoriaZestawien, out string err, int kt_id)
        {
            kategoriaZestawien = null;
            err = "PobierzKategoriaZestawien(" + kt_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzKategorieZestawien(out IKategoriaZestawienERP[] kategorieZestawien, out string err)
        {
            kategorieZestawien = null;
            err = "PobierzKategorieZestawien(): dt == null";
            return false;
        }
    }
}
