/*
 * Implements the calendar day manager without any query. Both methods always return false with a
 * null result and a fixed err text.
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
    public class KalendarzDniNXMgr : MgrBazowy<KalendarzDzienNX, IKalendarzDzienERP>, IKalendarzDniMgr
    {
        public KalendarzDniNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKalendarzDzien(out IKalendarzDzienERP dzien, out string err, int dz_id)
        {
            dzien = null;
            err = "PobierzKalendarzDzien(" + dz_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// cykl is never read, so a null cycle causes no exception and changes nothing in the
        /// result.
        /// </summary>
        public bool PobierzKalendarzDni(out IKalendarzDzienERP[] dni, out string err, IKalendarzCyklERP cykl)
        {
            dni = null;
            err = "PobierzKalendarzDni(): dt == null";
            return false;
        }
    }
}
