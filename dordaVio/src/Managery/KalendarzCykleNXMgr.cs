/*
 * Implements the calendar cycle manager without any query. Both methods always return false with a
 * null result and a fixed err text, whatever id is passed.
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
    public class KalendarzCykleNXMgr : MgrBazowy<KalendarzCyklNX, IKalendarzCyklERP>, IKalendarzCykleMgr
    {
        public KalendarzCykleNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKalendarzCykl(out IKalendarzCyklERP kalendarzCykl, out string err, int cy_id)
        {
            kalendarzCykl = null;
            err = "PobierzPanstwo(" + cy_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// kalendarz is never read, so even a null calendar gives the same false result with no
        /// exception.
        /// </summary>
        public bool PobierzKalendarzCykle(out IKalendarzCyklERP[] kalendarzCykle, out string err, IKalendarzERP kalendarz)
        {
            kalendarzCykle = null;
            err = "PobierzKalendarzCykle(): dt == null";
            return false;
        }
    }
}
