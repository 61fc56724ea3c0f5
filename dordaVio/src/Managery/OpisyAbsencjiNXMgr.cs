/*
 * Serves absence descriptions through IOpisyAbsencjiMgr without touching the database: each method
 * sets its out result to null, fills err with a fixed text and returns false.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class OpisyAbsencjiNXMgr : MgrBazowy<OpisAbsencjiNX, IOpisAbsencjiERP>, IOpisyAbsencjiMgr
    {
        public OpisyAbsencjiNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Any op_id ends the same way; the id only appears in the message text.
        /// </summary>
        public bool PobierzOpisAbsencji(out IOpisAbsencjiERP opis, out string err, int op_id)
        {
            opis = null;
            err = "PobierzOpisAbsencji(" + op_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzOpisyAbsencji(out IOpisAbsencjiERP[] opisy, out string err)
        {
            opisy = null;
            err = "PobierzOpisyAbsencji(): dt == null";
            return false;
        }
    }
}
