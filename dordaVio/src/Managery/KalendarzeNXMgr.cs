/*
 * Implements the calendar manager without any query. Both the single lookup by ka_id and the full
 * list always return false with a null result and a fixed err text.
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
    public class KalendarzeNXMgr : MgrBazowy<KalendarzNX, IKalendarzERP>, IKalendarzeMgr
    {
        public KalendarzeNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKalendarz(out IKalendarzERP kalendarz, out string err, int ka_id)
        {
            kalendarz = null;
            err = "PobierzKalendarz(" + ka_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzKalendarze(out IKalendarzERP[] kalendarze, out string err)
        {
            kalendarze = null;
            err = "PobierzKalendarze(): dt == null";
            return false;
        }
    }
}
