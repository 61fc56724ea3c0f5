/*
 * Implements the calendar hour manager without any query. Both methods always return false with a
 * null result and an err text built from the id they are given.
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
    public class KalendarzGodzinyNXMgr : MgrBazowy<KalendarzGodzinaNX, IKalendarzGodzinaERP>, IKalendarzGodzinyMgr
    {
        public KalendarzGodzinyNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKalendarzGodzine(out IKalendarzGodzinaERP godzina, out string err, int god_id)
        {
            godzina = null;
            err = "PobierzKalendarzGodzine(" + god_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// This method reads dzien.Id to build the message and has no try block, so a null dzien
        /// throws NullReferenceException out of the method instead of returning false.
        /// </summary>
        public bool PobierzKalendarzGodziny(out IKalendarzGodzinaERP[] godziny, out string err, IKalendarzDzienERP dzien)
        {
            godziny = null;
            err = "PobierzKalendarzGodziny(" + dzien.Id.NaString() + "): dt == null";
            return false;
        }
    }
}
