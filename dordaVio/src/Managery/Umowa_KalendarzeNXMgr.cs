/*
 * Manager of Umowa_KalendarzNX entities behind IUmowa_KalendarzeMgr, built on MgrBazowy over the
 * given IBazaERP. There are four lookups: by contract, by calendar, by a list of contract ids, and
 * with no filter. None of them runs a query. Each sets its output to null, writes an error text
 * and returns false.
 */
namespace dordaVio.Managery
{
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class Umowa_KalendarzeNXMgr : MgrBazowy<Umowa_KalendarzNX, IUmowa_KalendarzERP>, IUmowa_KalendarzeMgr
    {
        public Umowa_KalendarzeNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err, IUmowaERP umowa)
        {
            umowa_kalendarze = null;
            err = "PobierzUmowa_Kalendarze(): dt == null";
            return false;
        }

        /// <summary>
        /// Unlike the other overloads, err is assigned before the output here. The message embeds
        /// the calendar itself, turned into text by NaString, instead of an id.
        /// </summary>
        public bool PobierzUmowe_Kalendarza(out IUmowa_KalendarzERP umowa_kalendarz, out string err, IKalendarzERP kalendarz)
        {
            err = "PobierzUmowe_Kalendarza(" + kalendarz.NaString() + "): dt.Rows.Count != 1";
            umowa_kalendarz = null;
            return false;
        }

        /// <summary>
        /// idsUmow is never read, so an empty or null array fails with the same text as any other
        /// array.
        /// </summary>
        public bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err, int[] idsUmow)
        {
            umowa_kalendarze = null;
            err = "PobierzUmowa_Kalendarze(): dt == null";
            return false;
        }

        public bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err)
        {
            umowa_kalendarze = null;
            err = "PobierzUmowa_Kalendarze(): dt == null";
            return false;
        }
    }
}
