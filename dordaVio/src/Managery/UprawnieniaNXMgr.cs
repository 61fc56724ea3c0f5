/*
 * Manager of UprawnienieNX entities behind IUprawnieniaMgr on MgrBazowy. Both the lookup by id and
 * the full list return false with a null output and an error text, and neither issues a query.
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
    public class UprawnieniaNXMgr : MgrBazowy<UprawnienieNX, IUprawnienieERP>, IUprawnieniaMgr
    {
        public UprawnieniaNXMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// upr_id only enters the error text; no record is looked up for it.
        /// </summary>
        public bool PobierzUprawnienie(out IUprawnienieERP uprawnienie, out string err, int upr_id)
        {
            uprawnienie = null;
            err = "PobierzUprawnienie(" + upr_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzUprawnienia(out IUprawnienieERP[] uprawnienia, out string err)
        {
            uprawnienia = null;
            err = "PobierzUprawnienia(): dt == null";
            return false;
        }
    }
}
