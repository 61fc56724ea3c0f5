/*
 * Implements the manager for hour exceptions in calendars without any query. Both methods always
 * return false with a null result and an err text built from the id they receive.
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
    public class KalendarzWyjatkiGodzinNXMgr : MgrBazowy<KalendarzWyjatekGodzinaNX, IKalendarzWyjatekGodzinaERP>, IKalendarzWyjatkiGodzinMgr
    {
        public KalendarzWyjatkiGodzinNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKalendarzWyjatekGodzin(out IKalendarzWyjatekGodzinaERP godzina, out string err, int wgod_id)
        {
            godzina = null;
            err = "PobierzKalendarzWyjatekGodzin(" + wgod_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// The message is built from wyjatek.Id outside any try block, so a null wyjatek throws
        /// NullReferenceException to the caller rather than producing a false result.
        /// </summary>
        public bool PobierzKalendarzWyjatkiGodzin(out IKalendarzWyjatekGodzinaERP[] godziny, out string err, IKalendarzWyjatekERP wyjatek)
        {
            godziny = null;
            err = "PobierzKalendarzWyjatkiGodzin(" + wyjatek.Id.NaString() + "): dt == null";
            return false;
        }
    }
}
