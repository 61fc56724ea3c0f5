/*
 * Implements IPoziomyCenMgr with answers that never succeed: each lookup sets its out value to
 * null, writes an error text and returns false without querying the database.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PoziomyCenNXMgr : MgrBazowy<PoziomCenyNX, IPoziomCenyERP>, IPoziomyCenMgr
    {
        public PoziomyCenNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// The id only ends up in the error text; no value of poz_id changes the result.
        /// </summary>
        public bool PobierzPoziomCeny(out IPoziomCenyERP poziomCeny, out string err, int poz_id)
        {
            poziomCeny = null;
            err = "PobierzPoziomCeny(" + poz_id.NaString() + "): poz_id z poza zakresu";
            return false;
        }

        public bool PobierzPoziomyCen(out IPoziomCenyERP[] poziomyCen, out string err)
        {
            err = "PobierzPoziomyCen(): dt == null";
            poziomyCen = null;
            return false;
        }
    }
}
