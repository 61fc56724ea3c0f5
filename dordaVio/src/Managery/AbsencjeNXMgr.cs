/*
 * Supplies an absence manager whose three PobierzAbsencje overloads never query anything: each
 * sets its out value to null, puts a fixed message in err and returns false, so every caller sees
 * a failed lookup.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;
using System.Runtime.InteropServices;

namespace dordaVio.Managery
{
    [ComVisibleAttribute(false)]
    public class AbsencjeNXMgr : MgrBazowy<Encje.AbsencjaNX, IAbsencjaERP>, IAbsencjeMgr
    {
        public AbsencjeNXMgr(tordeTo.IBazaERP erp) : base(erp) { }

        public bool PobierzAbsencje(out IAbsencjaERP absencja, out string err, int ab_id)
        {
            absencja = null;
            // Only this message text depends on ab_id, formatted through the NaString extension.
            err = "PobierzAbsencje(" + ab_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }
        public bool PobierzAbsencje(out IAbsencjaERP[] absencje, out string err)
        {
            absencje = null;
            err = "PobierzAbsencje(): dt == null";
            return false;
        }
        public bool PobierzAbsencje(out IAbsencjaERP[] absencje, out string err, IEcpZapisERP zapis)
        {
            absencje = null;
            err = "PobierzAbsencje(): dt == null";
            return false;
        }
    }
}
