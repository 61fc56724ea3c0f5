/*
 * Declares IUmowa_KalendarzERP lookups. Arrays come for one IUmowaERP, for an int[] of umowa ids,
 * or with no filter, and a single record comes for one IKalendarzERP.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IUmowa_KalendarzeMgr : IMgr<IUmowa_KalendarzERP>
    {
        bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err, IUmowaERP umowa);

        bool PobierzUmowe_Kalendarza(out IUmowa_KalendarzERP umowa_kalendarz, out string err, IKalendarzERP kalendarz);

        /// <summary>
        /// A bare null argument is ambiguous with the IUmowaERP overload unless it is cast.
        /// </summary>
        bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err, int[] idsUmow);

        bool PobierzUmowa_Kalendarze(out IUmowa_KalendarzERP[] umowa_kalendarze, out string err);
    }
}
