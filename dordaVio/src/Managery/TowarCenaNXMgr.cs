/*
 * Price manager built on the shared ERP manager base. Its price lookup returns false without
 * reading anything, sets ceny to null, and puts the product id into the err message.
 */
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Managery;
using tordeTo.Encje;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class TowarCenaNXMgr : MgrBazowy<TowarCenaNX, ITowarCenaERP>, ITowarCenaMgr
    {   
        public TowarCenaNXMgr(IBazaERP erp) : base(erp)
        { }

        public bool PobierzCeny(out ITowarCenaERP ceny, out string err, ITowarERP towar)
        {
            err = "PobierzCeny(" + towar.Id.NaString() + "): dt.Rows.Count != 1";
            ceny = null;
            return false;
        }
    }
}
