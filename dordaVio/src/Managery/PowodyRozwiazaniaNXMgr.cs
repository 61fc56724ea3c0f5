/*
 * Provides the IPowodyRozwiazaniaMgr lookups without reading any table: both methods return false,
 * set their out value to null and put a fixed message into err, including the id when one is
 * given.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PowodyRozwiazaniaNXMgr : MgrBazowy<PowodRozwiazaniaNX, IPowodRozwiazaniaERP>, IPowodyRozwiazaniaMgr
    {
        public PowodyRozwiazaniaNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Every pr_id gives the same outcome; the id is used only in the message.
        /// </summary>
        public bool PobierzPowodRozwiazania(out IPowodRozwiazaniaERP powod, out string err, int pr_id)
        {
            powod = null;
            err = "PobierzPowodRozwiazania(" + pr_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzPowodyRozwiazan(out IPowodRozwiazaniaERP[] powody, out string err)
        {
            powody = null;
            err = "PobierzPowodyRozwiazan(): dt == null";
            return false;
        }
    }
}
