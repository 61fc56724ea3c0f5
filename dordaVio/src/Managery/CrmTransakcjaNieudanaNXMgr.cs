/*
 * Exposes the manager interface for failed CRM transaction reasons. Neither method queries the
 * database: each sets its out value to null, fills err with a fixed message and returns false.
 */
using dordaVio.Encje;
using tordeTo;
using tordeTo.Encje;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo.Managery;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class CrmTransakcjaNieudanaNXMgr : MgrBazowy<CrmTransakcjaNieudanaNX, ICrmTransakcjaNieudanaERP>,
        ICrmTransakcjaNieudanaMgr,
        IMgr<ICrmTransakcjaNieudanaERP>
    {

        /// <summary>
        /// Passes the ERP database to MgrBazowy.
        /// </summary>
        public CrmTransakcjaNieudanaNXMgr(IBazaERP erp) : base(erp) { }

        public bool PobierzCrmTransakcjaNieudana(out ICrmTransakcjaNieudanaERP przyczyna,
            out string err, int prz_id)
        {
            // Returns false for every prz_id, with the id formatted by NaString in the message.
            przyczyna = null;

            err = "PobierzCrmTransakcjaNieudana(" + prz_id.NaString()
                + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzCrmTransakcjaNieudane(out ICrmTransakcjaNieudanaERP[] przyczyny,
            out string err)
        {
            // Returns false on every call, with a null array.
            przyczyny = null;
            err = "PobierzCrmTransakcjaNieudane(): dt == null";
            return false;
        }

    }
}
