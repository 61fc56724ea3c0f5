/*
 * Manager for ERP transactions, built on MgrBazowy around the IBazaERP given to its constructor.
 * Neither lookup queries the database: both return false with a null result and a fixed error
 * text.
 */
using tordeTo;
using tordeTo.Encje;
using dordaVio.Encje;
using adWspolne;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo.Managery;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class TransakcjeNXMgr : MgrBazowy<TransakcjaNX, ITransakcjaERP>, ITransakcjeMgr
    {
        public TransakcjeNXMgr(IBazaERP erp)
            : base(erp)
        {

        }

        /// <summary>
        /// The error text embeds tr_id via NaString, so callers see which id failed.
        /// </summary>
        public bool PobierzTransakcje(out ITransakcjaERP transakcja, out string err, int tr_id)
        {
            transakcja = null;
            err = "PobierzTransakcje(" + tr_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }
        public bool PobierzTransakcje(out ITransakcjaERP[] transakcje, out string err)
        {
            transakcje = null;
            err = "PobierzTransakcje(): dt == null";
            return false;
        }
    }
}
