/*
 * Manager of UrlopNX entities behind IUrlopyMgr on MgrBazowy. The lookup by id and both list
 * lookups return false with a null output and an error text, without reading any data.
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
    public class UrlopyNXMgr : MgrBazowy<UrlopNX, IUrlopERP>, IUrlopyMgr
    {
        public UrlopyNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzUrlop(out IUrlopERP urlop, out string err, int pur_id)
        {
            urlop = null;
            err = "PobierzUrlop(" + pur_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzUrlopy(out IUrlopERP[] urlopy, out string err)
        {
            urlopy = null;
            err = "PobierzUrlopy(): dt == null";
            return false;
        }

        /// <summary>
        /// pracownik is never read, so this overload fails the same way, with the same text, as the
        /// unfiltered list.
        /// </summary>
        public bool PobierzUrlopy(out IUrlopERP[] urlopy, out string err, IPracownikERP pracownik)
        {
            urlopy = null;
            err = "PobierzUrlopy(): dt == null";
            return false;
        }
    }
}
