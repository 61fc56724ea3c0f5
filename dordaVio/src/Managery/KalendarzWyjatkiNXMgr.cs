/*
 * Implements the calendar exception manager without any query. Each of the three methods, by id,
 * by calendar and by date range, always returns false with a null result and a fixed err text.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class KalendarzWyjatkiNXMgr : MgrBazowy<KalendarzWyjatekNX, IKalendarzWyjatekERP>, IKalendarzWyjatkiMgr
    {
        public KalendarzWyjatkiNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKalendarzWyjatek(out IKalendarzWyjatekERP kalendarzWyjatek, out string err, int wy_id)
        {
            kalendarzWyjatek = null;
            err = "PobierzKalendarzWyjatek(" + wy_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// kalendarz is never read, so a null calendar still gives the plain false result.
        /// </summary>
        public bool PobierzKalendarzWyjatki(out IKalendarzWyjatekERP[] kalendarzWyjatki, out string err, IKalendarzERP kalendarz)
        {
            kalendarzWyjatki = null;
            err = "PobierzKalendarzWyjatki(): dt == null";
            return false;
        }

        /// <summary>
        /// dataOd and dataDo are not read, and a null dataDo is accepted, so every range gives
        /// false and a null array.
        /// </summary>
        public bool PobierzWyjatkiZDat(out IKalendarzWyjatekERP[] kalendarzWyjatki, out string err, DateTime dataOd, DateTime? dataDo)
        {
            kalendarzWyjatki = null;
            err = "PobierzWyjatkiZDat(): dt == null";
            return false;
        }
    }
}
